/*
 * Builds the file type management page on its first load. It translates labels and tab headers and
 * fetches file types through ProcessFileTypesFind. When any are found, it adds localized columns
 * and binds the grid keyed by FileTypeID; otherwise it binds the grid empty and shows the no-data
 * block. The ADRight session bitmask then hides tag panels. While binding, each data row gets
 * hover colouring and a click handler that passes its FileTypeID to FileTypeEdit.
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
using FenlaNor.BusinessLogic;


public partial class Administration_FileTypeManagement : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int lang;
            try
            {
                // Falls back to 3 when the session entry is missing or isn't a short number.
                lang = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                lang = 3;
            }

            UIMessageManager uiMsg = UIMessageManager.getInstance();

            //langauge
            lblBasicInfo.Text = uiMsg.get(lang, "common.administration.BasicInfo");
            lblCustomAttribute.Text = uiMsg.get(lang, "common.CRM.CustomAttribute");
            lblFileType.Text = uiMsg.get(lang, "common.label.FileType");
            lblPersonalSettings.Text = uiMsg.get(lang, "common.administration.PersonalSettings");
            lblPublicSettings.Text = uiMsg.get(lang, "common.administration.PublicSettings");
            tpFileTypeList.HeaderText = uiMsg.get(lang, "common.label.FileTypeList");
            tpFileTypeInfo.HeaderText = uiMsg.get(lang, "common.label.FileTypeInfo");
            tpNewFileType.HeaderText = uiMsg.get(lang, "common.label.NewFileType");
            lblDataNotFound.Text = uiMsg.get(lang, "common.message.NoDataFound");

            // No inputs are set before Invoke; IsFound decides between the grid and the no-data
            // message.
            ProcessFileTypesFind processFileType = new ProcessFileTypesFind();
            processFileType.Invoke();            
            if (processFileType.IsFound)
            {
                divNodata.Visible = false;
                // Columns are added before DataBind so this bind renders them.
                GridViewInit(uiMsg, lang);

                gridviewFileType.DataSource = processFileType.ResultSet;
                // DataKeyNames must be set before DataBind, because RowDataBound reads DataKeys
                // for each row's click handler while binding runs.
                gridviewFileType.DataKeyNames = new string[] { "FileTypeID" };
                gridviewFileType.DataBind();
            }
            else
            {
                // Binding with no data source leaves the grid empty, and divNodata shows the
                // translated no-data text in its place.
                gridviewFileType.DataBind();
                divNodata.Visible = true;
            }

            // A missing or zero ADRight hides all three panels; otherwise each single-bit mask,
            // written as a binary string, hides its panel when that bit is clear in the rights
            // value.
            if ((Session["ADRight"]!=null)&&(int.Parse(Session["ADRight"].ToString()) != 0))
            {
                if ((int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000001000000000000000000000000", 2)) == 0)
                {
                    tag1.Visible = false;
                }

                if ((int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000000100000000000000000000000", 2)) == 0)
                {
                    tag2.Visible = false;
                }
                if ((int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000000001000000000000000000000", 2)) == 0)
                {
                    tag5.Visible = false;
                }
            }
            else
            {
                tag1.Visible = false;
                tag2.Visible = false;
                tag5.Visible = false;
            }
        }
    }

    /// <summary>
    /// Adds six bound columns in a fixed order: the extension first, then DataValue1 to DataValue5
    /// under headers named for five languages, each header translated into the current UI language.
    /// </summary>
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        BoundField boundFieldFileExtension = new BoundField();
        boundFieldFileExtension.HeaderText = uiMsg.get(lang, "common.label.FileExtension");
        boundFieldFileExtension.DataField = "FileExtension";

        BoundField boundFieldSimplifiedChinese = new BoundField();
        boundFieldSimplifiedChinese.HeaderText = uiMsg.get(lang, "common.administration.SimplifiedChinese");
        boundFieldSimplifiedChinese.DataField = "DataValue1";

        BoundField boundFieldTraditionalChinese = new BoundField();
        boundFieldTraditionalChinese.HeaderText = uiMsg.get(lang, "common.administration.TraditionalChinese");
        boundFieldTraditionalChinese.DataField = "DataValue2";

        BoundField boundFieldEnglish = new BoundField();
        boundFieldEnglish.HeaderText = uiMsg.get(lang, "common.administration.English");
        boundFieldEnglish.DataField = "DataValue3";

        BoundField boundFieldJapanese = new BoundField();
        boundFieldJapanese.HeaderText = uiMsg.get(lang, "common.administration.Japanese");
        boundFieldJapanese.DataField = "DataValue4";

        BoundField boundFieldKorean = new BoundField();
        boundFieldKorean.HeaderText = uiMsg.get(lang, "common.administration.Korean");
        boundFieldKorean.DataField = "DataValue5";

        gridviewFileType.Columns.Add(boundFieldFileExtension);
        gridviewFileType.Columns.Add(boundFieldSimplifiedChinese);
        gridviewFileType.Columns.Add(boundFieldTraditionalChinese);
        gridviewFileType.Columns.Add(boundFieldEnglish);
        gridviewFileType.Columns.Add(boundFieldJapanese);
        gridviewFileType.Columns.Add(boundFieldKorean);
    }
    protected void gridviewFileType_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Header and footer rows are skipped; only data rows have a DataKeys entry at their
        // RowIndex.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            //Add color when onmouseover
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            // Mouseover saves the row's colour in the script variable c and mouseout restores it,
            // so the two handlers depend on each other.
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            // The key is placed between single quotes in the script, so a row with key 12 calls
            // FileTypeEdit('12').
            e.Row.Attributes.Add("onclick", "javascript:FileTypeEdit('" + gridviewFileType.DataKeys[e.Row.RowIndex].Value + "')");

        }
    }
}
