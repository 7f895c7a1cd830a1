/*
 * Runs the edit form for one fixed-asset record. On the first request Page_Load localizes every
 * caption and fills the dropdowns. It then either prepares an empty form or loads the record named
 * by the id query string: it fills the fields, locks them when the record is audited, and binds
 * the ancillary-equipment, overhaul and asset-transfer grids whose columns GridViewInit,
 * GridViewInit2 and GridViewInit3 build. Buttons are hidden by audit state, by existing child rows
 * and by bit flags in Session["AVRight"]. btnSave_Click gathers the controls into a FixedAsset for
 * ProcessFixedAssetModify, the audit buttons change status through ProcessFixedAssetModifyStatus
 * and reload, and the add buttons open child editors. hidFixedAssetID carries the record's ID
 * across postbacks, and an empty value means a new record.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;
using System.Data.SqlTypes;
using System.Drawing;

public partial class Administrative_FixedAssetEdit : System.Web.UI.Page
{
    /// <summary>
    /// All setup happens only on the first request; on postbacks the controls keep their contents
    /// through view state and only the event handler runs. After the initial markup this method
    /// only ever sets Visible to false. Each later check can hide a button but none can show one
    /// again, so the order of the audit, child-record and rights checks does not change the result.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int intCurrentLanguage;
            // Any failure falls back to language 3, whether a missing session key makes ToString
            // throw or the text is not an integer.
            // dropFixedAssetClassification_SelectedIndexChanged repeats the same rule, so both
            // paths localize alike.
            try
            {
                intCurrentLanguage = int.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                intCurrentLanguage = 3;
            }

            UIMessageManager uiMsg = UIMessageManager.getInstance();
            // These hidden fields carry the delete confirmation's title, message and button
            // captions to the browser; nothing on the server reads them back.
            hidTitle.Value = uiMsg.get(intCurrentLanguage, "common.label.DeleteConfirmation");
            hidMessage.Value = uiMsg.get(intCurrentLanguage, "common.message.DeleteWarning");
            hidYes.Value = uiMsg.get(intCurrentLanguage, "common.button.OK");
            hidNo.Value = uiMsg.get(intCurrentLanguage, "common.button.Cancel");

            lblFixedAssetCode.Text = uiMsg.get(intCurrentLanguage, "common.administrative.FixedAssetCode") + uiMsg.get(intCurrentLanguage, "common.label.Colon");
            lblFixedAssetName.Text = uiMsg.get(intCurrentLanguage, "common.administrative.FixedAssetName") + uiMsg.get(intCurrentLanguage, "common.label.Colon");
            valrFixedAssetCode.ErrorMessage = uiMsg.get(intCurrentLanguage, "common.message.FixedAssetCodeNeed");
            valrFixedAssetName.ErrorMessage = uiMsg.get(intCurrentLanguage, "common.message.FixedAssetNameNeed");
            lblFixedAssetClassification.Text = uiMsg.get(intCurrentLanguage, "common.administrative.FixedAssetClassification") + uiMsg.get(intCurrentLanguage, "common.label.Colon");
            lblFixedAssetType.Text = uiMsg.get(intCurrentLanguage, "common.administrative.FixedAssetType") + uiMsg.get(intCurrentLanguage, "common.label.Colon");
            lblSpecificationModel.Text = uiMsg.get(intCurrentLanguage, "common.administrative.SpecificationModel") + uiMsg.get(intCurrentLanguage, "common.label.Colon");
            lblDepartment.Text = uiMsg.get(intCurrentLanguage, "common.administration.Department") + uiMsg.get(intCurrentLanguage, "common.label.Colon");
            lblIncreasingMode.Text = uiMsg.get(intCurrentLanguage, "common.administrative.IncreasingMode") + uiMsg.get(intCurrentLanguage, "common.label.Colon");
            lblStorageLocation.Text = uiMsg.get(intCurrentLanguage, "common.administrative.StorageLocation") + uiMsg.get(intCurrentLanguage, "common.label.Colon");
            lblUseSituation.Text = uiMsg.get(intCurrentLanguage, "common.administrative.UseSituation") + uiMsg.get(intCurrentLanguage, "common.label.Colon");
            lblStartUsingDate.Text = uiMsg.get(intCurrentLanguage, "common.administrative.StartUsingDate") + uiMsg.get(intCurrentLanguage, "common.label.Colon");
            lblCurrency.Text = uiMsg.get(intCurrentLanguage, "common.CRM.Currency") + uiMsg.get(intCurrentLanguage, "common.label.Colon");
            lblOriginalValue.Text = uiMsg.get(intCurrentLanguage, "common.administrative.OriginalValue") + uiMsg.get(intCurrentLanguage, "common.label.Colon");
            btnSave.Text = uiMsg.get(intCurrentLanguage, "common.button.Save");
            // btnDelete is set through Value rather than Text, unlike the other buttons, so it is
            // an HTML control rather than a Web button.
            btnDelete.Value = uiMsg.get(intCurrentLanguage, "common.button.Delete");
            btnAudit.Text = uiMsg.get(intCurrentLanguage, "common.button.Audit");
            btnAntiaudit.Text = uiMsg.get(intCurrentLanguage, "common.button.Antiaudit");
            // The readonly attribute stops typing, so the date comes only from the calendar
            // control. Its format matches the "yyyy/MM/dd" text written here, which btnSave_Click
            // reads back with DateTime.Parse. Today's date is the default.
            txtStartUsingDate.Attributes.Add("readonly", "true");
            txtStartUsingDate.Text = DateTime.Now.Date.ToString("yyyy/MM/dd");
            CalendarStartUsingDate.Format = "yyyy/MM/dd";
            valxOriginalValue.ErrorMessage = uiMsg.get(intCurrentLanguage, "common.message.NumberNeed");
            valxFixedAssetClassification.ErrorMessage = uiMsg.get(intCurrentLanguage, "common.message.FixedAssetClassificationNeed");
            valxFixedAssetType.ErrorMessage = uiMsg.get(intCurrentLanguage, "common.message.FixedAssetTypeNeed");

            btnAddAncillaryEquipment.Text = uiMsg.get(intCurrentLanguage, "common.administrative.AddAncillaryEquipment");
            btnAddOverhaulRecord.Text = uiMsg.get(intCurrentLanguage, "common.administrative.AddOverhaulRecord");
            btnAddAssetTransferRecord.Text = uiMsg.get(intCurrentLanguage, "common.administrative.AddAssetTransferRecord");

            // The blank first items give both lists the value "" that checkClassification and
            // checkType reject, so the user must pick a real entry. The type list gets no other
            // items until a classification is chosen or loaded.
            dropFixedAssetClassification.Items.Add(new ListItem("", ""));
            dropFixedAssetType.Items.Add(new ListItem("", ""));
            Functions.DropControlInitWithID(dropFixedAssetClassification, 29, intCurrentLanguage);
            Functions.DropControlInitWithID(dropIncreasingMode, 30, intCurrentLanguage);
            Functions.DropControlInitWithID(dropCurrency, 15, intCurrentLanguage);
            Functions.DropDepartmentInit(dropDepartment);
            Functions.CustomAttributeDisplay(7, intCurrentLanguage, txtCustom1);
            // Each item's value is the integer of its Information.FixedAssetUseSituation member as
            // text. btnSave_Click parses that form with int.Parse, and the loaded record's
            // UseSituation.ToString() is matched against it.
            dropUseSituation.Items.Add(new ListItem(uiMsg.get(intCurrentLanguage, "common.administrative.InUse"), ((int)Information.FixedAssetUseSituation.InUse).ToString()));
            dropUseSituation.Items.Add(new ListItem(uiMsg.get(intCurrentLanguage, "common.administrative.Unused"), ((int)Information.FixedAssetUseSituation.Unused).ToString()));
            dropUseSituation.Items.Add(new ListItem(uiMsg.get(intCurrentLanguage, "common.administrative.NoNeedToUse"), ((int)Information.FixedAssetUseSituation.NoNeedToUse).ToString()));

            // A missing or empty id means a new record. Every button that needs an existing record
            // is hidden, and hidFixedAssetID stays empty, which btnSave_Click takes as the signal
            // to generate a new ID.
            if (string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                lblFixedAssetEditTitle.Text = uiMsg.get(intCurrentLanguage, "common.administrative.NewFixedAsset");
                btnAudit.Visible = false;
                btnAntiaudit.Visible = false;
                btnDelete.Visible = false;
                btnAddAncillaryEquipment.Visible = false;
                btnAddOverhaulRecord.Visible = false;
                btnAddAssetTransferRecord.Visible = false;

                // Session["AVRight"] is parsed as an integer of bit flags. No value, or a value
                // equal to DataAccessRight.None, hides saving outright. Otherwise the single-bit
                // mask parsed from base 2 must overlap the rights, or the button is hidden. This
                // mask differs from the one checked for existing records, so creating and editing
                // are granted separately.
                if (Session["AVRight"] == null || int.Parse(Session["AVRight"].ToString()) == (int)Information.DataAccessRight.None)
                {
                    btnSave.Visible = false;
                }
                else
                {
                    if ((int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000000010000000000000000000", 2)) == 0)
                        btnSave.Visible = false;
                }
            }
            else
            {
                lblFixedAssetEditTitle.Text = uiMsg.get(intCurrentLanguage, "common.administrative.EditFixedAssetInfo");
                // The id is stored in hidFixedAssetID so that postback handlers, which never rerun
                // this branch, still know which record they act on.
                hidFixedAssetID.Value = Request.QueryString["id"];

                FenlaNor.Common.FixedAsset fixedAsset = new FenlaNor.Common.FixedAsset();
                fixedAsset.FixedAssetID = hidFixedAssetID.Value;

                ProcessFixedAssetFind processFixedAssetFind = new ProcessFixedAssetFind();
                processFixedAssetFind.FixedAsset = fixedAsset;
                // IsFound chooses between filling the form and DataNotPresent; the found record is
                // read back from processFixedAssetFind.FixedAsset.
                processFixedAssetFind.Invoke();

                if (processFixedAssetFind.IsFound)
                {
                    txtFixedAssetCode.Text = processFixedAssetFind.FixedAsset.FixedAssetCode;
                    txtFixedAssetName.Text = processFixedAssetFind.FixedAsset.FixedAssetName;

                    // Each dropdown is selected through FindByValue, so a stored value missing
                    // from the list leaves the default selection instead of throwing. The type
                    // list is rebuilt from the matched classification before the type lookup. If
                    // the classification is not found, the type list keeps only its blank item and
                    // the stored type cannot be selected either.
                    ListItem item = dropFixedAssetClassification.Items.FindByValue(processFixedAssetFind.FixedAsset.FixedAssetClassification);
                    if (item != null)
                    {
                        dropFixedAssetClassification.ClearSelection();
                        item.Selected = true;
                        dropFixedAssetType.Items.Clear();
                        dropFixedAssetType.Items.Add(new ListItem("", ""));
                        Functions.DropControlInitWithSubDictionaryID(dropFixedAssetType, dropFixedAssetClassification.SelectedValue, intCurrentLanguage);
                    }

                    item = dropFixedAssetType.Items.FindByValue(processFixedAssetFind.FixedAsset.FixedAssetType);
                    if (item != null)
                    {
                        dropFixedAssetType.ClearSelection();
                        item.Selected = true;
                    }

                    txtSpecificationModel.Text = processFixedAssetFind.FixedAsset.SpecificationModel;

                    item = dropDepartment.Items.FindByValue(processFixedAssetFind.FixedAsset.DepartmentID);
                    if (item != null)
                    {
                        dropDepartment.ClearSelection();
                        item.Selected = true;
                    }

                    item = dropIncreasingMode.Items.FindByValue(processFixedAssetFind.FixedAsset.IncreasingMode);
                    if (item != null)
                    {
                        dropIncreasingMode.ClearSelection();
                        item.Selected = true;
                    }

                    txtStorageLocation.Text = processFixedAssetFind.FixedAsset.StorageLocation;

                    item = dropUseSituation.Items.FindByValue(processFixedAssetFind.FixedAsset.UseSituation.ToString());
                    if (item != null)
                    {
                        dropUseSituation.ClearSelection();
                        item.Selected = true;
                    }

                    if (processFixedAssetFind.FixedAsset.StartUsingDate != (DateTime)SqlDateTime.Null)
                    {
                        txtStartUsingDate.Text = processFixedAssetFind.FixedAsset.StartUsingDate.ToString("yyyy/MM/dd");
                    }

                    item = dropCurrency.Items.FindByValue(processFixedAssetFind.FixedAsset.Currency);
                    if (item != null)
                    {
                        dropCurrency.ClearSelection();
                        item.Selected = true;
                    }

                    // The decimal is shown with the current culture's formatting, the same culture
                    // isNumber and btnSave_Click use to parse it back.
                    txtOriginalValue.Text = processFixedAssetFind.FixedAsset.OriginalValue.ToString();
                    txtCustom1.Text = processFixedAssetFind.FixedAsset.CustomValue1;
                    txtCustom2.Text = processFixedAssetFind.FixedAsset.CustomValue2;
                    txtCustom3.Text = processFixedAssetFind.FixedAsset.CustomValue3;
                    txtCustom4.Text = processFixedAssetFind.FixedAsset.CustomValue4;
                    txtCustom5.Text = processFixedAssetFind.FixedAsset.CustomValue5;
                    txtCustom6.Text = processFixedAssetFind.FixedAsset.CustomValue6;
                    lblCreator.Text = uiMsg.get(intCurrentLanguage, "common.CRM.PreparedBy") + uiMsg.get(intCurrentLanguage, "common.label.Colon");
                    // Creator and creation time are joined by one space, with the time in its
                    // default DateTime string form.
                    lblCreatorValue.Text = processFixedAssetFind.FixedAsset.Creator + " " + processFixedAssetFind.FixedAsset.CreateTime.ToString();

                    // An audited record becomes read-only. Save, audit, delete and the ancillary
                    // and overhaul add buttons are hidden and the audit stamp is shown. Text boxes
                    // get readonly plus a grey background, while dropdowns and the calendar are
                    // disabled. Otherwise only antiaudit is hidden, so at most one of audit and
                    // antiaudit is ever visible.
                    if (processFixedAssetFind.FixedAsset.AuditStatus)
                    {
                        btnSave.Visible = false;
                        btnAudit.Visible = false;
                        btnDelete.Visible = false;
                        btnAddAncillaryEquipment.Visible = false;
                        btnAddOverhaulRecord.Visible = false;
                        lblAuditTitle.Text = " (" + uiMsg.get(intCurrentLanguage, "common.CRM.Audited") + ")";
                        lblAudit.Text = uiMsg.get(intCurrentLanguage, "common.CRM.Audit") + uiMsg.get(intCurrentLanguage, "common.label.Colon");
                        lblAuditValue.Text = processFixedAssetFind.FixedAsset.Audit + " " + processFixedAssetFind.FixedAsset.AuditTime.ToString();
                        txtFixedAssetCode.Attributes.Add("readonly", "true");
                        txtFixedAssetCode.BackColor = System.Drawing.Color.LightGray;
                        txtFixedAssetName.Attributes.Add("readonly", "true");
                        txtFixedAssetName.BackColor = System.Drawing.Color.LightGray;
                        dropFixedAssetClassification.Enabled = false;
                        dropFixedAssetType.Enabled = false;
                        txtSpecificationModel.Attributes.Add("readonly", "true");
                        txtSpecificationModel.BackColor = System.Drawing.Color.LightGray;
                        dropIncreasingMode.Enabled = false;
                        dropUseSituation.Enabled = false;
                        dropCurrency.Enabled = false;
                        txtOriginalValue.Attributes.Add("readonly", "true");
                        txtOriginalValue.BackColor = System.Drawing.Color.LightGray;
                        // The start date box already got readonly during first-load setup, so only
                        // its colour and the calendar change here.
                        txtStartUsingDate.BackColor = System.Drawing.Color.LightGray;
                        CalendarStartUsingDate.Enabled = false;
                    }
                    else
                    {
                        btnAntiaudit.Visible = false;
                    }

                    // Storage location and department are locked for every existing record,
                    // audited or not, yet btnSave_Click still copies their values into the saved
                    // record.
                    txtStorageLocation.Attributes.Add("readonly", "true");
                    txtStorageLocation.BackColor = System.Drawing.Color.LightGray;
                    dropDepartment.Enabled = false;

                    // confirmCount counts how many of the ancillary-equipment and overhaul lists
                    // have rows; asset transfers never add to it. For example, an asset with two
                    // overhaul records and nothing else gives 1, which hides the delete button
                    // below.
                    int confirmCount = 0;

                    // Each child lookup uses a filter object holding only the parent FixedAssetID.
                    // Its IsFound decides whether the section label, columns and binding appear at
                    // all, so an asset with no such rows shows no heading for that list.
                    AncillaryEquipment AE = new AncillaryEquipment();
                    AE.FixedAssetID = hidFixedAssetID.Value;

                    ProcessAncillaryEquipmentsFind processAncillaryEquipmentFind = new ProcessAncillaryEquipmentsFind();
                    processAncillaryEquipmentFind.AncillaryEquipment = AE;
                    processAncillaryEquipmentFind.Invoke();

                    if (processAncillaryEquipmentFind.IsFound)
                    {
                        lblAncillaryEquipment.Text = uiMsg.get(intCurrentLanguage, "common.administrative.AncillaryEquipment");
                        // Columns are built in code and added before DataBind. This happens only
                        // in the first-load branch, so a postback does not add them again.
                        GridViewInit(uiMsg, intCurrentLanguage);
                        gridviewAncillaryEquipment.DataSource = processAncillaryEquipmentFind.ResultSet;
                        // DataKeyNames names each row's key column; the matching RowDataBound
                        // handler reads the same column from the data item to build the row's
                        // click script.
                        gridviewAncillaryEquipment.DataKeyNames = new string[] { "AncillaryEquipmentID" };
                        gridviewAncillaryEquipment.DataBind();
                        confirmCount = confirmCount + 1;
                    }

                    Overhaul OV = new Overhaul();
                    OV.FixedAssetID = hidFixedAssetID.Value;

                    ProcessOverhaulsFind processOverhaulFind = new ProcessOverhaulsFind();
                    processOverhaulFind.Overhaul = OV;
                    processOverhaulFind.Invoke();

                    if (processOverhaulFind.IsFound)
                    {
                        lblOverhaul.Text = uiMsg.get(intCurrentLanguage, "common.administrative.OverhaulRecord");
                        GridViewInit2(uiMsg, intCurrentLanguage);
                        gridviewOverhaul.DataSource = processOverhaulFind.ResultSet;
                        gridviewOverhaul.DataKeyNames = new string[] { "OverhaulID" };
                        gridviewOverhaul.DataBind();
                        confirmCount = confirmCount + 1;
                    }

                    AssetTransfer AT = new AssetTransfer();
                    AT.FixedAssetID = hidFixedAssetID.Value;

                    ProcessAssetTransfersFind processAssetTransferFind = new ProcessAssetTransfersFind();
                    processAssetTransferFind.AssetTransfer = AT;
                    processAssetTransferFind.Invoke();

                    if (processAssetTransferFind.IsFound)
                    {
                        lblAssetTransfer.Text = uiMsg.get(intCurrentLanguage, "common.administrative.AssetTransferRecord");
                        GridViewInit3(uiMsg, intCurrentLanguage);
                        gridviewAssetTransfer.DataSource = processAssetTransferFind.ResultSet;
                        gridviewAssetTransfer.DataKeyNames = new string[] { "AssetTransferID" };
                        gridviewAssetTransfer.DataBind();
                    }

                    if (confirmCount > 0)
                    {
                        btnDelete.Visible = false;
                    }

                    // For an existing record each button has its own single-bit mask, and a
                    // missing bit hides only that button. btnSave_Click repeats the save mask
                    // check, so an edit without that bit returns without writing even if the
                    // button is shown.
                    if (Session["AVRight"] == null || int.Parse(Session["AVRight"].ToString()) == (int)Information.DataAccessRight.None)
                    {
                        btnSave.Visible = false;
                    }
                    else
                    {
                        if ((int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000000000100000000000000000", 2)) == 0)
                        {
                            btnSave.Visible = false;
                        }
                        if ((int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000000000010000000000000000", 2)) == 0)
                        {
                            btnAudit.Visible = false;
                        }
                        if ((int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000000000001000000000000000", 2)) == 0)
                        {
                            btnAntiaudit.Visible = false;
                        }
                        if ((int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000000000000100000000000000", 2)) == 0)
                        {
                            btnDelete.Visible = false;
                        }
                        if ((int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000000000000010000000000000", 2)) == 0)
                        {
                            btnAddAncillaryEquipment.Visible = false;
                        }
                        if ((int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000000000000000010000000000", 2)) == 0)
                        {
                            btnAddOverhaulRecord.Visible = false;
                        }
                        if ((int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000000000000000000010000000", 2)) == 0)
                        {
                            btnAddAssetTransferRecord.Visible = false;
                        }
                    }
                }
                else
                {
                    DataNotPresent(uiMsg, intCurrentLanguage);
                }
            }
        }
    }

    /// <summary>
    /// Used when the id matches no record: the title becomes a red not-found message, the action
    /// buttons are hidden and the fields keep their defaults.
    /// </summary>
    private void DataNotPresent(UIMessageManager uiMsg, int lang)
    {
        lblFixedAssetEditTitle.Text = uiMsg.get(lang, "common.message.DataNotPresent");
        lblFixedAssetEditTitle.ForeColor = Color.Red;

        btnSave.Visible = false;
        btnAudit.Visible = false;
        btnAntiaudit.Visible = false;
        btnAddOverhaulRecord.Visible = false;
        btnAddAncillaryEquipment.Visible = false;
        btnDelete.Visible = false;
    }

    /// <summary>
    /// Builds the ancillary-equipment columns in display order: five bound columns from code to
    /// original value, a unit column, then a templated start date.
    /// </summary>
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        BoundField bField1 = new BoundField();
        bField1.HeaderText = uiMsg.get(lang, "common.administrative.EquipmentCode");
        bField1.DataField = "EquipmentCode";

        BoundField bField2 = new BoundField();
        bField2.HeaderText = uiMsg.get(lang, "common.administrative.EquipmentName");
        bField2.DataField = "EquipmentName";

        BoundField bField3 = new BoundField();
        bField3.HeaderText = uiMsg.get(lang, "common.administrative.SpecificationModel");
        bField3.DataField = "SpecificationModel";

        BoundField bField4 = new BoundField();
        bField4.HeaderText = uiMsg.get(lang, "common.CRM.Quantity");
        bField4.DataField = "Quantity";

        BoundField bField5 = new BoundField();
        bField5.HeaderText = uiMsg.get(lang, "common.administrative.OriginalValue");
        bField5.DataField = "OriginalValue";

        BoundField bField6 = new BoundField();
        bField6.HeaderText = uiMsg.get(lang, "common.CRM.Unit");

        // The unit text comes from one of DataValue1 to DataValue5, picked by the
        // Information.Language member equal to lang; a lang that matches no case leaves DataField
        // unset.
        switch (lang)
        {
            case (int)Information.Language.tc:
                bField6.DataField = "DataValue1";
                break;
            case (int)Information.Language.sc:
                bField6.DataField = "DataValue2";
                break;
            case (int)Information.Language.en:
                bField6.DataField = "DataValue3";
                break;
            case (int)Information.Language.ko:
                bField6.DataField = "DataValue4";
                break;
            case (int)Information.Language.ja:
                bField6.DataField = "DataValue5";
                break;
        }

        TemplateField templateField1 = new TemplateField();
        templateField1.HeaderText = uiMsg.get(lang, "common.administrative.StartUsingDate");
        // GridViewItemTemplate receives the data field name and the language, so date cells render
        // through that template rather than a BoundField.
        templateField1.ItemTemplate = new GridViewItemTemplate("StartUsingDate", lang);

        gridviewAncillaryEquipment.Columns.Add(bField1);
        gridviewAncillaryEquipment.Columns.Add(bField2);
        gridviewAncillaryEquipment.Columns.Add(bField3);
        gridviewAncillaryEquipment.Columns.Add(bField4);
        gridviewAncillaryEquipment.Columns.Add(bField5);
        gridviewAncillaryEquipment.Columns.Add(bField6);
        gridviewAncillaryEquipment.Columns.Add(templateField1);
    }

    /// <summary>
    /// Overhaul columns are document number, templated start and end dates, reason and create time.
    /// Create time is a plain BoundField, so it skips GridViewItemTemplate.
    /// </summary>
    private void GridViewInit2(UIMessageManager uiMsg, int lang)
    {
        BoundField bField1 = new BoundField();
        bField1.HeaderText = uiMsg.get(lang, "common.administrative.DocumentNo");
        bField1.DataField = "DocumentNo";

        TemplateField templateField1 = new TemplateField();
        templateField1.HeaderText = uiMsg.get(lang, "common.label.StartDate");
        templateField1.ItemTemplate = new GridViewItemTemplate("StartDate", lang);

        TemplateField templateField2 = new TemplateField();
        templateField2.HeaderText = uiMsg.get(lang, "common.label.EndDate");
        templateField2.ItemTemplate = new GridViewItemTemplate("EndDate", lang);

        BoundField bField2 = new BoundField();
        bField2.HeaderText = uiMsg.get(lang, "common.administrative.MaintenanceReasons");
        bField2.DataField = "Reason";

        BoundField bField3 = new BoundField();
        bField3.HeaderText = uiMsg.get(lang, "common.workflow.CreateTime");
        bField3.DataField = "CreateTime";

        gridviewOverhaul.Columns.Add(bField1);
        gridviewOverhaul.Columns.Add(templateField1);
        gridviewOverhaul.Columns.Add(templateField2);
        gridviewOverhaul.Columns.Add(bField2);
        gridviewOverhaul.Columns.Add(bField3);
    }

    /// <summary>
    /// Asset transfer columns are templated transfer date, department and storage location, then
    /// remark and create time as bound fields. The field names ending in "Transfer" are passed to
    /// GridViewItemTemplate as they stand.
    /// </summary>
    private void GridViewInit3(UIMessageManager uiMsg, int lang)
    {
        TemplateField templateField1 = new TemplateField();
        templateField1.HeaderText = uiMsg.get(lang, "common.administrative.TransferDate");
        templateField1.ItemTemplate = new GridViewItemTemplate("TransferDate", lang);

        TemplateField templateField2 = new TemplateField();
        templateField2.HeaderText = uiMsg.get(lang, "common.administration.Department");
        templateField2.ItemTemplate = new GridViewItemTemplate("DepartmentTransfer", lang);

        TemplateField templateField3 = new TemplateField();
        templateField3.HeaderText = uiMsg.get(lang, "common.administrative.StorageLocation");
        templateField3.ItemTemplate = new GridViewItemTemplate("StorageLocationTransfer", lang);

        BoundField bField2 = new BoundField();
        bField2.HeaderText = uiMsg.get(lang, "common.administration.Remark");
        bField2.DataField = "Remark";

        BoundField bField3 = new BoundField();
        bField3.HeaderText = uiMsg.get(lang, "common.workflow.CreateTime");
        bField3.DataField = "CreateTime";

        gridviewAssetTransfer.Columns.Add(templateField1);
        gridviewAssetTransfer.Columns.Add(templateField2);
        gridviewAssetTransfer.Columns.Add(templateField3);
        gridviewAssetTransfer.Columns.Add(bField2);
        gridviewAssetTransfer.Columns.Add(bField3);
    }

    /// <summary>
    /// Creates or updates the asset, depending on hidFixedAssetID, and then navigates away. It acts
    /// only when every page validator passed: the required code and name, a numeric original value,
    /// and a non-empty classification and type.
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        if (IsValid)
        {
            FenlaNor.Common.FixedAsset fixedAsset = new FenlaNor.Common.FixedAsset();

            // An empty hidFixedAssetID means the form was opened without an id, so a fresh GUID
            // string becomes the key.
            if (string.IsNullOrEmpty(hidFixedAssetID.Value))
            {
                fixedAsset.FixedAssetID = System.Guid.NewGuid().ToString();
            }
            else
            {
                // An existing record is written only when Session["AVRight"] holds the same edit
                // bit Page_Load checks. Without it the handler returns silently, with no message
                // and no navigation.
                if (Session["AVRight"] == null || (int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000000000100000000000000000", 2)) == 0)
                {
                    return;
                }
                fixedAsset.FixedAssetID = hidFixedAssetID.Value;
            }

            fixedAsset.FixedAssetCode = txtFixedAssetCode.Text;
            fixedAsset.FixedAssetName = txtFixedAssetName.Text;
            fixedAsset.FixedAssetClassification = dropFixedAssetClassification.SelectedValue;
            fixedAsset.FixedAssetType = dropFixedAssetType.SelectedValue;
            fixedAsset.SpecificationModel = txtSpecificationModel.Text;
            fixedAsset.DepartmentID = dropDepartment.SelectedValue;
            fixedAsset.IncreasingMode = dropIncreasingMode.SelectedValue;
            fixedAsset.StorageLocation = txtStorageLocation.Text;
            // The value is always one of the three integers added in Page_Load, so int.Parse
            // succeeds.
            fixedAsset.UseSituation = int.Parse(dropUseSituation.SelectedValue);

            if (string.IsNullOrEmpty(txtStartUsingDate.Text))
            {
                fixedAsset.StartUsingDate = (DateTime)SqlDateTime.Null;
            }
            else
            {
                fixedAsset.StartUsingDate = DateTime.Parse(txtStartUsingDate.Text);
            }

            fixedAsset.Currency = dropCurrency.SelectedValue;

            // Empty text is stored as 0. Non-empty text has already passed isNumber, so
            // decimal.Parse accepts it here.
            if (string.IsNullOrEmpty(txtOriginalValue.Text))
            {
                fixedAsset.OriginalValue = 0;
            }
            else
            {
                fixedAsset.OriginalValue = decimal.Parse(txtOriginalValue.Text);
            }

            fixedAsset.CustomValue1 = txtCustom1.Text;
            fixedAsset.CustomValue2 = txtCustom2.Text;
            fixedAsset.CustomValue3 = txtCustom3.Text;
            fixedAsset.CustomValue4 = txtCustom4.Text;
            fixedAsset.CustomValue5 = txtCustom5.Text;
            fixedAsset.CustomValue6 = txtCustom6.Text;

            // Creator, creation time, auditor and audit time are all stamped from the session user
            // and one DateTime.Now on every save, new or existing. Session["oaUserID"] must be
            // set, or ToString throws before anything is written.
            fixedAsset.Creator = Session["oaUserID"].ToString();
            fixedAsset.CreateTime = DateTime.Now;
            fixedAsset.Audit = Session["oaUserID"].ToString();
            fixedAsset.AuditTime = fixedAsset.CreateTime;

            ProcessFixedAssetModify processFixedAssetModify = new ProcessFixedAssetModify();
            processFixedAssetModify.FixedAsset = fixedAsset;
            processFixedAssetModify.Invoke();

            // The script sets parent.location, so when this page sits inside a frame the enclosing
            // page moves to the management list.
            Response.Write("<script language='javascript'>parent.location.href='FixedAssetManagement.aspx'</script>");
        }
    }

    /// <summary>
    /// Empty text is valid because btnSave_Click then stores 0. Otherwise the text is valid exactly
    /// when decimal.Parse accepts it under the current culture: "12.50" passes where the decimal
    /// separator is a dot, while "abc" fails.
    /// </summary>
    protected void isNumber(object sender, ServerValidateEventArgs e)
    {
        if (string.IsNullOrEmpty(txtOriginalValue.Text))
        {
            e.IsValid = true;
        }
        else
        {
            try
            {
                decimal.Parse(txtOriginalValue.Text);
                e.IsValid = true;
            }
            catch
            {
                e.IsValid = false;
            }
        }
    }

    /// <summary>
    /// Valid only when a classification other than the blank first item is selected; checkType
    /// applies the same rule to the type list.
    /// </summary>
    protected void checkClassification(object sender, ServerValidateEventArgs e)
    {
        e.IsValid = string.IsNullOrEmpty(dropFixedAssetClassification.SelectedValue) ? false : true;
    }

    protected void checkType(object sender, ServerValidateEventArgs e)
    {
        e.IsValid = string.IsNullOrEmpty(dropFixedAssetType.SelectedValue) ? false : true;
    }

    /// <summary>
    /// Marks the record audited through ProcessFixedAssetModifyStatus, passing only the ID, the
    /// status and the user and time stamp. The redirect reloads the page as a first request, so
    /// Page_Load reads the new status and locks the form.
    /// </summary>
    protected void btnAudit_Click(object sender, EventArgs e)
    {
        FenlaNor.Common.FixedAsset fixedAsset = new FenlaNor.Common.FixedAsset();
        fixedAsset.FixedAssetID = hidFixedAssetID.Value;
        fixedAsset.AuditStatus = true;
        fixedAsset.Audit = Session["oaUserID"].ToString();
        fixedAsset.AuditTime = DateTime.Now;

        ProcessFixedAssetModifyStatus processFixedAssetModifyStatus = new ProcessFixedAssetModifyStatus();
        processFixedAssetModifyStatus.FixedAsset = fixedAsset;
        processFixedAssetModifyStatus.Invoke();

        Response.Redirect("FixedAssetEdit.aspx?id=" + hidFixedAssetID.Value);
    }

    /// <summary>
    /// Works like btnAudit_Click with AuditStatus false. After the reload, save and audit reappear,
    /// subject to the rights bits.
    /// </summary>
    protected void btnAntiaudit_Click(object sender, EventArgs e)
    {
        FenlaNor.Common.FixedAsset fixedAsset = new FenlaNor.Common.FixedAsset();
        fixedAsset.FixedAssetID = hidFixedAssetID.Value;
        fixedAsset.AuditStatus = false;
        fixedAsset.Audit = Session["oaUserID"].ToString();
        fixedAsset.AuditTime = DateTime.Now;

        ProcessFixedAssetModifyStatus processFixedAssetModifyStatus = new ProcessFixedAssetModifyStatus();
        processFixedAssetModifyStatus.FixedAsset = fixedAsset;
        processFixedAssetModifyStatus.Invoke();

        Response.Redirect("FixedAssetEdit.aspx?id=" + hidFixedAssetID.Value);
    }

    /// <summary>
    /// Opens the child editor with the asset's ID as pid. These add buttons are hidden for new
    /// records, where hidFixedAssetID is empty.
    /// </summary>
    protected void btnAddAncillaryEquipment_Click(object sender, EventArgs e)
    {
        Response.Redirect("AncillaryEquipmentEdit.aspx?pid=" + hidFixedAssetID.Value);
    }

    protected void btnAddOverhaulRecord_Click(object sender, EventArgs e)
    {
        Response.Redirect("OverhaulEdit.aspx?pid=" + hidFixedAssetID.Value);
    }

    protected void btnAddAssetTransferRecord_Click(object sender, EventArgs e)
    {
        Response.Redirect("AssetTransferEdit.aspx?pid=" + hidFixedAssetID.Value);
    }

    /// <summary>
    /// Cascades the type list from the chosen classification. Both branches clear the list and
    /// re-add the blank item, so a type from the previous classification never stays selected. The
    /// language is read again because Page_Load's local value does not survive to a postback.
    /// </summary>
    protected void dropFixedAssetClassification_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (!string.IsNullOrEmpty(dropFixedAssetClassification.SelectedValue))
        {
            int intCurrentLanguage;
            try
            {
                intCurrentLanguage = int.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                intCurrentLanguage = 3;
            }

            dropFixedAssetType.Items.Clear();
            dropFixedAssetType.Items.Add(new ListItem("", ""));
            Functions.DropControlInitWithSubDictionaryID(dropFixedAssetType, dropFixedAssetClassification.SelectedValue, intCurrentLanguage);
        }
        else
        {
            dropFixedAssetType.Items.Clear();
            dropFixedAssetType.Items.Add(new ListItem("", ""));
        }
    }

    /// <summary>
    /// Only data rows get scripts; header and footer rows are skipped. Mouseover saves the current
    /// background in the script variable c and mouseout restores it. A click calls
    /// AncillaryEquipmentEdit with the row's AncillaryEquipmentID and the parent asset ID.
    /// </summary>
    protected void gridviewAncillaryEquipment_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#F2F2F2'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            e.Row.Attributes.Add("onclick", "javascript:AncillaryEquipmentEdit('" +
            DataBinder.Eval(e.Row.DataItem, "AncillaryEquipmentID") + "','" +
            hidFixedAssetID.Value + "')");
        }
    }

    /// <summary>
    /// Same row behaviour as the ancillary-equipment grid, using OverhaulEdit and the row's
    /// OverhaulID.
    /// </summary>
    protected void gridviewOverhaul_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#F2F2F2'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            e.Row.Attributes.Add("onclick", "javascript:OverhaulEdit('" +
            DataBinder.Eval(e.Row.DataItem, "OverhaulID") + "','" +
            hidFixedAssetID.Value + "')");
        }
    }

    /// <summary>
    /// Same row behaviour again, using AssetTransferEdit and the row's AssetTransferID.
    /// </summary>
    protected void gridviewAssetTransfer_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#F2F2F2'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            e.Row.Attributes.Add("onclick", "javascript:AssetTransferEdit('" +
            DataBinder.Eval(e.Row.DataItem, "AssetTransferID") + "','" +
            hidFixedAssetID.Value + "')");
        }
    }
}
