/*
 * Code-behind for editing one vehicle. On first load it sets up the form, wires the delete button
 * to a client-side confirm dialog built from hidden-field text, and loads the vehicle named in the
 * query string. Saving requires page validation and the update permission, stores the data, then
 * returns to the query page.
 */
using System;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;
public partial class VehicleEdit : System.Web.UI.Page
{
    #region Page-level variable
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            setFormInput();
            // The confirm script copies the hidden fields' values at this moment, so those fields
            // must already hold their text.
            btnDelete.Attributes.Add("onclick", "presentConfirm('" + hidTitle.Value + "','" + hidMessage.Value + "','" + hidYes.Value + "','" + hidNo.Value + "');");
            int vehicleId;
            // A missing or non-numeric vehicleID, such as "abc", leaves vehicleId at 0.
            int.TryParse(Request.QueryString["vehicleID"], out vehicleId);
            generateVehicleEditBasicData(vehicleId);
        }
    }

    #region Button click event handler
    /// ------------------------------------------------------------
    /// <summary>
    /// handler for btnSave.Click event
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        if (IsPageValid())
        {
            Authenticate AuthObj = new Authenticate();
            // Any result other than Successful shows a message instead of saving.
            if ((int)FenlaNor.Common.UserActionResult.Successful == AuthObj.CheckAction("Update.Vehicles Management"))
            {
                //// save the vehicle basic data
                updateVehicleData();

                //// redirect to vehIcle query page
                Response.Redirect("VehicleAdvancedQuery.aspx");
            }
            else
            {
                /// No role for editing the vehicle
                setTextHistory("No role for editing the vehicle!", ErrLevel.Confirm);
            }
        }
    }

    /// ------------------------------------------------------------
    /// <summary>
    /// handler for btnDeleteTrue.Click event
    /// </summary>
    protected void btnDeleteTrue_Click(object sender, EventArgs e)
    {
        // This button skips validation, so it posts back even when required fields are empty.
        Response.Redirect("VehicleAdvancedQuery.aspx");
    }
    #endregion
    #endregion

}
