/*
 * Builds the salary item page on its first load only: it shows labels and tab headers in the
 * session's language, loads salary items into a grid with localized columns, and shows a no-data
 * panel when nothing is found. It then hides the edit tabs according to bits in the session HR
 * rights value. Each data row gets hover highlighting and a click handler that passes the row's
 * SalaryItemID to the client function SalaryItemEdit.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;


using FenlaNor.BusinessLogic;
using FenlaNor.Common;

public partial class HR_SalaryItems : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Nothing in this method runs on postback.
        if (!IsPostBack)
        {
            int intCurrLang;
            try
            {
                // If the session value is missing or not numeric, ToString or Parse throws and the
                // catch falls back to English; values outside the Int16 range also throw.
                intCurrLang = Int16.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                intCurrLang = (int)Constant.Language.English;
            }
            UIMessageManager uiMsg = UIMessageManager.getInstance();
            lblPayroll.Text = uiMsg.get(intCurrLang, "common.HR.Payroll");
            lblStaffSalaries.Text = uiMsg.get(intCurrLang, "common.HR.SalaryStandard");
            lblSalaryScheme.Text = uiMsg.get(intCurrLang, "common.HR.SalaryScheme");
            lblSalaryItems.Text = uiMsg.get(intCurrLang, "common.HR.SalaryItems");
            tpSalaryItemList.HeaderText = uiMsg.get(intCurrLang, "common.HR.SalaryItemList");
            tpSalaryItemEdit.HeaderText = uiMsg.get(intCurrLang, "common.HR.SalaryItemEdit");
            lblDataNotFound.Text = uiMsg.get(intCurrLang, "common.message.NoDataFound");

            // The panel starts hidden and is shown only when the find reports no rows.
            divNodata.Visible = false;
            ProcessSalaryItemsFind salaryItem = new ProcessSalaryItemsFind();
            salaryItem.Invoke();
            if (salaryItem.IsFound)
            {
                divNodata.Visible = false;
                // Columns must be added before DataBind so that rows render with them; each call
                // appends, so calling this twice would duplicate every column.
                GridViewInit(uiMsg, intCurrLang);
                gridviewSalaryItem.DataSource = salaryItem.ResultSet;
                // This stores each row's SalaryItemID as its key.
                gridviewSalaryItem.DataKeyNames = new string[] { "SalaryItemID" };
                gridviewSalaryItem.DataBind();
            }
            else
            {
                gridviewSalaryItem.DataBind();
                divNodata.Visible = true;
            }

            // A missing or zero rights value hides both tabs and returns early, so the bit tests
            // below never parse a null.
            if (Session["HRRight"] == null || Int32.Parse(Session["HRRight"].ToString()) == 0)
            {
                tag2.Visible = false;
                tag3.Visible = false;
                return;
            }
            // Each binary string has a single 1, at bit 26 (67108864), bit 25 (33554432) and bit
            // 24 (16777216) in order. tag2 stays visible if either of the first two bits is set.
            // For example, rights 33554432 keep tag2 but hide tag3.
            if ((Int32.Parse(Session["HRRight"].ToString()) & Convert.ToInt32("000100000000000000000000000000", 2)) == 0 &&
                (Int32.Parse(Session["HRRight"].ToString()) & Convert.ToInt32("000010000000000000000000000000", 2)) == 0)
            {
                tag2.Visible = false;
            }
            // tag3 needs bit 24 on its own.
            if((Int32.Parse(Session["HRRight"].ToString()) & Convert.ToInt32("000001000000000000000000000000", 2)) == 0)
            {
                tag3.Visible = false;
            }
        }
    }

    /// <summary>
    /// 初始化GridView
    /// </summary>
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        TemplateField tempTypes = new TemplateField();
        tempTypes.HeaderText = uiMsg.get(lang, "common.HR.ItemTypes");
        // This template column renders the ItemType field through GridViewItemTemplate, using the
        // current language.
        tempTypes.ItemTemplate = new GridViewItemTemplate("ItemType", lang);

        BoundField tempCodes = new BoundField();
        tempCodes.HeaderText = uiMsg.get(lang, "common.HR.SalaryItemCodes");
        tempCodes.DataField = "SalaryItemCode";

        BoundField tempCH = new BoundField();
        // Each of the five name columns maps SalaryItemName1 to SalaryItemName5 to a header made
        // of the item name, a hyphen and the language name.
        tempCH.HeaderText = uiMsg.get(lang, "common.HR.ItemName") + "-" + uiMsg.get(lang, "common.administration.SimplifiedChinese");
        tempCH.DataField = "SalaryItemName1";

        BoundField tempTCH = new BoundField();
        tempTCH.HeaderText = uiMsg.get(lang, "common.HR.ItemName") + "-" + uiMsg.get(lang, "common.administration.TraditionalChinese");
        tempTCH.DataField = "SalaryItemName2";

        BoundField tempEn = new BoundField();
        tempEn.HeaderText = uiMsg.get(lang, "common.HR.ItemName") + "-" + uiMsg.get(lang, "common.administration.English");
        tempEn.DataField = "SalaryItemName3";

        BoundField tempJp = new BoundField();
        tempJp.HeaderText = uiMsg.get(lang, "common.HR.ItemName") + "-" + uiMsg.get(lang, "common.administration.Japanese");
        tempJp.DataField = "SalaryItemName4";

        BoundField tempKr = new BoundField();
        tempKr.HeaderText = uiMsg.get(lang, "common.HR.ItemName") + "-" + uiMsg.get(lang, "common.administration.Korean");
        tempKr.DataField = "SalaryItemName5";

        // The order of these Add calls sets the left-to-right column order.
        gridviewSalaryItem.Columns.Add(tempTypes);
        gridviewSalaryItem.Columns.Add(tempCodes);
        gridviewSalaryItem.Columns.Add(tempCH);
        gridviewSalaryItem.Columns.Add(tempTCH);
        gridviewSalaryItem.Columns.Add(tempEn);
        gridviewSalaryItem.Columns.Add(tempJp);
        gridviewSalaryItem.Columns.Add(tempKr);
    }

    /// <summary>
    /// 绑定数据
    /// </summary>
    protected void gridviewSalaryItem_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Header, footer and pager rows get no handlers.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // The current background is saved in the script variable c so that onmouseout can
            // restore it.
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#F2F2F2'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            // The key is read from the row's own data item, which is available while the row is bound.
            e.Row.Attributes.Add("onclick", "javascript:SalaryItemEdit('" + DataBinder.Eval(e.Row.DataItem, "SalaryItemID") + "')");
        }
    }
}
