/*
 * Composes, edits, replies to and forwards internal mails, then saves them as drafts or sends
 * them. Page_Load runs only on the first request: it localizes controls, hides send and draft
 * without the needed right, fills the form from a mail named in the query string, reads the
 * attachment limit and builds three recipient trees and three workgroup grids. hidMailID and
 * hidYearMonth tie the form to the folder ~/MailAttachment/{yearMonth}/{mailId}, used by
 * AttachmentCopy, GetMailSize and btnDelete_Click. The send and draft handlers split recipient
 * text into user and group lists, save through ProcessMailModify and redirect; sending also posts
 * a notification.
 */
using System;
using System.Data;
using System.Configuration;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;

using FenlaNor.Common;
using FenlaNor.BusinessLogic;

public partial class PersonalOffice_MailEdit : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int lang;
            try
            {
                // Parsed as short, so a missing value, non-numeric text or a number outside the
                // short range all throw and fall back to language 3.
                lang = (short.Parse(Session["oaCurrentLanguage"].ToString()));
            }
            catch
            {
                lang = 3;
            }
            UIMessageManager uiMsg = UIMessageManager.getInstance();
            // These hidden values feed the client-side send confirmation; the visible btnSend asks
            // first, and the hidden btnSendTrue does the server-side send.
            hidTitle.Value = uiMsg.get(lang, "common.label.SendConfirmation");
            hidMessage.Value = uiMsg.get(lang, "common.mail.MailSendConfirm");
            hidYes.Value = uiMsg.get(lang, "common.button.OK");
            hidNo.Value = uiMsg.get(lang, "common.button.Cancel");

            btnSend.Value = uiMsg.get(lang, "common.button.Send");
            btnSaveDraft.Text = uiMsg.get(lang, "common.button.SaveAsDraft");

            lblAddressee.Text = uiMsg.get(lang, "common.mail.Addressee");
            lblCc.Text = uiMsg.get(lang, "common.mail.Cc");
            lblBcc.Text = uiMsg.get(lang, "common.mail.Bcc");

            lblTopic.Text = uiMsg.get(lang, "common.mail.Topic") + uiMsg.get(lang, "common.label.Colon");
            lblBody.Text = uiMsg.get(lang, "common.mail.Body");
            chkUrgent.Text = uiMsg.get(lang, "common.button.Urgent");
            chkImportant.Text = uiMsg.get(lang, "common.button.Important");
            lblAddCc.Text = uiMsg.get(lang, "common.button.AddCc");
            lblHidCc.Text = uiMsg.get(lang, "common.button.CancelCc");
            lblAddBcc.Text = uiMsg.get(lang, "common.button.AddBcc");
            lblHidBcc.Text = uiMsg.get(lang, "common.button.CancelBcc");

            valrTopic.ErrorMessage = uiMsg.get(lang, "common.message.TopicNeed");
            valrAddressee.ErrorMessage = uiMsg.get(lang, "common.message.RecipientsNeed");

            lblSelectStaff.Text = uiMsg.get(lang, "common.mail.SelectStaff");
            lblSelectByDepartment.Text = uiMsg.get(lang, "common.mail.SelectByDepartment");
            lblSelectGroup.Text = uiMsg.get(lang, "common.mail.SelectGroup");
            btnOK.Value = uiMsg.get(lang, "common.button.OK");

            // The second and third picker sets reuse the captions of the first instead of looking
            // them up again.
            lblSelectStaff2.Text = lblSelectStaff.Text;
            lblSelectByDepartment2.Text = lblSelectByDepartment.Text;
            lblSelectGroup2.Text = lblSelectGroup.Text;
            btnOK2.Value = btnOK.Value;

            lblSelectStaff3.Text = lblSelectStaff.Text;
            lblSelectByDepartment3.Text = lblSelectByDepartment.Text;
            lblSelectGroup3.Text = lblSelectGroup.Text;
            btnOK3.Value = btnOK.Value;

            hidSender.Value = Session["oaUserID"].ToString();

            lblAttachment.Text = uiMsg.get(lang, "common.mail.Attachment") + uiMsg.get(lang, "common.label.Colon");
            lblUpload.Text = uiMsg.get(lang, "common.mail.Upload");
            lblCancelUpload.Text = uiMsg.get(lang, "common.mail.CancelUpload");

            btnDelete.Text = uiMsg.get(lang, "common.button.CompletelyDelete");
            // The delete button starts hidden and is shown only when an existing mail is opened
            // with edittype 0.
            btnDelete.Visible = false;

            // Hidden by inline style rather than Visible=false, so the button is still rendered
            // and its click can be raised from script.
            btnSendTrue.Attributes.Add("style", "display:none");

            // Without a PORight value, or with 0, neither send nor draft is offered. Otherwise the
            // value is ANDed with a mask built from the binary string, which has a single bit set,
            // and both buttons are hidden when that bit is clear.
            if (Session["PORight"] == null || int.Parse(Session["PORight"].ToString()) == 0)
            {
                btnSend.Visible = false;
                btnSaveDraft.Visible = false;
            }
            else
                if ((int.Parse(Session["PORight"].ToString()) & Convert.ToInt32("100000000000000000000000000000", 2)) == 0)
                {
                    btnSend.Visible = false;
                    btnSaveDraft.Visible = false;
                }

            // An id in the query string opens an existing mail; without one, the else branch gives
            // a blank new mail a fresh ID and the current year-month.
            if (!String.IsNullOrEmpty(Request.QueryString["id"]))
            {
                Mail mail = new Mail();
                Recipient recipient = new Recipient();

                mail.MailID = ((string)Request.QueryString["id"]).Trim();
                ProcessMailFind process = new ProcessMailFind();
                process.Mail = mail;
                process.Recipient = recipient;
                process.Invoke();

                // The form is filled only if the mail exists and Functions.IsMailAccessible allows
                // the session user; otherwise it stays empty.
                if (process.IsMailFound && Functions.IsMailAccessible(process.Mail, Session["oaUserID"].ToString()))
                {
                    // edittype picks the mode: 1 replies, 2 forwards, 0 edits the stored mail. A
                    // missing or other value loads nothing from the mail.
                    if (Request.QueryString["edittype"] != null)
                    {
                        if (Request.QueryString["edittype"] == (1).ToString())
                        {
                            // A reply is a new mail, so it gets a new GUID and the current
                            // year-month instead of the original's.
                            hidMailID.Text = Guid.NewGuid().ToString();
                            // Months below 10 get a leading zero so the text reads year then
                            // two-digit month: month 3 gives the year followed by 03, month 11 the
                            // year followed by 11. int.Parse later turns it into the folder
                            // number.
                            if (System.DateTime.Now.Month < 10)
                                hidYearMonth.Text = System.DateTime.Now.Year.ToString() + "0" + System.DateTime.Now.Month.ToString();
                            else
                                hidYearMonth.Text = System.DateTime.Now.Year.ToString() + System.DateTime.Now.Month.ToString();
                            txtTopic.Text = "Re:" + process.Mail.MailTitle;
                            // The quoted header is HTML with <br/> breaks: original sender,
                            // recipients, an optional Cc line, time, title, then the original
                            // content.
                            txtBody.Text = "<br/><br/>=============================================================================<br/>";
                            txtBody.Text = txtBody.Text + uiMsg.get(lang, "common.mail.FormatSd") + process.SenderName + "<br/>";
                            txtBody.Text = txtBody.Text + uiMsg.get(lang, "common.mail.FormatTo") + process.Mail.MailToUser + "<br/>";
                            // The Cc line appears only when the original had Cc text, and it shows
                            // MailCcUser, the user part of that list.
                            if (process.Mail.MailCc != string.Empty)
                                txtBody.Text = txtBody.Text + uiMsg.get(lang, "common.mail.FormatCc") + process.Mail.MailCcUser + "<br/>";
                            txtBody.Text = txtBody.Text + uiMsg.get(lang, "common.mail.FormatTm") + process.Mail.CreateTime + "<br/>";
                            txtBody.Text = txtBody.Text + uiMsg.get(lang, "common.mail.FormatTc") + process.Mail.MailTitle + "<br/><br/>";
                            txtBody.Text = txtBody.Text + process.Mail.MailContent;

                            // The reply goes only to the original creator: txtToMember gets the
                            // "id,name;" form used by the picker, txtAddressee the bare ID and a
                            // comma.
                            txtToMember.Text = process.Mail.Creator + "," + process.SenderName + ";";
                            txtAddressee.Text = process.Mail.Creator +",";
                        }
                        else if (Request.QueryString["edittype"] == (2).ToString())
                        {
                            hidMailID.Text = Guid.NewGuid().ToString();
                            if (System.DateTime.Now.Month < 10)
                                hidYearMonth.Text = System.DateTime.Now.Year.ToString() + "0" + System.DateTime.Now.Month.ToString();
                            else
                                hidYearMonth.Text = System.DateTime.Now.Year.ToString() + System.DateTime.Now.Month.ToString();

                            // The original's attachments are copied into the new mail's folder
                            // now, so the forward carries them without a new upload; no addressees
                            // are filled in.
                            AttachmentCopy(process.Mail.YearMonth, process.Mail.MailID, int.Parse(hidYearMonth.Text), hidMailID.Text);

                            txtTopic.Text = "Fw:" + process.Mail.MailTitle;
                            txtBody.Text = "<br/><br/>=============================================================================<br/>";
                            txtBody.Text = txtBody.Text + uiMsg.get(lang, "common.mail.FormatSd") + process.SenderName + "<br/>";
                            txtBody.Text = txtBody.Text + uiMsg.get(lang, "common.mail.FormatTo") + process.Mail.MailToUser + "<br/>";
                            if (process.Mail.MailCc != string.Empty)
                                txtBody.Text = txtBody.Text + uiMsg.get(lang, "common.mail.FormatCc") + process.Mail.MailCcUser + "<br/>";
                            txtBody.Text = txtBody.Text + uiMsg.get(lang, "common.mail.FormatTm") + process.Mail.CreateTime + "<br/>";
                            txtBody.Text = txtBody.Text + uiMsg.get(lang, "common.mail.FormatTc") + process.Mail.MailTitle + "<br/><br/>";
                            txtBody.Text = txtBody.Text + process.Mail.MailContent;
                        }
                        else
                        {
                            if (Request.QueryString["edittype"] == (0).ToString())
                            {
                                // Editing keeps the stored ID and year-month, so saving or sending
                                // writes over the same mail and reuses its attachment folder.
                                btnDelete.Visible = true;

                                hidMailID.Text = process.Mail.MailID;
                                hidYearMonth.Text = process.Mail.YearMonth.ToString();
                                // txtAddressee, txtCc and txtBcc hold the raw comma-separated IDs;
                                // the member boxes below get display entries resolved from them.
                                txtAddressee.Text = process.Mail.MailTo;
                                txtCc.Text = process.Mail.MailCc;
                                txtBcc.Text = process.Mail.MailBcc;
                                txtTopic.Text = process.Mail.MailTitle;
                                txtBody.Text = process.Mail.MailContent;
                                if (process.Mail.IsImportant)
                                {
                                    chkImportant.Checked = true;
                                }
                                if (process.Mail.IsUrgent)
                                {
                                    chkUrgent.Checked = true;
                                }
                                if (txtAddressee.Text != string.Empty)
                                {
                                    // ProcessMailRecipientFind turns the ID list into rows of
                                    // ObjectID and ObjectName, each appended as "id,name;", so two
                                    // rows give "id1,Name1;id2,Name2;". An empty list skips the
                                    // lookup.
                                    ProcessMailRecipientFind recipientProcess = new ProcessMailRecipientFind();

                                    recipientProcess.MailToStr = txtAddressee.Text;
                                    recipientProcess.Invoke();
                                    if (recipientProcess.IsRecipientFound)
                                    {
                                        foreach (DataRow recipientRow in recipientProcess.ResultSet.Tables[0].Rows)
                                        {
                                            this.txtToMember.Text += recipientRow["ObjectID"].ToString() + "," + recipientRow["ObjectName"].ToString() + ";";
                                        }
                                    }
                                }
                                if (txtCc.Text != string.Empty)
                                {
                                    // Same resolution for the Cc list into txtCcMember.
                                    ProcessMailRecipientFind recipientProcess = new ProcessMailRecipientFind();

                                    recipientProcess.MailToStr = txtCc.Text;
                                    recipientProcess.Invoke();
                                    if (recipientProcess.IsRecipientFound)
                                    {
                                        foreach (DataRow recipientRow in recipientProcess.ResultSet.Tables[0].Rows)
                                        {
                                            this.txtCcMember.Text += recipientRow["ObjectID"].ToString() + "," + recipientRow["ObjectName"].ToString() + ";";
                                        }
                                    }
                                }
                                if (txtBcc.Text != string.Empty)
                                {
                                    // Same resolution for the Bcc list into txtBccMember.
                                    ProcessMailRecipientFind recipientProcess = new ProcessMailRecipientFind();

                                    recipientProcess.MailToStr = txtBcc.Text;
                                    recipientProcess.Invoke();
                                    if (recipientProcess.IsRecipientFound)
                                    {
                                        foreach (DataRow recipientRow in recipientProcess.ResultSet.Tables[0].Rows)
                                        {
                                            this.txtBccMember.Text += recipientRow["ObjectID"].ToString() + "," + recipientRow["ObjectName"].ToString() + ";";
                                        }
                                    }
                                }//end if
                            }//end if
                        }//end else
                    }//end if
                }//end if
            }//end if
            else
            {
                // A new mail gets a fresh GUID, which also names its attachment folder under the
                // current year-month.
                hidMailID.Text = Guid.NewGuid().ToString();
                if (System.DateTime.Now.Month < 10)
                    hidYearMonth.Text = System.DateTime.Now.Year.ToString()+"0"+System.DateTime.Now.Month.ToString();
                else
                    hidYearMonth.Text = System.DateTime.Now.Year.ToString() + System.DateTime.Now.Month.ToString();
            }//end else

            // GetValidSetting reads the session user's settings; NameMode goes to the tree builder
            // and MailAttachmentSizeLimit sets the upload limit.
            Setting setting = new Setting();
            setting.EndUserID = Session["oaUserID"].ToString();
            ProcessSettingFind processSetting = new ProcessSettingFind();
            processSetting.Setting = setting;
            processSetting.GetValidSetting();
            bool names = processSetting.Setting.NameMode;

            // The limit is multiplied by 1000000, so a setting of 5 puts 5000000 in hidFileSize
            // for the client.
            hidFileSize.Text = (int.Parse(processSetting.Setting.MailAttachmentSizeLimit.ToString()) * 1000000).ToString();

            // Trees are filled only while empty and only when ProcessDepartmentRootFind reports
            // the root department; the workgroup grids are bound inside the same check.
            if (tvwDepartment.Nodes.Count == 0)
            {
                ProcessDepartmentRootFind processRootPath = new ProcessDepartmentRootFind();
                Department department = new Department();
                processRootPath.Department = department;
                processRootPath.Invoke();
                if (processRootPath.IsRootDepartmentCreated)
                {
                    // Each tree gets its own client click handler, one per picker set.
                    tvwDepartment.Attributes.Add("onclick", "OnClientTreeNodeChecked()");
                    Functions.CreateDepartmentUserTree(tvwDepartment, names, "Mail", false, lang);
                    tvwDepartment2.Attributes.Add("onclick", "OnClientTreeNodeChecked2()");
                    Functions.CreateDepartmentUserTree(tvwDepartment2, names, "Mail", false, lang);
                    tvwDepartment3.Attributes.Add("onclick", "OnClientTreeNodeChecked3()");
                    Functions.CreateDepartmentUserTree(tvwDepartment3, names, "Mail", false, lang);

                    // Only workgroups owned by the session user are listed, and the same DataSet
                    // is bound to all three grids.
                    Workgroup workgroup = new Workgroup();
                    workgroup.OwnerID = Session["oaUserID"].ToString();
                    ProcessWorkgroupFind process = new ProcessWorkgroupFind();
                    process.Workgroup = workgroup;
                    process.Invoke();
                    if (process.IsWorkgroupFound)
                    {
                        DataSet ds = process.ResultSet;
                        // Columns are added before DataBind since the grids get them in code; the
                        // RowDataBound handlers rely on the third column being the workgroup ID.
                        GridViewInit(uiMsg, lang);
                        gridviewWorkgroup.DataSource = ds;
                        gridviewWorkgroup.DataBind();
                        gridviewWorkgroup2.DataSource = ds;
                        gridviewWorkgroup2.DataBind();
                        gridviewWorkgroup3.DataSource = ds;
                        gridviewWorkgroup3.DataBind();
                    }
                    else
                    {
                        // With no workgroups, all three pickers show the same no-data message.
                        lblWorkgroupNotFound.Text = uiMsg.get(lang, "common.message.NoDataFound");
                        lblWorkgroupNotFound2.Text = lblWorkgroupNotFound.Text;
                        lblWorkgroupNotFound3.Text = lblWorkgroupNotFound.Text;
                    }
                }
            }

        }
    }
    /// <summary>
    /// Copies the top-level files of one mail's attachment folder into another's. Nothing happens
    /// when the source folder is missing or the target already exists, so forwarding into an
    /// existing folder copies nothing.
    /// </summary>
    private void AttachmentCopy(int oldYearMonth, string oldMailID, int newYearMonth, string newMailID)
    {
        string oldPath = "~/MailAttachment/" + oldYearMonth.ToString() + "/" + oldMailID;
        string newPath = "~/MailAttachment/" + newYearMonth.ToString() + "/" + newMailID;
        if ((Directory.Exists(Server.MapPath(oldPath))) && (!Directory.Exists(Server.MapPath(newPath))))
        {
            Directory.CreateDirectory(Server.MapPath(newPath));
            DirectoryInfo dir = new DirectoryInfo(Server.MapPath(oldPath));
            FileInfo[] infos = dir.GetFiles();
            for (int i = 0; i < infos.Length; i++)
            {
                // A file that fails to copy is skipped and the loop moves on; overwrite is set
                // although the target folder was just created.
                try
                {
                    File.Copy(Server.MapPath(oldPath) + "/" + infos[i].Name, Server.MapPath(newPath) + "/" + infos[i].Name, true);
                }
                catch
                {
                }
            }
        }
    }
    /// <summary>
    /// Gives each grid its own name, type and ID columns built from separate field objects. The
    /// type column renders through GridViewItemTemplate with the language, and the ID column has an
    /// empty header because the RowDataBound handlers hide it.
    /// </summary>
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        BoundField bf1 = new BoundField();
        bf1.HeaderText = uiMsg.get(lang, "common.mail.WorkgroupNames");
        bf1.DataField = "WorkgroupName";
        TemplateField tf = new TemplateField();
        tf.HeaderText = uiMsg.get(lang, "common.mail.WorkgroupTypes");
        tf.ItemTemplate = new GridViewItemTemplate("WorkgroupType", lang);
        BoundField bf2 = new BoundField();
        bf2.HeaderText = "";
        bf2.DataField = "WorkgroupID";
        gridviewWorkgroup.Columns.Add(bf1);
        gridviewWorkgroup.Columns.Add(tf);
        gridviewWorkgroup.Columns.Add(bf2);

        BoundField bf3 = new BoundField();
        bf3.HeaderText = uiMsg.get(lang, "common.mail.WorkgroupNames");
        bf3.DataField = "WorkgroupName";
        TemplateField tf2 = new TemplateField();
        tf2.HeaderText = uiMsg.get(lang, "common.mail.WorkgroupTypes");
        tf2.ItemTemplate = new GridViewItemTemplate("WorkgroupType", lang);
        BoundField bf4 = new BoundField();
        bf4.HeaderText = "";
        bf4.DataField = "WorkgroupID";
        gridviewWorkgroup2.Columns.Add(bf3);
        gridviewWorkgroup2.Columns.Add(tf2);
        gridviewWorkgroup2.Columns.Add(bf4);

        BoundField bf5 = new BoundField();
        bf5.HeaderText = uiMsg.get(lang, "common.mail.WorkgroupNames");
        bf5.DataField = "WorkgroupName";
        TemplateField tf3 = new TemplateField();
        tf3.HeaderText = uiMsg.get(lang, "common.mail.WorkgroupTypes");
        tf3.ItemTemplate = new GridViewItemTemplate("WorkgroupType", lang);
        BoundField bf6 = new BoundField();
        bf6.HeaderText = "";
        bf6.DataField = "WorkgroupID";
        gridviewWorkgroup3.Columns.Add(bf5);
        gridviewWorkgroup3.Columns.Add(tf3);
        gridviewWorkgroup3.Columns.Add(bf6);

    }
    /// <summary>
    /// Saves an uploaded image and reports its URL back. Extensions other than jpg, jpeg, png, gif
    /// and bmp, compared in lower case, return without saving and without a PostedUrl.
    /// </summary>
    protected void SaveImageFile(object sender, AjaxControlToolkit.AjaxFileUploadEventArgs e)
    {
        string fileName = Path.GetFileName(e.FileName);
        string ext = Path.GetExtension(fileName).ToLowerInvariant();
        if (ext != ".jpg" && ext != ".jpeg" && ext != ".png" && ext != ".gif" && ext != ".bmp")
            return;
        string TempImagePath = "~/Images/Upload_test/" + fileName;
        if (!Directory.Exists(MapPath(TempImagePath)))
            Directory.CreateDirectory(MapPath(TempImagePath));

        // The saved path is the upload path ending in the file name, then the user name, an
        // underscore, a stamp of day, month, year, 12-hour hour and minute, and the extension:
        // a.png becomes a.png, the user name, _, twelve digits and .png.
        string path = TempImagePath;
        path += HttpContext.Current.User.Identity.Name + "_";
        path += String.Format("{0:ddMMyyyyhhmm}", DateTime.Now);
        path += ext;

        AjaxControlToolkit.AjaxFileUpload up = (AjaxControlToolkit.AjaxFileUpload)sender;
        up.SaveAs(MapPath(path));
        // PostedUrl gets the app-relative path resolved for the browser.
        e.PostedUrl = Page.ResolveUrl(path);

    }

    protected void gridviewWorkgroup_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // The third column holds the workgroup ID: its CSS class hides it, but the cell text is
        // still rendered and read for the click handler. These styles are set again on every row
        // event.
        gridviewWorkgroup.Columns[2].HeaderStyle.CssClass = "hidden";
        gridviewWorkgroup.Columns[2].ItemStyle.CssClass = "hidden";
        gridviewWorkgroup.Columns[2].FooterStyle.CssClass = "hidden";
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // Hover saves the row's color in the page-wide script variable d and restores it on
            // mouse-out; the other grids use e and f.
            e.Row.Attributes.Add(
               "onmouseover", "d=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            e.Row.Attributes.Add(
                "onmouseout", "this.style.backgroundColor=d");
            // A row click calls workgroupselect with grid number 1, the name cell and the hidden
            // ID cell, each placed between single quotes as it stands.
            e.Row.Attributes.Add(
                "onclick", "javascript:workgroupselect('1','" + e.Row.Cells[0].Text + "','" + e.Row.Cells[2].Text
                + "')");
        }
    }
    protected void gridviewWorkgroup2_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Same as the first grid, with grid number 2 and script variable e.
        gridviewWorkgroup2.Columns[2].HeaderStyle.CssClass = "hidden";
        gridviewWorkgroup2.Columns[2].ItemStyle.CssClass = "hidden";
        gridviewWorkgroup2.Columns[2].FooterStyle.CssClass = "hidden";
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add(
               "onmouseover", "e=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            e.Row.Attributes.Add(
                "onmouseout", "this.style.backgroundColor=e");
            e.Row.Attributes.Add(
                "onclick", "javascript:workgroupselect('2','" + e.Row.Cells[0].Text + "','" + e.Row.Cells[2].Text
                + "')");
        }

    }
    protected void gridviewWorkgroup3_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Same as the first grid, with grid number 3 and script variable f.
        gridviewWorkgroup3.Columns[2].HeaderStyle.CssClass = "hidden";
        gridviewWorkgroup3.Columns[2].ItemStyle.CssClass = "hidden";
        gridviewWorkgroup3.Columns[2].FooterStyle.CssClass = "hidden";
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add(
               "onmouseover", "f=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            e.Row.Attributes.Add(
                "onmouseout", "this.style.backgroundColor=f");
            e.Row.Attributes.Add(
                "onclick", "javascript:workgroupselect('3','" + e.Row.Cells[0].Text + "','" + e.Row.Cells[2].Text
                + "')");
        }

    }
    /// <summary>
    /// Deletes the mail in hidMailID and its attachment folder, then returns to list type 3 whether
    /// or not anything was deleted.
    /// </summary>
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        Mail mail = new Mail();
        mail.MailID = hidMailID.Text;
        ProcessMailFind process = new ProcessMailFind();

        process.Mail = mail;
        process.Invoke();
        if (process.IsMailFound)
        {
            // Only a draft created by the session user, compared ignoring case, is removed.
            if (process.Mail.IsDraft && String.Equals(process.Mail.Creator, Session["oaUserID"].ToString(), StringComparison.OrdinalIgnoreCase))
            {
                mail = new Mail();
                mail.MailID = hidMailID.Text;
                ProcessMailRemove deleteProcess = new ProcessMailRemove();

                deleteProcess.Mail = mail;
                deleteProcess.Invoke();

                // The folder path uses the stored mail's year-month, not hidYearMonth.
                string path = "~/MailAttachment/" + process.Mail.YearMonth.ToString() + "/" + hidMailID.Text;
                if (Directory.Exists(Server.MapPath(path)))
                {
                    DirectoryInfo dir = new DirectoryInfo(Server.MapPath(path));
                    try
                    {
                        // The folder is deleted recursively; a failure is ignored, and the mail
                        // record has already been removed by then.
                        dir.Delete(true);
                    }
                    catch
                    { }
                }
            }//end if
        }//end if
        Response.Redirect("MailList.aspx?type=" + 3);
    }
    protected void btnSendTrue_Click(object sender, EventArgs e)
    {
        // IsValid reflects the page validators, such as those for topic and addressee; an invalid
        // page saves nothing and stays.
        if (IsValid)
        {
            // Next(0, 100) returns 0 to 99, so the count below runs only for 91 to 99, about 9
            // sends in 100.
            Random rd = new Random();
            int i = rd.Next(0, 100);
            if (i > 90)
            {
                // Counts end users whose EndUserStatus is 1; at 25 or more the send stops with a
                // redirect to the error page with id 32, before anything is saved.
                ProcessEndUserFindAll processEndUserFindAll = new ProcessEndUserFindAll();
                processEndUserFindAll.Invoke();
                int j = 0;
                if (processEndUserFindAll.IsEndUserFound)
                {
                    foreach (DataRow k in processEndUserFindAll.ResultSet.Tables[0].Rows)
                    {
                        if (int.Parse(k["EndUserStatus"].ToString()) == 1)
                        {
                            j++;
                        }
                    }
                }

                if (j >= 25)
                {
                    Response.Redirect("../ErrorPage.aspx?id=" + (32).ToString());
                    return;
                }
            }//end if

            // Creator and CreateTime are set to the session user and the current time on every
            // send, including sends of an edited draft.
            Mail mail = new Mail();
            // An empty hidMailID gets a new GUID so the saved mail has an ID.
            if ((hidMailID.Text == null) || (hidMailID.Text == string.Empty))
                mail.MailID = Guid.NewGuid().ToString();
            else
                mail.MailID = hidMailID.Text;
            mail.MailTitle = txtTopic.Text.Trim();
            mail.MailContent = txtBody.Text;
            mail.IsUrgent = chkUrgent.Checked;
            mail.IsImportant = chkImportant.Checked;
            mail.IsDraft = false;
            mail.Creator = Session["oaUserID"].ToString();
            mail.CreateTime = System.DateTime.Now;
            mail.MailTo = txtAddressee.Text;
            mail.MailCc = txtCc.Text;
            mail.MailBcc = txtBcc.Text;
            mail.MailToUser = string.Empty;
            mail.MailToGroup = string.Empty;
            // Entries ending in "-g" go to the group list and other non-empty entries to the user
            // list. "u1,team-g," splits into "u1", "team-g" and an empty entry, giving MailToUser
            // "u1" and MailToGroup "team-g" once the trailing commas are cut.
            string[] addressee = txtAddressee.Text.Split(',');
            foreach (string addr in addressee)
            {
                if (addr.LastIndexOf("-g") == addr.Length - 2)
                    mail.MailToGroup = mail.MailToGroup + addr + ",";
                else
                {
                    if (addr != string.Empty)
                        mail.MailToUser = mail.MailToUser + addr + ",";
                }
            }
            // Each non-empty list ends with a comma from the loop; Substring drops it.
            if (mail.MailToUser != string.Empty) { mail.MailToUser = mail.MailToUser.Substring(0, mail.MailToUser.Length - 1); }
            if (mail.MailToGroup != string.Empty) { mail.MailToGroup = mail.MailToGroup.Substring(0, mail.MailToGroup.Length - 1); }

            mail.MailCcUser = string.Empty;
            mail.MailCcGroup = string.Empty;
            // Cc and Bcc are split only when their checkbox is ticked; unticked, their user and
            // group fields stay empty though MailCc and MailBcc keep the raw text.
            if (chkCc.Checked == true)
            {
                string[] addresscc = txtCc.Text.Split(',');
                foreach (string addr in addresscc)
                {
                    if (addr.LastIndexOf("-g") == addr.Length - 2)
                        mail.MailCcGroup = mail.MailCcGroup + addr + ",";
                    else
                    {
                        if (addr != string.Empty)
                            mail.MailCcUser = mail.MailCcUser + addr + ",";
                    }
                }
            }
            if (mail.MailCcUser != string.Empty) { mail.MailCcUser = mail.MailCcUser.Substring(0, mail.MailCcUser.Length - 1); }
            if (mail.MailCcGroup != string.Empty) { mail.MailCcGroup = mail.MailCcGroup.Substring(0, mail.MailCcGroup.Length - 1); }

            mail.MailBccUser = string.Empty;
            mail.MailBccGroup = string.Empty;
            if (chkBcc.Checked == true)
            {
                string[] addressbcc = txtBcc.Text.Split(',');
                foreach (string addr in addressbcc)
                {
                    if (addr.LastIndexOf("-g") == addr.Length - 2)
                        mail.MailBccGroup = mail.MailBccGroup + addr + ",";
                    else
                    {
                        if (addr != string.Empty)
                            mail.MailBccUser = mail.MailBccUser + addr + ",";
                    }
                }
            }
            if (mail.MailBccUser != string.Empty) { mail.MailBccUser = mail.MailBccUser.Substring(0, mail.MailBccUser.Length - 1); }
            if (mail.MailBccGroup != string.Empty) { mail.MailBccGroup = mail.MailBccGroup.Substring(0, mail.MailBccGroup.Length - 1); }

            // hidYearMonth must hold a number; with hidMailID it locates the folder whose file
            // sizes GetMailSize adds to the body size.
            mail.YearMonth = int.Parse(hidYearMonth.Text);
            mail.MailSize = GetMailSize(hidMailID.Text, int.Parse(hidYearMonth.Text));

            // ProcessMailModify saves the mail; the recipient lookup below runs afterwards on the
            // same Mail object.
            ProcessMailModify modifyProcess = new ProcessMailModify();
            modifyProcess.Mail = mail;
            modifyProcess.Invoke();

            ProcessRecipientsFind bProcess = new ProcessRecipientsFind();

            bProcess.Mail = mail;

            bProcess.Invoke();

            string receiveridStr = "";

            if (bProcess.IsFound)
            {
                // Recipient IDs are joined with commas so one notification targets them all.
                foreach (DataRow row in bProcess.ResultSet.Tables[0].Rows)
                {
                    receiveridStr += row["ObjectID"].ToString() + ",";
                }

                EndUser endUser = new EndUser();
                endUser.EndUserID = Session["oaUserID"].ToString();
                ProcessEndUserFind processFind = new ProcessEndUserFind();
                processFind.EndUser = endUser;
                processFind.Invoke();

                string EndUserName = "";
                if (processFind.IsFound)
                {
                    // The name shown is EndUserName with ForeignName in parentheses; if the sender
                    // is not found it stays empty.
                    EndUserName = processFind.EndUser.EndUserName + "(" + processFind.EndUser.ForeignName + ")";
                }

                // A notification is built only when at least one recipient ID was found.
                if (!String.IsNullOrEmpty(receiveridStr))
                {
                    //如果receiveridStr最后一个字符是","，则删除
                    if (receiveridStr.LastIndexOf(',') == receiveridStr.Length - 1)
                    {
                        receiveridStr = receiveridStr.Substring(0, receiveridStr.Length - 1);
                    }

                    //Send notification message
                    #region

                    Message message = new Message();
                    // The notification has a fixed sender ID, starts unread with ReadTime equal to
                    // CreateTime, has type 2 and points at the mail through ObjectID. Its content
                    // wraps the sender name and title in the brace markers as written.
                    message.SenderID = "00000000-0000-0000-0000-000000000000";
                    message.ReceiverID = receiveridStr;
                    message.IsRead = false;
                    message.MessageContent = "{1}" + EndUserName + "{01}{2}" + mail.MailTitle + "{02}";
                    message.CreateTime = DateTime.Now;
                    message.ReadTime = message.CreateTime;
                    message.MessageType = 2;
                    message.ObjectID = mail.MailID;

                    ProcessMessageModify mProcess = new ProcessMessageModify();
                    mProcess.Message = message;
                    mProcess.Invoke();

                    #endregion
                }
            }

            // Sending returns to list type 2; the redirect also ends the response.
            Response.Redirect("MailList.aspx?type=" + 2);
        }
    }
    /// <summary>
    /// Saves the form as a draft without checking validators. It builds the Mail as
    /// btnSendTrue_Click does, except that an empty topic becomes "---Untitled---", IsDraft is true
    /// and no notification is sent.
    /// </summary>
    protected void btnSaveDraft_Click(object sender, EventArgs e)
    {
        Mail mail = new Mail();
        if ((hidMailID.Text == null) || (hidMailID.Text == string.Empty))
            mail.MailID = Guid.NewGuid().ToString();
        else
            mail.MailID = hidMailID.Text;
        if (txtTopic.Text.Trim() == string.Empty)
            mail.MailTitle = "---Untitled---";
        else
            mail.MailTitle = txtTopic.Text.Trim();
        mail.MailContent = txtBody.Text;
        mail.IsUrgent = chkUrgent.Checked;
        mail.IsImportant = chkImportant.Checked;
        mail.IsDraft = true;
        mail.Creator = Session["oaUserID"].ToString();
        mail.CreateTime = System.DateTime.Now;
        mail.MailTo = txtAddressee.Text;
        mail.MailCc = txtCc.Text;
        mail.MailBcc = txtBcc.Text;
        mail.MailToUser = string.Empty;
        mail.MailToGroup = string.Empty;
        string[] addressee = txtAddressee.Text.Split(',');
        foreach (string addr in addressee)
        {
            if (addr.LastIndexOf("-g") == addr.Length - 2)
                mail.MailToGroup = mail.MailToGroup + addr + ",";
            else
            {
                if (addr != string.Empty)
                    mail.MailToUser = mail.MailToUser + addr + ",";
            }
        }
        if (mail.MailToUser != string.Empty) { mail.MailToUser = mail.MailToUser.Substring(0, mail.MailToUser.Length - 1); }
        if (mail.MailToGroup != string.Empty) { mail.MailToGroup = mail.MailToGroup.Substring(0, mail.MailToGroup.Length - 1); }
        mail.MailCcUser = string.Empty;
        mail.MailCcGroup = string.Empty;
        if (chkCc.Checked == true)
        {
            string[] addresscc = txtCc.Text.Split(',');
            foreach (string addr in addresscc)
            {
                if (addr.LastIndexOf("-g") == addr.Length - 2)
                    mail.MailCcGroup = mail.MailCcGroup + addr + ",";
                else
                {
                    if (addr != string.Empty)
                        mail.MailCcUser = mail.MailCcUser + addr + ",";
                }
            }
        }
        if (mail.MailCcUser != string.Empty) { mail.MailCcUser = mail.MailCcUser.Substring(0, mail.MailCcUser.Length - 1); }
        if (mail.MailCcGroup != string.Empty) { mail.MailCcGroup = mail.MailCcGroup.Substring(0, mail.MailCcGroup.Length - 1); }
        mail.MailBccUser = string.Empty;
        mail.MailBccGroup = string.Empty;
        if (chkBcc.Checked == true)
        {
            string[] addressbcc = txtBcc.Text.Split(',');
            foreach (string addr in addressbcc)
            {
                if (addr.LastIndexOf("-g") == addr.Length - 2)
                    mail.MailBccGroup = mail.MailBccGroup + addr + ",";
                else
                {
                    if (addr != string.Empty)
                        mail.MailBccUser = mail.MailBccUser + addr + ",";
                }
            }
        }
        if (mail.MailBccUser != string.Empty) { mail.MailBccUser = mail.MailBccUser.Substring(0, mail.MailBccUser.Length - 1); }
        if (mail.MailBccGroup != string.Empty) { mail.MailBccGroup = mail.MailBccGroup.Substring(0, mail.MailBccGroup.Length - 1); }

        // As in sending, hidYearMonth is parsed into the folder number, and GetMailSize uses
        // hidMailID for the folder.
        mail.YearMonth = int.Parse(hidYearMonth.Text);
        mail.MailSize = GetMailSize(hidMailID.Text, int.Parse(hidYearMonth.Text));

        ProcessMailModify process = new ProcessMailModify();
        process.Mail = mail;
        process.Invoke();

        // Drafts return to list type 3, the list btnDelete_Click also goes to.
        Response.Redirect("MailList.aspx?type=3");
    }

    /// <summary>
    /// Returns the body size from getStringLength plus the byte length of each file directly in the
    /// mail's attachment folder; a missing folder adds nothing.
    /// </summary>
    protected long GetMailSize(string mailid, int iYearMonth)
    {
        long filesize = 0;
        filesize = getStringLength(txtBody.Text);
        string UploadPath = "~/MailAttachment/" + iYearMonth.ToString() + "/" + mailid + "/";

        if (Directory.Exists(Server.MapPath(UploadPath)))
        {
            DirectoryInfo dir = new DirectoryInfo(Server.MapPath(UploadPath));
            //检查硬盘文件
            FileInfo[] infos = dir.GetFiles();
            for (int i = 0; i < infos.Length; i++)
            {
                DiskFile filesystem = new DiskFile();
                filesize = filesize + infos[i].Length;
            }
        }
        return filesize;
    }

    //判断字符串所占字节数

    public int getStringLength(string str)
    {
        // Empty text returns 0 before any encoding.
        if (str.Equals(string.Empty))
        {
            return 0;
        }
        int strlen = 0;
        ASCIIEncoding strData = new ASCIIEncoding();
        //将字符串转换为ASCII码
        byte[] strBytes = strData.GetBytes(str);

        for (int i = 0; i <= strBytes.Length - 1; i++)
        {
            // ASCIIEncoding turns each non-ASCII character into byte 63, so each counts twice:
            // "ab" plus one Chinese character gives bytes 97, 98, 63 and a length of 4. A real
            // question mark is also byte 63 and counts as 2.
            if (strBytes[i] == 63)  //判断是否为汉字或全脚符号  
            {
                strlen++;
            }
            strlen++;
        }
        return strlen;

    }
}
