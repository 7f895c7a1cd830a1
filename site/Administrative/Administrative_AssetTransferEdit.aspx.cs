/*
 * Shows and saves one transfer record for a fixed asset. Page_Load reads the asset id from query
 * key pid. Without query key id it prepares a new transfer, filling the source department and
 * storage location from the asset; with id it loads the saved transfer and locks the target
 * fields. The ids are kept in hidden fields so btnSave_Click can build an AssetTransfer on
 * postback, resolve the target department name, and pass it with the chosen department id to
 * ProcessAssetTransferModify. Save visibility depends on one bit of the session value AVRight for
 * adding and another for editing, and both buttons send the user back to FixedAssetEdit.aspx for
 * the same asset.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;

public partial class Administrative_AssetTransferEdit : System.Web.UI.Page
{
    #region Page Load
    protected void Page_Load(object sender, EventArgs e)
    {
        // All setup runs on the first request only; on postbacks the hidden ids and field values
        // come back with the form, which btnSave_Click reads.
        if (!IsPostBack)
        {
            #region 语言
            int iLangID;
            try
            {
                // A missing or non-numeric session language throws, and the catch falls back to
                // language id 3.
                iLangID = int.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                iLangID = 3;
            }
            #endregion

            UIMessageManager uiMsg = UIMessageManager.getInstance();

            #region 初始化控件
            //Init Confirm Message
            hidTitle.Value = uiMsg.get(iLangID, "common.label.DeleteConfirmation");
            hidMessage.Value = uiMsg.get(iLangID, "common.message.DeleteWarning");
            hidYes.Value = uiMsg.get(iLangID, "common.button.OK");
            hidNo.Value = uiMsg.get(iLangID, "common.button.Cancel");

            btnSave.Text = uiMsg.get(iLangID, "common.button.Save");
            btnReturn.Text = uiMsg.get(iLangID, "common.button.Return");

            // The readonly attribute is added only in the browser, so the date is changed through
            // the calendar, while the server-side ReadOnly property stays off and the posted text
            // is still accepted.
            txtTransferDate.Attributes.Add("readonly", "true");
            // The calendar and the default text share the yyyy/MM/dd format, which btnSave_Click
            // later reads back with DateTime.Parse.
            CalendarTransferDate.Format = "yyyy/MM/dd";
            txtTransferDate.Text = System.DateTime.Now.ToString("yyyy/MM/dd");

            // Source department and location are server-side read only, so they keep what
            // Page_Load set and are saved unchanged into DepartmentName1 and StorageLocation1.
            txtDepartment1.ReadOnly = true;
            txtStorageLocation1.ReadOnly = true;
            lblDepartment1.Text = uiMsg.get(iLangID, "common.administration.Department") + uiMsg.get(iLangID, "common.label.Colon");
            lblDepartment2.Text = uiMsg.get(iLangID, "common.administration.Department") + uiMsg.get(iLangID, "common.label.Colon");
            lblStorageLocation1.Text = uiMsg.get(iLangID, "common.administrative.StorageLocation") + uiMsg.get(iLangID, "common.label.Colon");
            lblStorageLocation2.Text = uiMsg.get(iLangID, "common.administrative.StorageLocation") + uiMsg.get(iLangID, "common.label.Colon");
            lblTransferDate.Text = uiMsg.get(iLangID, "common.administrative.TransferDate") + uiMsg.get(iLangID, "common.label.Colon");
            lblRemark.Text = uiMsg.get(iLangID, "common.administration.Remark") + uiMsg.get(iLangID, "common.label.Colon");

            valrStorageLocation.ErrorMessage = uiMsg.get(iLangID, "common.message.StorageLocationNeed");

            //Department List
            Functions.DropDepartmentInit(dropDepartment2);

            valeRemark.ErrorMessage = uiMsg.get(iLangID, "common.message.MaxLength500");
            #endregion

            #region 检查请求参数
            //如果无FixedAssetID
            if (string.IsNullOrEmpty(Request.QueryString["pid"]))
            {
                // Without pid there is no asset to attach the transfer to, so the page shows the
                // not-found title, hides both buttons and stops.
                DataNotPresent(uiMsg, iLangID);
                return;
            }
            // Kept in a hidden field so btnSave_Click and btnReturn_Click can build the record and
            // the redirect on postback.
            hidFixedAssetID.Value = Request.QueryString["pid"];
            #endregion

            #region 如果无AssetTransferID，则是新建
            // No id means a new record, so hidAssetTransferID stays empty and btnSave_Click will
            // create a new GUID for it.
            if (string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                //显示标题
                lblAssetTransferEditTitle.Text = uiMsg.get(iLangID, "common.administrative.AddAssetTransferRecord");

                #region 显示固定资产名称信息
                FixedAsset objFixedAsset = new FixedAsset();
                objFixedAsset.FixedAssetID = hidFixedAssetID.Value;

                ProcessFixedAssetFind processFixedAssetFind = new ProcessFixedAssetFind();
                processFixedAssetFind.FixedAsset = objFixedAsset;
                processFixedAssetFind.Invoke();
                if (processFixedAssetFind.IsFound)
                {
                    //Get Department1 Name
                    Department department = new Department();
                    // The asset holds only a department id, so a second lookup turns it into the
                    // name shown in txtDepartment1; if that lookup fails the box stays empty.
                    department.DepartmentID = processFixedAssetFind.FixedAsset.DepartmentID;

                    ProcessDepartmentFind processDepartmentFind = new ProcessDepartmentFind();
                    processDepartmentFind.Department = department;
                    processDepartmentFind.Invoke();
                    if (processDepartmentFind.IsDepartmentFind)
                    {
                        txtDepartment1.Text = processDepartmentFind.Department.DepartmentName;
                    }

                    txtStorageLocation1.Text = processFixedAssetFind.FixedAsset.StorageLocation;
                }
                else
                {
                    DataNotPresent(uiMsg, iLangID);
                }
                #endregion

                #region A=1,V=0
                // A null or zero AVRight hides Save; otherwise the value is ANDed with the mask,
                // whose base-2 string converts to 128, so Save stays only when that bit is set:
                // 130 & 128 = 128 keeps it, 64 & 128 = 0 hides it.
                if (Session["AVRight"] == null || int.Parse(Session["AVRight"].ToString()) == 0)
                {
                    btnSave.Visible = false;
                }
                else
                {
                    if ((int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000000000000000000010000000", 2)) == 0)
                    {
                        btnSave.Visible = false;
                        return;
                    }
                }
                #endregion
            }
            #endregion

            #region 如果有AssetTransferID，则是显示
            else
            {
                //显示标题
                lblAssetTransferEditTitle.Text = uiMsg.get(iLangID, "common.administrative.EditAssetTransferRecord");

                hidAssetTransferID.Value = Request.QueryString["id"];

                AssetTransfer objAssetTransfer = new AssetTransfer();
                objAssetTransfer.AssetTransferID = hidAssetTransferID.Value;

                ProcessAssetTransferFind processAssetTransferFind = new ProcessAssetTransferFind();
                processAssetTransferFind.AssetTransfer = objAssetTransfer;
                processAssetTransferFind.Invoke();
                if (processAssetTransferFind.IsFound)
                {
                    //2 Department
                    txtDepartment1.Text = processAssetTransferFind.AssetTransfer.DepartmentName1;
                    // In edit mode the department list is replaced by a single item whose text and
                    // value are both the saved target name, which makes btnSave_Click take its
                    // equal text/value branch and keep that name.
                    dropDepartment2.Items.Clear();
                    dropDepartment2.Items.Add(new ListItem(processAssetTransferFind.AssetTransfer.DepartmentName2, processAssetTransferFind.AssetTransfer.DepartmentName2));

                    //4 StorageLocation
                    txtStorageLocation1.Text = processAssetTransferFind.AssetTransfer.StorageLocation1;
                    txtStorageLocation2.Text = processAssetTransferFind.AssetTransfer.StorageLocation2;
                    // The target location is locked so the saved transfer is shown as it was
                    // recorded.
                    txtStorageLocation2.ReadOnly = true;

                    //7 TransferDate
                    txtTransferDate.Text = processAssetTransferFind.AssetTransfer.TransferDate.ToString("yyyy/MM/dd");

                    //8 Remark
                    txtRemark.Text = processAssetTransferFind.AssetTransfer.Remark;

                    lblCreator.Text = uiMsg.get(iLangID, "common.CRM.PreparedBy") + uiMsg.get(iLangID, "common.label.Colon");
                    lblCreatorValue.Text = processAssetTransferFind.AssetTransfer.Creator + " " + processAssetTransferFind.AssetTransfer.CreateTime.ToString();
                    // Modifier details appear only when the two times differ; a save from this
                    // page sets ModifyTime equal to CreateTime.
                    if (processAssetTransferFind.AssetTransfer.CreateTime != processAssetTransferFind.AssetTransfer.ModifyTime)
                    {
                        lblModifier.Text = uiMsg.get(iLangID, "common.label.LastModifier") + uiMsg.get(iLangID, "common.label.Colon");
                        lblModifierValue.Text = processAssetTransferFind.AssetTransfer.Modifier + " " + processAssetTransferFind.AssetTransfer.ModifyTime.ToString();
                    }
                }
                else
                {
                    DataNotPresent(uiMsg, iLangID);
                }

                #region A=1,V=0
                if (Session["AVRight"] == null || int.Parse(Session["AVRight"].ToString()) == 0)
                {
                    btnSave.Visible = false;
                }
                else
                {
                    // Editing checks a different bit: this mask converts to 64, so a user with 128
                    // but not 64 can add transfers but sees no Save here.
                    if ((int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000000000000000000001000000", 2)) == 0)
                    {
                        btnSave.Visible = false;
                    }
                }
                #endregion
            }
            #endregion
        }
    }

    /// <summary>
    /// Marks the page as showing no data: the title turns red with the not-found text, and Save and
    /// Return are hidden so nothing is saved against a missing record.
    /// </summary>
    private void DataNotPresent(UIMessageManager uiMsg, int lang)
    {
        lblAssetTransferEditTitle.Text = uiMsg.get(lang, "common.message.DataNotPresent");
        lblAssetTransferEditTitle.ForeColor = System.Drawing.Color.Red;
        btnSave.Visible = false;
        btnReturn.Visible = false;
    }
    #endregion


    #region Save
    protected void btnSave_Click(object sender, EventArgs e)
    {
        // IsValid covers the page validators, such as those whose messages Page_Load sets for the
        // storage location and the remark length.
        if (IsValid)
        {
            AssetTransfer objAssetTransfer = new AssetTransfer();

            //1 AssetTransferID
            if (string.IsNullOrEmpty(hidAssetTransferID.Value))
            {
                // An empty hidden id means the page was opened for a new record, so a fresh GUID
                // string becomes the key.
                objAssetTransfer.AssetTransferID = System.Guid.NewGuid().ToString();
            }
            else
            {
                // The edit bit (64) is checked again on the server, so a save posted without that
                // right returns without writing anything.
                if (Session["AVRight"] == null || (int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000000000000000000001000000", 2)) == 0)
                {
                    return;
                }
                objAssetTransfer.AssetTransferID = hidAssetTransferID.Value;
            }

            //2 FixedAssetID
            if (string.IsNullOrEmpty(hidFixedAssetID.Value))
            {
                // Without the asset id nothing is saved and the user stays on the page.
                return;
            }
            objAssetTransfer.FixedAssetID = hidFixedAssetID.Value;

            //3 Department1
            objAssetTransfer.DepartmentName1 = txtDepartment1.Text;

            //4 StorageLocation
            objAssetTransfer.StorageLocation1 = txtStorageLocation1.Text;
            objAssetTransfer.StorageLocation2 = txtStorageLocation2.Text;

            //7 TransferDate
            objAssetTransfer.TransferDate = DateTime.Parse(txtTransferDate.Text);

            //8 Remark
            objAssetTransfer.Remark = txtRemark.Text;

            // Creator, Modifier and both times are set on every save, edits included; ModifyTime
            // copies CreateTime so both hold the same instant.
            objAssetTransfer.Creator = Session["oaUserID"].ToString();
            objAssetTransfer.CreateTime = DateTime.Now;
            objAssetTransfer.Modifier = Session["oaUserID"].ToString();
            objAssetTransfer.ModifyTime = objAssetTransfer.CreateTime;


            //5 UpdateFixedAsset
            if (dropDepartment2.SelectedItem.Text == dropDepartment2.SelectedValue)
            {
                //For "not sure department"
                objAssetTransfer.DepartmentName2 = dropDepartment2.SelectedItem.Text;
            }
            else
            {
                // Otherwise the selected value is a department id, so its name is looked up; if
                // the lookup finds nothing, DepartmentName2 is left unset.
                Department department = new Department();
                department.DepartmentID = dropDepartment2.SelectedValue;

                ProcessDepartmentFind processDepartmentFind = new ProcessDepartmentFind();
                processDepartmentFind.Department = department;
                processDepartmentFind.Invoke();
                if (processDepartmentFind.IsDepartmentFind)
                {
                    objAssetTransfer.DepartmentName2 = processDepartmentFind.Department.DepartmentName;
                }
            }

            ProcessAssetTransferModify processAssetTransferModify = new ProcessAssetTransferModify();
            processAssetTransferModify.AssetTransfer = objAssetTransfer;
            // The raw selected value is passed too, whether it is a department id or, in the equal
            // text/value case, a name.
            processAssetTransferModify.DepartmentID = dropDepartment2.SelectedValue;
            processAssetTransferModify.Invoke();

            // After saving, the user goes back to the asset's edit page, and the redirect ends
            // this request.
            Response.Redirect("FixedAssetEdit.aspx?id=" + hidFixedAssetID.Value);
        }
    }
    #endregion

    #region Return
    protected void btnReturn_Click(object sender, EventArgs e)
    {
        // Return discards any unsaved changes and goes back to the same asset's edit page.
        Response.Redirect("FixedAssetEdit.aspx?id=" + hidFixedAssetID.Value);
    }
    #endregion
}
