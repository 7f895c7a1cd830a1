/*
 * Shows the income and expenditure records of one subcategory over a span of months as a grid. On
 * the first request, Page_Load reads the language from session, loads the user's settings, turns
 * the year and month query values into a time range and asks ProcessReportsFindF15 for matching
 * rows. GridViewInit builds the columns in the chosen language only when rows come back, before
 * the grid is bound. The RowDataBound handler adds a hover highlight to each data row.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using FenlaNor.BusinessLogic;

public partial class CRM_IncomeExpenditureList : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Parsing fails both when the session value is missing, since ToString on null throws,
            // and when it is not a number; either way the page falls back to language 3.
            short iCurrentLanguage;
            //used to deal with languages,added in 2008-10-10
            try
            {
                iCurrentLanguage = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                iCurrentLanguage = 3;
            }
            UIMessageManager uiMsg = UIMessageManager.getInstance();
            lblDataNotFound.Text = uiMsg.get(iCurrentLanguage, "common.message.NoDataFound");

            #region 获取用户设置信息
            FenlaNor.Common.Setting setting = new FenlaNor.Common.Setting();
            setting.EndUserID = Session["oaUserID"].ToString();
            ProcessSettingFind processSettingFind = new ProcessSettingFind();
            processSettingFind.Setting = setting;
            // The setting object is handed to ProcessSettingFind before GetValidSetting runs, and
            // the report query below reads EnablePrivateBankAccount from this same object.
            processSettingFind.GetValidSetting();
            #endregion

            // All five query values must be present. If any is empty, the page renders with no
            // rows and no columns, and divNodata keeps whatever visibility the markup gives it.
            if (!string.IsNullOrEmpty(Request.QueryString["id"])
                && !string.IsNullOrEmpty(Request.QueryString["year1"])
                && !string.IsNullOrEmpty(Request.QueryString["month1"])
                && !string.IsNullOrEmpty(Request.QueryString["year2"])
                && !string.IsNullOrEmpty(Request.QueryString["month2"]))
            {
                DateTime date1 = DateTime.Now;
                DateTime date2 = DateTime.Now;
                try
                {
                    // The range starts at midnight on the first day of month1. date2 is built as
                    // the start of month2 and then moved back one second, so the range ends just
                    // before month2 begins: month1 = 3 and month2 = 5 in the same year cover
                    // months 3 and 4 in full.
                    date1 = new DateTime(int.Parse(Request.QueryString["year1"]), int.Parse(Request.QueryString["month1"]), 1,0,0,0);
                    date2 = new DateTime(int.Parse(Request.QueryString["year2"]), int.Parse(Request.QueryString["month2"]), 1,0,0,0);
                    date2 = date2.AddSeconds(-1);
                }
                catch
                {
                    // A non-numeric value or a month such as 13 makes int.Parse or the DateTime
                    // constructor throw, and the page stops without querying or binding.
                    return;
                }
                ProcessReportsFindF15 processF15Find = new ProcessReportsFindF15();
                processF15Find.StartTime = date1;
                processF15Find.EndTime = date2;
                processF15Find.SubCategoryID = Request.QueryString["id"];   
                processF15Find.EnablePrivateAccount = setting.EnablePrivateBankAccount;
                processF15Find.Invoke();
                // Columns are built only on this branch, so an empty result binds a grid with no
                // columns and shows the no-data block instead.
                if (processF15Find.IsFound)
                {
                    //设置数据不显示
                    divNodata.Visible = false;
                    //初始化表格
                    GridViewInit(uiMsg, iCurrentLanguage);
                    gridviewIncomeExpenditure.DataSource = processF15Find.ResultSet;
                    gridviewIncomeExpenditure.DataBind();
                }
                else
                {
                    gridviewIncomeExpenditure.DataBind();
                    divNodata.Visible = true;
                }
            }
        }
    }

    /// <summary>
    /// 初始化表格
    /// </summary>
    /// <param name="uiMsg"></param>
    /// <param name="lang"></param>
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        //单据类型
        TemplateField tf_DocumentType = new TemplateField();
        tf_DocumentType.HeaderText = uiMsg.get(lang, "common.CRM.DocumentType");
        tf_DocumentType.ItemTemplate = new GridViewItemTemplate("DocumentType", lang);

        //单据编号
        BoundField bf_FormNo = new BoundField();
        bf_FormNo.HeaderText = uiMsg.get(lang, "common.CRM.DocumentNumber");
        bf_FormNo.DataField = "FormNo";

        //业务日期
        TemplateField tf_BusinessDate = new TemplateField();
        tf_BusinessDate.HeaderText = uiMsg.get(lang, "common.CRM.BusinessDate");
        tf_BusinessDate.ItemTemplate = new GridViewItemTemplate("BusinessDate", lang);

        //摘要
        BoundField bf_Abstract = new BoundField();
        bf_Abstract.HeaderText = uiMsg.get(lang, "common.CRM.Abstract");
        bf_Abstract.DataField = "Abstract";

        //业务对象
        BoundField bf_BusinessObject = new BoundField();
        bf_BusinessObject.HeaderText = uiMsg.get(lang, "common.CRM.BusinessObject");
        bf_BusinessObject.DataField = "BusinessObject";

        //金额
        BoundField bf_Amount = new BoundField();
        bf_Amount.HeaderText = uiMsg.get(lang, "common.CRM.Amount");
        bf_Amount.DataField = "Amount";

        //收支类型
        BoundField bf_DataValue1 = new BoundField();
        bf_DataValue1.HeaderText = uiMsg.get(lang, "common.CRM.RevenueExpenditureCategory");

        //收支子类型
        BoundField bf_DataValue2 = new BoundField();
        bf_DataValue2.HeaderText = uiMsg.get(lang, "common.CRM.RevenueExpenditureSubcategory");
        // The two category columns read language-specific fields. Each language number selects the
        // matching DataValueN and sDataValueN, and language 5 reuses the fields of language 1. Any
        // other number leaves both DataFields empty.
        switch(lang)
        {
            case 1:
                bf_DataValue1.DataField = "DataValue1";
                bf_DataValue2.DataField = "sDataValue1";
                break;
            case 2:
                bf_DataValue1.DataField = "DataValue2";
                bf_DataValue2.DataField = "sDataValue2"; 
                break;
            case 3:
                bf_DataValue1.DataField = "DataValue3";
                bf_DataValue2.DataField = "sDataValue3"; 
                break;
            case 4:
                bf_DataValue1.DataField = "DataValue4";
                bf_DataValue2.DataField = "sDataValue4"; 
                break;
            case 5:
                bf_DataValue1.DataField = "DataValue1";
                bf_DataValue2.DataField = "sDataValue1"; 
                break;
        }

        //将字段加入表格
        gridviewIncomeExpenditure.Columns.Add(tf_DocumentType);
        gridviewIncomeExpenditure.Columns.Add(bf_FormNo);
        gridviewIncomeExpenditure.Columns.Add(tf_BusinessDate);
        gridviewIncomeExpenditure.Columns.Add(bf_Abstract);
        gridviewIncomeExpenditure.Columns.Add(bf_BusinessObject);
        gridviewIncomeExpenditure.Columns.Add(bf_Amount);
        gridviewIncomeExpenditure.Columns.Add(bf_DataValue1);
        gridviewIncomeExpenditure.Columns.Add(bf_DataValue2);
    }

    #region 表格行效果
    protected void gridviewIncomeExpenditure_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // On mouseover the row's current background colour is kept in the global script
            // variable c, and mouseout puts it back. Header, footer and pager rows get no
            // highlight.
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
        }
    }
    #endregion
}
