/*
 * Sets up the role administration page on first load: it localizes the labels and tab headers for
 * the language stored in session, then hides admin tabs whose bit is clear in the session ADRight
 * value. If view permission is present, it runs the role query, builds the grid columns in code
 * and binds the result. GridViewInit must run before DataBind, and DataKeyNames must be set before
 * binding so that the row-bound handler can read each row's RoleID when it adds the hover and
 * click scripts.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using AjaxControlToolkit;
using System.Data.OleDb;
using FenlaNor.Common;
using System.Data.SqlClient;
using System.Web.Configuration;
using System.Web.SessionState;
using FenlaNor.BusinessLogic;

public partial class Administration_RolesPermissions : System.Web.UI.Page,IRequiresSessionState
{
    //*
    //*********************************************************************
    //*  function: Page_Load
    //*
    //*  Description: 页面启动
    //*
    //*  Parameters:
    //*                 NONE
    //*
    //*  Returns     : NONE
    //*********************************************************************

    //***********************
    //事件：Page_Load
    //作用：页面启动
    //************************

    protected void Page_Load(object sender, EventArgs e)
    {

        // All setup runs only on the first request; postbacks skip localization, permission checks
        // and binding.
        if (!IsPostBack)
        {
            //
            // 页面多语言化
            //

            short language;
            try
            {
                // A missing session entry throws on ToString and a non-numeric one throws on
                // Parse; both fall into the catch.
                language = Int16.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                language = 3;	//默认简体
            }

            UIMessageManager uiMsg = UIMessageManager.getInstance();

            lblCompanyInfo.Text = uiMsg.get(language, "common.administration.CompanyInfo");
            lblSubsidiaryManagement.Text = uiMsg.get(language, "common.administration.SubsidiaryManagement");
            lblDepartmentalManagement.Text = uiMsg.get(language, "common.administration.DepartmentalManagement");
            lblUserManagement.Text = uiMsg.get(language, "common.administration.UserManagement");
            lblRolesPermissions.Text = uiMsg.get(language, "common.administration.RolesPermissions");

            tpRoleList.HeaderText = uiMsg.get(language, "common.administration.RolesList");
            tpRoleInfo.HeaderText = uiMsg.get(language, "common.administration.RoleInfo");
            tpNewRole.HeaderText = uiMsg.get(language, "common.administration.NewRole");
            lblDataNotFound.Text = uiMsg.get(language, "common.message.NoDataFound");
            divNodata.Visible = false;

            // With no ADRight value at all, the three admin tabs are hidden and the method stops
            // before any query, so the grid is never built.
            if (Session["ADRight"] == null)
            {
                tag2.Visible = false;
                tag3.Visible = false;
                tag4.Visible = false;
                return;
            }

            // Each mask is a 30-digit base-2 string, so the single 1 sits at bit 28 here, then
            // bits 27, 26 and 25 in the following checks. For example, ADRight 268435456 (2^28)
            // keeps tag2 visible, hides tag3 and tag4, and fails the bit-25 check below.
            if ((Int32.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("010000000000000000000000000000", 2)) == 0)
            {
                tag2.Visible = false;
            }
            if ((Int32.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("001000000000000000000000000000", 2)) == 0)
            {
                tag3.Visible = false;
            }
            if ((Int32.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000100000000000000000000000000", 2)) == 0)
            {
                tag4.Visible = false;
            }
            // Bit 25 gates viewing roles. Without it, the new-role tab is hidden, the no-data text
            // becomes a no-permission message, and the method returns before the role query.
            if ((Int32.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000010000000000000000000000000", 2)) == 0)
            {
                //
                // 没有设置权限的权限时，隐藏“新角色”选项卡并没有数据时的文字信息
                //
                tpNewRole.Visible = false;
                lblDataNotFound.Text = uiMsg.get(language, "common.message.NoViewPermission");
                return;
            }

            //
            // 构建表格
            // 角色序号、中文（简体）、中文（繁體）、英文、日文、韩文、类型
            //

            //编写查询处理

            ProcessRolesFind instanceProcessRolesFind = new ProcessRolesFind();
            // Invoke must run before IsFound and ResultSet are read.
            instanceProcessRolesFind.Invoke();

            if (instanceProcessRolesFind.IsFound)
            {
                //隐藏显示部分
                divNodata.Visible = false;

                //构建表格
                GridViewInit(uiMsg, language);

                //数据绑定
                gridviewRole.DataSource = instanceProcessRolesFind.ResultSet;
                // Keys are set before DataBind so that DataKeys is filled and can be indexed in
                // gridviewRole_RowDataBound.
                gridviewRole.DataKeyNames = new string[] { "RoleID" };
                gridviewRole.DataBind();
            }
            else
            {
                divNodata.Visible = true;
            }

        }


    }

    /// <summary>
    /// Adds seven columns in display order: the sequence, then RoleName1 to RoleName5 headed by the
    /// five language names, then a template column for the type. All headers use the page's
    /// resolved language.
    /// </summary>
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        BoundField col1 = new BoundField();
        BoundField col2 = new BoundField();
        BoundField col3 = new BoundField();
        BoundField col4 = new BoundField();
        BoundField col5 = new BoundField();
        BoundField col6 = new BoundField();
        TemplateField col7 = new TemplateField();

        //header
       
        col1.HeaderText = uiMsg.get(lang, "common.administration.Sequence");
        col2.HeaderText = uiMsg.get(lang, "common.administration.SimplifiedChinese");
        col3.HeaderText = uiMsg.get(lang, "common.administration.TraditionalChinese");
        col4.HeaderText = uiMsg.get(lang, "common.administration.English");
        col5.HeaderText = uiMsg.get(lang, "common.administration.Japanese");
        col6.HeaderText = uiMsg.get(lang, "common.administration.Korean");
        col7.HeaderText = uiMsg.get(lang, "common.label.Type");
        col1.DataField = "Sequence";
        col2.DataField = "RoleName1";
        col3.DataField = "RoleName2";
        col4.DataField = "RoleName3";
        col5.DataField = "RoleName4";
        col6.DataField = "RoleName5";

        //编辑类型
        col7.ItemTemplate = new GridViewItemTemplate("SystemPreset", lang);

        gridviewRole.Columns.Add(col1);
        gridviewRole.Columns.Add(col2);
        gridviewRole.Columns.Add(col3);
        gridviewRole.Columns.Add(col4);
        gridviewRole.Columns.Add(col5);
        gridviewRole.Columns.Add(col6);
        gridviewRole.Columns.Add(col7);
    }

    /// <summary>
    /// Header and footer rows are skipped, and only data rows get the scripts.
    /// </summary>
    protected void gridviewRole_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Each data row gets its own attributes as it is bound.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            //鼠标经过时，行背景色变化
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#F2F2F2'");
            //鼠标移开时，行背景色变化
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            // The onmouseover script saves the previous colour in a page-level script variable c,
            // and onmouseout restores it. A click passes the row's RoleID to the client-side
            // RoleEdit function, looked up through DataKeys by the row's index.
            e.Row.Attributes.Add("onclick", "javascript:RoleEdit('" + gridviewRole.DataKeys[e.Row.RowIndex].Value + "')");
        }
    }
}
