/*
 * Lists bank records for the session's company in a grid, in one of two modes chosen by the query
 * string: if isAccount is present it lists every account, otherwise it lists the records under the
 * parent given by id. Page_Init runs on every request and sets the mode, parent id and no-data
 * panel before Page_Load builds and binds the grid on the first load. Row binding writes ids and
 * flags into row attributes for browser script, and the new-account button passes the mode and
 * parent id to the edit page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FenlaNor.Common;


public partial class CRM_BankAccountList : System.Web.UI.Page
{
    #region 变量

    /// <summary>
    /// 根据查询的isaccount是否为真时，则为【账户管理】，如果为假，则为【银行账户管理】
    /// 因为查询的还是bank表，只不过条件不同而已。
    /// </summary>
    protected bool isaccount = false;

    /// <summary>
    /// CRM_Bank表中的id的值
    /// </summary>
    protected string strParentID = string.Empty;

    #endregion

    /// <summary>
    /// Runs on postbacks too, so isaccount and strParentID are set again before the button click
    /// handler reads them.
    /// </summary>
    protected void Page_Init(object sender, EventArgs e)
    {
        // The flag starts false so Page_Load later enables the new-account button.
        ViewState["btnNewBankAccount"] = false;

       //获取CRM_Bank表中的id的值
        if (Request.QueryString["id"] != null)
            strParentID = Request.QueryString["id"];
        else
            strParentID = "0";

        // Only whether the isAccount key is present matters, not its value; in this mode
        // hidParentID is not set here and the parent lookup is skipped.
        if (Request.QueryString["isAccount"] != null)
        {
            this.divNodata.Visible = false;
            isaccount = true;
            return;
        }

        // Keeps the parent id in a hidden field so the new-account redirect can read it back.
        this.hidParentID.Value = strParentID;

       //用查询出来的ParentID不为空　同时 ParentID不为 0 则是 银行账户某一个银行的银行账户（第二层）
       //        否则ParentID为空，并且 CRM_Bank表中的id的值 为 0 则 是 银行账户 （第一层）
        CRMBankAccountEntity condition = new CRMBankAccountEntity();
        condition.Id = strParentID;
        condition.CompanyId = Convert.ToString(Session["CompanyId"]);
        // A non-empty result means the parent id has a parent of its own; an empty result with id
        // "0" is the top level.
        string strID = BankAccount.GetParentID(condition);
        if (strID != "")
        {
           this.divNodata.Visible = false;
        }
        else
        {
      //这时 【strID】 为 空字符
            if (strParentID == "0")
            {
               // Only at the top level with no parent found does the setting on m_bvs decide
               // whether the no-data panel shows.
               this.divNodata.Visible = m_bvs.BuVal.Vs_bswitchNoData;
            }
            else
            {
               this.divNodata.Visible = false;
            }
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            this.lblDataNotFound.Text = ComTerminology.GetColumnName("lblDataNotFound", "Common", DBConnectionFactory.GetActiveDBConn()); ;
            this.btnNewBankAccount.Text = ComTerminology.GetColumnName("btnNewBankAccount", "CRM", DBConnectionFactory.GetActiveDBConn());
            InitBankAccountInfo();
            // Reads the flag set in Page_Init; since it is false, the button ends up enabled.
            this.btnNewBankAccount.Enabled = !Convert.ToBoolean(ViewState["btnNewBankAccount"]);
        }
    }

    #region 列表信息初始化
    /// <summary>
    /// Rebuilds the columns in code and binds the grid, choosing the data source by the mode set in
    /// Page_Init.
    /// </summary>
    protected void InitBankAccountInfo()
    {
        // Clears any columns before adding them, so the column order below is the only one the
        // grid has.
        this.gridviewBankAccount.Columns.Clear();

        // Column 0 holds Account_Id but is hidden, so BankAccountsName is column 1, which
        // RowDataBound styles by that index.
        BoundField bf = new BoundField();
        bf.DataField = "Account_Id";
        bf.HeaderText = "Account_Id";
        bf.Visible = false;
        this.gridviewBankAccount.Columns.Add(bf);
            
        bf = new BoundField();
        bf.DataField = "BankAccountsName";
        bf.HeaderText = ComTerminology.GetColumnName("GridView1", "CRM", DBConnectionFactory.GetActiveDBConn()); ;
        bf.HeaderStyle.Width = 254;
        bf.ItemStyle.Wrap = false;
        bf.HeaderStyle.VerticalAlign = VerticalAlign.Middle;
        this.gridviewBankAccount.Columns.Add(bf);

        bf = new BoundField();
        bf.DataField = "BankName";
        bf.HeaderText = ComTerminology.GetColumnName("GridView2", "CRM", DBConnectionFactory.GetActiveDBConn()); ;
        bf.HeaderStyle.Width = 254;
        bf.ItemStyle.Wrap = false;
        bf.HeaderStyle.VerticalAlign = VerticalAlign.Middle;
        this.gridviewBankAccount.Columns.Add(bf);


        bf = new BoundField();
        bf.DataField = "BankAccountsNo";
        bf.HeaderText = ComTerminology.GetColumnName("GridView3", "CRM", DBConnectionFactory.GetActiveDBConn()); ;
        bf.HeaderStyle.Width = 254;
        bf.ItemStyle.Wrap = false;
        bf.HeaderStyle.VerticalAlign = VerticalAlign.Middle;
        this.gridviewBankAccount.Columns.Add(bf);
            
        bf = new BoundField();
        bf.DataField = "Remark";
        bf.HeaderText = ComTerminology.GetColumnName("GridView4", "CRM", DBConnectionFactory.GetActiveDBConn()); ;
        bf.HeaderStyle.Width = 254;
        bf.ItemStyle.Wrap = false;
        bf.HeaderStyle.VerticalAlign = VerticalAlign.Middle;
        this.gridviewBankAccount.Columns.Add(bf);

        CRMBankAccountEntity condition = new CRMBankAccountEntity();

        // Account mode filters by company only; the other path also filters by the parent id.
        if (isaccount)
        {
            this.gridviewBankAccount.DataSource = BankAccount.GetDataSource("", Convert.ToString(Session["CompanyId"]));
            gridviewBankAccount.DataBind();
            return;
        }

       //用于搜索查询
        condition.Id = strParentID;
        condition.CompanyId = Convert.ToString(Session["CompanyId"]);
        this.gridviewBankAccount.DataSource = BankAccount.GetDataSource(condition);
        gridviewBankAccount.DataBind();
    }
    #endregion

    #region 列表行绑定
    /// <summary>
    /// For each data row, adds hover script and marks root rows and deleted rows, then copies
    /// Account_Id, ISACCOUNT and deleteflag into HTML attributes for client script.
    /// </summary>
    protected void gridviewBankAccount_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
       //如果是数据行时
        {
           //实现行选中效果的变色效果
            e.Row.Attributes.Add("onmouseover", "javascript:ChangeRowColor(this, true);");
            e.Row.Attributes.Add("onmouseout", "javascript:ChangeRowColor(this, false);");


            // Root rows get a clickable name cell and a ShowNode call with the row's Account_Id,
            // e.g. ShowNode(5);.
            if (Convert.ToString(DataBinder.Eval(e.Row.DataItem, "NODES_ISROOT")) == "1")
            {
                e.Row.Cells[1].Attributes.Add("style", "cursor:pointer;color:Blue");
                e.Row.Attributes.Add("onclick", "javascript:ShowNode(" + DataBinder.Eval(e.Row.DataItem, "Account_Id") + ");");
            }

           //在查询中不排除已经删除的数据。这里就标记一下，显示成灰色

            if (Convert.ToString(DataBinder.Eval(e.Row.DataItem, "deleteflag")) == "1")
            {
                // Deleted rows stay in the list but are shown in grey.
                e.Row.Attributes.Add("style", "cursor:hand;color:silver");
            }


            e.Row.Attributes.Add("Account_Id", Convert.ToString(DataBinder.Eval(e.Row.DataItem, "Account_Id")));
            if (Convert.ToString(DataBinder.Eval(e.Row.DataItem, "ISACCOUNT")) == "1")
            {
                // The click call is appended to whatever onClick value is already stored; for
                // Account_Id 5 with nothing stored it becomes doRowClick(5,1).
                e.Row.Attributes["onClick"] = e.Row.Attributes["onClick"] + "doRowClick(" + DataBinder.Eval(e.Row.DataItem, "Account_Id") + ",1)";
                e.Row.Attributes.Add("ondblclick", "doRowDblClick(" + DataBinder.Eval(e.Row.DataItem, "Account_Id") + ",1)");
                e.Row.Attributes.Add("ISACCOUNT", "1");
            }
            else
            {
                e.Row.Attributes["onClick"] = e.Row.Attributes["onClick"] + "doRowClick(" + DataBinder.Eval(e.Row.DataItem, "Account_Id") + ",0)";
                e.Row.Attributes.Add("ondblclick", "doRowDblClick(" + DataBinder.Eval(e.Row.DataItem, "Account_Id") + ",0)");
                e.Row.Attributes.Add("ISACCOUNT", "0");
            }
            e.Row.Attributes.Add("deleteflag", Convert.ToString(DataBinder.Eval(e.Row.DataItem, "deleteflag")));
        }
    }
    #endregion

    #region 新规银行帐户
    /// <summary>
    /// Passes isaccount as True or False, which is string concatenation of the bool.
    /// </summary>
    protected void btnNewBankAccount_Click(object sender, EventArgs e)
    {
        Response.Redirect("BankAccountPage.aspx?txtParentID=" + this.hidParentID.Value + "&isaccount=" + isaccount);
    }
    #endregion
}
