/*
 * Lists the custom attribute values of the module named by the moduleid query string, in a
 * GridView whose columns are built in code. Page_Load resolves the language, sets a title from the
 * module's title key, and runs ProcessCustomAttributeFind with a CustomAttribute carrying the
 * module ID. Only when that finds rows does it call GridViewInit and bind the result set.
 * RowDataBound then adds hover highlighting to each data row. Unlike the About page, this runs on
 * every request, postbacks included.
 */
using System;
using System.Web;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;
using FenlaNor.Operational;
using System.Web.UI.WebControls;

public partial class Administration_CustomAttrList : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{    
    protected void Page_Load(object sender, EventArgs e)
    {
        int _lang;
        try
        {
            // Any failure to read or parse the session language falls back to 3.
            _lang = short.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            _lang = 3;
        }

        UIMessageManager umm = UIMessageManager.getInstance();

        // Without a moduleid, the title and grid are left untouched. A non-numeric value makes
        // int.Parse throw further down.
        if (!string.IsNullOrEmpty(Request.QueryString["moduleid"]))
        {
            CustomAttribute _ca = new CustomAttribute();
            _ca.ModuleID = int.Parse(Request.QueryString["moduleid"]);
            // BasicInfoProcessor returns a message key for the module, which is then localized for
            // the title.
            lblTitle.Text = umm.get(_lang, BasicInfoProcessor.getCustomAttrTitle(int.Parse(Request.QueryString["moduleid"])));

            // The suffix test compares the raw query text. So moduleid=09 parses to module 9 for
            // the lookup but gets no _1 suffix.
            if (Request.QueryString["moduleid"] == "9")
            {
                lblTitle.Text = lblTitle.Text + "_1";
            }
            else if (Request.QueryString["moduleid"] == "10")
            {
                lblTitle.Text = lblTitle.Text + "_2";
            }
            else if (Request.QueryString["moduleid"] == "11")
            {
                lblTitle.Text = lblTitle.Text + "_3";
            }

            ProcessCustomAttributeFind _findBB = new ProcessCustomAttributeFind();
            _findBB.CustomAttribute = _ca;
            _findBB.Invoke();
            // Columns are added only when rows were found, just before binding, so otherwise the
            // grid gets no columns from this code.
            if (_findBB.IsFound == true)
            {
                GridViewInit(umm, _lang);
                gridviewCustomAttr.DataSource = _findBB.ResultSet;
                // Keying on ID lets each bound row expose its record's ID through DataKeys.
                gridviewCustomAttr.DataKeyNames = new string[] { "ID" };
                gridviewCustomAttr.DataBind();
            }
        }
    }

    /// <summary>
    /// Builds eight columns in display order: the sort number, the five language values DataValue1
    /// to DataValue5, then the enable and edit templates. The bound data must supply SortNumber and
    /// DataValue1 to DataValue5 for these fields to bind, and ID for the data keys.
    /// </summary>
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        BoundField bnfSortOrder = new BoundField();
        bnfSortOrder.HeaderText = uiMsg.get(lang,"common.administration.Sequence");
        bnfSortOrder.DataField = "SortNumber";

        BoundField bnfDataValue1 = new BoundField();
        bnfDataValue1.HeaderText = uiMsg.get(lang, "common.administration.SimplifiedChinese");
        bnfDataValue1.DataField = "DataValue1";

        BoundField bnfDataValue2 = new BoundField();
        bnfDataValue2.HeaderText = uiMsg.get(lang, "common.administration.TraditionalChinese");
        bnfDataValue2.DataField = "DataValue2";

        BoundField bnfDataValue3 = new BoundField();
        bnfDataValue3.HeaderText = uiMsg.get(lang, "common.administration.English");
        bnfDataValue3.DataField = "DataValue3";


        BoundField bnfDataValue4 = new BoundField();
        bnfDataValue4.HeaderText = uiMsg.get(lang, "common.administration.Japanese");
        bnfDataValue4.DataField = "DataValue4";


        BoundField bnfDataValue5 = new BoundField();
        bnfDataValue5.HeaderText = uiMsg.get(lang, "common.administration.Korean");
        bnfDataValue5.DataField = "DataValue5";

        // Both template columns render through GridViewItemTemplate, chosen by a key string plus
        // the language.
        TemplateField tmpDisableFlag = new TemplateField();
        tmpDisableFlag.HeaderText =uiMsg.get(lang,"common.label.Enable");
        tmpDisableFlag.ItemTemplate = new GridViewItemTemplate("CustomAttrEnable", lang);

        TemplateField tmpEdit = new TemplateField();
        tmpEdit.HeaderText = uiMsg.get(lang, "common.button.Edit");
        tmpEdit.ItemTemplate = new GridViewItemTemplate("CustomAttrEdit", lang);

        // Columns are appended, so the order of these Add calls is the order shown on screen.
        gridviewCustomAttr.Columns.Add(bnfSortOrder);
        gridviewCustomAttr.Columns.Add(bnfDataValue1);
        gridviewCustomAttr.Columns.Add(bnfDataValue2);
        gridviewCustomAttr.Columns.Add(bnfDataValue3);
        gridviewCustomAttr.Columns.Add(bnfDataValue4);
        gridviewCustomAttr.Columns.Add(bnfDataValue5);
        gridviewCustomAttr.Columns.Add(tmpDisableFlag);
        gridviewCustomAttr.Columns.Add(tmpEdit);
    }

    protected void gridviewCustomAttr_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Header, footer and pager rows are skipped, so only data rows get the hover script.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // The row's current background is saved in the page-wide script variable c on
            // mouse-over and restored from it on mouse-out. The pair therefore relies on each row
            // being entered and left in turn.
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#F2F2F2'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
        }

    }
}
