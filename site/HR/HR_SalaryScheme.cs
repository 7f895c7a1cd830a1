/*
 * Fills the salary scheme page on its first request with localized texts for the tab links and
 * panel headers. It shows either the scheme list grid or a no-data message, and sets the
 * visibility of two tabs from the session's HR rights. Page_Load calls GridViewInit to add columns
 * before binding. The grid's RowDataBound handler then numbers each row and wires its click to the
 * row's SalarySchemeID key. Postbacks skip all of this.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Data.Sql;
using FenlaNor.BusinessLogic;
public partial class HR_SalaryScheme : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected Label lblPayroll;
    protected HtmlGenericControl tag1;
    protected Label lblStaffSalaries;
    protected HtmlGenericControl tag2;
    protected Label lblSalaryScheme;
    protected HtmlGenericControl tag3;
    protected Label lblSalaryItems;
    protected HtmlGenericControl tag4;
    protected GridView gridviewSalaryScheme;
    protected Label lblDataNotFound;
    protected HtmlGenericControl divNodata;
    protected AjaxControlToolkit.TabPanel tpSalarySchemeList;
    protected AjaxControlToolkit.TabPanel tpSalarySchemeEdit;
    protected AjaxControlToolkit.TabPanel tpCreatingSalaryScheme;
    protected AjaxControlToolkit.TabContainer TabContainer1;
    protected ScriptManager ScriptManager1;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
                int lang;
                try
                {
                    // A missing session key, a non-numeric value or one outside the short range
                    // all throw here, and any of these falls back to language 3.
                    lang = short.Parse(Session["oaCurrentLanguage"].ToString());
                }
                catch
                {
                    lang = 3;
                }
                UIMessageManager uiMsg = UIMessageManager.getInstance();
                lblPayroll.Text = uiMsg.get(lang, "common.HR.Payroll");//薪资福利
                lblStaffSalaries.Text = uiMsg.get(lang, "common.HR.SalaryStandard");//薪金标准
                lblSalaryScheme.Text = uiMsg.get(lang, "common.HR.SalaryScheme");//薪金方案
                lblSalaryItems.Text = uiMsg.get(lang, "common.HR.SalaryItems");//薪资项目
                tpSalarySchemeList.HeaderText = uiMsg.get(lang, "common.HR.SalarySchemeList");//方案列表
                tpSalarySchemeEdit.HeaderText = uiMsg.get(lang, "common.HR.SalaryScheme");//薪资方案
                tpCreatingSalaryScheme.HeaderText = uiMsg.get(lang, "common.HR.CreatingSalaryScheme");//创建薪资方案
                lblDataNotFound.Text = uiMsg.get(lang, "common.message.NoDataFound");//没有找到数据！
                divNodata.Visible = false;
                FenlaNor.BusinessLogic.ProcessSalarySchemesFind salarySchemeFind = new FenlaNor.BusinessLogic.ProcessSalarySchemesFind();
                salarySchemeFind.Invoke();
                if (salarySchemeFind.IsFound)
                {
                    divNodata.Visible = false;
                    GridViewInit(uiMsg, lang);
                    gridviewSalaryScheme.DataSource = salarySchemeFind.ResultSet;
                    // DataKeyNames must be set before DataBind so that DataKeys is filled when the
                    // RowDataBound handler reads it.
                    gridviewSalaryScheme.DataKeyNames = new string[] { "SalarySchemeID" };

                    gridviewSalaryScheme.DataBind();
                }
                else
                {
                    // Binding without a data source renders no rows, and the no-data box takes
                    // their place.
                    gridviewSalaryScheme.DataBind();
                    divNodata.Visible = true;
                }
                // With no HRRight value or a value of 0, both the salary standard and the salary
                // items links are hidden; tag1 and tag3 are never hidden here.
                if (Session["HRRight"] == null || int.Parse(Session["HRRight"].ToString()) == 0)
                { //无权限
                    tag2.Visible = false;
                    tag4.Visible = false;
                }
                else
                {
                    // Each binary string has a single 1, so each AND tests one bit; tag2 stays
                    // visible if either of the two bits is set.
                    if ((int.Parse(Session["HRRight"].ToString()) & Convert.ToInt32("000100000000000000000000000000", 2)) == 0
                        && (int.Parse(Session["HRRight"].ToString()) & Convert.ToInt32("000010000000000000000000000000", 2)) == 0)
                    {
                        //设置Tab 不可见
                        tag2.Visible = false; //薪资福利>薪金标准>薪金方案
                    }
                    if ((int.Parse(Session["HRRight"].ToString()) & Convert.ToInt32("000000100000000000000000000000", 2)) == 0)
                    {
                        tag4.Visible = false; //薪资福利>薪金标准>薪资项目
                    }
                }
        }
    }
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {

        // No DataField is set, so cell 0 stays empty until the RowDataBound handler writes the row
        // number into it.
        BoundField bdNo = new BoundField();
        bdNo.HeaderText = "No.";
        bdNo.HeaderStyle.Width = 30;

        BoundField bdSchemeName = new BoundField();
        bdSchemeName.HeaderText = uiMsg.get(lang, "common.HR.SalarySchemeNames");//方案名称
        bdSchemeName.DataField = "SalarySchemeName";

        BoundField bdCreator = new BoundField();
        bdCreator.HeaderText = uiMsg.get(lang, "common.workflow.Creator");//创建人
        bdCreator.DataField = "CreatorName";

        BoundField bdCreateTime = new BoundField();
        bdCreateTime.HeaderText = uiMsg.get(lang, "common.workflow.CreateTime");//创建时间
        bdCreateTime.DataField = "CreateTime";

        // The order of adding sets the cell order, and the handler writes to cell 0, so bdNo must
        // stay first.
        gridviewSalaryScheme.Columns.Add(bdNo);
        gridviewSalaryScheme.Columns.Add(bdSchemeName);
        gridviewSalaryScheme.Columns.Add(bdCreator);
        gridviewSalaryScheme.Columns.Add(bdCreateTime);
    }
    protected void gridviewSalaryScheme_RowDataBound(object sender, GridViewRowEventArgs e)
    {

        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // The old colour is saved in a page-wide script variable c and restored on mouse-out.
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            e.Row.Attributes.Add("onclick", "javascript:SalarySchemeEdit('" + gridviewSalaryScheme.DataKeys[e.Row.RowIndex].Value + "')");
            // RowIndex counts data rows from 0, so the first row shows 1 and the third shows 3.
            e.Row.Cells[0].Text = (e.Row.RowIndex + 1).ToString();
        }
    }
}
