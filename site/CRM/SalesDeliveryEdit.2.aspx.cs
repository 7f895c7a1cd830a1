/*
 * Records deliveries against the lines of one sales order and audits the order once delivery is
 * done. Two hidden fields carry state between postbacks: hidSalesOrderID holds the order and
 * hidSalesOrderContentID holds the line being delivered. Saving builds a SalesDelivery from those
 * fields, the remark and the quantity, and saves it inside a transaction. On success it rebinds
 * both grids, selects the last line and alerts; on failure it rolls back and alerts the validation
 * errors. Delete removes the selected delivery in its own transaction. Audit marks the order and
 * its contract as passed in one transaction.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;

public partial class CRM_SalesDeliveryEdit : System.Web.UI.Page
{

    #region method
    #region method of gridView
        /// <summary>
        /// Loads the lines of the order in hidSalesOrderID and binds them to gridviewContent. The
        /// mapping string is a list of semicolon-separated pairs of comma-joined names, which
        /// Common.InitGridview applies to the grid.
        /// </summary>
        private void initGridviewContent()
        {
            TList<SalesOrderContent> salesOrderContentCollection = new SalesOrderContent().LoadBySOrderID(hidSalesOrderID.Value);
            GridView[] g = { gridviewContent };
            string str = "ContentNo,ContentNo;ProductCode,ProductCode;ProductName,ProductName;Model,Model;Unit,Unit;OrderQuantityPrint,OrderQuantity;DeliveryQuantityPrint,DeliveryQuantity;NoDeliveryQuantityPrint,NoDeliveryQuantity;UnitCost,UnitCost;UnitPrint,Unit;ContentRemark,ContentRemark";
            Common.InitGridview(salesOrderContentCollection, g, str);
            salesOrderContentCollection.Dispose();
            gridviewContent.DataBind();
        }
    #endregion
    #endregion

    #region event
    #region Event of gridView
    protected void gridviewContent_RowDataBound(object sender,GridViewRowEventArgs e)
    {
        if(e.Row.RowType==DataControlRowType.DataRow)
        {
            // Double-clicking a line row posts back as btnSave, so double-clicking a row runs
            // btnSave_Click with the current hidden line id.
            e.Row.Attributes["ondblclick"]=ClientScript.GetPostBackEventReference(btnSave,"");
        }
    }

    protected void gridviewDelivery_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // Rows of the delivery grid also post back as btnSave on double-click.
            e.Row.Attributes["ondblclick"] = ClientScript.GetPostBackEventReference(btnSave, "");
        }
    }
    #endregion

    #region Event of Button
    /// <summary>
    /// 发货
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        SalesDelivery salesDelivery = new SalesDelivery();
        salesDelivery.DeliveryDate = DateTime.Now;
        salesDelivery.ContactID = new SalesOrder(hidSalesOrderID.Value).ContactID.Value;
        salesDelivery.LoginUserID = SessionLogin.LoginUserID;
        salesDelivery.SalesDeliveryRemark = txtRemark.Text.Trim();
        salesDelivery.SalesOrderContentID = hidSalesOrderContentID.Value;
        // The quantity must be integer text; the isNumber validator checks the same textbox with
        // Common.IsInt.
        salesDelivery.Quantity = Int32.Parse(txtDeliveryQuantity.Text.Trim());

        TransactionManager transactionManager = BeginTransaction4Redirect(this, "发货");

        if(salesDelivery.Save())
        {
            transactionManager.Commit();
            // Deliveries are rebound first, then the lines. The lines must be rebound before the
            // selection, so that the row count comes from the fresh bind.
            initGridviewDelivery();

            initGridviewContent();

            // Selects the last line and stores its key as the line for the next delivery; with
            // three lines, SelectedIndex becomes 2.
            gridviewContent.SelectedIndex = gridviewContent.Rows.Count - 1;
            hidSalesOrderContentID.Value = gridviewContent.SelectedDataKey.Value.ToString();

            string script = @"
                <script language='javascript'>
                    alert('发货成功!');
                </script>
            ";
            Page.RegisterStartupScript("initPage", script);

            ManageSalesDelivery(gridviewContent.SelectedRow);
        }
        else
        {
            // A failed save rolls back and alerts the delivery's ValidationErrors as one message,
            // leaving the grids as they were.
            transactionManager.Rollback();
            Page.RegisterClientScriptBlock("onload", "<script type='text/javascript'>alert('" + SystemTable.GetAlertValidationSummaryOnSubmit(ShowValidationSummary(salesDelivery.ValidationErrors)) + "')</script>");
            return;
        }
    }

    protected void btnContinuedDelivery_Click(object sender, EventArgs e)
    {
        // Builds a relative URL that reopens this page for the same order, then redirects only if
        // IsLocalUrl accepts it.
        string target = "SalesDeliveryEdit.aspx?soid=" + hidSalesOrderID.Value;
        if (!IsLocalUrl(target))
            return;
        Response.Redirect(target);
    }

    /// <summary>
    /// Rejects null and any URL starting with //, /\ or \, then requires a well-formed relative
    /// URI. So "SalesDeliveryEdit.aspx?soid=5" passes, while "//host/x" fails.
    /// </summary>
    private static bool IsLocalUrl(string url)
    {
        if (url == null)
            return false;
        if (url.StartsWith("//") || url.StartsWith("/\\") || url.StartsWith("\\"))
            return false;
        return Uri.IsWellFormedUriString(url, UriKind.Relative);
    }

    /// <summary>
    /// 删除
    /// </summary>
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        // With no delivery selected, SelectedIndex is -1 and nothing is deleted.
        if(gridviewDelivery.SelectedIndex == -1)
            return;
        TransactionManager transactionManager = ConnectionScope.CreateTransaction();

        SalesDelivery salesDelivery = new SalesDelivery();
         
        
        try
        {
            // Deletes the selected delivery by its grid key inside the transaction. A true result
            // commits and rebinds both grids; false rolls back silently.
            bool success = salesDelivery.Delete(transactionManager, gridviewDelivery.SelectedDataKey.Value.ToString());

            if (success)
            {
                transactionManager.Commit();

                initGridviewDelivery();
                initGridviewContent();
            }
            else
            {
                transactionManager.Rollback();
            }
        }
        catch (Exception ex)
        {
            throw;
        }
        
    }

    /// <summary>
    /// 审核
    /// </summary>
    protected void btnAudit_Click(object sender, EventArgs e)
    {
        // The contract is marked passed audit with the verify date, the user and the remark
        // "销售发货完毕".
        SalesContract salesContract = new SalesContract();
        salesContract.SalesOrderID = hidSalesOrderID.Value;
        salesContract.ContractStatus = (int)AduitStatus.通过审核;
        salesContract.VerifyDate = DateTime.Now;
        salesContract.VerifyUserID = SessionLogin.LoginUserID;
        salesContract.ContractRemark = "销售发货完毕";

        SalesOrder salesOrder = new SalesOrder(hidSalesOrderID.Value);
        salesOrder.SalesOrderStatus = (int)AduitStatus.通过审核;

        // Both saves share one transaction, so the contract and the order commit together.
        TransactionManager transactionManager = ConnectionScope.CreateTransaction();
        try
        {
            salesContract.Save(transactionManager);
            salesOrder.Save(transactionManager);

            transactionManager.Commit();
        }
        catch (Exception ex)
        {
            throw;
        }
    }

    /// <summary>
    /// 反审
    /// </summary>
    protected void btnAntiaudit_Click(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// 返回
    /// </summary>
    protected void btnReturn_Click(object sender, EventArgs e)
    {
        Response.Redirect("SalesDeliveryIndex.aspx");
    }

    /// <summary>
    /// 关闭
    /// </summary>
    protected void btnClose_Click(object sender, EventArgs e)
    {

    }
    #endregion

    #region event of modaPopupExtender
    protected void gridviewProduct_RowDataBound(object sender,GridViewRowEventArgs e)
    {
        if(e.Row.RowType==DataControlRowType.DataRow)
        {
            e.Row.Attributes["ondblclick"]=ClientScript.GetPostBackEventReference(btnOK,"");

        }
    }
    #endregion
    #endregion
    protected void isProductEnter(object source,ServerValidateEventArgs args)
    {
        args.IsValid = false;
        // Fails with a message when no product name has been entered.
        if(txtProductName.Text.Trim()=="")
        {
            valxProduct.ErrorMessage = "请选择工作流程";
            return;
        }

        args.IsValid = true;
    }

    protected void isNumber(object source,ServerValidateEventArgs args)
    {
        args.IsValid = false;

        // Fails unless the delivery quantity text is an integer by Common.IsInt.
        if(!Common.IsInt(txtDeliveryQuantity.Text.Trim()))
        {
            valxQuantity.ErrorMessage = "请输入正确的整数";
            return;
        }

        args.IsValid = true;
    }
    protected void hyperlinkContent_Click(object sender,EventArgs e)
    {
        // Calls the client function foucsRow with the grid's rendered client id and the selected
        // index, which is -1 when no row is selected.
        Page.ClientScript.RegisterStartupScript(this.GetType(),"anc", "foucsRow('ctl00_ContentPlaceHolderMain_gridviewContent'," + gridviewContent.SelectedIndex + ")", true);
    }

}
