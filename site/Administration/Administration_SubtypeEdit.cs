/*
 * Adds or edits one subtype entry under a data dictionary item; each entry carries five language
 * values, a sequence number and a default flag. On the first request, Page_Load localizes the form
 * and picks a mode from the query string: "id" loads an existing subtype, "ddid" prepares a new
 * one under that parent, and neither shows a not-found title. Hidden fields carry the subtype and
 * parent ids across the postback. btnSave_Click then builds the record, hands it to
 * ProcessSubDictionaryModify and returns to the parent's edit page. Save and delete are hidden
 * unless ADRight allows editing.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.Caching;
using System.Web.Profile;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ASP;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;
using FenlaNor.Operational;

public class Administration_SubtypeEdit : Page, IRequiresSessionState
{
    // Fields
    protected Label lblTitle;
    protected Label lblItemName;
    protected Label lblItemNameValue;
    /// <summary>
    /// This is empty when adding and holds the edited subtype's id otherwise. btnSave_Click uses it
    /// to decide whether to create a new GUID.
    /// </summary>
    protected HiddenField hidSubtypeID;
    /// <summary>
    /// Holds the parent dictionary id, which is needed both for saving and for the return link.
    /// </summary>
    protected HiddenField hidDataDictionaryID;
    /// <summary>
    /// hidTitle, hidMessage, hidYes and hidNo carry localized delete-confirmation texts into the
    /// rendered page. The delete button is an HtmlInputButton with no server handler in this class.
    /// </summary>
    protected HiddenField hidTitle;
    protected HiddenField hidMessage;
    protected HiddenField hidYes;
    protected HiddenField hidNo;
    protected Label lblSequece;
    protected TextBox txtSequence;
    protected CheckBox chkDefault;
    protected RequiredFieldValidator valrSequece;
    protected RegularExpressionValidator valeSequece;
    protected Label lblDataValue1;
    protected TextBox txtDataValue1;
    protected Label lblDataValue2;
    protected TextBox txtDataValue2;
    protected Label lblDataValue3;
    protected TextBox txtDataValue3;
    /// <summary>
    /// span3 is hidden when the loaded entry is a system preset.
    /// </summary>
    protected HtmlGenericControl span3;
    protected RequiredFieldValidator valrDataValue3;
    protected Label lblDataValue4;
    protected TextBox txtDataValue4;
    protected Label lblDataValue5;
    protected TextBox txtDataValue5;
    protected Button btnSave;
    protected Button btnReturn;
    protected HtmlInputButton btnDelete;
    protected HtmlForm form1;

    // Methods
    protected void btnReturn_Click(object sender, EventArgs e)
    {
        // Goes back to the parent's edit page. If hidDataDictionaryID is empty, the link ends in
        // "id=".
        base.Response.Redirect("BasicInfoEdit.aspx?id=" + this.hidDataDictionaryID.Value);
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        // Stops when any validator failed, such as an empty sequence, so int.Parse below only runs
        // once validation has passed.
        if (!base.IsValid)
        {
            return;
        }
        SubDictionary subDictionary = new SubDictionary();
        // No subtype id means a new entry, which gets a fresh GUID string. Otherwise the existing
        // id is kept, so the modify call works on that record.
        if (string.IsNullOrEmpty(this.hidSubtypeID.Value))
        {
            subDictionary.ID = Guid.NewGuid().ToString();
        }
        else
        {
            subDictionary.ID = this.hidSubtypeID.Value;
        }
        // Without a parent id, nothing is saved and the page stays where it is.
        if (!string.IsNullOrEmpty(this.hidDataDictionaryID.Value))
        {
            subDictionary.DataDictionaryID = this.hidDataDictionaryID.Value;
            subDictionary.DataValue1 = this.txtDataValue1.Text;
            subDictionary.DataValue2 = this.txtDataValue2.Text;
            subDictionary.DataValue3 = this.txtDataValue3.Text;
            subDictionary.DataValue4 = this.txtDataValue4.Text;
            subDictionary.DataValue5 = this.txtDataValue5.Text;
            // Every entry saved from this page is stored with SystemPreset false.
            subDictionary.SystemPreset = false;
            subDictionary.DefaultValue = this.chkDefault.Checked;
            subDictionary.Sequence = int.Parse(this.txtSequence.Text);
            ProcessSubDictionaryModify modify = new ProcessSubDictionaryModify {
                SubDictionary = subDictionary
            };
            // The same modify call is used here for both new and existing ids. The redirect only
            // happens after it returns.
            modify.Invoke();
            base.Response.Redirect("BasicInfoEdit.aspx?id=" + this.hidDataDictionaryID.Value);
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // All of this runs only on the first request. The hidden fields keep the ids for the later
        // postback.
        if (!base.IsPostBack)
        {
            int languageSerial;
            // Language 3 is used when the session entry is missing or does not parse as a short.
            try
            {
                languageSerial = short.Parse(base.Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                languageSerial = 3;
            }
            UIMessageManager uiMessage = UIMessageManager.getInstance();
            this.hidTitle.Value = uiMessage.get(languageSerial, "common.label.DeleteConfirmation");
            this.hidMessage.Value = uiMessage.get(languageSerial, "common.message.DeleteWarning");
            this.hidYes.Value = uiMessage.get(languageSerial, "common.button.OK");
            this.hidNo.Value = uiMessage.get(languageSerial, "common.button.Cancel");
            // Each caption is the localized name followed by the localized colon.
            this.lblItemName.Text = uiMessage.get(languageSerial, "common.HR.ItemName") + uiMessage.get(languageSerial, "common.label.Colon");
            this.lblSequece.Text = uiMessage.get(languageSerial, "common.administration.Sequence") + uiMessage.get(languageSerial, "common.label.Colon");
            this.lblDataValue1.Text = uiMessage.get(languageSerial, "common.administration.SimplifiedChinese") + uiMessage.get(languageSerial, "common.label.Colon");
            this.lblDataValue2.Text = uiMessage.get(languageSerial, "common.administration.TraditionalChinese") + uiMessage.get(languageSerial, "common.label.Colon");
            this.lblDataValue3.Text = uiMessage.get(languageSerial, "common.administration.English") + uiMessage.get(languageSerial, "common.label.Colon");
            this.lblDataValue4.Text = uiMessage.get(languageSerial, "common.administration.Japanese") + uiMessage.get(languageSerial, "common.label.Colon");
            this.lblDataValue5.Text = uiMessage.get(languageSerial, "common.administration.Korean") + uiMessage.get(languageSerial, "common.label.Colon");
            this.valrDataValue3.ErrorMessage = uiMessage.get(languageSerial, "common.message.EnglishNeed");
            // The leading space separates the check box from its caption text.
            this.chkDefault.Text = " " + uiMessage.get(languageSerial, "common.label.DefaultValue");
            this.valeSequece.ErrorMessage = uiMessage.get(languageSerial, "common.message.DepartmentSortNumberInt");
            this.valrSequece.ErrorMessage = uiMessage.get(languageSerial, "common.message.DepartmentSortNumberNeed");
            this.btnSave.Text = uiMessage.get(languageSerial, "common.button.Save");
            this.btnReturn.Text = uiMessage.get(languageSerial, "common.button.Return");
            this.btnDelete.Value = uiMessage.get(languageSerial, "common.button.Delete");
            // The query string picks the mode: "id" edits an existing subtype, "ddid" adds one
            // under a parent, and with neither the form shows not-found and hides save and delete.
            if (string.IsNullOrEmpty(base.Request.QueryString["id"]))
            {
                if (string.IsNullOrEmpty(base.Request.QueryString["ddid"]))
                {
                    this.lblTitle.Text = uiMessage.get(languageSerial, "common.message.NoDataFound");
                    this.lblTitle.ForeColor = Color.Red;
                    this.btnSave.Visible = false;
                    this.btnDelete.Visible = false;
                }
                else
                {
                    this.hidDataDictionaryID.Value = base.Request.QueryString["ddid"];
                    DataDictionary dic = new DataDictionary {
                        ID = this.hidDataDictionaryID.Value
                    };
                    ProcessDataDictionaryFind find = new ProcessDataDictionaryFind {
                        DataDictionary = dic,
                        LanguageSerial = languageSerial
                    };
                    find.Invoke();
                    // The parent must exist before a subtype can be added. Its five values are
                    // shown joined by " / ".
                    if (find.IsFound)
                    {
                        this.lblItemNameValue.Text = find.DataDictionary.DataValue1 + " / " + find.DataDictionary.DataValue2 + " / " + find.DataDictionary.DataValue3 + " / " + find.DataDictionary.DataValue4 + " / " + find.DataDictionary.DataValue5;
                        // The title is the localized name of the parent's data type, followed by
                        // the add-subtype text.
                        this.lblTitle.Text = uiMessage.get(languageSerial, BasicInfoProcessor.getBasicInfoTitle(find.DataDictionary.DataType)) + " - " + uiMessage.get(languageSerial, "common.button.AddSubtype");
                        // A new entry has nothing to delete yet.
                        this.btnDelete.Visible = false;
                        SubDictionary subDictionary = new SubDictionary {
                            DataDictionaryID = this.hidDataDictionaryID.Value
                        };
                        ProcessSubDictionarysFind find2 = new ProcessSubDictionarysFind {
                            SubDictionary = subDictionary,
                            LanguageSerial = languageSerial
                        };
                        find2.Invoke();
                        // The suggested sequence is one more than the Sequence in the last
                        // returned row. For example, a last row holding 7 gives "8". When no rows
                        // are found, numbering starts at "1".
                        if (find2.IsFound)
                        {
                            int count = find2.ResultSet.Tables[0].Rows.Count;
                            this.txtSequence.Text = (int.Parse(find2.ResultSet.Tables[0].Rows[count - 1]["Sequence"].ToString()) + 1).ToString();
                        }
                        else
                        {
                            this.txtSequence.Text = "1";
                        }
                    }
                    else
                    {
                        this.lblTitle.Text = uiMessage.get(languageSerial, "common.message.NoDataFound");
                        this.lblTitle.ForeColor = Color.Red;
                        this.btnSave.Visible = false;
                        this.btnDelete.Visible = false;
                    }
                }
            }
            else
            {
                // In edit mode, the parent id comes from the loaded record, not from the query
                // string.
                this.hidSubtypeID.Value = base.Request.QueryString["id"];
                SubDictionary subDictionary = new SubDictionary {
                    ID = this.hidSubtypeID.Value
                };
                ProcessSubDictionaryFind find3 = new ProcessSubDictionaryFind {
                    SubDictionary = subDictionary
                };
                find3.Invoke();
                if (find3.IsFound)
                {
                    this.hidDataDictionaryID.Value = find3.SubDictionary.DataDictionaryID;
                    this.txtSequence.Text = find3.SubDictionary.Sequence.ToString();
                    this.chkDefault.Checked = find3.SubDictionary.DefaultValue;
                    this.txtDataValue1.Text = find3.SubDictionary.DataValue1;
                    this.txtDataValue2.Text = find3.SubDictionary.DataValue2;
                    this.txtDataValue3.Text = find3.SubDictionary.DataValue3;
                    this.txtDataValue4.Text = find3.SubDictionary.DataValue4;
                    this.txtDataValue5.Text = find3.SubDictionary.DataValue5;
                    // For system preset entries, the five values become read-only through an HTML
                    // attribute and are styled flat, and delete and span3 are hidden. The sequence
                    // and default flag stay editable.
                    if (find3.SubDictionary.SystemPreset)
                    {
                        this.txtDataValue1.Attributes.Add("readonly", "true");
                        this.txtDataValue2.Attributes.Add("readonly", "true");
                        this.txtDataValue3.Attributes.Add("readonly", "true");
                        this.txtDataValue4.Attributes.Add("readonly", "true");
                        this.txtDataValue5.Attributes.Add("readonly", "true");
                        this.txtDataValue1.Attributes.CssStyle.Add("background-color", "#DFEBF7");
                        this.txtDataValue1.Attributes.CssStyle.Add("border", "0");
                        this.txtDataValue2.Attributes.CssStyle.Add("background-color", "#DFEBF7");
                        this.txtDataValue2.Attributes.CssStyle.Add("border", "0");
                        this.txtDataValue3.Attributes.CssStyle.Add("background-color", "#DFEBF7");
                        this.txtDataValue3.Attributes.CssStyle.Add("border", "0");
                        this.txtDataValue4.Attributes.CssStyle.Add("background-color", "#DFEBF7");
                        this.txtDataValue4.Attributes.CssStyle.Add("border", "0");
                        this.txtDataValue5.Attributes.CssStyle.Add("background-color", "#DFEBF7");
                        this.txtDataValue5.Attributes.CssStyle.Add("border", "0");
                        this.btnDelete.Visible = false;
                        this.span3.Visible = false;
                    }
                    // The parent lookup only fills the item name and title. If it fails, those
                    // labels stay as they were and save remains available.
                    DataDictionary dic = new DataDictionary {
                        ID = this.hidDataDictionaryID.Value
                    };
                    ProcessDataDictionaryFind find4 = new ProcessDataDictionaryFind {
                        DataDictionary = dic,
                        LanguageSerial = languageSerial
                    };
                    find4.Invoke();
                    if (find4.IsFound)
                    {
                        this.lblItemNameValue.Text = find4.DataDictionary.DataValue1 + " / " + find4.DataDictionary.DataValue2 + " / " + find4.DataDictionary.DataValue3 + " / " + find4.DataDictionary.DataValue4 + " / " + find4.DataDictionary.DataValue5;
                        this.lblTitle.Text = uiMessage.get(languageSerial, BasicInfoProcessor.getBasicInfoTitle(find4.DataDictionary.DataType)) + " - " + uiMessage.get(languageSerial, "common.administrative.EditSubtype");
                    }
                }
                else
                {
                    this.lblTitle.Text = uiMessage.get(languageSerial, "common.message.NoDataFound");
                    this.lblTitle.ForeColor = Color.Red;
                    this.btnSave.Visible = false;
                    this.btnDelete.Visible = false;
                }
            }
            // This check runs last, so it overrides the visibility chosen above. With no ADRight,
            // or with bit 29 (536870912) clear, neither save nor delete is shown. A non-numeric
            // value makes int.Parse throw.
            if (base.Session["ADRight"] == null || (int.Parse(base.Session["ADRight"].ToString()) & Convert.ToInt32("100000000000000000000000000000", 2)) == 0)
            {
                this.btnDelete.Visible = false;
                this.btnSave.Visible = false;
            }
        }
    }

    // Properties
    protected global_asax ApplicationInstance
    {
        get
        {
            // Gives typed access to the running application object by casting it to global_asax.
            return (global_asax) this.Context.ApplicationInstance;
        }
    }

    protected DefaultProfile Profile
    {
        get
        {
            // Gives typed access to the request's profile by casting it to DefaultProfile.
            return (DefaultProfile) this.Context.Profile;
        }
    }
}
