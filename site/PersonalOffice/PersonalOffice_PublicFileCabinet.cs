/*
 * Lists the files in the shared public folder under UserData and lets permitted users upload to
 * it. On first load, Page_Load localizes the page and loads the file-type table as descriptions in
 * the current language. It then scans the folder into DiskFile rows, keeps a running size total,
 * and binds the rows to the grid after GridViewInit has built the columns. GridViewInit reads bits
 * of the PORight session value to choose which action column is added and whether the upload tab
 * stays visible. btnUpload_Click saves a posted file unless its extension is blocked or the name
 * already exists, logs the upload, and redirects so the list is rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;
using FenlaNor.Operational;

    public class PersonalOffice_PublicFileCabinet : System.Web.UI.Page
    {
        protected Label lblPersonalFileCabinet;
        protected Label lblPublicFileCabinet;
        protected HiddenField hidTitle;
        protected HiddenField hidMessage;
        protected HiddenField hidYes;
        protected HiddenField hidNo;
        protected Label lblFileList;
        protected GridView gridviewFiles;
        protected Label lblFileNotFound;
        protected Label lblSpaceUsed;
        protected Label lblSpaceUsedValue;
        protected AjaxControlToolkit.TabPanel tpFileList;
        protected Label lblPleaseSelect;
        protected HtmlInputButton btnBrowse;
        protected FileUpload fuFile;
        protected Label Label1;
        protected Button btnUpload;
        protected AjaxControlToolkit.TabPanel tpUploadFile;
        protected AjaxControlToolkit.TabContainer TabContainer1;
        protected ScriptManager ScriptManager1;
        protected HtmlForm form1;

        /// <summary>
        /// Extensions an upload may not have; the set ignores case, so ".ASPX" and ".Aspx" are
        /// refused just as ".aspx" is.
        /// </summary>
        private static readonly HashSet<string> BlockedExtensions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            ".aspx", ".asp", ".ascx", ".ashx", ".asmx", ".asax", ".axd", ".asa", ".cdx", ".cer", ".idc",
            ".config", ".cshtml", ".vbhtml", ".svc", ".soap", ".rem", ".master", ".browser", ".htr",
            ".shtml", ".shtm", ".stm"
        };

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                int lang;
                try
                {
                    // Falls back to language 3 when the session value is missing, not a number or
                    // outside the short range.
                    lang = short.Parse(Session["oaCurrentLanguage"].ToString());
                }
                catch
                {
                    lang = 3;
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

                List<FileTypeDescription> lstFileType = new List<FileTypeDescription>();
                ProcessFileTypesFind ftFind = new ProcessFileTypesFind();
                ftFind.Invoke();
                if (ftFind.IsFound)
                {
                    FileTypeDescription file;
                    foreach (DataRow row in ftFind.ResultSet.Tables[0].Rows)
                    {
                        file = new FileTypeDescription();
                        file.FileExtension = row["FileExtension"].ToString();
                        // Only languages 1 to 5 have a description column; any other value leaves
                        // Description unset for every file type.
                        switch (lang)
                        {
                            case 1:
                                file.Description = row["DataValue1"].ToString();
                                break;
                            case 2:
                                file.Description = row["DataValue2"].ToString();
                                break;
                            case 3:
                                file.Description = row["DataValue3"].ToString();
                                break;
                            case 4:
                                file.Description = row["DataValue4"].ToString();
                                break;
                            case 5:
                                file.Description = row["DataValue5"].ToString();
                                break;
                        }
                        lstFileType.Add(file);
                    }
                }

                // Sums the raw byte lengths of all files; the total is formatted once at the end
                // by the same helper that formats each row's size.
                long allSize = 0;

                // Show public file cabinet file list
                List<DiskFile> lstFiles = new List<DiskFile>();
                string path = "~/UserData/public/files/";
                if (System.IO.Directory.Exists(Server.MapPath(path)))
                {
                    System.IO.DirectoryInfo dirInfo = new System.IO.DirectoryInfo(Server.MapPath(path));
                    System.IO.FileInfo[] files = dirInfo.GetFiles();
                    for (int i=0; i< files.Length; i++)
                    {
                        DiskFile file = new DiskFile();
                        file.FileName = files[i].Name;
                        file.FileExtension = files[i].Extension;
                        file.FileSize = FileOperations.CountFileSize(files[i].Length);
                        allSize+= files[i].Length;
                        file.CreateTime = files[i].CreationTime;
                        // Every row gets the current user's ID, not an owner read from the file;
                        // the column holding it is hidden when rows bind.
                        file.UserID = Session["oaUserID"].ToString();

                        // The first type whose extension matches exactly wins. The comparison is
                        // case-sensitive, so "Report.PDF" does not match a ".pdf" entry and gets
                        // no description.
                        var lstDescription = lstFileType.Where(n => n.FileExtension == file.FileExtension);
                        foreach (FileTypeDescription dt in lstDescription)
                        {
                            file.Description = dt.Description;
                            break;
                        }

                        lstFiles.Add(file);
                    }

                    // Columns are only built when at least one file exists; an existing but empty
                    // folder shows the not-found text, and the space line still shows the helper's
                    // format of zero.
                    if (lstFiles.Count > 0)
                    {
                        GridViewInit(uiMsg, lang);

                        gridviewFiles.DataSource = lstFiles;
                        gridviewFiles.DataBind();
                    }
                    else
                    {
                        lblFileNotFound.Text = uiMsg.get(lang, "common.message.NoDataFound");
                    }

                    lblSpaceUsedValue.Text= FileOperations.CountFileSize(allSize);

                }
                else
                {
                    lblFileNotFound.Text = uiMsg.get(lang, "common.message.NoDataFound");
                }

                
            }
        }

        private void GridViewInit(UIMessageManager uiMsg, int lang)
        {
            // Clearing first keeps the fields from being added a second time if the grid already
            // holds columns.
            gridviewFiles.Columns.Clear();

            // UserID
            BoundField fieldUserID = new BoundField();
            fieldUserID.DataField = "UserID";

            // File Name
            BoundField fieldFileName = new BoundField();
            fieldFileName.HeaderText = uiMsg.get(lang, "common.label.FileName");
            fieldFileName.DataField = "FileName";

            // CreateTime
            BoundField fieldCreateTime = new BoundField();
            fieldCreateTime.HeaderText = uiMsg.get(lang, "common.workflow.CreateTime");
            fieldCreateTime.DataField = "CreateTime";

            // FileType
            BoundField fieldFileType = new BoundField();
            fieldFileType.HeaderText = uiMsg.get(lang, "common.label.FileType");
            fieldFileType.DataField = "FileExtension";

            // FileSize
            BoundField fieldFileSize = new BoundField();
            fieldFileSize.HeaderText = uiMsg.get(lang, "common.label.FileSize");
            fieldFileSize.DataField = "FileSize";

            // FileTypeDescription
            BoundField fieldFileTypeDescription = new BoundField();
            fieldFileTypeDescription.HeaderText = uiMsg.get(lang, "common.label.FileTypeDescription");
            fieldFileTypeDescription.DataField = "Description";

            // Delete
            TemplateField fieldDelete = new TemplateField();
            fieldDelete.HeaderText = uiMsg.get(lang, "common.label.Action");
            fieldDelete.ItemTemplate = new GridViewItemTemplate("PublicCabinetImage", lang);

            // No Delete
            TemplateField fieldNoDelete = new TemplateField();
            fieldNoDelete.HeaderText = uiMsg.get(lang, "common.label.Action");
            fieldNoDelete.ItemTemplate = new GridViewItemTemplate("PublicCabinetImage2", lang);


            // UserID must stay first because gridviewFiles_RowDataBound hides Columns[0]; the rest
            // of this order is the display order, with size placed before creation time.
            gridviewFiles.Columns.Add(fieldUserID);
            gridviewFiles.Columns.Add(fieldFileName);
            gridviewFiles.Columns.Add(fieldFileSize);
            gridviewFiles.Columns.Add(fieldCreateTime);
            gridviewFiles.Columns.Add(fieldFileType);
            gridviewFiles.Columns.Add(fieldFileTypeDescription);

            // A missing PORight or a value of 0 adds no action column and leaves upload open. When
            // the first mask's bit is set and the second mask's bit is clear, the read-only action
            // column is added and the upload tab is hidden. When the second mask's bit is set, the
            // delete column is added whatever the first bit is. A nonzero value with neither bit
            // set adds no action column.
            if (Session["PORight"] != null && int.Parse(Session["PORight"].ToString()) != 0)
            {
                if ((int.Parse(Session["PORight"].ToString()) & Convert.ToInt32("000000000000000010000000000000", 2)) != 0
                            && (int.Parse(Session["PORight"].ToString()) & Convert.ToInt32("000000000000000001000000000000", 2)) == 0)
                {
                    gridviewFiles.Columns.Add(fieldNoDelete);
                    tpUploadFile.Visible = false; // Upload disable
                }
                else if ((int.Parse(Session["PORight"].ToString()) & Convert.ToInt32("000000000000000001000000000000", 2)) != 0)
                {
                    gridviewFiles.Columns.Add(fieldDelete);
                }
            }
        }

        protected void btnUpload_Click(object sender, EventArgs e)
        {
            // IsValid reflects the page's validators; a failed check skips the save and the
            // redirect.
            if (IsValid)
            {
                // CHECK Attachment is empty or not
                if (fuFile.HasFile)
                {
                    // With no file posted, the click still ends in the redirect below, so the page
                    // just reloads.
                    string path = "~/UserData/public/files/";
                    try
                    {
                        // Create attachement file path if not exists.
                        if (!System.IO.Directory.Exists(Server.MapPath(path)))
                        {
                            // The folder is created on the first upload; Page_Load treats a
                            // missing folder as an empty cabinet.
                            System.IO.Directory.CreateDirectory(Server.MapPath(path));
                        }

                        // Save attachment to server disk
                        string targetFile = Server.MapPath(path) + fuFile.FileName;
                        // Trailing dots and spaces are trimmed before the extension is taken, so a
                        // name like "page.aspx. " yields ".aspx" and is refused; the save path
                        // itself still uses the name as posted.
                        string extension = System.IO.Path.GetExtension(fuFile.FileName.TrimEnd('.', ' '));
                        // A blocked extension or an existing file of the same name skips both the
                        // save and the log without any message, so existing files are never
                        // overwritten from here.
                        if (!BlockedExtensions.Contains(extension) && !System.IO.File.Exists(targetFile))
                        {
                            fuFile.SaveAs(targetFile);

                            SystemLogManager logManager = SystemLogManager.getInstance();
                            // The log entry names the uploader's code and the file name after
                            // StringProcessor.getSubStr with a limit of 50, and is recorded under
                            // the uploader's user ID.
                            logManager.AddLog("FILE_UPLOAD", "User " + Session["oaUserCode"].ToString() + " upload file to public cabinet:" + StringProcessor.getSubStr(fuFile.FileName, 50) + ".", Session["oaUserID"].ToString());
                        }

                    }
                    catch (System.Exception ex)
                    {
                        throw ex;
                    }
                }

                // refresh grid
                Response.Redirect("PublicFileCabinet.aspx");
            }
        }

        /// <summary>
        /// Runs for every row, header and footer included, and only gives the first column the
        /// "hidden" CSS class, so the UserID cells are still rendered but not shown.
        /// </summary>
        protected void gridviewFiles_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // hidden UserID Column
            gridviewFiles.Columns[0].HeaderStyle.CssClass = "hidden";
            gridviewFiles.Columns[0].ItemStyle.CssClass = "hidden";
            gridviewFiles.Columns[0].FooterStyle.CssClass = "hidden";
        }
    }
