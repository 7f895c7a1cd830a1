/*
 * Serves a user's personal file cabinet page. On first load it fills localized labels, reads the
 * user's cabinet capacity, uses the PORight session bitmask to decide which tabs and actions show,
 * and lists the files in ~/UserData/<user id>/files/ in a grid with type descriptions from the
 * file-type table. The summed size of those files is compared with the capacity to hide the upload
 * button once the limit is passed. Uploads land in the same folder after a file-name check and
 * then redirect back, so the first-load path rebuilds the listing; GridViewInit builds columns
 * before binding and the row handler hides the first one.
 */
using System;
using System.Linq; 
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;
using FenlaNor.Operational;
using System.IO;
using System.Collections.Generic;     


public class PersonalOffice_PersonalFileCabinet : BasePage_management
{
    /// <summary>
    /// ASP.NET fills these protected fields from the matching control IDs in the page markup, so a
    /// name changed on only one side breaks the binding.
    /// </summary>
    protected Label lblPersonalFileCabinet;
    protected Label lblPublicFileCabinet;
    protected HtmlGenericControl tag2;
    protected HiddenField hidTitle;
    protected HiddenField hidMessage;
    protected HiddenField hidYes;
    protected HiddenField hidNo;
    protected Label lblFileList;
    protected GridView gridviewFiles;
    protected Label lblFileNotFound;
    protected Label lblSpaceUsed;
    protected Label lblSpaceUsedValue;
    protected Label lblAvailableSpace;
    protected Label lblAvailableSpaceValue;
    protected AjaxControlToolkit.TabPanel tpFileList;
    protected Label lblPleaseSelect;
    protected HtmlInputButton btnBrowse;
    protected FileUpload fuFile;
    protected Label Label1;
    protected Label lblSizeWarning;
    protected Button btnUpload;
    protected AjaxControlToolkit.TabPanel tpUploadFile;
    protected AjaxControlToolkit.TabContainer TabContainer1;
    protected ScriptManager ScriptManager1;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Setup runs only on the first request; the upload handler redirects to a fresh GET rather
        // than refreshing the listing itself.
        if (!IsPostBack)
        {
            //display message
            int lang;
            try
            {
                // A missing or non-numeric oaCurrentLanguage session value throws here, so the
                // page falls back to CHT.
                lang = Int16.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                lang = (int)OALanguage.CHT;
            }
            UIMessageManager uiMsg = UIMessageManager.getInstance();

            lblPersonalFileCabinet.Text = uiMsg.get(lang, "common.label.PersonalFilingCabinet");
            lblPublicFileCabinet.Text = uiMsg.get(lang, "common.label.PublicFilingCabinet");
            tpFileList.HeaderText = uiMsg.get(lang, "common.label.FileList");
            lblFileList.Text = uiMsg.get(lang, "common.label.FileList");
            tpUploadFile.HeaderText = uiMsg.get(lang, "common.label.UploadFile");
            fuFile.Attributes.Add("onchange", "document.getElementById('textfield').value=this.value;getfilename();");
            btnBrowse.Value = uiMsg.get(lang, "common.button.Browse");
            lblPleaseSelect.Text = uiMsg.get(lang, "common.label.PleaseSelect") + uiMsg.get(lang, "common.label.Colon");
            btnUpload.Text = uiMsg.get(lang, "common.button.Upload");
            hidTitle.Value = uiMsg.get(lang, "common.label.DeleteConfirmation");
            hidMessage.Value = uiMsg.get(lang, "common.message.DeleteWarning2");
            hidYes.Value = uiMsg.get(lang, "common.button.OK");
            hidNo.Value = uiMsg.get(lang, "common.button.Cancel");
            lblSpaceUsed.Text = uiMsg.get(lang, "common.label.SpaceUsed") + uiMsg.get(lang, "common.label.Colon");
            lblAvailableSpace.Text = uiMsg.get(lang, "common.label.AvailableSpace") + uiMsg.get(lang, "common.label.Colon");
            lblSizeWarning.Text = uiMsg.get(lang, "common.message.SpaceSizeWarning");
            lblSizeWarning.Visible = false;

            Setting setting = new Setting();
            // The current user's ID selects the setting; GetValidSetting fills
            // FileCabinetCapacity, shown with an "M" suffix and used below as the upload limit.
            setting.EndUserID = Session["oaUserID"].ToString();
            ProcessSettingFind processSettingFind = new ProcessSettingFind();
            processSettingFind.Setting = setting;
            processSettingFind.GetValidSetting();
            lblAvailableSpaceValue.Text = processSettingFind.Setting.FileCabinetCapacity.ToString() + "M";

            // PORight is an integer bitmask; a missing or zero value hides the upload tab without
            // testing any bit.
            if (Session["PORight"] == null || Int32.Parse(Session["PORight"].ToString()) == 0)
                tpUploadFile.Visible = false;
            else
            {
                // Each binary string converts to a one-bit mask; when this bit is clear the upload
                // tab is hidden, and GridViewInit tests the same bit for the action column.
                if ((Int32.Parse(Session["PORight"].ToString()) & Convert.ToInt32("000000000000000100000000000000", 2)) == 0)
                    tpUploadFile.Visible = false;
                // tag2 stays visible if either of these two bits is set and is hidden only when
                // both are clear.
                if ((Int32.Parse(Session["PORight"].ToString()) & Convert.ToInt32("000000000000000010000000000000", 2)) == 0
                    && (Int32.Parse(Session["PORight"].ToString()) & Convert.ToInt32("000000000000000001000000000000", 2)) == 0)
                    tag2.Visible = false;
            }


            List<FileTypeDescription> folderlist = new List<FileTypeDescription>();
            ProcessFileTypesFind processFileTypesFind = new ProcessFileTypesFind();
            processFileTypesFind.Invoke();
            if (processFileTypesFind.IsFound)
            {
                foreach (System.Data.DataRow row in processFileTypesFind.ResultSet.Tables[0].Rows)
                {
                    FileTypeDescription fileTypeDescription = new FileTypeDescription();
                    fileTypeDescription.FileExtension = row["FileExtension"].ToString();
                    // The description column is picked by language; a language this switch does
                    // not handle leaves Description unset.
                    switch (lang)
                    {
                        case (int)OALanguage.ENGLISH:

                            fileTypeDescription.Description = row["DataValue1"].ToString();
                            break;
                        case (int)OALanguage.CHINESE:
                            fileTypeDescription.Description = row["DataValue2"].ToString();
                            break;
                        case (int)OALanguage.CHT:
                            fileTypeDescription.Description = row["DataValue3"].ToString();
                            break;
                        case (int)OALanguage.JAPANESE:
                            fileTypeDescription.Description = row["DataValue4"].ToString();
                            break;
                        case (int)OALanguage.KOREAN:
                            fileTypeDescription.Description = row["DataValue5"].ToString();
                            break;
                    }
                    folderlist.Add(fileTypeDescription);
                }
            }


            long spaceUsed = 0;
            {
                List<DiskFile> attachmentList = new List<DiskFile>();

                {
                    // Each user's files sit in a folder named by their user ID; when it does not
                    // exist, nothing is listed and the used-space label stays unfilled.
                    string inComingFolderPath = "~/UserData/" + Session["oaUserID"].ToString() + "/files/";
                    if (Directory.Exists(Server.MapPath(inComingFolderPath)))
                    {
                        {
                            DirectoryInfo directoryInfo = new DirectoryInfo(Server.MapPath(inComingFolderPath));
                            FileInfo[] inComingfiles = directoryInfo.GetFiles();
                                for (int k = 0; k < inComingfiles.Length; k++)
                                {
                                    {
                                        DiskFile file = new DiskFile();
                                        file.FileName = inComingfiles[k].Name;
                                        file.FileExtension = inComingfiles[k].Extension; 
                                        // The grid gets the formatted size, while the raw byte
                                        // length is summed into spaceUsed for the capacity check
                                        // below.
                                        file.FileSize = FileOperations.CountFileSize(inComingfiles[k].Length);
                                        //adding spaceincoming
                                        spaceUsed += inComingfiles[k].Length;
                                        file.CreateTime = inComingfiles[k].CreationTime;
                                        file.UserID = Session["oaUserID"].ToString();
                                        // Extensions match by case-sensitive equality with
                                        // FileInfo.Extension, which includes the leading dot; only
                                        // the first match supplies the description, and with none
                                        // it stays unset.
                                        var templist = folderlist.Where(x => x.FileExtension == file.FileExtension);
                                        foreach (var ss in templist)
                                        {
                                            file.Description = ss.Description;
                                            break;
                                        }
                                        attachmentList.Add(file);
                                    }
                                }

                                // Columns are built only when at least one file exists, so an
                                // empty folder shows the not-found message instead of a grid.
                                if (attachmentList.Count > 0)
                                {
                                    //processing the attachment gridview
                                    GridViewInit(uiMsg, lang);

                                    gridviewFiles.DataSource = attachmentList;
                                    gridviewFiles.DataBind();
                                }
                                else
                                {
                                    lblFileNotFound.Text = uiMsg.get(lang, "common.message.NoDataFound");
                                }
                                lblSpaceUsedValue.Text = FileOperations.CountFileSize(spaceUsed);
                            // Capacity counts decimal megabytes: a capacity of 50 gives a limit of
                            // 50,000,000 bytes, and 50,000,001 used bytes hides the upload button
                            // and shows the warning.
                            if (spaceUsed > processSettingFind.Setting.FileCabinetCapacity * 1000000)
                            {
                                btnUpload.Visible = false;
                                lblSizeWarning.Visible = true;
                                return;
                            }
                        }
                    }
                    else
                    {
                        lblFileNotFound.Text = uiMsg.get(lang, "common.message.NoDataFound");
                    }
                }
            }
        }
    }

    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        // Clearing first keeps a repeated call from appending a second set of columns.
        gridviewFiles.Columns.Clear();

        // The UserID column has no header text and must stay at index 0, where
        // gridviewFiles_RowDataBound hides it.
        BoundField boundField0 = new BoundField();
        boundField0.DataField = "UserID";

        BoundField boundField1 = new BoundField();
        boundField1.HeaderText = uiMsg.get(lang, "common.label.FileName");
        boundField1.DataField = "FileName";

        BoundField boundField2 = new BoundField();
        boundField2.HeaderText = uiMsg.get(lang, "common.workflow.CreateTime");
        boundField2.DataField = "CreateTime";

        BoundField boundField3 = new BoundField();
        boundField3.HeaderText = uiMsg.get(lang, "common.label.FileType");
        boundField3.DataField = "FileExtension";

        BoundField boundField6 = new BoundField();
        boundField6.HeaderText = uiMsg.get(lang, "common.label.FileSize");
        boundField6.DataField = "FileSize";

        BoundField boundField7 = new BoundField();
        boundField7.HeaderText = uiMsg.get(lang, "common.label.FileTypeDescription");
        boundField7.DataField = "Description";

        TemplateField tfield = new TemplateField();
        tfield.HeaderText = uiMsg.get(lang, "common.label.Action");

        tfield.ItemTemplate = new GridViewItemTemplate("FileCabinetImage", lang);

        // Display order is UserID, name, size, creation time, extension, description, then the
        // optional action column.
        gridviewFiles.Columns.Add(boundField0);

        gridviewFiles.Columns.Add(boundField1);
        gridviewFiles.Columns.Add(boundField6);
        gridviewFiles.Columns.Add(boundField2);
        gridviewFiles.Columns.Add(boundField3);
        gridviewFiles.Columns.Add(boundField7);
        
        // The action column appears only for a nonzero PORight with the same bit that shows the
        // upload tab.
        if (Session["PORight"] != null && Int32.Parse(Session["PORight"].ToString()) != 0 && (Int32.Parse(Session["PORight"].ToString()) & Convert.ToInt32("000000000000000100000000000000", 2)) != 0)
            gridviewFiles.Columns.Add(tfield);

    }

    protected void btnUpload_Click(object sender, EventArgs e)
    {
        if (IsValid)
        {
            // A request with no file, or a name rejected by IsServerExecutable, skips saving but
            // still reaches the redirect below.
            if (fuFile.HasFile && !IsServerExecutable(fuFile.FileName))
            {
                string inComingFolderPath = "~/UserData/" + Session["oaUserID"].ToString() + "/files/";
                try
                {

                    // The folder is created on first upload, which is why the listing treats a
                    // missing folder as holding no files.
                    if (!Directory.Exists(Server.MapPath(inComingFolderPath)))
                    {
                        Directory.CreateDirectory(Server.MapPath(inComingFolderPath));
                    }
                    fuFile.SaveAs(Server.MapPath(inComingFolderPath) + fuFile.FileName);

                    //System log
                    SystemLogManager logManager = SystemLogManager.getInstance();
                    // The log entry carries the user code and the file name passed through
                    // getSubStr with a limit of 50, tagged with the user ID.
                    logManager.AddLog("FILE_UPLOAD", "User " + Session["oaUserCode"].ToString() + " upload file to personal cabinet:" + StringProcessor.getSubStr(fuFile.FileName, 50) + ".", Session["oaUserID"].ToString());
                }
                catch (Exception ex)
                {
                    throw ex;
                }

            }
            // The fresh GET lets Page_Load's first-load branch rebuild the grid and recompute used
            // space including the new file.
            Response.Redirect("PersonalFileCabinet.aspx");
        }
    }

    /// <summary>
    /// An upload whose final extension appears here, compared case-insensitively, is not saved.
    /// </summary>
    private static readonly string[] ServerExecutableExtensions = new string[]
    {
        ".aspx", ".asp", ".asa", ".asax", ".ascx", ".ashx", ".asmx", ".axd", ".cer", ".cdx",
        ".config", ".cshtml", ".vbhtml", ".svc", ".rem", ".soap", ".xamlx", ".master", ".skin",
        ".browser", ".shtml", ".shtm", ".stm", ".htaccess"
    };

    private static bool IsServerExecutable(string fileName)
    {
        // GetFileName drops any client-side directory part, and trailing dots and spaces are
        // trimmed so "page.aspx. " is checked as "page.aspx"; any name with a colon is rejected
        // outright.
        string name = Path.GetFileName(fileName).TrimEnd('.', ' ');
        if (name.Contains(":"))
            return true;
        // Only the last extension counts: "report.aspx.txt" gives ".txt" and passes, "shell.ASPX"
        // gives ".aspx" and is rejected, and a name without an extension gives an empty string,
        // which is not listed.
        return ServerExecutableExtensions.Contains(Path.GetExtension(name), StringComparer.OrdinalIgnoreCase);
    }

    protected void gridviewFiles_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Runs for every row, header and footer included, marking column 0 (UserID when
        // GridViewInit built the columns) with the "hidden" CSS class in all three sections.
        gridviewFiles.Columns[0].HeaderStyle.CssClass = "hidden";
        gridviewFiles.Columns[0].ItemStyle.CssClass = "hidden";
        gridviewFiles.Columns[0].FooterStyle.CssClass = "hidden";
    }  
}
