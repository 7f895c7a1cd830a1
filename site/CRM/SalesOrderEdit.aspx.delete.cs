using System;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

public partial class CRM_SalesOrderEdit
{
    /// <summary>
    /// The hidden button that the delete button (btnDelete) presses after its confirmation (Scripts/crm.js
    /// BindDeleteConfirm): deletes the order shown, with its lines (SalesOrderAccess.Delete), while it is a draft
    /// and under the right that shows btnDelete, then closes the window as saving an existing order does.
    /// </summary>
    protected void btnDeleteTrue_Click(object sender, EventArgs e)
    {
        SalesOrder so = new SalesOrder();
        so.SalesOrderID = hidSalesOrderID.Value;
        ProcessSalesOrderFind processSalesOrderFind = new ProcessSalesOrderFind();
        processSalesOrderFind.SalesOrder = so;
        processSalesOrderFind.Invoke();
        int CRRight = (Session["CRRight"] == null) ? 0 : int.Parse(Session["CRRight"].ToString());
        if (!processSalesOrderFind.IsFound || processSalesOrderFind.SalesOrder.OrderStatus != 1
            || (CRRight & Convert.ToInt32("000000000001000000000000000000", 2)) == 0)
            return;

        SalesOrderAccess access = new SalesOrderAccess();
        access.SalesOrder = so;
        access.Delete();
        Response.Write("<script>window.opener = null;window.open('','_self');window.close();</script>");
    }
}
