using System;
using System.Web.UI.WebControls;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;

public partial class CRM_SalesOrderContentEdit
{
    /// <summary>The hidden button that the delete button (btnDelete) presses after its confirmation (Scripts/crm.js BindDeleteConfirm).</summary>
    protected Button btnDeleteTrue;

    /// <summary>
    /// Deletes the line shown (ProcessSalesOrderContentRemove; btnDelete shows while its order is a draft), then
    /// opens the order's next new line as saving a line does.
    /// </summary>
    protected void btnDeleteTrue_Click(object sender, EventArgs e)
    {
        SalesOrderContent soc = new SalesOrderContent();
        soc.SalesOrderContentID = hidSalesOrderContentID.Value;
        ProcessSalesOrderContentRemove psocr = new ProcessSalesOrderContentRemove();
        psocr.SalesOrderContent = soc;
        psocr.Invoke();
        Response.Redirect("SalesOrderContentEdit.aspx?soid=" + Request.QueryString["soid"]);
    }
}
