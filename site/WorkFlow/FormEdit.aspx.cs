/*
 * Runs a form's edit page. On first load it localizes the labels and buttons, looks up the form
 * named by the id query value, and shows its name, group, version, status and usage count. It
 * fills the group list and hides the actions that the form's status or the user's WFRight session
 * bits forbid. Hidden fields set here carry the loaded state into the postback handlers, which
 * rebuild business objects from them and redirect. Saving as final re-reads the form and refuses
 * if it changed since load, and deleting re-checks rights, status and usage before removing and
 * logging.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;
using FenlaNor.Operational;

/// <summary>
/// Class for FormEdit
/// </summary>
public partial class WorkFlow_FormEdit : System.Web.UI.Page
{
  protected void Page_Load(object sender, EventArgs e)
  {
    // Setup runs only on the first request; on postbacks the handlers read the hidden fields that
    // were posted back with the page.
    if (!IsPostBack)
    {
      int iCurrentLanguageID;
      try
      {
        // A missing or non-numeric session language throws here, and the catch falls back to
        // language 3; the short result is widened to int.
        iCurrentLanguageID = short.Parse(Session["oaCurrentLanguage"].ToString());
      }
      catch
      {
        iCurrentLanguageID = 3;
      }
      UIMessageManager objUI = UIMessageManager.getInstance();
      // The delete confirmation texts go into hidden fields rather than visible labels, so they
      // travel with the page for client-side use.
      hidTitle.Value = objUI.get(iCurrentLanguageID, "common.label.DeleteConfirmation");
      hidMessage.Value = objUI.get(iCurrentLanguageID, "common.message.DeleteWarning");
      hidYes.Value = objUI.get(iCurrentLanguageID, "common.button.OK");
      hidNo.Value = objUI.get(iCurrentLanguageID, "common.button.Cancel");

      lblEditFormInfo.Text = objUI.get(iCurrentLanguageID, "common.workflow.EditFormInfo");
      lblFormName.Text = objUI.get(iCurrentLanguageID, "common.workflow.FormName");
      lblFormGroup.Text = objUI.get(iCurrentLanguageID, "common.workflow.FormGroup");
      valrFormName.Text = objUI.get(iCurrentLanguageID, "common.message.FormNameNeed");
      btnSave.Text = objUI.get(iCurrentLanguageID, "common.button.Save");
      lblFormStatus.Text = objUI.get(iCurrentLanguageID, "common.workflow.FormStatuses");
      btnSaveAsFinal.Text = objUI.get(iCurrentLanguageID, "common.button.SaveAsFinal");
      btnRestoreToDraft.Text = objUI.get(iCurrentLanguageID, "common.button.RestoreToDraft");
      btnRestoreToFinal.Text = objUI.get(iCurrentLanguageID, "common.button.RestoreToFinal");
      btnReturn.Text = objUI.get(iCurrentLanguageID, "common.button.Return");
      btnDelete.Value = objUI.get(iCurrentLanguageID, "common.button.Delete");
      // btnDeleteTrue stays in the markup but is never displayed.
      btnDeleteTrue.Attributes.Add("style", "display:none");
      lblUsageCount.Text = objUI.get(iCurrentLanguageID, "common.workflow.UsageCount") + objUI.get(iCurrentLanguageID, "common.label.Colon");
      btnFormDesigner.Text = objUI.get(iCurrentLanguageID, "common.workflow.FormDesigner");
      lblFormVersion.Text = objUI.get(iCurrentLanguageID, "common.workflow.CurrentVersion") + objUI.get(iCurrentLanguageID, "common.label.Colon");

      ProcessFormFind objProcessFormFind = new ProcessFormFind();
      Form objForm = new Form();
      FormContent objFormContent = new FormContent();

      objForm.FormID = Request.QueryString["id"];
      objProcessFormFind.Form = objForm;
      objProcessFormFind.FormContent = objFormContent;
      // After Invoke the code reads the found values back through the Form and FormContent
      // properties and checks IsFormFound.
      objProcessFormFind.Invoke();

      if (objProcessFormFind.IsFormFound)
      {
        hidFormID.Value = objProcessFormFind.Form.FormID;
        // The client click passes the content id and the language id as quoted strings, for
        // example FormDesign('abc','3').
        btnFormDesigner.OnClientClick = "FormDesign('" + objProcessFormFind.FormContent.FormContentID + "','" + iCurrentLanguageID.ToString() + "')";
        hidFormGroupID.Value = objProcessFormFind.Form.FormGroupID;
        txtFormName.Text = objProcessFormFind.Form.FormName;
        // hidFormName keeps the name as loaded, so the delete log records it even if the text box
        // was edited.
        hidFormName.Value = txtFormName.Text;
        // hidCurrentVersion is the version snapshot that btnSaveAsFinal_Click compares against a
        // fresh read.
        hidCurrentVersion.Value = objProcessFormFind.Form.CurrentVersion.ToString();
        lblFormVersionValue.Text = objProcessFormFind.Form.CurrentVersion.ToString();
        // Status 1 is draft: restoring to draft is hidden, and restoring to final needs existing
        // final content. Status 2 locks the form. Any other status shows no status text and
        // changes no buttons.
        if (objProcessFormFind.Form.FormStatus == 1)
        {
          lblFormStatusValue.Text = objUI.get(iCurrentLanguageID, "common.workflow.Draft");
          btnRestoreToDraft.Visible = false;
          if (string.IsNullOrEmpty(objProcessFormFind.FormContent.ContentFinal))
          {
            btnRestoreToFinal.Visible = false;
          }
        }
        else if (objProcessFormFind.Form.FormStatus == 2)
        {
          lblFormStatusValue.Text = objUI.get(iCurrentLanguageID, "common.workflow.Final");
          btnSave.Visible = false;
          btnSaveAsFinal.Visible = false;
          btnRestoreToFinal.Visible = false;
          btnDelete.Attributes.Add("style", "display:none");
          dropFormGroup.Enabled = false;
          txtFormName.Attributes.Add("Readonly", "true");
          txtFormName.CssClass = "txtwl txtreadonly";
        }

        // This marker is compared in btnSaveAsFinal_Click with one computed the same way, so null
        // and empty final content count as equal.
        if (string.IsNullOrEmpty(objProcessFormFind.FormContent.ContentFinal))
        {
          this.hidContentFinal.Value = "NULL";
        }
        else
        {
          this.hidContentFinal.Value = "NON-NULL";
        }
      };

      // objForm.FormID still holds the query id, so the usage lookup runs even when no form was
      // found.
      WorkFlow objWorkFlow = new WorkFlow();
      objWorkFlow.FormID = objForm.FormID;
      ProcessWorkFlowFind objProcessWorkFlowFind = new ProcessWorkFlowFind();
      objProcessWorkFlowFind.WorkFlow = objWorkFlow;
      objProcessWorkFlowFind.Invoke();
      if (objProcessWorkFlowFind.IsWorkFlowFound)
      {
        // The usage count is the row count of the first result table; any usage also hides delete,
        // matching the refusal in btnDelete_Click.
        lblUsageCountValue.Text = objProcessWorkFlowFind.ResultSet.Tables[0].Rows.Count.ToString();
        btnDelete.Attributes.Add("style", "display:none");
      }
      else
      {
        lblUsageCountValue.Text = "0";
      }


      ProcessFormGroupFindAll objProcessFormGroupFindAll = new ProcessFormGroupFindAll();     // Create object for ProcessFindAll
      objProcessFormGroupFindAll.Invoke();

      DataSet ResultSet = objProcessFormGroupFindAll.ResultSet;
      // Each group becomes an item valued by FormGroupID. A row whose SystemPreset parses true
      // shows the localized ungrouped caption instead of its stored name, and the item matching
      // the form's group is preselected.
      if (ResultSet.Tables[0].Rows.Count != 0)
      {
        foreach (DataRow drFormGroup in ResultSet.Tables[0].Rows)
        {
          if (bool.Parse(drFormGroup["SystemPreset"].ToString()))
          {
            ListItem liNewFormGroup = new ListItem(objUI.get(iCurrentLanguageID, "common.workflow.Ungrouped"), drFormGroup["FormGroupID"].ToString());
            if (drFormGroup["FormGroupID"].ToString() == objProcessFormFind.Form.FormGroupID)
            {
              liNewFormGroup.Selected = true;
            }
            dropFormGroup.Items.Add(liNewFormGroup);
          }
          else
          {
            ListItem liNewFormGroup = new ListItem(drFormGroup["FormGroupName"].ToString(), drFormGroup["FormGroupID"].ToString());
            if (drFormGroup["FormGroupID"].ToString() == objProcessFormFind.Form.FormGroupID)
            {
              liNewFormGroup.Selected = true;
            }
            dropFormGroup.Items.Add(liNewFormGroup);
          }
        }
      }

      // A missing or zero WFRight hides every action. Otherwise each permission is one bit tested
      // with a binary mask: the leftmost set digit gates Save, the second gates the status
      // buttons, and the fourth gates delete. A button stays visible only if neither its status
      // nor the rights hid it.
      if (Session["WFRight"] == null || int.Parse(Session["WFRight"].ToString()) == Convert.ToInt32(0))
      {
        btnSave.Visible = false;
        btnRestoreToFinal.Visible = false;
        btnSaveAsFinal.Visible = false;
        btnRestoreToDraft.Visible = false;
        btnDelete.Attributes.Add("style", "display:none");
        return;
      }
      else
      {
        if ((int.Parse(Session["WFRight"].ToString()) & Convert.ToInt32("1000000000000000000000000000", 2)) == Convert.ToInt32(0))
        {
          btnSave.Visible = false;
        }
        if ((int.Parse(Session["WFRight"].ToString()) & Convert.ToInt32("0100000000000000000000000000", 2)) == Convert.ToInt32(0))
        {
          btnRestoreToFinal.Visible = false;
          btnRestoreToDraft.Visible = false;
          btnSaveAsFinal.Visible = false;
        }
        if ((int.Parse(Session["WFRight"].ToString()) & Convert.ToInt32("0001000000000000000000000000", 2)) == Convert.ToInt32(0))
        {
          btnDelete.Attributes.Add("style", "display:none");
        }
      }
    }
  }

  protected void btnSave_Click(object sender, EventArgs e)
  {
    // IsValid includes valrFormName, so an empty name stops the save.
    if (Page.IsValid)
    {
      Form objForm = new Form();
      FormContent objFormContent = new FormContent();
      // Only id, group, name, modifier and times are set; status and version are not set here.
      objForm.FormID = hidFormID.Value;
      objForm.FormGroupID = dropFormGroup.SelectedValue.ToString();
      objForm.FormName = txtFormName.Text;
      objFormContent.CreateTime = DateTime.Now;
      objFormContent.Modifier = Session["oaUserID"].ToString();
      objFormContent.ModifyTime = DateTime.Now;
      ProcessFormModify objProcessFormModify = new ProcessFormModify();
      objProcessFormModify.Form = objForm;
      objProcessFormModify.FormContent = objFormContent;
      objProcessFormModify.Invoke();
      // The redirect uses the group captured at load, not the newly selected group.
      Response.Redirect("FormList.aspx?id=" + hidFormGroupID.Value);
    }
  }

  protected void btnFormDesigner_Click(object sender, EventArgs e)
  {
  }

  protected void btnReturn_Click(object sender, EventArgs e)
  {
    // Returns to the list of the group the form had when the page loaded.
    Response.Redirect("FormList.aspx?id=" + hidFormGroupID.Value);
  }

  protected void btnSaveAsFinal_Click(object sender, EventArgs e)
  {
    if (Page.IsValid)
    {
      Form objForm = new Form();
      FormContent objFormContent = new FormContent();

      objForm.FormID = hidFormID.Value;
      // The form is re-read so its current state can be compared with what this page loaded before
      // anything is written.
      ProcessFormFind objProcessFormFind = new ProcessFormFind();
      objProcessFormFind.Form = objForm;
      objProcessFormFind.FormContent = objFormContent;
      objProcessFormFind.Invoke();
      if (objProcessFormFind.IsFormFound)
      {
        string szContentStatus;
       
        if (objProcessFormFind.FormContent.ContentFinal == null || objProcessFormFind.FormContent.ContentFinal == "")
        {
          szContentStatus = "NULL";
        }
        else
        {
          szContentStatus = "NON-NULL";
        }
        // Example: the page loaded version 4 with marker NULL. If the database now shows version 5
        // or has final content, the alert runs, history.back returns the user, and nothing is
        // saved.
        if (szContentStatus != this.hidContentFinal.Value || objProcessFormFind.Form.CurrentVersion != int.Parse(this.hidCurrentVersion.Value.ToString()))
        {
          int iCurrentLanguageID;
          try
          {
            iCurrentLanguageID = short.Parse(Session["oaCurrentLanguage"].ToString());
          }
          catch
          {
            iCurrentLanguageID = 3;
          }
          UIMessageManager objUI = UIMessageManager.getInstance();
          string szMessage = objUI.get(iCurrentLanguageID, "common.message.FormSaveAsFinalError");
          // The localized message is placed inside a single-quoted script string.
          Response.Write("<script language='javascript'>alert('" + szMessage + "');history.back();</script>");
          return;
        }
      }



      // After check the form content was never changed in the database, then can save the form as final.
      objForm = new Form();
      objFormContent = new FormContent();

      objForm.FormID = hidFormID.Value;
      // The version sent is the loaded one, which the check above just matched against the
      // database.
      objForm.CurrentVersion = int.Parse(hidCurrentVersion.Value);
      objForm.FormStatus = 2;
      objFormContent.Creator = Session["oaUserID"].ToString();
      objFormContent.CreateTime = DateTime.Now;
      objFormContent.Modifier = Session["oaUserID"].ToString();
      objFormContent.ModifyTime = DateTime.Now;
      ProcessFormSetAsFinal objProcessFormSetAsFinal = new ProcessFormSetAsFinal();
      objProcessFormSetAsFinal.Form = objForm;
      objProcessFormSetAsFinal.FormContent = objFormContent;
      objProcessFormSetAsFinal.Invoke();
      // Reloads this page, which now shows the final state with its locked controls.
      Response.Redirect("FormEdit.aspx?id=" + hidFormID.Value);
    }
  }

  protected void btnRestoreToDraft_Click(object sender, EventArgs e)
  {
    if (Page.IsValid)
    {
      Form objForm = new Form();
      FormContent objFormContent = new FormContent();
      objForm.FormID = hidFormID.Value;
      // Only id and status 1 are set, and the FormContent is left empty. The redirect reloads this
      // page, whereas restoring to final returns to the list.
      objForm.FormStatus = 1;
      ProcessFormModifyStatus objProcessFormModifyStatus = new ProcessFormModifyStatus();
      objProcessFormModifyStatus.Form = objForm;
      objProcessFormModifyStatus.FormContent = objFormContent;
      objProcessFormModifyStatus.Invoke();
      Response.Redirect("FormEdit.aspx?id=" + hidFormID.Value);
    }
  }

  protected void btnRestoreToFinal_Click(object sender, EventArgs e)
  {
    if (Page.IsValid)
    {
      Form objForm = new Form();
      FormContent objFormContent = new FormContent();
      objForm.FormID = hidFormID.Value;
      // Status 2 is set with an empty FormContent, reversing btnRestoreToDraft_Click.
      objForm.FormStatus = 2;
      ProcessFormModifyStatus objProcessFormModifyStatus = new ProcessFormModifyStatus();
      objProcessFormModifyStatus.Form = objForm;
      objProcessFormModifyStatus.FormContent = objFormContent;
      objProcessFormModifyStatus.Invoke();
      Response.Redirect("FormList.aspx?id=" + hidFormGroupID.Value);
    }
  }

  protected void btnDelete_Click(object sender, EventArgs e)
  {
    // The right is re-checked on the server with the same bit that Page_Load uses to hide the
    // button; a refusal returns silently and the page redisplays.
    if (Session["WFRight"] == null || (int.Parse(Session["WFRight"].ToString()) & Convert.ToInt32("0001000000000000000000000000", 2)) == Convert.ToInt32(0))
    {
      return;
    }
    Form objFindForm = new Form();
    objFindForm.FormID = hidFormID.Value;
    ProcessFormFind objProcessFormFind = new ProcessFormFind();
    objProcessFormFind.Form = objFindForm;
    objProcessFormFind.FormContent = new FormContent();
    objProcessFormFind.Invoke();
    // A final form is never removed, even when the delete request arrives.
    if (objProcessFormFind.IsFormFound && objProcessFormFind.Form.FormStatus == 2)
    {
      return;
    }
    WorkFlow objWorkFlow = new WorkFlow();
    objWorkFlow.FormID = hidFormID.Value;
    ProcessWorkFlowFind objProcessWorkFlowFind = new ProcessWorkFlowFind();
    objProcessWorkFlowFind.WorkFlow = objWorkFlow;
    objProcessWorkFlowFind.Invoke();
    // A form used by any workflow is kept, matching the usage count shown on load.
    if (objProcessWorkFlowFind.IsWorkFlowFound)
    {
      return;
    }
    Form objForm = new Form();
    objForm.FormID = hidFormID.Value;
    ProcessFormRemove objProcessFormRemove = new ProcessFormRemove();
    objProcessFormRemove.Form = objForm;
    objProcessFormRemove.Invoke();
    // SET SYSTEMLOG
    SystemLogManager objSystemLog = SystemLogManager.getInstance();
    // The log names the user code and passes the loaded name through StringProcessor.getSubStr
    // with 50, before returning to the load-time group's list.
    objSystemLog.AddLog("FROM_ACTION", "User " + Session["oaUserCode"].ToString() + " delete form :" + StringProcessor.getSubStr(hidFormName.Value, 50) + ".", Session["oaUserID"].ToString());
    Response.Redirect("FormList.aspx?id=" + hidFormGroupID.Value);
  }
}
