/*
 * Edits a fixed-asset transfer identified by the "ID" query string. On the first load it fills the
 * destination department list, then either prefills both sides from the logged-in user's staff
 * profile (new transfer) or loads the stored transfer. Saving runs two stored procedures in order
 * on the shared cmdbLARK command: the fixed asset is updated first, then the transfer row is added
 * or updated. Hidden fields carry hidAssetTransferID and hidFixedAssetID across postbacks. Any
 * database exception closes cnnLARK and returns, leaving the user on the page without a message.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Data;
using FenlaNor.Common;

public partial class Administrative_AssetTransferEdit : System.Web.UI.Page
{
    /// <summary>
    /// Label text, hidden values and validators are set on every request, outside the IsPostBack
    /// check; record data is loaded only on the first request.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        base.PageTitle = "LARK - Administrative ( Fixed Asset Transfer )";
        base.PageDescription = "LARK - Administrative Fixed Asset Transfer.";
        base.PageKeywords = "LARK, Administrative, Staff Noticeboard";

        // These hidden fields carry the page title with the current login name, plus the error
        // text and yes/no labels, into the rendered page.
        hidTitle.Value = EmployeeFixedAssetTransferEditTitle + "-" + HttpContext.Current.User.Identity.Name;
        hidMessage.Value = GlobalErrMsg;
        hidYes.Value = GlobalYesLabel;
        hidNo.Value = GlobalNoLabel;

        CalendarTransferDate.Format = CommonFunction.calendarFormat;

        btnReturn.CssClass = "regular";
        btnReturn.PostBackUrl = "AssetControl.aspx";
        btnReturn.Text = GlobalReturnLabel;
        btnSave.CssClass = "regular";
        btnSave.Text = GlobalSaveLabel;
        lblAssetTransferEditTitle.Text = EmployeeFixedAssetTransferEditTitle;
        lblDepartment1.Text = StaffDepartmentLabel + ":";
        lblDepartment2.Text = StaffDepartmentLabel + ":";
        lblStorageLocation1.Text = StaffStorageLocatoinLabel + ":";
        lblStorageLocation2.Text = StaffStorageLocatoinLabel + ":";
        lblTransferDate.Text = EmployeeFixedAssetTransferDateLabel + ":";
        lblRemark.Text = GlobalRemarkLabel + ":";
        lblCreator.Text = GlobalCreatorLabel + ":";
        lblModifier.Text = GlobalModifierLabel + ":";

        setValidator(valrStorageLocation, EmployeeFixedAssetTransferStorageLocationError);
        setValidator(valeRemark, GlobalInvalidCharLabel);

        // valeRemark checks the remark against CommonRegularString.validationCharCheck, and
        // valrStorageLocation reports the storage-location error.
        valeRemark.ValidationExpression = CommonRegularString.validationCharCheck;
        valrStorageLocation.ErrorMessage = EmployeeFixedAssetTransferStorageLocationError;

        if (!IsPostBack)
        {
            ClearForm();

            // The ID is kept in a hidden field so btnSave_Click can still tell a new transfer from
            // an existing one after postback.
            hidAssetTransferID.Value = Request.QueryString["ID"];

            // The command is configured for up_Common_GetUser before it is passed by reference to
            // ListDataSource, which fills dropDepartment2.
            cmdbLARK.CommandText = "up_Common_GetUser";
            cmdbLARK.Parameters.Clear();
            cmdbLARK.Parameters.Add("@intPage", -1);
            cmdbLARK.Parameters.Add("@intRecord", -1);
            cmdbLARK.Parameters.Add("@vchOrder", "");
            cmdbLARK.Parameters.Add("@intAction", GlobalActiveStatus);
            cmdbLARK.Parameters.Add("@vchLoginID", "");

            ListDataSource(ref dropDepartment2, ref cmdbLARK, GlobalDepartment.UInt16Val, "StaffDepartment", false);
            // The entry with an empty value is removed so the destination list offers no blank
            // choice.
            dropDepartment2.Items.Remove(dropDepartment2.Items.FindByValue(""));

            // For a new transfer, origin and destination both start from the user's own department
            // and storage location, and the date starts as today. The method then returns, so the
            // existing-record load below does not run.
            if (hidAssetTransferID.Value == GlobalNewID)
            {
                cmdbLARK.Connection = cnnLARK;

                cmdbLARK.CommandText = "up_HR_GetStaffProfile";
                cmdbLARK.Parameters.Clear();
                cmdbLARK.Parameters.Add("@intPage", -1);
                cmdbLARK.Parameters.Add("@intRecord", -1);
                cmdbLARK.Parameters.Add("@vchOrder", "");
                cmdbLARK.Parameters.Add("@intAction", GlobalManipulate);
                cmdbLARK.Parameters.Add("@vchLoginID", HttpContext.Current.User.Identity.Name);

                SqlDataReader dtrLARK;
                try
                {
                    // The connection is opened only if it is closed. With
                    // CommandBehavior.CloseConnection, closing the reader also closes the
                    // connection.
                    if (cmdbLARK.Connection.State == ConnectionState.Closed) { cmdbLARK.Connection.Open(); }
                    dtrLARK = cmdbLARK.ExecuteReader(CommandBehavior.CloseConnection);
                }
                catch (Exception)
                {
                    // On failure the form stays as ClearForm left it.
                    cnnLARK.Close();
                    return;
                }

                if (dtrLARK.HasRows)
                {
                    // If the profile query returns several rows, the last row's values remain in
                    // the controls.
                    while (dtrLARK.Read())
                    {
                        txtDepartment1.Text = dtrLARK["StaffDepartment"].ToString();
                        dropDepartment2.SelectedValue = dtrLARK["StaffDepartment"].ToString();
                        txtStorageLocation1.Text = dtrLARK["StaffStorageLocation"].ToString();
                        txtStorageLocation2.Text = dtrLARK["StaffStorageLocation"].ToString();
                        txtTransferDate.Text = CommonFunction.GetCurrentDate();

                        InputFormControl(Page);
                    }
                }
                dtrLARK.Close();
                return;
            }

            int FixedAssetID;

            cmdbLARK.CommandText = "up_Administrative_FixedAssetTransfer";
            cmdbLARK.Parameters.Clear();
            cmdbLARK.Parameters.Add("@intPage", -1);
            cmdbLARK.Parameters.Add("@intRecord", -1);
            cmdbLARK.Parameters.Add("@vchOrder", "");
            cmdbLARK.Parameters.Add("@intAction", GlobalView.UIntVal);
            // The transfer ID is passed as the string taken from the query string.
            cmdbLARK.Parameters.Add("@intAssetTransferID", hidAssetTransferID.Value);

            SqlDataReader dtr;
            try
            {
                if (cmdbLARK.Connection.State == ConnectionState.Closed) { cmdbLARK.Connection.Open(); }
                dtr = cmdbLARK.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception)
            {
                cnnLARK.Close();
                return;
            }

            if (dtr.HasRows)
            {
                while (dtr.Read())
                {
                    // FixedAssetID must come back as a non-null Int32 for this cast. It is stored
                    // in hidFixedAssetID because the save needs it.
                    FixedAssetID = (Int32)dtr["FixedAssetID"];
                    hidFixedAssetID.Value = FixedAssetID.ToString();

                    txtDepartment1.Text = dtr["Department1"].ToString();
                    dropDepartment2.SelectedValue = dtr["Department2"].ToString();
                    txtStorageLocation1.Text = dtr["StorageLocation1"].ToString();
                    txtStorageLocation2.Text = dtr["StorageLocation2"].ToString();
                    // This cast and the two below need non-null DateTime columns. The transfer
                    // date is shown using CommonFunction.dateFormat.
                    txtTransferDate.Text = ((DateTime)dtr["TransferDate"]).ToString(CommonFunction.dateFormat);
                    txtRemark.Text = dtr["Remark"].ToString();

                    // The text is built as creator name, then GlobalOnLabel, then the creation
                    // timestamp in systemDateTimeFormat. The modifier line below follows the same
                    // pattern.
                    lblCreatorValue.Text = dtr["Creator"].ToString() + GlobalOnLabel + ((DateTime)dtr["CreatedDate"]).ToString(CommonFunction.systemDateTimeFormat);
                    lblModifierValue.Text = dtr["Modifier"].ToString() + GlobalOnLabel + ((DateTime)dtr["ModifiedDate"]).ToString(CommonFunction.systemDateTimeFormat);
                }
            }
            dtr.Close();
        }
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        // Nothing is written to the database unless all validators pass and checkDataCookie
        // returns true.
        Page.Validate();
        if (!Page.IsValid)
        {
            return;
        }

        if (!checkDataCookie()) { return; }

        // The first call updates the asset itself with the destination department and storage
        // location. If it throws, the transfer row is never written.
        cmdbLARK.CommandText = "up_Administrative_FixedAsset";
        cmdbLARK.Parameters.Clear();
        cmdbLARK.Parameters.Add("@intPage", -1);
        cmdbLARK.Parameters.Add("@intRecord", -1);
        cmdbLARK.Parameters.Add("@vchOrder", "");
        cmdbLARK.Parameters.Add("@intAction", GlobalUpdate);
        cmdbLARK.Parameters.Add("@intFixedAssetID", hidFixedAssetID.Value);
        cmdbLARK.Parameters.Add("@vchDepartment", dropDepartment2.SelectedValue);
        cmdbLARK.Parameters.Add("@vchStorageLocation", txtStorageLocation2.Text);
        cmdbLARK.Parameters.Add("@vchLoginID", HttpContext.Current.User.Identity.Name);

        try
        {
            if (cmdbLARK.Connection.State == ConnectionState.Closed) { cmdbLARK.Connection.Open(); }
            cmdbLARK.ExecuteNonQuery();
        }
        catch (Exception)
        {
            cnnLARK.Close();
            return;
        }

        // The parameters are reset for the second call. The connection is still open from the
        // first call, so the Open check below is skipped.
        cmdbLARK.Parameters.Clear();
        cmdbLARK.Parameters.Add("@intPage", -1);
        cmdbLARK.Parameters.Add("@intRecord", -1);
        cmdbLARK.Parameters.Add("@vchOrder", "");

        // The same GlobalNewID comparison as in Page_Load chooses between GlobalAdd and
        // GlobalUpdate on up_Administrative_FixedAssetTransfer.
        if (hidAssetTransferID.Value == GlobalNewID)
        {
            cmdbLARK.CommandText = "up_Administrative_FixedAssetTransfer";
            cmdbLARK.Parameters.Add("@intAction", GlobalAdd);
            cmdbLARK.Parameters.Add("@intAssetTransferID", GlobalNewID);
        }
        else
        {
            cmdbLARK.CommandText = "up_Administrative_FixedAssetTransfer";
            cmdbLARK.Parameters.Add("@intAction", GlobalUpdate);
            cmdbLARK.Parameters.Add("@intAssetTransferID", hidAssetTransferID.Value);
        }

        // The transfer row stores both sides: the "1" fields hold the origin and the "2" fields
        // hold the destination. The date and remark are sent as entered text.
        cmdbLARK.Parameters.Add("@vchFixedAssetID", hidFixedAssetID.Value);
        cmdbLARK.Parameters.Add("@vchDepartment1", txtDepartment1.Text);
        cmdbLARK.Parameters.Add("@vchDepartment2", dropDepartment2.SelectedValue);
        cmdbLARK.Parameters.Add("@vchStorageLocation1", txtStorageLocation1.Text);
        cmdbLARK.Parameters.Add("@vchStorageLocation2", txtStorageLocation2.Text);
        cmdbLARK.Parameters.Add("@vchTransferDate", txtTransferDate.Text);
        cmdbLARK.Parameters.Add("@vchRemark", txtRemark.Text);
        cmdbLARK.Parameters.Add("@vchLoginID", HttpContext.Current.User.Identity.Name);

        try
        {
            if (cmdbLARK.Connection.State == ConnectionState.Closed) { cmdbLARK.Connection.Open(); }
            cmdbLARK.ExecuteNonQuery();
        }
        catch (Exception)
        {
            cnnLARK.Close();
            return;
        }

        // The redirect happens only after both calls succeed, so a failed save leaves the user on
        // this page.
        Response.Redirect("AssetControl.aspx");
    }

    /// <summary>
    /// Leads to the same list page that a successful save redirects to.
    /// </summary>
    protected void btnReturn_Click(object sender, EventArgs e)
    {
        Response.Redirect("AssetControl.aspx");
    }
}
