/*
 * Shows and saves one data dictionary entry, with a sequence number, a default flag and five
 * language values, in either add or edit mode. On the first request Page_Load localizes every
 * caption through UIMessageManager. It then loads the entry named by the "id" query value or, when
 * there is none, proposes the next sequence number for the "datatype" query value. The hidden
 * fields carry the ID and data type across postbacks, so the save, return and add-subtype handlers
 * read them instead of the query string. System preset entries are shown read-only, and saving
 * re-reads the stored record so their language values stay unchanged.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using FenlaNor.Common;
using FenlaNor.Operational;

public class Administration_BasicInfoEdit : System.Web.UI.Page{
    protected Label lblTitle;
    protected Label lblSequece;
    protected TextBox txtSequence;
    protected CheckBox chkDefault;
    /// <summary>
    /// Empty after the first load means add mode, so btnSave_Click creates a new GUID; otherwise
    /// the save works on this ID.
    /// </summary>
    protected HiddenField hidID;
    /// <summary>
    /// Data type as text, taken from the query string and replaced by the stored type in edit mode.
    /// It is parsed with int.Parse on add and save, and it is passed back to BasicInfoList.aspx.
    /// </summary>
    protected HiddenField hidDataType;
    protected HiddenField hidTitle;
    protected HiddenField hidMessage;
    protected HiddenField hidYes;
    protected HiddenField hidNo;
    /// <summary>
    /// Set to "1" or "0" only in edit mode when the entry is found; it is rendered with the page
    /// and is not read back by this class.
    /// </summary>
    protected HiddenField hidSystemPreset;
    protected RequiredFieldValidator valrSequece;
    protected RegularExpressionValidator valeSequece;
    protected Label lblDataValue1;
    protected TextBox txtDataValue1;
    protected Label lblDataValue2;
    protected TextBox txtDataValue2;
    protected Label lblDataValue3;
    protected TextBox txtDataValue3;
    protected HtmlGenericControl span3;
    protected RequiredFieldValidator valrDataValue3;
    protected Label lblDataValue4;
    protected TextBox txtDataValue4;
    protected Label lblDataValue5;
    protected TextBox txtDataValue5;
    protected Label lblSubtype;
    protected GridView gridviewSubtype;
    protected Label lblDataNotFound;
    protected HtmlGenericControl divNodata;
    protected Button btnSave;
    protected Button btnAddSubtype;
    protected Button btnReturn;
    protected HtmlInputButton btnDelete;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e){
        if (!IsPostBack){
            int iLan;
            // A missing session value throws on ToString, and a value outside the short range
            // throws in short.Parse; either way the catch falls back to language 3.
            try{ iLan = short.Parse(Session["oaCurrentLanguage"].ToString()); }
            catch{ iLan = 3; }

            UIMessageManager ui = UIMessageManager.getInstance();
            // Each caption is the localized key plus a localized colon, so the colon also follows
            // the chosen language.
            lblSequece.Text = ui.get(iLan, "common.administration.Sequence") + ui.get(iLan, "common.label.Colon");
            lblDataValue1.Text = ui.get(iLan, "common.administration.SimplifiedChinese") + ui.get(iLan, "common.label.Colon");
            lblDataValue2.Text = ui.get(iLan, "common.administration.TraditionalChinese") + ui.get(iLan, "common.label.Colon");
            lblDataValue3.Text = ui.get(iLan, "common.administration.English") + ui.get(iLan, "common.label.Colon");
            lblDataValue4.Text = ui.get(iLan, "common.administration.Japanese") + ui.get(iLan, "common.label.Colon");
            lblDataValue5.Text = ui.get(iLan, "common.administration.Korean") + ui.get(iLan, "common.label.Colon");
            btnSave.Text = ui.get(iLan, "common.button.Save");
            btnReturn.Text = ui.get(iLan, "common.button.Return");
            btnDelete.Value = ui.get(iLan, "common.button.Delete");
            btnAddSubtype.Text = ui.get(iLan, "common.button.AddSubtype");
            // The leading space separates the check box from its text.
            chkDefault.Text = " " + ui.get(iLan, "common.label.DefaultValue");
            valeSequece.ErrorMessage = ui.get(iLan, "common.message.DepartmentSortNumberInt");
            valrSequece.ErrorMessage = ui.get(iLan, "common.message.DepartmentSortNumberNeed");
            valrDataValue3.ErrorMessage = ui.get(iLan, "common.message.EnglishNeed");
            // These four strings go into hidden fields instead of visible controls, so they reach
            // the browser with the page; nothing in this class reads them back.
            hidTitle.Value = ui.get(iLan, "common.label.DeleteConfirmation");
            hidMessage.Value = ui.get(iLan, "common.message.DeleteWarning");
            hidYes.Value = ui.get(iLan, "common.button.OK");
            hidNo.Value = ui.get(iLan, "common.button.Cancel");
            lblDataNotFound.Text = ui.get(iLan, "common.message.NoDataFound");
            // Hidden by default; only the edit path for a type with subtypes shows it, and only
            // when no subtypes are found.
            divNodata.Visible = false;

            //新增与编辑页面初始化显示数据
            if (!string.IsNullOrEmpty(Request.QueryString["datatype"])){
                //获得数据类型
                hidDataType.Value = Request.QueryString["datatype"].ToString();
                // In add mode the title is the type's title key plus the localized Add caption;
                // when the entry is found in edit mode, the Edit title replaces it.
                lblTitle.Text = ui.get(iLan, BasicInfoProcessor.getBasicInfoTitle(int.Parse(Request.QueryString["datatype"].ToString()))) + " - " + ui.get(iLan, "common.button.Add");
            }
            // An id switches to edit mode; the add branch runs only when id is absent, whatever
            // datatype says.
            if (!string.IsNullOrEmpty(Request.QueryString["id"])){
                //获得ID
                hidID.Value = Request.QueryString["id"];
                //从DataDictionary表取数据
                FenlaNor.Common.DataDictionary df = new FenlaNor.Common.DataDictionary();
                // Only the ID is set before the find; the values shown below are read from
                // pddf.DataDictionary after Invoke.
                df.ID = hidID.Value;
                FenlaNor.BusinessLogic.ProcessDataDictionaryFind pddf = new FenlaNor.BusinessLogic.ProcessDataDictionaryFind();
                pddf.DataDictionary = df;
                pddf.Invoke();
                if (pddf.IsFound){
                    txtDataValue1.Text = pddf.DataDictionary.DataValue1;
                    txtDataValue2.Text = pddf.DataDictionary.DataValue2;
                    txtDataValue3.Text = pddf.DataDictionary.DataValue3;
                    txtDataValue4.Text = pddf.DataDictionary.DataValue4;
                    txtDataValue5.Text = pddf.DataDictionary.DataValue5;
                    chkDefault.Checked = pddf.DataDictionary.DefaultValue;
                    // The stored type replaces the query string value, so later saves and list
                    // redirects use the entry's own type.
                    hidDataType.Value = pddf.DataDictionary.DataType.ToString();
                    txtSequence.Text = pddf.DataDictionary.Sequence.ToString();
                    lblTitle.Text = ui.get(iLan, BasicInfoProcessor.getBasicInfoTitle(pddf.DataDictionary.DataType)) + " - " + ui.get(iLan, "common.button.Edit");
                    if (pddf.DataDictionary.SystemPreset){
                        //取的数据为系统预设时，数组格式化为灰色并且不可编辑,删除按钮不可见
                        hidSystemPreset.Value = "1";
                        
                        // Read-only is only an HTML attribute here; btnSave_Click separately
                        // restores the stored language values for preset entries.
                        txtDataValue1.Attributes.Add("readonly", "true");
                        txtDataValue2.Attributes.Add("readonly", "true");
                        txtDataValue3.Attributes.Add("readonly", "true");
                        txtDataValue4.Attributes.Add("readonly", "true");
                        txtDataValue5.Attributes.Add("readonly", "true");
                        txtDataValue1.Attributes.CssStyle.Add("background-color", "#DFEBF7");
                        txtDataValue1.Attributes.CssStyle.Add("border", "0");
                        txtDataValue2.Attributes.CssStyle.Add("background-color", "#DFEBF7");
                        txtDataValue2.Attributes.CssStyle.Add("border", "0");
                        txtDataValue3.Attributes.CssStyle.Add("background-color", "#DFEBF7");
                        txtDataValue3.Attributes.CssStyle.Add("border", "0");
                        txtDataValue4.Attributes.CssStyle.Add("background-color", "#DFEBF7");
                        txtDataValue4.Attributes.CssStyle.Add("border", "0");
                        txtDataValue5.Attributes.CssStyle.Add("background-color", "#DFEBF7");
                        txtDataValue5.Attributes.CssStyle.Add("border", "0");
                        // Preset entries offer no delete button on this page, and span3 is hidden
                        // as well.
                        btnDelete.Visible = false;
                        span3.Visible = false;
                    }else{
                        hidSystemPreset.Value = "0";
                    }
                }
                // Only data types 29, 31, 16 and 17 get a subtype list, an add-subtype button and
                // a filled grid.
                if (pddf.DataDictionary.DataType == 29 || pddf.DataDictionary.DataType == 31 || pddf.DataDictionary.DataType == 16
                    || pddf.DataDictionary.DataType == 17)
                        {//有子类型
                            lblSubtype.Text = ui.get(iLan, "common.administrative.SubtypeList");
                            btnAddSubtype.Visible = true;
                            //给Gridview赋值
                            FenlaNor.Common.SubDictionary subDic = new FenlaNor.Common.SubDictionary();
                            subDic.DataDictionaryID = hidID.Value;
                            FenlaNor.BusinessLogic.ProcessSubDictionarysFind pddfs = new FenlaNor.BusinessLogic.ProcessSubDictionarysFind();
                            pddfs.SubDictionary = subDic;
                            pddfs.LanguageSerial = iLan;
                            pddfs.Invoke();
                            if (pddfs.IsFound)
                            {
                                // Columns are built in code only when rows exist, and before
                                // DataBind so the grid renders them; DataKeyNames keeps each row's
                                // ID available from the grid.
                                GridViewInit(ui, iLan);
                                gridviewSubtype.DataSource = pddfs.ResultSet;
                                gridviewSubtype.DataKeyNames = new string[] { "ID"};
                                gridviewSubtype.DataBind();
                            }
                            else
                            {
                                // With no subtypes the grid gets no columns or data, and the
                                // no-data message is shown instead.
                                divNodata.Visible = true;
                            }
                        }else{
                            btnAddSubtype.Visible = false;
                        }
                    
            } else{//新增
                    // Add mode: no entry exists yet, so there is nothing to delete and no parent
                    // ID to attach subtypes to.
                    btnAddSubtype.Visible = false;
                    btnDelete.Visible = false;
                    FenlaNor.Common.DataDictionary df = new FenlaNor.Common.DataDictionary();
                    // Depends on hidDataType having been filled from the datatype query value
                    // above.
                    df.DataType = int.Parse(hidDataType.Value);
                    FenlaNor.BusinessLogic.ProcessDataDictionaryFind pddf = new FenlaNor.BusinessLogic.ProcessDataDictionaryFind();
                    pddf.DataDictionary = df;
                    pddf.LanguageSerial = iLan;
                    pddf.Invoke();
                    if (pddf.IsFound)
                    {
                        // Proposes one more than the Sequence of the last row in the first table.
                        // For example, if three rows come back and the last has Sequence 7, the
                        // box shows 8. A type with no entries gets 1.
                        int iCount = pddf.ResultSet.Tables[0].Rows.Count;
                        txtSequence.Text = (int.Parse(pddf.ResultSet.Tables[0].Rows[iCount - 1]["Sequence"].ToString()) + 1).ToString();
                    }
                    else
                    {
                        txtSequence.Text = "1";
                    }
                }
        }

        // Runs on every request, postbacks included, so the three buttons stay hidden for a user
        // without the right. The mask has only bit 29 set, counting from 0; a missing session
        // value or a cleared bit hides save, delete and add-subtype.
        if (Session["ADRight"] == null || (int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("100000000000000000000000000000", 2)) == 0){
            btnAddSubtype.Visible = false;
            btnDelete.Visible = false;
            btnSave.Visible = false;
        }
    }
    //gridview初始化
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        BoundField bfSequence = new BoundField();
        bfSequence.HeaderText = uiMsg.get(lang, "common.administration.Sequence");
        bfSequence.DataField = "Sequence";
        BoundField bfSimplifiedChinese = new BoundField();
        bfSimplifiedChinese.HeaderText = uiMsg.get(lang, "common.administration.SimplifiedChinese");
        bfSimplifiedChinese.DataField = "DataValue1";
        BoundField bfTraditionalChinese = new BoundField();
        bfTraditionalChinese.HeaderText = uiMsg.get(lang, "common.administration.TraditionalChinese");
        bfTraditionalChinese.DataField = "DataValue2";
        BoundField bfEnglish = new BoundField();
        bfEnglish.HeaderText = uiMsg.get(lang, "common.administration.English");
        bfEnglish.DataField = "DataValue3";
        BoundField bfJapanese = new BoundField();
        bfJapanese.HeaderText = uiMsg.get(lang, "common.administration.Japanese");
        bfJapanese.DataField = "DataValue4";
        BoundField bfKorean = new BoundField();
        bfKorean.HeaderText = uiMsg.get(lang, "common.administration.Korean");
        bfKorean.DataField = "DataValue5";
        TemplateField tfOperation = new TemplateField();
        tfOperation.HeaderText = uiMsg.get(lang, "common.label.Action");
        tfOperation.ItemTemplate = new GridViewItemTemplate("SubtypePreset", lang);
        TemplateField tfDefault = new TemplateField();
        tfDefault.ItemTemplate = new GridViewItemTemplate("BasicInfoDefaultValue", lang);
        gridviewSubtype.Columns.Add(bfSequence);
        gridviewSubtype.Columns.Add(bfSimplifiedChinese);
        gridviewSubtype.Columns.Add(bfTraditionalChinese);
        gridviewSubtype.Columns.Add(bfEnglish);
        gridviewSubtype.Columns.Add(bfJapanese);
        gridviewSubtype.Columns.Add(bfKorean);
        gridviewSubtype.Columns.Add(tfOperation);
        gridviewSubtype.Columns.Add(tfDefault);
    }
    //返回按钮
    protected void btnReturn_Click(object sender, EventArgs e){
        // Goes back to the list for the current data type without saving.
        Response.Redirect("BasicInfoList.aspx?datatype=" +hidDataType.Value);
    }
    //保存按钮
    protected void btnSave_Click(object sender, EventArgs e)
    {
        // IsValid covers the sequence and English validators, so the int.Parse of txtSequence
        // below depends on those checks having passed.
        if (IsValid)
        {
            FenlaNor.Common.DataDictionary df = new FenlaNor.Common.DataDictionary();
            // A blank ID means add mode, and a fresh GUID string becomes the key; otherwise the
            // existing key is reused, and the same modify call runs in both cases.
            if (String.IsNullOrEmpty(hidID.Value))
            {//Insert
                df.ID = Guid.NewGuid().ToString();
            }
            else
            {//Update
                df.ID = hidID.Value;
            }
            df.DataValue1 = txtDataValue1.Text;
            df.DataValue2 = txtDataValue2.Text;
            df.DataValue3 = txtDataValue3.Text;
            df.DataValue4 = txtDataValue4.Text;
            df.DataValue5 = txtDataValue5.Text;
            df.DataType = int.Parse(hidDataType.Value);
            // New entries are never system preset; for edits this flag and the data type are
            // replaced from the stored record.
            df.SystemPreset = false;
            // For edits the record is read again, so posted form values cannot change its type or
            // preset flag.
            if (!String.IsNullOrEmpty(hidID.Value))
            {
                //系统预设状态、数据类型以数据库中的记录为准
                FenlaNor.Common.DataDictionary dfStored = new FenlaNor.Common.DataDictionary();
                dfStored.ID = hidID.Value;
                FenlaNor.BusinessLogic.ProcessDataDictionaryFind pddf = new FenlaNor.BusinessLogic.ProcessDataDictionaryFind();
                pddf.DataDictionary = dfStored;
                pddf.Invoke();
                if (pddf.IsFound)
                {
                    df.DataType = pddf.DataDictionary.DataType;
                    df.SystemPreset = pddf.DataDictionary.SystemPreset;
                    // Preset language values are copied back from storage, so anything posted from
                    // the read-only boxes is discarded; the sequence and default flag still come
                    // from the form.
                    if (pddf.DataDictionary.SystemPreset)
                    {
                        //系统预设数据的各语言值不可修改
                        df.DataValue1 = pddf.DataDictionary.DataValue1;
                        df.DataValue2 = pddf.DataDictionary.DataValue2;
                        df.DataValue3 = pddf.DataDictionary.DataValue3;
                        df.DataValue4 = pddf.DataDictionary.DataValue4;
                        df.DataValue5 = pddf.DataDictionary.DataValue5;
                    }
                }
            }
            df.DefaultValue = chkDefault.Checked;
            df.Sequence = int.Parse(txtSequence.Text);
            FenlaNor.BusinessLogic.ProcessDataDictionaryModify pddm = new FenlaNor.BusinessLogic.ProcessDataDictionaryModify();
            pddm.DataDictionary = df;
            pddm.Invoke();
            // hidDataType already holds the stored type in edit mode, so the list opens on the
            // entry's own type.
            Response.Redirect("BasicInfoList.aspx?datatype=" + hidDataType.Value);
        }
    }
    //添加子类型按钮
    protected void btnAddSubtype_Click(object sender, EventArgs e)
    {
        // Opens subtype editing for this entry's ID; the button is shown only in edit mode for
        // types with subtypes.
        Response.Redirect("SubtypeEdit.aspx?ddid=" + hidID.Value);
    }
    protected void gridviewSubtype_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // Only data rows get hover handlers, so header and footer rows keep their style. The
            // prior background is kept in the page-global script variable c, and onmouseout
            // restores it.
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#F2F2F2'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
        }
    }
}
