/*
 * Handles the events of an office supplies edit page by passing each one to a new
 * OfficeSuppliesEditController built around this page. The page event, the two dropdown changes,
 * the two custom validators, the two buttons and the two grids' row binding each get their own
 * handler. The page keeps no fields, so handlers share state only through the page object given to
 * each controller.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using FenlaNor.Common;

public partial class Administrative_OfficeSuppliesEdit : PageBase
{
    protected void Page_PreInit(object sender, EventArgs e)
    {
        // Runs PageBase's pre-init step; without this call the page would skip it.
        base.Page_PreInit(sender, e);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        OfficeSuppliesEditController ctrller = new OfficeSuppliesEditController(this);
        // Runs on every request, postbacks included, before any of the control event handlers
        // below.
        ctrller.PageInit();
    }

    protected void dropOfficeSuppliesCategory_SelectedIndexChanged(object sender, EventArgs e)
    {
        OfficeSuppliesEditController ctrller = new OfficeSuppliesEditController(this);
        ctrller.OfficeSuppliesCategoryChanged();
    }

    protected void dropSubclass_SelectedIndexChanged(object sender, EventArgs e)
    {
        OfficeSuppliesEditController ctrller = new OfficeSuppliesEditController(this);
        ctrller.SubclassChanged();
    }

    protected void checkCategory(object source, ServerValidateEventArgs args)
    {
        OfficeSuppliesEditController ctrller = new OfficeSuppliesEditController(this);
        // The controller gives its verdict through args, which is what the custom validator reads.
        ctrller.CheckCategory(args);
    }

    protected void checkSubclass(object source, ServerValidateEventArgs args)
    {
        OfficeSuppliesEditController ctrller = new OfficeSuppliesEditController(this);
        ctrller.CheckSubclass(args);
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        OfficeSuppliesEditController ctrller = new OfficeSuppliesEditController(this);
        ctrller.Save();
    }

    protected void btnDeleteTrue_Click(object sender, EventArgs e)
    {
        OfficeSuppliesEditController ctrller = new OfficeSuppliesEditController(this);
        ctrller.DeleteTrue();
    }

    protected void gridviewOfficeSuppliesStorage_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        OfficeSuppliesEditController ctrller = new OfficeSuppliesEditController(this);
        // Fires for each grid row, header and footer rows included, so the controller is handed
        // every row kind.
        ctrller.OfficeSuppliesStorageRowDataBound(e);
    }

    protected void gridviewOfficeSuppliesRegistration_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        OfficeSuppliesEditController ctrller = new OfficeSuppliesEditController(this);
        ctrller.OfficeSuppliesRegistrationRowDataBound(e);
    }
}
