/*
 * An ASP.NET page for adding or editing one company file-type record: an extension plus five data
 * values. On first load, a FileTypeID query value, decrypted to an integer, selects edit mode. In
 * edit mode the record fills the text boxes, and hidden fields keep its original ID, extension and
 * company ID; otherwise the form starts empty and delete is hidden. Every request sets labels and
 * localized validator messages through the Cook helper. Saving adds or updates depending on the
 * same query value, then redirects to the setup list.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using FenlaNor.Common;
using FenlaNor.BusinessLogic;
using FenlaNor.Permission;
using FenlaNor.Operational.BLClasses;
using FenlaNor.Operational.ProcessLib;
using FenlaNor.Operational;

public partial class Administration_FileTypeEdit : System.Web.UI.Page
{
    string[] StrArr;

    protected override void OnPreInit(EventArgs e)
    {
        base.OnPreInit(e);
        // MasterPageFile can only be assigned up to PreInit, so it is set here after the base
        // call.
        MasterPageFile = "~/Layout/" + FenlaNor.Common.Constants.DESKTOPMASTERPAGE;
    }

    Cook co;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Created on every request, postbacks included, because the validators and btnSave_Click
        // read co.CompID and nothing keeps co between requests.
        co = new Cook(this);


        if (!Page.IsPostBack)
        {
            if (Request.QueryString["FileTypeID"] != null)
            {
                // Only the first row of the first table is read; an empty result makes Rows[0]
                // throw.
                DataSet dsFileTypes = FileTypeMasterService.GetTypeFilesByID(co.CompID, (int)Utilities.DecryptNumber(Request.QueryString["FileTypeID"]));

                Title = "Edit Company Doc";
                // These hidden values survive postbacks, letting the validators tell this record's
                // own extension apart from another record's.
                hidID.Value = dsFileTypes.Tables[0].Rows[0]["FileExtID"].ToString();
                hidTitle.Value = dsFileTypes.Tables[0].Rows[0]["FileExt"].ToString();
                hidCompanyID.Value = dsFileTypes.Tables[0].Rows[0]["CompID"].ToString();

                txtFileExtension.Text = dsFileTypes.Tables[0].Rows[0]["FileExt"].ToString();
                txtDataValue1.Text = dsFileTypes.Tables[0].Rows[0]["DataValue1"].ToString();
                txtDataValue2.Text = dsFileTypes.Tables[0].Rows[0]["DataValue2"].ToString();
                txtDataValue3.Text = dsFileTypes.Tables[0].Rows[0]["DataValue3"].ToString();
                txtDataValue4.Text = dsFileTypes.Tables[0].Rows[0]["DataValue4"].ToString();
                txtDataValue5.Text = dsFileTypes.Tables[0].Rows[0]["DataValue5"].ToString();

                hidMessage.Value = "Are you sure you want to delete " + dsFileTypes.Tables[0].Rows[0]["FileExt"] + ".  Deleting it will clear all data related to " + dsFileTypes.Tables[0].Rows[0]["FileExt"] + " from all employees and attempts to delete the file will return an error.";
                hidYes.Value = "YES";
                hidNo.Value = "NO";
            }
            else
            {
                Title = "Add Company Doc";
                txtFileExtension.Text = "";
                txtDataValue1.Text = "";
                txtDataValue2.Text = "";
                txtDataValue3.Text = "";
                txtDataValue4.Text = "";
                txtDataValue5.Text = "";

                btnDelete.Visible = false;
            }
        }
        StrArr = new string[] { "FileExt", "DataValue1", "DataValue2", "DataValue3", "DataValue4", "DataValue5" };
        lblTitle.Text = "Edit Company Doc";
        lblFileExtension.Text = "File Extension";
        lblDataValue1.Text = " ";
        lblDataValue2.Text = " ";
        lblDataValue3.Text = "File Type";
        lblDataValue4.Text = " ";
        lblDataValue5.Text = "Destination Path";
        valrFileExtension.ErrorMessage = co.AMF.GetLocal(valrFileExtension.ID);
        valxFileExtension.ErrorMessage = co.AMF.GetLocal("valrFileExtensionRepeat");
        valxFileExtensionRepeat.ErrorMessage = co.AMF.GetLocal("valrFileExtensionRepeat");
        valrDataValue3.ErrorMessage = co.AMF.GetLocal(valrDataValue3.ID);
        btnDelete.Attributes["Value"] = co.AMF.GetLocal("btnDelete");

        co.AMM.BindButtonIcon(btnSave, Constants.BTNSAVE);

        // Runs on every request: the current hidden value is used as a GetLocal lookup and then
        // replaced by its result, so on postback the lookup uses whatever value was posted back.
        hidMessage.Value = co.AMF.GetLocal(hidMessage.Value);
        hidYes.Value = co.AMF.GetLocal(hidYes.Value);
        hidNo.Value = co.AMF.GetLocal(hidNo.Value);

    }

    protected void isFileExtensionLegal(object source, ServerValidateEventArgs args)
    {
        // An unchanged extension skips the lookup, so editing only the data values stays valid;
        // e.g. hidTitle "pdf" and text "pdf" pass, while text "doc" fails if a "doc" row exists.
        // In add mode hidTitle is empty, so every entry is looked up.
        if (hidTitle.Value != txtFileExtension.Text)
        {

            DataSet ds = FileTypeMasterService.GetTypeFilesByTitle(co.CompID, Utilities.CheckForInjections(txtFileExtension.Text, false));
            if (ds.Tables[0].Rows.Count > 0)
                args.IsValid = false;
        }
    }

    protected void isFileExtensionRepeat(object source, ServerValidateEventArgs args)
    {
        DataSet ds = FileTypeMasterService.GetTypeFilesByTitle(co.CompID, Utilities.CheckForInjections(txtFileExtension.Text, false));
        if (ds.Tables[0].Rows.Count > 0)
        {
            // An empty hidTitle means add mode, where any match fails. In edit mode only the first
            // matching row is compared, and it passes only if both its FileExtID and CompID equal
            // the stored ones.
            if (hidTitle.Value == "")
                args.IsValid = false;
            else
                if (ds.Tables[0].Rows[0]["FileExtID"].ToString() != hidID.Value || ds.Tables[0].Rows[0]["CompID"].ToString() != hidCompanyID.Value)
                    args.IsValid = false;
        }

    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        // IsValid covers the required and custom validators; on failure no save happens and the
        // page re-renders with their messages.
        if (Page.IsValid)
        {
            if (Request.QueryString["FileTypeID"] == null)
                FileTypeMasterService.AddNewFile(Utilities.CheckForInjection(txtFileExtension.Text), Utilities.CheckForInjection(txtDataValue1.Text), Utilities.CheckForInjection(txtDataValue2.Text), Utilities.CheckForInjection(txtDataValue3.Text), Utilities.CheckForInjection(txtDataValue4.Text), Utilities.CheckForInjection(txtDataValue5.Text), co.CompID);
            else
                FileTypeMasterService.UpdateFile(Utilities.CheckForInjection(txtFileExtension.Text), Utilities.CheckForInjection(txtDataValue1.Text), Utilities.CheckForInjection(txtDataValue2.Text), Utilities.CheckForInjection(txtDataValue3.Text), Utilities.CheckForInjection(txtDataValue4.Text), Utilities.CheckForInjection(txtDataValue5.Text), co.CompID, (int)Utilities.DecryptNumber(Request.QueryString["FileTypeID"]));

            Response.Redirect("FileTypeSetup.aspx");
        }
    }
}
