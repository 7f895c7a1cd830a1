/*
 * Edits one file type record. On first load the page localizes its labels, validator messages and
 * delete-confirmation texts. When an id arrives in the query string, it loads that record into the
 * form with the extension locked. The id is kept in hidID across postbacks, and an empty hidID
 * marks a new record for both the save handler and the duplicate-extension validator. The buttons
 * are hidden unless the session rights value has one particular bit set, and after a save the
 * parent window is sent to the file type list.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FenlaNor.Common;
using FenlaNor.Permission;
using FenlaNor.BusinessLogic;
using System.Data.SqlClient;

public partial class Administration_FileTypeEdit : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int lang = 0;
            try
            {
                // short.Parse throws when the session entry is missing (null ToString) or is not a
                // number in short range, and the catch then falls back to 3.
                lang = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                lang = 3;
            }
            UIMessageManager UIMsg = UIMessageManager.getInstance();

            // These four localized texts go into hidden fields, which render into the page for the
            // delete confirmation, rather than into visible controls.
            this.hidTitle.Value = UIMsg.get(lang, "common.label.DeleteConfirmation");
            this.hidMessage.Value = UIMsg.get(lang, "common.message.DeleteWarning");
            this.hidYes.Value = UIMsg.get(lang, "common.button.OK");
            this.hidNo.Value = UIMsg.get(lang, "common.button.Cancel");

            this.lblDataValue1.Text = UIMsg.get(lang, "common.administration.SimplifiedChinese") + UIMsg.get(lang, "common.label.Colon");
            this.lblDataValue2.Text = UIMsg.get(lang, "common.administration.TraditionalChinese") + UIMsg.get(lang, "common.label.Colon");
            this.lblDataValue3.Text = UIMsg.get(lang, "common.administration.English") + UIMsg.get(lang, "common.label.Colon");
            this.lblDataValue4.Text = UIMsg.get(lang, "common.administration.Japanese") + UIMsg.get(lang, "common.label.Colon");
            this.lblDataValue5.Text = UIMsg.get(lang, "common.administration.Korean") + UIMsg.get(lang, "common.label.Colon");
            this.btnSave.Text = UIMsg.get(lang, "common.button.Save");
            this.btnDelete.Value = UIMsg.get(lang, "common.button.Delete");
            this.valrDataValue3.ErrorMessage = UIMsg.get(lang, "common.message.EnglishNeed");
            this.valrFileExtension.ErrorMessage = UIMsg.get(lang, "common.message.FileExtensionNeed");
            this.lblFileExtension.Text = UIMsg.get(lang, "common.label.FileExtension") + UIMsg.get(lang, "common.label.Colon");
            this.valxFileExtension.ErrorMessage = UIMsg.get(lang, "common.message.FileExtensionError");
            this.valxFileExtensionRepeat.ErrorMessage = UIMsg.get(lang, "common.message.FileFxtensionRepeat");

            // A non-empty id puts the page in edit mode; without one it is in create mode with an
            // empty form.
            if (!String.IsNullOrEmpty(Request.QueryString["id"]))
            {
                this.hidID.Value = Request.QueryString["id"];
                this.lblTitle.Text = UIMsg.get(lang, "common.label.ModifyFileTypeInfo");

                #region 数据存在

                FileType filetype = new FileType();
                filetype.FileTypeID = this.hidID.Value;
                ProcessFileTypeFind pftf = new ProcessFileTypeFind();
                pftf.FileType = filetype;
                // After Invoke, IsFound tells whether a record with this FileTypeID exists, and on
                // a hit the form is filled from pftf.FileType.
                pftf.Invoke();

                if (pftf.IsFound)
                {
                    this.txtFileExtension.Text = pftf.FileType.FileExtension;
                    // The extension is locked in edit mode, which is why isFileExtensionRepeat
                    // skips its check when hidID is set.
                    this.txtFileExtension.ReadOnly = true;
                    this.txtFileExtension.BackColor = System.Drawing.Color.LightGray;
                    this.txtDataValue1.Text = pftf.FileType.DataValue1;
                    this.txtDataValue2.Text = pftf.FileType.DataValue2;
                    this.txtDataValue3.Text = pftf.FileType.DataValue3;
                    this.txtDataValue4.Text = pftf.FileType.DataValue4;
                    this.txtDataValue5.Text = pftf.FileType.DataValue5;
                }
                else
                {
                    // An unknown id leaves the form empty and hides both buttons, so nothing can
                    // be saved against it.
                    DataNotPresent(UIMsg, lang);
                }

                #endregion
            }
            else
            {
                this.lblTitle.Text = UIMsg.get(lang, "common.label.NewFileType");
            }

            #region 权限设置

            // A missing or zero rights value hides both buttons; otherwise the single bit in the
            // binary mask must be set for them to stay visible.
            if (Session["ADRight"] != null && int.Parse(Session["ADRight"].ToString()) != 0)
            {
                if ((int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000000010000000000000000000000", 2)) == 0)
                {
                    btnSave.Visible = false;
                    btnDelete.Visible = false;
                }
            }
            else
            {
                btnSave.Visible = false;
                btnDelete.Visible = false;
            }

            #endregion


        }
    }

    /// <summary>
    /// 未找到数据
    /// </summary>
    private void DataNotPresent(UIMessageManager uiMsg, int lang)
    {
        this.lblTitle.Text = uiMsg.get(lang, "common.message.DataNotPresent");
        this.lblTitle.ForeColor = System.Drawing.Color.Red;
        this.btnSave.Visible = false;
        this.btnDelete.Visible = false;
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        // The rights test runs again on the server because hiding the buttons in Page_Load does
        // not stop this handler; a zero value also fails here, since zero AND the mask is zero.
        if (Session["ADRight"] == null || (int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000000010000000000000000000000", 2)) == 0)
        {
            return;
        }
        // Page.IsValid includes the two server validators below, so a malformed extension, or a
        // repeated one for a new record, stops the save.
        if (Page.IsValid)
        {
            FileType filetype = new FileType();
            // An empty hidID means create mode, so a fresh GUID string becomes the key; otherwise
            // the loaded record's ID is reused.
            if (String.IsNullOrEmpty(this.hidID.Value))
            {
                filetype.FileTypeID = Guid.NewGuid().ToString();
            }
            else
            {
                filetype.FileTypeID = this.hidID.Value;
            }
            // Stored extensions are trimmed and lowercased, e.g. ".PDF " is saved as ".pdf".
            filetype.FileExtension = this.txtFileExtension.Text.Trim().ToLower();
            filetype.DataValue1 = this.txtDataValue1.Text.Trim();
            filetype.DataValue2 = this.txtDataValue2.Text.Trim();
            filetype.DataValue3 = this.txtDataValue3.Text.Trim();
            filetype.DataValue4 = this.txtDataValue4.Text.Trim();
            filetype.DataValue5 = this.txtDataValue5.Text.Trim();
            ProcessFileTypeModify pftf = new ProcessFileTypeModify();
            pftf.FileType = filetype;
            pftf.Invoke();


            // The script sets parent.location, so when this page sits in a frame the whole parent
            // navigates to the list.
            Response.Write("<script language='javascript'>parent.location.href='FileTypeManagement.aspx'</script>");
        }
    }

    /// <summary>
    /// Worked cases: ".pdf" passes; "pdf" fails the first test; ".tar.gz" fails the second; ".p df"
    /// fails the third; ".pdf " passes because of Trim. Empty text leaves e.IsValid unchanged.
    /// </summary>
    protected void isFileExtensionLegal(object sender, ServerValidateEventArgs e)
    {
        if (!String.IsNullOrEmpty(this.txtFileExtension.Text))
        {
            if (this.txtFileExtension.Text.Substring(0, 1) != ".")
            {
                e.IsValid = false;
            }
            else if (this.txtFileExtension.Text.Substring(1).Contains("."))
            {
                e.IsValid = false;
            }
            else if (this.txtFileExtension.Text.Trim().Contains(" "))
            {
                e.IsValid = false;
            }
            else
            {
                e.IsValid = true;
            }
        }
    }

    /// <summary>
    /// Only new records are checked, since an existing record's extension is read-only; the lookup
    /// goes by FileExtension through the same find process that loads by id, and a hit marks the
    /// extension as taken.
    /// </summary>
    protected void isFileExtensionRepeat(object sender, ServerValidateEventArgs e)
    {
        if (!String.IsNullOrEmpty(this.txtFileExtension.Text))
        {
            if (String.IsNullOrEmpty(this.hidID.Value))
            {
                FileType filetype = new FileType();
                filetype.FileExtension = this.txtFileExtension.Text.Trim();
                ProcessFileTypeFind pftf = new ProcessFileTypeFind();
                pftf.FileType = filetype;
                pftf.Invoke();
                if (pftf.IsFound)
                {
                    e.IsValid = false;
                }
                else
                {
                    e.IsValid = true;
                }
            }
        }
    }
}
