/*
 * Code-behind for a page that lists office supply registration records in a grid and lets the user
 * edit or delete a record. A session Hashtable is created on the first load and passed to
 * ReceiptManageBLL.GetApplyforMaterial, together with the session user ID, before each grid
 * refresh. The edit and delete handlers read the record ID from the clicked row and use
 * OperationalBLL checks to choose what to do. Every handler reads the session keys UserID and
 * UserType, so it depends on the login check in Page_Load.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FenlaNor.BusinessLogic;
using System.Web.SessionState;
using FenlaNor.Common;
using FenlaNor.Operational;

public partial class Administrative_OfficeSuppliesRegistration : System.Web.UI.Page
{
    /// <summary>
    /// 用户类型
    /// </summary>
    public string UserType
    {
        // ToString() throws a NullReferenceException if the UserType key is missing from the
        // session.
        get { return HttpContextFactory.Current.Session["UserType"].ToString(); }
    }

    /// <summary>
    /// 当前登陆用户.
    /// </summary>
    public string CurrentUser
    {
        get { return HttpContextFactory.Current.Session["UserID"].ToString(); }
    }

    /// <summary>
    /// 申请维修物品信息.
    /// </summary>
    public Hashtable ApplyforMaterialInfo
    {
        get { return (Hashtable)HttpContextFactory.Current.Session["ApplyforMaterialInfo"]; }
        // Session.Add replaces any value already stored under this key, so each assignment swaps
        // in the new table.
        set { HttpContextFactory.Current.Session.Add("ApplyforMaterialInfo", value); }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        //判断是否登录.
        if (Session["UserID"] == null)
        {
            // For a user who is not logged in, this script sends the top-level window to the login
            // address stored in the session.
            Response.Write("<script>window.parent.parent.location.href = '" + Session["LogURL"] + "'</script>");
            // Response.End aborts the request here, so the labels and the session table below are
            // never set for a user who is not logged in.
            Response.End();
        }
        lblOfficeSuppliesInfoManagement.Text = Resources.Lang.Hos_OfficeSuppliesInfoManagement;
        lblOfficeSuppliesStorage.Text = Resources.Lang.Ads_OfficeSuppliesStorage;
        lblOfficeSuppliesRegistration.Text = Resources.Lang.Ads_OfficeSuppliesRegistration;
        if (!Page.IsPostBack)
        {
            // A new table is made only on the first request, so postbacks keep working with the
            // same session table.
            ApplyforMaterialInfo = new Hashtable();
        }
    }

    protected void btnOK_Click(object sender, EventArgs e)
    {
        ReceiptManageBLL.GetApplyforMaterial(ApplyforMaterialInfo, CurrentUser);
        ResetGridView(gridviewOfficeSuppliesRegistration);
    }

    protected void GridViewOfficeSuppliesRegistration_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "page")
        {
            // The current page index is saved before the query call and set again after it, so the
            // grid is rebound on the page the user was viewing.
            int pageindex = gridviewOfficeSuppliesRegistration.PageIndex;
            ReceiptManageBLL.GetApplyforMaterial(ApplyforMaterialInfo, CurrentUser);
            gridviewOfficeSuppliesRegistration.PageIndex = pageindex;
            ResetGridView(gridviewOfficeSuppliesRegistration);
        }
    }

    protected void gridviewOfficeSuppliesRegistration_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            System.Web.UI.WebControls.Label lblRecordID = (System.Web.UI.WebControls.Label)e.Row.FindControl("lblRecordID");
            string recordID = lblRecordID.Text;

        }
    }

    /// <summary>
    /// 打开编辑申请页面.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void LinkButtonEdit_Click(object sender, EventArgs e)
    {
        LinkButton linkbutton = sender as LinkButton;
        // FindControl on the button's parent cell searches the row's naming container, so it
        // returns the record label from the clicked row.
        System.Web.UI.WebControls.Label lblRecordID = (System.Web.UI.WebControls.Label)linkbutton.Parent.FindControl("lblRecordID");
        string recordID = lblRecordID.Text;
        // A record where IsOrderData returns 2 and the user type has order rights opens the edit
        // page in "wx" mode. Otherwise DetailMODBC(recordID, 1) decides whether it opens in "edit"
        // mode.
        if (OperationalBLL.IsOrderData(recordID) == 2 && OperationalBLL.IsHaveOrderAccessRight(UserType))
        {
            Session["PurchaseType"] = "wx";
            // Passing false lets the request finish instead of being aborted. The time stamp in t
            // makes the URL differ on each click.
            HttpContextFactory.Current.Response.Redirect("../Administrative/OfficeSuppliesRegistrationEdit.aspx?RecordID=" + recordID + "&t=" + DateTime.Now.ToString(), false);
        }
        else if(OperationalBLL.DetailMODBC(recordID,1) == true)
        {
            Session["PurchaseType"] = "edit";
            HttpContextFactory.Current.Response.Redirect("../Administrative/OfficeSuppliesRegistrationEdit.aspx?RecordID=" + recordID + "&t=" + DateTime.Now.ToString(), false);
        }
        else
        {
            Response.Write("<script>window.alert('\u5f53\u524d\u72b6\u6001\u4e0b\u4e0d\u80fd\u4fee\u6539\u7533\u8bf7\u5355');</script>");
        }
    }

    /// <summary>
    /// 删除申请.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void LinkButtonDel_Click(object sender, EventArgs e)
    {
        LinkButton linkbutton = sender as LinkButton;
        System.Web.UI.WebControls.Label lblRecordID = (System.Web.UI.WebControls.Label)linkbutton.Parent.FindControl("lblRecordID");
        string recordID = lblRecordID.Text;
        // Deleting is refused outright when the record already has order records, and the grid is
        // not refreshed in that case.
        if (ReceiptManageBLL.IsHaveOrderRecord(recordID))
        {
            Response.Write("<script>window.alert('\u8be5\u7533\u8bf7\u5df2\u4ea7\u751f\u5176\u4ed6\u5355\u636e\uff0c\u4e0d\u80fd\u5220\u9664')</script>");
            return;
        }
        if(OperationalBLL.IsOrderData(recordID) == 2 && OperationalBLL.IsHaveOrderAccessRight(UserType))
        {
            ReceiptManageBLL.DeleteFromTotalPurchaseOrder(recordID);
        }
        else if (ReceiptManageBLL.DeletePriceHashtableInQuotationInquireOrder(recordID) && ReceiptManageBLL.DeleteFromQuotationInquireOrder(recordID))
        {
            ReceiptManageBLL.GetApplyforMaterial(ApplyforMaterialInfo, CurrentUser);
            ReceiptManageBLL.DeleteFromTotalPurchaseOrder(recordID);
        }
        else
        {
            Response.Write("<script>window.alert('\u5f53\u524d\u72b6\u6001\u4e0b\u4e0d\u80fd\u5220\u9664\u7533\u8bf7\u5355');</script>");
        }
        // The edit index is cleared and the grid is rebound after every branch above, including
        // the refusal alert.
        gridviewOfficeSuppliesRegistration.EditIndex = -1;
        ReceiptManageBLL.GetApplyforMaterial(ApplyforMaterialInfo, CurrentUser);
        ResetGridView(gridviewOfficeSuppliesRegistration);
    }

    protected void gridviewOfficeSuppliesRegistration_PageIndexChanging(Object sender, GridViewPageEventArgs e)
    {
        string[] Page_Condition = new string[5];
        Page_Condition[0] = txtOfficeSupplies.Text;
        Page_Condition[1] = txtApplicant.Text;
        Page_Condition[2] = dropRegistrationType.SelectedValue;
        Page_Condition.SetValue(txtOfficeSupplies.Text, 0);
        Page_Condition.SetValue(txtApplicant.Text, 1);
        Page_Condition.SetValue(dropRegistrationType.SelectedValue, 2);
        ReceiptManageBLL.GetApplyforMaterial(ApplyforMaterialInfo, CurrentUser);
        ResetGridView(gridviewOfficeSuppliesRegistration);
        // The grid is rebound once before and once after the new page index is set.
        gridviewOfficeSuppliesRegistration.PageIndex = e.NewPageIndex;
        ResetGridView(gridviewOfficeSuppliesRegistration);
    }
}
