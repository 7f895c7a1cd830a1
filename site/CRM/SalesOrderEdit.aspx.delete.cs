using System;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

public partial class CRM_SalesOrderEdit
{
    /// <summary>
    /// The hidden button that the delete button (btnDelete, shown while the order is a draft) presses after its
    /// confirmation (Scripts/crm.js BindDeleteConfirm): deletes the order shown with its lines
    /// (SalesOrderAccess.Delete), then closes the window as saving an existing order does.
    /// </summary>
    protected void btnDeleteTrue_Click(object sender, EventArgs e)
    {
        SalesOrder so = new SalesOrder();
        so.SalesOrderID = hidSalesOrderID.Value;
        SalesOrderAccess access = new SalesOrderAccess();
        access.SalesOrder = so;
        access.Delete();
        Response.Write("<script>window.opener = null;window.open('','_self');window.close();</script>");
    }
}
