/*
 * Edits one department resource, or creates one when the query string has no id, and lists the
 * resource's lend records. On the first request only, Page_Load localizes the labels and fills the
 * department, category and use-situation lists. It preselects and locks the current user's
 * department and loads the resource into the form. It then shows or hides Save, Delete and
 * Lend/Return by testing single bits of the DARight session value. The resource id travels in a
 * hidden field that the save, lend and delete handlers read. Delete checks rights and lend records
 * again before removing anything.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.Security;
using System.Web.Profile;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using FenlaNor.Operational;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;

public partial class DepartmentAffair_ResourceEdit : System.Web.UI.Page
{
  protected void Page_Load(object sender, EventArgs e)
  {
    if (!IsPostBack)
    {
      int lang;
      try
      {
        lang = int.Parse(Session["oaCurrentLanguage"].ToString());
      }
      catch
      {
        lang = (int)UIMessageManager.LanguageType.Chinese;
      }
      
      UIMessageManager uiMsg = UIMessageManager.getInstance();

      // These hidden fields carry the localized delete-confirmation texts into the page markup;
      // btnDelete is an HTML control, so its caption is set through Value rather than Text.
      hidTitle.Value = uiMsg.get(lang, "common.label.DeleteConfirmation");
      hidMessage.Value = uiMsg.get(lang, "common.message.DeleteWarning");
      hidYes.Value = uiMsg.get(lang, "common.button.OK");
      hidNo.Value = uiMsg.get(lang, "common.button.Cancel");
      
      lblResourceCode.Text = uiMsg.get(lang, "common.department.ResourceCode") + uiMsg.get(lang, "common.label.Colon");
      lblResourceName.Text = uiMsg.get(lang, "common.department.ResourceName") + uiMsg.get(lang, "common.label.Colon");
      lblDepartment.Text = uiMsg.get(lang, "common.administration.Department") + uiMsg.get(lang, "common.label.Colon");
      lblResourceCategory.Text = uiMsg.get(lang, "common.department.ResourceCategory") + uiMsg.get(lang, "common.label.Colon");
      lblUseSituation.Text = uiMsg.get(lang, "common.administrative.UseSituation") + uiMsg.get(lang, "common.label.Colon");
      lblBeLent.Text = uiMsg.get(lang, "common.department.WhetherLending") + uiMsg.get(lang, "common.label.Colon");
      lblBeLentValue.Text = uiMsg.get(lang, "common.label.No");
      lblRemark.Text = uiMsg.get(lang, "common.administration.Remark") + uiMsg.get(lang, "common.label.Colon");
      
      btnSave.Text = uiMsg.get(lang, "common.button.Save");
      btnDelete.Value = uiMsg.get(lang, "common.button.Delete");

      // btnDeleteTrue is hidden with a display:none style rather than Visible=false, so it still
      // renders in the markup while staying unseen.
      btnDeleteTrue.Attributes.Add("style", "display:none");
      
      valrResourceCode.ErrorMessage = uiMsg.get(lang, "common.message.ResourceCodeNeed");
      valrResourceName.ErrorMessage = uiMsg.get(lang, "common.message.ResourceNameNeed");
      valxResourceCategory.ErrorMessage = uiMsg.get(lang, "common.message.ResourceCategoryNeed");
      
      Functions.DropDepartmentInit(dropDepartment);
      Functions.DropControlInitWithID(dropResourceCategory, (int)FenlaNor.Common.DropControlType.DepartmentResourceCategory, lang);
      valeRemark.ErrorMessage = uiMsg.get(lang, "common.message.MaxLength250");
      
      // Looks up the signed-in user so their department can be preselected when it is in the list;
      // the list is disabled afterwards whatever the lookup returns.
      EndUser endUser = new EndUser();
      endUser.EndUserID = Session["oaUserID"].ToString();
      
      ProcessEndUserFind processEndUserFind = new ProcessEndUserFind();
      processEndUserFind.EndUser = endUser;
      
      processEndUserFind.Invoke();
      if (processEndUserFind.IsFound)
      {
        ListItem item = dropDepartment.Items.FindByValue(processEndUserFind.EndUser.Department.DepartmentID);
        if(item != null)
        {
          dropDepartment.ClearSelection();
          item.Selected = true;
        }
      }
      dropDepartment.Enabled = false;
      
      // Each use-situation option carries the enum's integer value as text, which btnSave_Click
      // parses back with int.Parse.
      dropUseSituation.Items.Add(new ListItem(uiMsg.get(lang, "common.administrative.InUse"), ((int)ResourceUseSituation.InUse).ToString()));
      dropUseSituation.Items.Add(new ListItem(uiMsg.get(lang, "common.administrative.Unused"), ((int)ResourceUseSituation.Unused).ToString()));
      
      if (string.IsNullOrEmpty(Request.QueryString["id"]))
      {
        lblResourceEditTitle.Text = uiMsg.get(lang, "common.department.NewResourceInfo");
        btnDelete.Visible = false;
        btnBorrow.Visible = false;
        divNodata.Visible = false;

        // A missing or zero DARight hides every action button. Otherwise a single-bit mask, parsed
        // from a base-2 string, decides whether Save stays visible for a new resource.
        if(Session["DARight"] == null || int.Parse(Session["DARight"].ToString()) == 0)
        {
          btnSave.Visible = false;
          btnBorrow.Visible = false;
          btnDelete.Visible = false;
        }
        else
        {
          if ((int.Parse(Session["DARight"].ToString()) & System.Convert.ToInt32("001000000000000000000000000000", 2)) == 0)
            btnSave.Visible = false;
        }
      }
      else
      {
        // Stored so the postback handlers, which skip this load code, still know which resource
        // they act on.
        hidResourceID.Value = Request.QueryString["id"];
        lblResourceEditTitle.Text = uiMsg.get(lang, "common.department.EditResourceInfo");
        
        Resource resource = new Resource();
        resource.ResourceID = hidResourceID.Value;
        
        FenlaNor.BusinessLogic.ProcessResourceFind processResourceFind = new FenlaNor.BusinessLogic.ProcessResourceFind();
        processResourceFind.Resource = resource;
        
        processResourceFind.Invoke();
        if(processResourceFind.IsFound)
        {
          txtResourceCode.Text = processResourceFind.Resource.ResourceCode;
          txtResourceName.Text = processResourceFind.Resource.ResourceName;
          
          ListItem item = dropDepartment.Items.FindByValue(processResourceFind.Resource.DepartmentID);
          if(item != null)
          {
            dropDepartment.ClearSelection();
            item.Selected = true;
          }
          
          item = dropResourceCategory.Items.FindByValue(processResourceFind.Resource.ResourceCategory);
          if(item != null)
          {
            dropResourceCategory.ClearSelection();
            item.Selected = true;
          }
          
          // UseSituation is an int, so it is converted to text to match the option values. The
          // Lend button is hidden for a resource that is neither in use nor lent, so only in-use
          // or lent resources show it.
          item = dropUseSituation.Items.FindByValue(processResourceFind.Resource.UseSituation.ToString());
          if(item != null)
          {
            dropUseSituation.ClearSelection();
            item.Selected = true;
            
            if(processResourceFind.Resource.UseSituation != (int)FenlaNor.Common.ResourceUseSituation.InUse 
                && processResourceFind.Resource.BeLent == false)
            {
              btnBorrow.Visible = false;
            }
          }
          
          // A lent resource shows the Return caption instead of Lend, and its use situation is
          // locked while it is lent.
          if(processResourceFind.Resource.BeLent)
          {
            lblBeLentValue.Text = uiMsg.get(lang, "common.label.Yes");
            
            btnBorrow.Text = uiMsg.get(lang, "common.button.Return2");
            
            dropUseSituation.Enabled = false;
          }
          else
          {
            lblBeLentValue.Text = uiMsg.get(lang, "common.label.No");
            
            btnBorrow.Text = uiMsg.get(lang, "common.button.Lend");
          }

          txtRemark.Text = processResourceFind.Resource.Remark;
          
          lblCreator.Text = uiMsg.get(lang, "common.workflow.Creator") + uiMsg.get(lang, "common.label.Colon");
          lblCreatorValue.Text = processResourceFind.Resource.Creator + " " + processResourceFind.Resource.CreateTime.ToString();
          
          // btnSave_Click writes equal create and modify times, so when they come back equal the
          // modifier labels stay empty.
          if(processResourceFind.Resource.CreateTime != processResourceFind.Resource.ModifyTime)
          {
            lblModifier.Text = uiMsg.get(lang, "common.label.LastModifier");
            lblModifierValue.Text = processResourceFind.Resource.Modifier + " " + processResourceFind.Resource.ModifyTime.ToString();
          }

          // For an existing resource, a missing or zero DARight hides all three buttons. Otherwise
          // Save needs the first mask, and Delete needs both the first and second masks. For
          // example, a value with the first bit set but the second clear keeps Save and hides
          // Delete.
          if(Session["DARight"] == null || int.Parse(Session["DARight"].ToString()) == 0)
          {
            btnSave.Visible = false;
            btnBorrow.Visible = false;
            btnDelete.Visible = false;
          }
          else
          {
            if ((int.Parse(Session["DARight"].ToString()) & System.Convert.ToInt32("000100000000000000000000000000", 2)) == 0)
            {
              btnSave.Visible = false;
              btnDelete.Visible = false;
            }

            if ((int.Parse(Session["DARight"].ToString()) & System.Convert.ToInt32("000000001000000000000000000000", 2)) == 0)
              btnDelete.Visible = false;

            // Return and Lend are gated by separate bits, and which one applies depends on whether
            // the resource is currently lent.
            if (processResourceFind.Resource.BeLent)
            {
              if ((int.Parse(Session["DARight"].ToString()) & System.Convert.ToInt32("000001000000000000000000000000", 2)) == 0)
                btnBorrow.Visible = false;
            }
            else
            {
              if ((int.Parse(Session["DARight"].ToString()) & System.Convert.ToInt32("000010000000000000000000000000", 2)) == 0)
                btnBorrow.Visible = false;
            }
          }
        }
        else
        {
          // A missing resource turns the title into a red not-found message and hides all three
          // action buttons.
          lblResourceEditTitle.Text = uiMsg.get(lang, "common.message.DataNotPresent");
          lblResourceEditTitle.ForeColor = System.Drawing.Color.Red;
          btnSave.Visible = false;
          btnDelete.Visible = false;
          btnBorrow.Visible = false;
        }
        
        lblRegistrationRecords.Text = uiMsg.get(lang, "common.administrative.RegistrationRecords");
        lblDataNotFound.Text = uiMsg.get(lang, "common.message.NoDataFound");
        divNodata.Visible = false;
        
        // Lend records are queried even when the resource was not found, because this lookup uses
        // only the id from the query string.
        ResourceBorrow resourceBorrow = new ResourceBorrow();
        resourceBorrow.ResourceID = hidResourceID.Value;
        
        ProcessResourceBorrowsFind processResourceBorrowsFind = new ProcessResourceBorrowsFind();
        processResourceBorrowsFind.ResourceBorrow = resourceBorrow;
        
        processResourceBorrowsFind.Invoke();
        // Any lend record hides Delete, matching the check that btnDelete_Click repeats on the
        // server.
        if(processResourceBorrowsFind.IsFound)
        {
          btnDelete.Visible = false;
          
          divNodata.Visible = false;
          
          GridViewInit(uiMsg, lang);
          
          gridviewResourceRegistration.DataSource = processResourceBorrowsFind.ResultSet;
          gridviewResourceRegistration.DataKeyNames = new string[]{"ResourceBorrowID"};
          gridviewResourceRegistration.DataBind();
        }
        else
        {
          // Binding with no data source and no added columns renders nothing, so the no-data panel
          // is the only content shown.
          gridviewResourceRegistration.DataBind();
          divNodata.Visible = true;
        }
      }
    }
  }
  
  /// <summary>
  /// Adds six columns in display order; return time is rendered by GridViewItemTemplate with the
  /// field name and language. The method is called only when records exist, and always before
  /// DataBind.
  /// </summary>
  private void GridViewInit(UIMessageManager uiMsg, int lang)
  {
    BoundField Borrower = new BoundField();
    Borrower.HeaderText = uiMsg.get(lang, "common.department.Borrower");
    Borrower.DataField = "Borrower";

    BoundField LendTime = new BoundField();
    LendTime.HeaderText = uiMsg.get(lang, "common.department.LendTime");
    LendTime.DataField = "LendTime";
    
    TemplateField ReturnTime = new TemplateField();
    ReturnTime.HeaderText = uiMsg.get(lang, "common.department.ReturnTime");
    ReturnTime.ItemTemplate = new GridViewItemTemplate("ReturnTime", lang);
    
    BoundField CreatorName = new BoundField();
    CreatorName.HeaderText = uiMsg.get(lang, "common.department.LendRegistration");
    CreatorName.DataField = "CreatorName";

    BoundField ReturnerName = new BoundField();
    ReturnerName.HeaderText = uiMsg.get(lang, "common.department.ReturnRegistration");
    ReturnerName.DataField = "ReturnerName";
        
    BoundField CreateTime = new BoundField();
    CreateTime.HeaderText = uiMsg.get(lang, "common.workflow.CreateTime");
    CreateTime.DataField = "CreateTime";
                   
    gridviewResourceRegistration.Columns.Add(Borrower);
    gridviewResourceRegistration.Columns.Add(LendTime);
    gridviewResourceRegistration.Columns.Add(ReturnTime);
    gridviewResourceRegistration.Columns.Add(CreatorName);
    gridviewResourceRegistration.Columns.Add(ReturnerName);
    gridviewResourceRegistration.Columns.Add(CreateTime);
  }
  
  /// <summary>
  /// Validation gates the save. An empty hidden id means a new resource, so a fresh GUID becomes
  /// its id, and the redirect then reopens this page in edit mode for that id.
  /// </summary>
  protected void btnSave_Click(object sender, EventArgs e)
  {
    if(IsValid)
    {
      FenlaNor.Common.Resource resource = new Resource();
      
      if(string.IsNullOrEmpty(hidResourceID.Value))
        resource.ResourceID = System.Guid.NewGuid().ToString();
      else
        resource.ResourceID = hidResourceID.Value;
      
      resource.ResourceCode = txtResourceCode.Text;
      resource.ResourceName = txtResourceName.Text;
      resource.DepartmentID = dropDepartment.SelectedValue;
      resource.ResourceCategory = dropResourceCategory.SelectedValue;
      resource.UseSituation = int.Parse(dropUseSituation.SelectedValue);
      // Creator and Modifier are both the current user and both times are the same instant. If
      // these are read back unchanged, the modifier labels stay hidden on reload.
      resource.BeLent = false;
      resource.Remark = txtRemark.Text;
      resource.Creator = Session["oaUserID"].ToString();
      resource.CreateTime = System.DateTime.Now;
      resource.Modifier = Session["oaUserID"].ToString();
      resource.ModifyTime = resource.CreateTime;
      
      ProcessResourceModify processResourceModify = new ProcessResourceModify();
      processResourceModify.Resource = resource;
      
      processResourceModify.Invoke();
      
      Response.Redirect("ResourceEdit.aspx?id=" + resource.ResourceID);
    }
  }
  
  protected void btnBorrow_Click(object sender, EventArgs e)
  {
    // Hands the resource id to the lend page as rid; both the Lend and Return captions lead here.
    Response.Redirect("ResourceBorrowEdit.aspx?rid=" + hidResourceID.Value);
  }
  
  protected void checkCategory(object sender, ServerValidateEventArgs e)
  {
    // Server-side check for the category list: it fails whenever the selected value is empty.
    e.IsValid = string.IsNullOrEmpty(dropResourceCategory.SelectedValue)?false:true;
  }

  protected void gridviewResourceRegistration_RowDataBound(object sender, GridViewRowEventArgs e)
  {
    if (e.Row.RowType == DataControlRowType.DataRow)
    {
      e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
      e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
      // Clicking a row calls the page's ResourceRegistrationEdit script with the row's
      // ResourceBorrowID, read from DataKeys by row index. This relies on DataKeyNames being set
      // before the grid binds.
      e.Row.Attributes.Add("onclick", "javascript:ResourceRegistrationEdit('" + gridviewResourceRegistration.DataKeys[e.Row.RowIndex].Value + "')");
    }
  }
  
  protected void btnDelete_Click(object sender, EventArgs e)
  {
    // Rights are rechecked with the same two masks that control Delete's visibility, so a click
    // without both bits returns silently.
    if(Session["DARight"] == null
        || (int.Parse(Session["DARight"].ToString()) & System.Convert.ToInt32("000100000000000000000000000000", 2)) == 0
        || (int.Parse(Session["DARight"].ToString()) & System.Convert.ToInt32("000000001000000000000000000000", 2)) == 0)
      return;
    
    ResourceBorrow resourceBorrow = new ResourceBorrow();
    resourceBorrow.ResourceID = hidResourceID.Value;
    
    ProcessResourceBorrowsFind processResourceBorrowsFind = new ProcessResourceBorrowsFind();
    processResourceBorrowsFind.ResourceBorrow = resourceBorrow;
    
    processResourceBorrowsFind.Invoke();
    // A resource with any lend record is not removed, and nothing is shown to the user in that
    // case.
    if(processResourceBorrowsFind.IsFound)
      return;
    
    Resource resource = new Resource();
    resource.ResourceID = hidResourceID.Value;
    
    FenlaNor.BusinessLogic.ProcessResourceRemove processResourceRemove = new FenlaNor.BusinessLogic.ProcessResourceRemove();
    processResourceRemove.Resource = resource;
    
    processResourceRemove.Invoke();
    
    // Writes a script that sends the parent window to the resource list; when the page is not
    // framed, the parent is the page's own window.
    Response.Write("<script language='javascript'>parent.location.href='ResourceManagement.aspx'</script>");
  }
}
