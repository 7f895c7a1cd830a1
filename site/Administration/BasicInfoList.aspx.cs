/*
 * On first load, takes the UI language from the session and the category from the datatype query
 * value, then loads that category's entries through ProcessDataDictionaryFind. When entries are
 * found, it builds the grid's four columns in code and binds them; otherwise it shows the no-data
 * panel. Labels, headers and button texts all come from UIMessageManager for the chosen language.
 * The add button's visibility depends on a session rights bit, and both buttons only redirect.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using FenlaNor.Operational;

/// <summary>
/// The values of one data-dictionary category (BasicInfoList.aspx?datatype=N), the page that
/// BasicInfoManagement, BasicInfoEdit and CommonDelete lead to: each value opens BasicInfoEdit, the add
/// button opens BasicInfoEdit for a new value of the category.
/// </summary>
public partial class Administration_BasicInfoList : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int languageID;
            try
            {
                // A missing session value throws NullReferenceException and a non-numeric one
                // throws FormatException, and both land in the catch: a session value of "2" gives
                // 2, while an expired session gives English.
                languageID = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                languageID = FenlaNor.Common.Constants.LANGUAGE_ENGLISH;
            }

            int dataType;
            // A missing or non-numeric datatype sends the user back to the category overview, and
            // the return skips the rest of the page setup.
            if (!int.TryParse(Request.QueryString["datatype"], out dataType))
            {
                Response.Redirect("BasicInfoManagement.aspx");
                return;
            }

            UIMessageManager uiManager = UIMessageManager.getInstance();
            this.lblBasicInfo.Text = uiManager.get(languageID, "common.administration.BasicInfo");
            this.lblTitle.Text = uiManager.get(languageID, BasicInfoProcessor.getBasicInfoTitle(dataType));
            this.lblDataNotFound.Text = uiManager.get(languageID, "common.message.NoDataFound");
            this.btnAdd.Text = uiManager.get(languageID, "common.button.Add");
            this.btnReturn.Text = uiManager.get(languageID, "common.button.Return");
            this.divNodata.Visible = false;

            FenlaNor.Common.DataDictionary dataDictionary = new FenlaNor.Common.DataDictionary();
            dataDictionary.DataType = dataType;
            FenlaNor.BusinessLogic.ProcessDataDictionaryFind find = new FenlaNor.BusinessLogic.ProcessDataDictionaryFind();
            find.DataDictionary = dataDictionary;
            find.LanguageSerial = languageID;
            find.Invoke();
            if (find.IsFound)
            {
                BoundField bfSequence = new BoundField();
                bfSequence.HeaderText = uiManager.get(languageID, "common.administration.Sequence");
                bfSequence.DataField = "Sequence";
                BoundField bfValue = new BoundField();
                bfValue.HeaderText = this.lblTitle.Text;
                // The value column is the language's own DataValueN column when the result set has
                // it, else DataValue3; for example, languageID 4 with no DataValue4 column shows
                // DataValue3.
                bfValue.DataField = find.ResultSet.Tables[0].Columns.Contains("DataValue" + languageID) ? "DataValue" + languageID : "DataValue3";
                TemplateField tfOperation = new TemplateField();
                tfOperation.HeaderText = uiManager.get(languageID, "common.label.Action");
                tfOperation.ItemTemplate = new GridViewItemTemplate("BasicInfoSystemPreset", languageID);
                TemplateField tfDefault = new TemplateField();
                tfDefault.ItemTemplate = new GridViewItemTemplate("BasicInfoDefaultValue", languageID);
                this.gridviewBasicInfo.Columns.Add(bfSequence);
                this.gridviewBasicInfo.Columns.Add(bfValue);
                this.gridviewBasicInfo.Columns.Add(tfOperation);
                this.gridviewBasicInfo.Columns.Add(tfDefault);
                this.gridviewBasicInfo.DataSource = find.ResultSet;
                this.gridviewBasicInfo.DataKeyNames = new string[] { "ID" };
                this.gridviewBasicInfo.DataBind();
            }
            else
            {
                this.divNodata.Visible = true;
            }

            // Adding values needs the basic-data right, as on BasicInfoEdit.
            if (Session["ADRight"] == null
                || (int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("100000000000000000000000000000", 2)) == 0)
            {
                // The binary string is a 1 followed by 29 zeros, the single bit 2^29 (536870912);
                // a missing ADRight, or any value with that bit clear, hides the add button.
                this.btnAdd.Visible = false;
            }
        }
    }

    protected void btnAdd_Click(object sender, EventArgs e)
    {
        // The datatype query value is passed on as received, so BasicInfoEdit opens for the same
        // category that this list shows.
        Response.Redirect("BasicInfoEdit.aspx?datatype=" + Request.QueryString["datatype"]);
    }

    protected void btnReturn_Click(object sender, EventArgs e)
    {
        Response.Redirect("BasicInfoManagement.aspx");
    }
}
