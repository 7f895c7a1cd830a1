/*
 * Serves a form for adding or editing one ancillary equipment record that belongs to a fixed
 * asset. On first load it localizes labels, validator messages and buttons. It then uses the pid
 * and id query values to pick add mode, edit mode, or a not-found state. The fixed asset ID and
 * equipment ID are kept in hidden fields so the Save and Return postbacks know which records they
 * act on. Button visibility is set only on that first load, from the asset's audit status and the
 * Session["AVRight"] bitmask. Saving builds an AncillaryEquipment from the form, hands it to
 * ProcessAncillaryEquipmentModify, and redirects to the asset's edit page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Drawing;
using System.Web.Profile;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;
using FenlaNor.Operational;


public partial class Administrative_AncillaryEquipmentEdit : System.Web.UI.Page
{
    /// <summary>
    /// All setup runs only on the initial GET. Postbacks rely on view state to keep labels, hidden
    /// IDs and button visibility, so nothing here is recomputed when Save or Return is clicked.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack )
        {
            int languageNum;
            // If the session has no language entry, or it does not parse as an integer, the
            // exception is swallowed and language 3 is used for every message lookup below.
            try
            {
                languageNum = Int32.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                languageNum = 3;
            }
            UIMessageManager uiMsgService = UIMessageManager.getInstance();

            // These hidden fields carry the localized confirmation texts to the page markup, which
            // uses them for the delete confirmation dialog.
            hidTitle.Value = uiMsgService.get(languageNum, "common.label.DeleteConfirmation");
            hidMessage.Value = uiMsgService.get(languageNum, "common.message.DeleteWarning");
            hidYes.Value = uiMsgService.get(languageNum, "common.button.OK");
            hidNo.Value = uiMsgService.get(languageNum, "common.button.Cancel");

            // Each caption is the localized field name followed by the localized colon, so both
            // pieces follow the current language.
            lblEquipmentCode.Text = uiMsgService.get(languageNum, "common.administrative.EquipmentCode") + uiMsgService.get(languageNum, "common.label.Colon");
            lblEquipmentName.Text = uiMsgService.get(languageNum, "common.administrative.EquipmentName") + uiMsgService.get(languageNum, "common.label.Colon");
            lblSpecificationModel.Text = uiMsgService.get(languageNum, "common.administrative.SpecificationModel") + uiMsgService.get(languageNum, "common.label.Colon");
            lblQuantity.Text = uiMsgService.get(languageNum, "common.CRM.Quantity") + uiMsgService.get(languageNum, "common.label.Colon");
            lblOriginalValue.Text = uiMsgService.get(languageNum, "common.administrative.OriginalValue") + uiMsgService.get(languageNum, "common.label.Colon");
            lblUnit.Text = uiMsgService.get(languageNum, "common.CRM.Unit") + uiMsgService.get(languageNum, "common.label.Colon");
            lblStartUsingDate.Text = uiMsgService.get(languageNum, "common.administrative.StartUsingDate") + uiMsgService.get(languageNum, "common.label.Colon");
            lblRemark.Text = uiMsgService.get(languageNum, "common.administration.Remark") + uiMsgService.get(languageNum, "common.label.Colon");

            btnSave.Text = uiMsgService.get(languageNum, "common.button.Save");
            btnReturn.Text = uiMsgService.get(languageNum, "common.button.Return");
            btnDelete.Value = uiMsgService.get(languageNum, "common.button.Delete");

            // The date box is read-only in the browser, so its value is expected to come from the
            // calendar extender in yyyy/MM/dd form, the same pattern used when an existing date is
            // written back at load.
            txtStartUsingDate.Attributes.Add("readonly", "true");
            CalendarStartUsingDate.Format = "yyyy/MM/dd";

            valxOriginalValue.ErrorMessage = uiMsgService.get(languageNum, "common.message.NumberNeed");
            valxQuantity.ErrorMessage = uiMsgService.get(languageNum, "common.message.NumberNeed");
            valrEquipmentCode.ErrorMessage = uiMsgService.get(languageNum, "common.message.EquipmentCodeNeed");
            valrEquipmentName.ErrorMessage = uiMsgService.get(languageNum, "common.message.EquipmentNameNeed");

            // Fills the unit list before any record is loaded, because the edit branch below
            // selects an item in it by value.
            Functions.DropControlInitWithID(dropUnit, 13, languageNum);

            valeRemark.ErrorMessage = uiMsgService.get(languageNum, "common.message.MaxLength500");

            // pid is the owning fixed asset's ID. Without it the page cannot add or edit anything,
            // so it switches to the not-found state and stops.
            if (string.IsNullOrEmpty(Request.QueryString["pid"]))
            {
                DataNotPresent(uiMsgService, languageNum);
                return;
            }
            else
            {
                // Kept in a hidden field so btnSave_Click and btnReturn_Click can still reach the
                // asset ID after postback, when the query string may no longer be read here.
                hidFixedAssetID.Value = Request.QueryString["pid"];

                FixedAsset fixedAsset = new FixedAsset();
                fixedAsset.FixedAssetID = hidFixedAssetID.Value;

                ProcessFixedAssetFind findFixedAsset = new ProcessFixedAssetFind();
                findFixedAsset.FixedAsset = fixedAsset;
                findFixedAsset.Invoke();

                if (findFixedAsset.IsFound)
                {
                    // An audited asset hides Save and Delete. The rights checks that follow only
                    // ever hide buttons, so they cannot bring these back.
                    if (findFixedAsset.FixedAsset.AuditStatus)
                    {
                        btnSave.Visible = false;
                        btnDelete.Visible = false;
                    }

                    // No id means add mode: a new equipment record will be created, so Delete is
                    // never offered.
                    if (string.IsNullOrEmpty(Request.QueryString["id"]))
                    {
                        lblAncillaryEquipmentEditTitle.Text = uiMsgService.get(languageNum, "common.administrative.AddAncillaryEquipment");
                        btnDelete.Visible = false;

                        // A missing or zero rights value hides both buttons and returns early,
                        // skipping the per-bit checks.
                        if (Session["AVRight"] == null || Int32.Parse(Session["AVRight"].ToString()) == 0)
                        {
                            btnSave.Visible = false;
                            btnDelete.Visible = false;
                            return;
                        }

                        // The mask has one bit set (bit 13, value 8192). Save stays visible in add
                        // mode only if the user's rights include that bit.
                        if ((Int32.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000000000000010000000000000", 2)) == 0)
                        {
                            btnSave.Visible = false;
                        }
                    }
                    else
                    {
                        lblAncillaryEquipmentEditTitle.Text = uiMsgService.get(languageNum, "common.administrative.EditAncillaryEquipmentInfo");
                        // Stored so btnSave_Click updates this record instead of generating a new
                        // ID.
                        hidAncillaryEquipmentID.Value = Request.QueryString["id"];

                        FenlaNor.Common.AncillaryEquipment equipment = new FenlaNor.Common.AncillaryEquipment();
                        equipment.AncillaryEquipmentID = hidAncillaryEquipmentID.Value;
                        FenlaNor.BusinessLogic.ProcessAncillaryEquipmentFind ancillaryEquipmentFind = new FenlaNor.BusinessLogic.ProcessAncillaryEquipmentFind();
                        ancillaryEquipmentFind.AncillaryEquipment = equipment;
                        ancillaryEquipmentFind.Invoke();

                        if (ancillaryEquipmentFind.IsFound)
                        {
                            txtEquipmentCode.Text = ancillaryEquipmentFind.AncillaryEquipment.EquipmentCode;
                            txtEquipmentName.Text = ancillaryEquipmentFind.AncillaryEquipment.EquipmentName;
                            txtSpecificationModel.Text = ancillaryEquipmentFind.AncillaryEquipment.SpecificationModel;
                            txtQuantity.Text = ancillaryEquipmentFind.AncillaryEquipment.Quantity.ToString();
                            txtOriginalValue.Text = ancillaryEquipmentFind.AncillaryEquipment.OriginalValue.ToString();

                            // The stored unit is selected only if it still exists in the list.
                            // Otherwise the list keeps its default selection, and that default is
                            // what a later save would store.
                            ListItem listItem = dropUnit.Items.FindByValue(ancillaryEquipmentFind.AncillaryEquipment.Unit);
                            if (listItem != null)
                            {
                                dropUnit.ClearSelection();
                                listItem.Selected = true;
                            }

                            if (ancillaryEquipmentFind.AncillaryEquipment.StartUsingDate != (DateTime)System.Data.SqlTypes.SqlDateTime.Null)
                            {
                                txtStartUsingDate.Text = ancillaryEquipmentFind.AncillaryEquipment.StartUsingDate.ToString("yyyy/MM/dd");
                            }
                            txtRemark.Text = ancillaryEquipmentFind.AncillaryEquipment.Remark;

                            lblCreator.Text = uiMsgService.get(languageNum, "common.CRM.PreparedBy") + uiMsgService.get(languageNum, "common.label.Colon");
                            lblCreatorValue.Text = ancillaryEquipmentFind.AncillaryEquipment.Creator + " " + ancillaryEquipmentFind.AncillaryEquipment.CreateTime.ToString();

                            // Creator and modifier are set to the same time on every save, so
                            // differing times are what decide whether the last-modifier line is
                            // shown. When they are equal, the modifier labels stay empty.
                            if (ancillaryEquipmentFind.AncillaryEquipment.CreateTime != ancillaryEquipmentFind.AncillaryEquipment.ModifyTime)
                            {
                                lblModifier.Text = uiMsgService.get(languageNum, "common.label.LastModifier") + uiMsgService.get(languageNum, "common.label.Colon");
                                lblModifierValue.Text = ancillaryEquipmentFind.AncillaryEquipment.Modifier + " " + ancillaryEquipmentFind.AncillaryEquipment.ModifyTime.ToString();
                            }
                        }
                        else
                        {
                            DataNotPresent(uiMsgService, languageNum);
                        }

                        // Edit mode repeats the rights check. This runs even when the record was
                        // not found, though DataNotPresent has already hidden every button by
                        // then.
                        if (Session["AVRight"] == null || Int32.Parse(Session["AVRight"].ToString()) == 0)
                        {
                            btnSave.Visible = false;
                            btnDelete.Visible = false;
                            return;
                        }

                        // Save in edit mode depends on bit 12 (value 4096), a different bit from
                        // the one that controls Save in add mode.
                        if ((Int32.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000000000000001000000000000", 2)) == 0)
                        {
                            btnSave.Visible = false;
                        }

                        // Delete depends on bit 11 (value 2048). Save and Delete are decided
                        // independently, so a user may see either one without the other.
                        if ((Int32.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000000000000000100000000000", 2)) == 0)
                        {
                            btnDelete.Visible = false;
                        }
                    }
                }
                else
                {
                    DataNotPresent(uiMsgService, languageNum);
                }
            }
        }
    }

    /// <summary>
    /// Replaces the title with a red not-found message and hides every action button, including
    /// Return, so the page offers no further action.
    /// </summary>
    private void DataNotPresent(UIMessageManager uiMsg, int lang)
    {
        lblAncillaryEquipmentEditTitle.Text = uiMsg.get(lang, "common.message.DataNotPresent");
        lblAncillaryEquipmentEditTitle.ForeColor = Color.Red;
        btnSave.Visible = false;
        btnReturn.Visible = false;
        btnDelete.Visible = false;
    }

    /// <summary>
    /// The page-level IsValid gates the save, so the required-field, length and custom number
    /// validators must all pass on the server.
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        if (IsValid)
        {
            FenlaNor.Common.AncillaryEquipment ancillaryEquipment = new FenlaNor.Common.AncillaryEquipment();

            // An empty hidden ID means add mode, so a fresh GUID string becomes the key. No rights
            // bit is checked on this path.
            if (string.IsNullOrEmpty(hidAncillaryEquipmentID.Value))
            {
                ancillaryEquipment.AncillaryEquipmentID = Guid.NewGuid().ToString();
            }
            else
            {
                // For an existing record, the save silently does nothing unless the session rights
                // include the edit bit (4096). This mirrors the check that hid the button at load.
                if (Session["AVRight"] == null || (Int32.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000000000000001000000000000", 2)) == 0)
                {
                    return;
                }
                ancillaryEquipment.AncillaryEquipmentID = hidAncillaryEquipmentID.Value;
            }

            // Without an owning asset ID there is nothing to attach the record to, and nowhere to
            // redirect, so the method returns.
            if (string.IsNullOrEmpty(hidFixedAssetID.Value))
            {
                return;
            }

            ancillaryEquipment.FixedAssetID = hidFixedAssetID.Value;

            ancillaryEquipment.EquipmentCode = txtEquipmentCode.Text;
            ancillaryEquipment.EquipmentName = txtEquipmentName.Text;
            ancillaryEquipment.SpecificationModel = txtSpecificationModel.Text;

            // Quantity and original value are optional. Empty text becomes 0; otherwise the text
            // has already passed isNumber1 or isNumber2, so Decimal.Parse gets a value those
            // validators accepted.
            if (string.IsNullOrEmpty(txtQuantity.Text))
            {
                ancillaryEquipment.Quantity = new Decimal(0);
            }
            else
            {
                ancillaryEquipment.Quantity = Decimal.Parse(txtQuantity.Text);
            }

            if (string.IsNullOrEmpty(txtOriginalValue.Text))
            {
                ancillaryEquipment.OriginalValue = new Decimal(0);
            }
            else
            {
                ancillaryEquipment.OriginalValue = Decimal.Parse(txtOriginalValue.Text);
            }

            ancillaryEquipment.Unit = dropUnit.SelectedValue;

            if (string.IsNullOrEmpty(txtStartUsingDate.Text))
            {
                ancillaryEquipment.StartUsingDate = (DateTime)System.Data.SqlTypes.SqlDateTime.Null;
            }
            else
            {
                ancillaryEquipment.StartUsingDate = DateTime.Parse(txtStartUsingDate.Text);
            }
            ancillaryEquipment.Remark = txtRemark.Text;

            // Creator and Modifier both come from the current session user on every save, whether
            // the record is new or existing.
            ancillaryEquipment.Creator = Session["oaUserID"].ToString();
            ancillaryEquipment.CreateTime = DateTime.Now;
            ancillaryEquipment.Modifier = Session["oaUserID"].ToString();
            // ModifyTime is copied from CreateTime instead of calling DateTime.Now again, so the
            // two are exactly equal in the object sent to the modify process.
            ancillaryEquipment.ModifyTime = ancillaryEquipment.CreateTime;

            ProcessAncillaryEquipmentModify ancillaryEquipmentModify = new ProcessAncillaryEquipmentModify();
            ancillaryEquipmentModify.AncillaryEquipment = ancillaryEquipment;
            ancillaryEquipmentModify.Invoke();

            // After saving, control returns to the owning fixed asset's edit page, keyed by the
            // same asset ID held in the hidden field.
            Response.Redirect("FixedAssetEdit.aspx?id=" + hidFixedAssetID.Value);
        }
    }

    /// <summary>
    /// Goes back to the owning asset without saving. When the page is in the not-found state this
    /// button is hidden.
    /// </summary>
    protected void btnReturn_Click(object sender, EventArgs e)
    {
        Response.Redirect("FixedAssetEdit.aspx?id=" + hidFixedAssetID.Value);
    }

    /// <summary>
    /// Server validator for quantity. Empty text passes, because btnSave_Click maps it to 0.
    /// Otherwise the text must parse with Decimal.Parse under the current culture, so "12.5" passes
    /// and "abc" fails.
    /// </summary>
    protected void isNumber1(object sender, ServerValidateEventArgs e)
    {
        if (string.IsNullOrEmpty(txtQuantity.Text))
        {
            e.IsValid = true;
            return;
        }

        try
        {
            Decimal.Parse(txtQuantity.Text);
            e.IsValid = true;
        }
        catch
        {
            e.IsValid = false;
        }
    }
    /// <summary>
    /// Same rule as isNumber1, applied to the original value field. Empty text passes and becomes 0
    /// on save; any other text must parse as a Decimal.
    /// </summary>
    protected void isNumber2(object sender, ServerValidateEventArgs e)
    {
        if (string.IsNullOrEmpty(txtOriginalValue.Text))
        {
            e.IsValid = true;
            return;
        }
        try
        {
            Decimal.Parse(txtOriginalValue.Text);
            e.IsValid = true;
        }
        catch
        {
            e.IsValid = false;
        }
    }
}
