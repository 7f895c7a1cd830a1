using System;
using System.Web.UI.WebControls;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;

public partial class CRM_SalesOrderContentEdit
{
    /// <summary>The hidden button that the delete button (btnDelete) presses after its confirmation (Scripts/crm.js BindDeleteConfirm).</summary>
    protected Button btnDeleteTrue;

    /// <summary>
    /// Deletes the line shown (ProcessSalesOrderContentRemove) while its order is a draft (isDraft, the test that
    /// shows btnDelete and lets Save through), then opens the order's next new line as saving a line does.
    /// </summary>
    protected void btnDeleteTrue_Click(object sender, EventArgs e)
    {
        ServerValidateEventArgs draft = new ServerValidateEventArgs(hidSalesOrderID.Value, true);
        isDraft(sender, draft);
        if (string.IsNullOrEmpty(hidSalesOrderContentID.Value) || !draft.IsValid)
            return;

        SalesOrderContent soc = new SalesOrderContent();
        soc.SalesOrderContentID = hidSalesOrderContentID.Value;
        ProcessSalesOrderContentRemove psocr = new ProcessSalesOrderContentRemove();
        psocr.SalesOrderContent = soc;
        psocr.Invoke();
        Response.Redirect("SalesOrderContentEdit.aspx?soid=" + Request.QueryString["soid"]);
    }
}
