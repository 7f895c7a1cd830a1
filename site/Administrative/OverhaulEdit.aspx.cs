/*
 * Edits or adds one maintenance record tied to a fixed asset, whose ID arrives as query value
 * "pid", with the record's own ID in "id" only in edit mode. On first load, Page_Load localizes
 * every label, validator and button for the session language. It then loads the asset and, in edit
 * mode, the record, and hides Save and Delete according to the asset's audit flag and the
 * permission bits in Session["AVRight"]. The asset and record IDs are kept in hidden fields so
 * that btnSave_Click can build an Overhaul from them and the form, save it through
 * ProcessOverhaulModify, and return to FixedAssetEdit.aspx.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;

public class Administrative_OverhaulEdit : System.Web.UI.Page
{
    protected Label lblOverhaulEditTitle;
    /// <summary>
    /// Holds the record ID between requests; empty means btnSave_Click creates a new record.
    /// </summary>
    protected HiddenField hidOverhaulID;
    /// <summary>
    /// Holds the asset ID from "pid"; btnSave_Click refuses to save and both buttons redirect with
    /// this value.
    /// </summary>
    protected HiddenField hidFixedAssetID;
    /// <summary>
    /// This field and the three below carry the localized delete-confirmation title, message and
    /// button texts to the page for the client-side Delete button.
    /// </summary>
    protected HiddenField hidTitle;
    protected HiddenField hidMessage;
    protected HiddenField hidYes;
    protected HiddenField hidNo;
    protected Label lblDocumentNo;
    protected TextBox txtDocumentNo;
    protected Label lblReason;
    protected TextBox txtReason;
    protected RequiredFieldValidator valrReason;
    protected Label lblStartDate;
    protected TextBox txtStartDate;
    protected AjaxControlToolkit.CalendarExtender CalendarExtenderStartDate;
    protected Label lblEndDate;
    protected TextBox txtEndDate;
    protected AjaxControlToolkit.CalendarExtender CalendarExtenderEndDate;
    protected Label lblRemark;
    protected TextBox txtRemark;
    protected RegularExpressionValidator valeRemark;
    protected Label lblCreator;
    protected Label lblCreatorValue;
    protected Label lblModifier;
    protected Label lblModifierValue;
    protected Button btnSave;
    protected Button btnReturn;
    protected System.Web.UI.HtmlControls.HtmlInputButton btnDelete;
    protected ScriptManager ScriptManager1;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    /// <summary>
    /// All setup runs only on the first request, since the controls keep their values in view state
    /// on postbacks.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            //取得目前語系，若無則預設為英文3
            int iLanguageID;
            // A missing session value throws in ToString and a non-numeric one throws in Parse, so
            // both fall back to language 3 through the catch.
            try
            {
                if (Session["oaCurrentLanguage"].ToString() == null) { iLanguageID = 3; }
                else
                {
                    iLanguageID = System.Int32.Parse(Session["oaCurrentLanguage"].ToString());
                }
            }
            catch
            {
                iLanguageID = 3;
            }
            UIMessageManager uiMsg = UIMessageManager.getInstance();
            hidTitle.Value = uiMsg.get(iLanguageID, "common.label.DeleteConfirmation");
            hidMessage.Value = uiMsg.get(iLanguageID, "common.message.DeleteWarning");
            hidYes.Value = uiMsg.get(iLanguageID, "common.button.OK");
            hidNo.Value = uiMsg.get(iLanguageID, "common.button.Cancel");
            lblDocumentNo.Text = uiMsg.get(iLanguageID, "common.administrative.DocumentNo") + uiMsg.get(iLanguageID, "common.label.Colon");
            
            lblReason.Text = uiMsg.get(iLanguageID, "common.administrative.MaintenanceReasons") + uiMsg.get(iLanguageID, "common.label.Colon");

            lblStartDate.Text = uiMsg.get(iLanguageID, "common.label.StartDate") + uiMsg.get(iLanguageID, "common.label.Colon");
            lblEndDate.Text = uiMsg.get(iLanguageID, "common.label.EndDate") + uiMsg.get(iLanguageID, "common.label.Colon");

            lblRemark.Text = uiMsg.get(iLanguageID, "common.administration.Remark") + uiMsg.get(iLanguageID, "common.label.Colon");

            btnSave.Text = uiMsg.get(iLanguageID, "common.button.Save");
            btnReturn.Text = uiMsg.get(iLanguageID, "common.button.Return");
            btnDelete.Value = uiMsg.get(iLanguageID, "common.button.Delete");

            // The readonly attribute blocks typing, so the dates come from the calendar extenders
            // in the same yyyy/MM/dd format that btnSave_Click parses.
            txtStartDate.Attributes.Add("readonly", "true");
            txtEndDate.Attributes.Add("readonly", "true");
            // New records default to today's start date; edit mode may overwrite it with the
            // stored date.
            txtStartDate.Text = System.DateTime.Now.Date.ToString("yyyy/MM/dd");
            CalendarExtenderStartDate.Format = "yyyy/MM/dd";
            CalendarExtenderEndDate.Format = "yyyy/MM/dd";
            valrReason.ErrorMessage = uiMsg.get(iLanguageID, "common.message.ReasonNeed");

            valeRemark.ErrorMessage = uiMsg.get(iLanguageID, "common.message.MaxLength500");

            // Without an asset ID the page cannot tie a record to anything, so it shows only the
            // not-found message.
            if (String.IsNullOrEmpty(Request.QueryString["pid"]))
            {
                DataNotPresent(uiMsg, iLanguageID);
            }
            else
            {
                hidFixedAssetID.Value = Request.QueryString["pid"];

                FixedAsset fixedAsset = new FixedAsset();
                fixedAsset.FixedAssetID = hidFixedAssetID.Value;
                ProcessFixedAssetFind processFixedAssetFind = new ProcessFixedAssetFind();
                processFixedAssetFind.FixedAsset = fixedAsset;
                processFixedAssetFind.Invoke();
                // An unknown asset ID also ends in the not-found message, with every button
                // hidden.
                if (processFixedAssetFind.IsFound)
                {
                    // An audited asset is locked; the permission checks below only ever hide
                    // buttons, so they cannot bring these back.
                    if (processFixedAssetFind.FixedAsset.AuditStatus)
                    {
                        btnSave.Visible = false;
                        btnDelete.Visible = false;
                    }

                    // No "id" means add mode, in which Delete has nothing to remove.
                    if (String.IsNullOrEmpty(Request.QueryString["id"]))
                    {
                        lblOverhaulEditTitle.Text = uiMsg.get(iLanguageID, "common.administrative.AddOverhaulRecord");
                        btnDelete.Visible = false;

                        if (Session["AVRight"] == null || System.Int32.Parse(Session["AVRight"].ToString()) == 0)
                        {
                            btnSave.Visible = false;
                            btnDelete.Visible = false;
                        }
                        else
                        {
                            // The literal parses as binary to 1024; for example AVRight 1536 (1024
                            // + 512) has that bit set and keeps Save, while AVRight 512 hides it.
                            if ((System.Int32.Parse(Session["AVRight"].ToString()) & System.Convert.ToInt32("000000000000000000010000000000", 2)) == 0)//維修記錄新增
                            {
                                btnSave.Visible = false;
                            }
                        }
                    }
                    else
                    {
                        lblOverhaulEditTitle.Text = uiMsg.get(iLanguageID, "common.administrative.EditOverhaulRecord");
                        hidOverhaulID.Value = Request.QueryString["id"];

                        Overhaul overhaul = new Overhaul();
                        overhaul.OverhaulID = hidOverhaulID.Value;
                        ProcessOverhaulFind processOverhaulFind = new ProcessOverhaulFind();
                        processOverhaulFind.Overhaul = overhaul;
                        processOverhaulFind.Invoke();
                        // If the record ID is not found, the title turns into the red not-found
                        // message, but the permission checks below still run and may hide the
                        // buttons again.
                        if (processOverhaulFind.IsFound)
                        {
                            txtDocumentNo.Text = processOverhaulFind.Overhaul.DocumentNo;
                            txtReason.Text = processOverhaulFind.Overhaul.Reason;

                            if (processOverhaulFind.Overhaul.StartDate != (DateTime)SqlDateTime.Null)
                            {
                                txtStartDate.Text = processOverhaulFind.Overhaul.StartDate.ToString("yyyy/MM/dd");
                            }
                            if (processOverhaulFind.Overhaul.EndDate != (DateTime)SqlDateTime.Null)
                            {
                                txtEndDate.Text = processOverhaulFind.Overhaul.EndDate.ToString("yyyy/MM/dd");
                            }

                            txtRemark.Text = processOverhaulFind.Overhaul.Remark;
                            lblCreator.Text = uiMsg.get(iLanguageID, "common.CRM.PreparedBy") + uiMsg.get(iLanguageID, "common.label.Colon");
                            lblCreatorValue.Text = processOverhaulFind.Overhaul.Creator + " " + processOverhaulFind.Overhaul.CreateTime.ToString();
                            // The modifier line appears only when the record was changed after
                            // creation, because a save writes equal create and modify times.
                            if (processOverhaulFind.Overhaul.CreateTime != processOverhaulFind.Overhaul.ModifyTime)
                            {
                                lblModifier.Text = uiMsg.get(iLanguageID, "common.label.LastModifier") + uiMsg.get(iLanguageID, "common.label.Colon");
                                lblModifierValue.Text = processOverhaulFind.Overhaul.Modifier + " " + processOverhaulFind.Overhaul.ModifyTime.ToString();
                            }
                        }
                        else
                        {
                            DataNotPresent(uiMsg, iLanguageID);
                        }

                        // Edit mode checks two separate bits: 512 for Save (modify) and 256 for
                        // Delete, so for example AVRight 768 keeps both and AVRight 256 keeps only
                        // Delete.
                        if (Session["AVRight"] == null || System.Int32.Parse(Session["AVRight"].ToString()) == 0)
                        {
                            btnSave.Visible = false;
                            btnDelete.Visible = false;
                        }
                        else
                        {
                            if ((System.Int32.Parse(Session["AVRight"].ToString()) & System.Convert.ToInt32("000000000000000000001000000000", 2)) == 0)//維修記錄修改
                            {
                                btnSave.Visible = false;
                            }
                            if ((System.Int32.Parse(Session["AVRight"].ToString()) & System.Convert.ToInt32("000000000000000000000100000000", 2)) == 0)//維修記錄刪除
                            {
                                btnDelete.Visible = false;
                            }
                        }
                    }
                }
                else
                {
                    DataNotPresent(uiMsg, iLanguageID);
                }
            }
        }
    }

/// <summary>
/// Shared by every not-found case: it replaces the title with a red message and hides Return too,
/// so the page offers no server-side way back.
/// </summary>
private void DataNotPresent(UIMessageManager uiMsg, int lang)
{
    lblOverhaulEditTitle.Text = uiMsg.get(lang, "common.message.DataNotPresent");
    lblOverhaulEditTitle.ForeColor = System.Drawing.Color.Red;
    btnSave.Visible = false;
    btnReturn.Visible = false;
    btnDelete.Visible = false;
}

/// <summary>
/// IsValid covers the required reason and the remark length rule set up in Page_Load.
/// </summary>
protected void btnSave_Click(object sender, EventArgs e)
{
    if (IsValid)
    {
        Overhaul overhaul = new Overhaul();
        // A new record gets a fresh GUID as its ID; an existing one keeps the ID from the hidden
        // field.
        if (String.IsNullOrEmpty(hidOverhaulID.Value))
        {
            overhaul.OverhaulID = Guid.NewGuid().ToString();
        }
        else
        {
            // The modify bit (512) is checked again on the server, because hiding the button does
            // not stop a posted click; without it the method returns silently and saves nothing.
            if (Session["AVRight"] == null || (System.Int32.Parse(Session["AVRight"].ToString()) & System.Convert.ToInt32("000000000000000000001000000000", 2)) == 0)
            {
                return;
            }
            overhaul.OverhaulID = hidOverhaulID.Value;
        }
        // Without an asset ID the record would have no owner, so nothing is saved and no redirect
        // happens.
        if (String.IsNullOrEmpty(hidFixedAssetID.Value))
        {
            return;
        }
        else
        {
            overhaul.FixedAssetID = hidFixedAssetID.Value;
        }

        overhaul.DocumentNo = txtDocumentNo.Text;
        // The start field is always filled, because it defaults to today and cannot be typed in,
        // while the end date may stay empty.
        overhaul.StartDate = System.DateTime.Parse(txtStartDate.Text);
        if (String.IsNullOrEmpty(txtEndDate.Text))
        {
            overhaul.EndDate = ((DateTime)SqlDateTime.Null);
        }
        else
        {
            overhaul.EndDate = System.DateTime.Parse(txtEndDate.Text);           
        }

        overhaul.Reason = txtReason.Text;

        overhaul.Remark = txtRemark.Text;
        // Creator and modifier both get the current user and the same timestamp on every save, new
        // or edited.
        overhaul.Creator = Session["oaUserID"].ToString();
        overhaul.CreateTime = System.DateTime.Now;
        overhaul.Modifier = Session["oaUserID"].ToString();
        overhaul.ModifyTime = overhaul.CreateTime;


        ProcessOverhaulModify processOverhaulModify = new ProcessOverhaulModify();
        processOverhaulModify.Overhaul = overhaul;
        processOverhaulModify.Invoke();

        // After saving, the user goes back to the owning asset's edit page.
        Response.Redirect("FixedAssetEdit.aspx?id=" + hidFixedAssetID.Value);
    }
}

/// <summary>
/// Return goes back to the same asset page without saving anything.
/// </summary>
protected void btnReturn_Click(object sender, EventArgs e)
{
    Response.Redirect("FixedAssetEdit.aspx?id=" + hidFixedAssetID.Value);
}
}
