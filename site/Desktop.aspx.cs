/*
 * Builds the signed-in user's desktop on the first request: localized section captions, five HTML
 * lists (notices, work items, mail, pending workflow approvals and useful links), and the scratch
 * pad memo. Each section fills a criteria object with the session's oaUserID, hands it to a
 * Process* object, calls Invoke, then reads IsFound (IsMailFound for mail) and
 * ResultSet.Tables[0]. Rows are appended as HTML strings to a server control's InnerHtml and
 * padded with empty rows so each box keeps a fixed number of lines. Most sections end with a
 * "More..." link. All captions share one UIMessageManager and the currentLanguage key.
 */
using System;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using System.Data;
using FenlaNor.Operational;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;

public partial class Desktop : System.Web.UI.Page, IRequiresSessionState
{
    #region protected void Page_Load(sender, e)
    /// <summary>
    /// handles the Load event of the Page.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Everything below runs only on the initial request, never on postbacks.
        if (!IsPostBack)
        {
            // Get the current view language key
            Int32 currentLanguage;
            // A missing session key (ToString on null throws) or non-numeric text both land in the
            // catch, so the page does not fail here and falls back to key 3.
            try
            {
                currentLanguage = Int32.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                currentLanguage = 3; // Chinese 
            }
            // mm and currentLanguage serve every caption, header and "More" link that follows.
            UIMessageManager mm = UIMessageManager.getInstance();
            //大类名称显示lang值
            lblNotice.Text = mm.get(currentLanguage, "common.administrative.Notice");
            lblEMail.Text = mm.get(currentLanguage, "common.administration.EMail");
            lblMyWork.Text = mm.get(currentLanguage, "common.department.MyWork");
            lblWorkflowApproval.Text = mm.get(currentLanguage, "common.workflow.WorkflowApproval");
            lblUsefulLink.Text = mm.get(currentLanguage, "common.administration.UsefulLink");
            lblScratchPad.Text = mm.get(currentLanguage, "common.administration.ScratchPad");
            //隐藏TextBox
            txtEndUserID.Attributes.Add("style", "display:none");
            //当前用户ID
            txtEndUserID.Text = Session["oaUserID"].ToString();

            #region notice
            // Business Logic Layer
            Notice notice = new Notice();
            // The empty title and type are the search criteria handed to ProcessNoticesView
            // together with the current user.
            notice.NoticeTitle = "";
            notice.NoticeType = "";

            ProcessNoticesView processNoticesView = new ProcessNoticesView();
            processNoticesView.Notice = notice;
            // Every section reads Session["oaUserID"] with ToString, so the page expects login to
            // have stored it.
            processNoticesView.CurrentUserID = Session["oaUserID"].ToString();
            processNoticesView.Invoke();
            // Information of the notice
            int nRowCount = 0;
            // nRowCount counts rows actually written and feeds the padding loop; when IsFound is
            // false it stays 0 and the box becomes six empty items.
            if (processNoticesView.IsFound)
            {
                // 通知内容
                foreach (DataRow drRecord in processNoticesView.ResultSet.Tables[0].Rows)
                {
                    // The counter rises before the check at the end of the body, so the loop stops
                    // right after writing the sixth notice.
                    nRowCount++;
                    ulNotice.InnerHtml += "<li><a href='Administrative/NoticeList.aspx?id=" + drRecord["NoticeID"].ToString() + "'>";
                    string NoticeTitle;
                    // The title is shortened by getSubStr with 40 and then HTML-encoded; the <b>
                    // and <font> tags are added after encoding so they render as markup while the
                    // title text stays escaped.
                    NoticeTitle = HttpUtility.HtmlEncode(StringProcessor.getSubStr(drRecord["NoticeTitle"].ToString(), 40));
                    // Boolean.Parse accepts only "true" or "false" text (any case), so the flag
                    // columns read here and below must hold one of those values.
                    if (Boolean.Parse(drRecord["IsImportant"].ToString()))
                    {
                        NoticeTitle = "<b>" + NoticeTitle + "</b>";
                    }
                    // Font wraps bold: a notice that is both important and sticky becomes <font
                    // color='red'><b>Title</b></font>.
                    if (Boolean.Parse(drRecord["IsSticky"].ToString()))
                    {
                        NoticeTitle = "<font color='red'>" + NoticeTitle + "</font>";
                    }
                    // Unread notices get the new.gif marker after the title, inside the link.
                    if (!Boolean.Parse(drRecord["IsRead"].ToString()))
                    {
                        ulNotice.InnerHtml += NoticeTitle + "<img src='Images/Desktop/new.gif' />";
                    }
                    else
                    {
                        ulNotice.InnerHtml += NoticeTitle;
                    }
                    // ModifyTime is parsed and rewritten as yyyy/MM/dd in a span after the link.
                    ulNotice.InnerHtml += "</a><span>" + DateTime.Parse(drRecord["ModifyTime"].ToString()).ToString("yyyy/MM/dd") + "</span></li>";
                    // Caps the notice box at six rows.
                    if (nRowCount >= 6)
                        break;
                }
            }
            // 行政通知控制行数
            while (nRowCount <= 5)
            {
                // Pads up to six items: with two notices nRowCount runs 2 to 5, adding four empty
                // items before the More link.
                ulNotice.InnerHtml += "<li></li>";
                nRowCount++;
            }
            // 点击后，超链接到行政通知
            ulNotice.InnerHtml += "<li class='more'><a href='Administrative/NoticeList.aspx'>" + mm.get(currentLanguage, "common.label.More") + "...</a></li>";
            #endregion notice

            // Work content
            AffairPerson affairPerson = new AffairPerson();
            // The work search is limited to items for this user.
            affairPerson.EndUserID = Session["oaUserID"].ToString();
            ProcessAffairsFind2 processAffairsFind = new ProcessAffairsFind2();
            processAffairsFind.AffairPerson = affairPerson;
            processAffairsFind.Invoke();
            // Reset so the padding for the work box counts only work rows.
            nRowCount = 0;
            if (processAffairsFind.IsFound == true)
            {
                // 工作内容
                int index = 0;
                // index advances in step with nRowCount, so the break after six rows gives the
                // same cap as the notice box.
                foreach (DataRow drRecord in processAffairsFind.ResultSet.Tables[0].Rows)
                {
                    nRowCount++;
                    ulWork.InnerHtml += "<li><a href='PersonalOffice/Schedule.aspx?id=" + drRecord["AffairID"].ToString() + "' >";

                    string AffairName = HttpUtility.HtmlEncode(StringProcessor.getSubStr(drRecord["AffairName"].ToString(), 40));
                    if (Boolean.Parse(drRecord["IsImportant"].ToString()))
                    {
                        AffairName = "<b>" + AffairName + "</b>";
                    }
                    // Urgent items are wrapped in red, around any bold from the important flag.
                    if (Boolean.Parse(drRecord["IsUrgent"].ToString()))
                    {
                        AffairName = "<font color='red'>" + AffairName + "</font>";
                    }
                    ulWork.InnerHtml += AffairName;
                    // Work items show their StartDate rather than a modification time.
                    ulWork.InnerHtml += "</a><span>" + DateTime.Parse(drRecord["StartDate"].ToString()).ToString("yyyy/MM/dd") + "</span></li>";
                    index++;
                    if (index >= 6)
                    {
                        break;
                    }
                }
            }
            // 我的工作
            while (nRowCount <= 5)
            {
                // Pads the work box to six items.
                ulWork.InnerHtml += "<li></li>";
                nRowCount++;
            }
            // WORK超链接
            ulWork.InnerHtml += "<li class='more'><a href='PersonalOffice/Schedule.aspx'>" + mm.get(currentLanguage, "common.label.More") + "...</a></li>";

            //添加新收邮件图片
            Recipient recipient = new Recipient();
            // The Recipient limits the search to this user's mail; the Mail object carries no
            // criteria of its own.
            recipient.ObjectID = Session["oaUserID"].ToString();
            Mail mailMail = new Mail();

            ProcessMailsFind processMailsFind = new ProcessMailsFind();
            processMailsFind.Mail = mailMail;
            processMailsFind.Recipient = recipient;
            processMailsFind.Invoke();
            nRowCount = 0;
            // The mail process reports results through IsMailFound instead of IsFound.
            if (processMailsFind.IsMailFound)
            {
                // 邮件内容
                int index = 0;
                foreach (DataRow drRecord in processMailsFind.ResultSet.Tables[0].Rows)
                {
                    nRowCount++;
                    string readStatus = null;
                    readStatus = drRecord["IsRead"].ToString();
                    // Each mail link carries its MailID plus desk=1.
                    ulMail.InnerHtml += "<li><a href='PersonalOffice/InternalMail.aspx?mailid=" + drRecord["MailID"].ToString() + "&desk=1' >";
                    string MailTitle = HttpUtility.HtmlEncode(StringProcessor.getSubStr(drRecord["MailTitle"].ToString(), 40));
                    if (Boolean.Parse(drRecord["IsImportant"].ToString()))
                    {
                        MailTitle = "<b>" + MailTitle + "</b>";
                    }
                    if (Boolean.Parse(drRecord["IsUrgent"].ToString()))
                    {
                        // Urgent mail uses the colour #191970 rather than red.
                        MailTitle = "<font color='#191970'>" + MailTitle + "</font>";
                    }
                    // Unread mail gets the same new.gif marker as unread notices.
                    if (!Boolean.Parse(readStatus))
                    {
                        ulMail.InnerHtml += MailTitle + "<img src='Images/Desktop/new.gif' />";
                    }
                    else
                    {
                        ulMail.InnerHtml += MailTitle;
                    }
                    // Mail rows are dated by CreateTime.
                    ulMail.InnerHtml += "</a><span>" + DateTime.Parse(drRecord["CreateTime"].ToString()).ToString("yyyy/MM/dd") + "</span></li>";
                    index++;
                    if (index >= 6)
                    {
                        break;
                    }
                }
            }
            // EMAIL控制行数
            while (nRowCount <= 5)
            {
                // Pads the mail box to six items.
                ulMail.InnerHtml += "<li></li>";
                nRowCount++;
            }
            // 点击后超链接到EMAIL
            ulMail.InnerHtml += "<li class='more'><a href='PersonalOffice/InternalMail.aspx'>" + mm.get(currentLanguage, "common.label.More") + "...</a></li>";

            // Workflow content
            FenlaNor.Common.WorkStep workStep = new FenlaNor.Common.WorkStep();
            // Only workflow steps whose Responsible is this user are searched, with WorkType set
            // to 2.
            workStep.Responsible = Session["oaUserID"].ToString();

            ProcessWorksFind processWorksFind = new ProcessWorksFind();
            processWorksFind.WorkType = 2;
            processWorksFind.WorkStep = workStep;
            processWorksFind.Invoke();
            nRowCount = 0;
            // Plain assignment starts the table fresh; the header has a blank column for the
            // avatar followed by four captioned columns.
            divWorkflow.InnerHtml = "<table><tr><th></th><th>" + mm.get(currentLanguage, "common.workflow.Sponsor") + "</th>";
            divWorkflow.InnerHtml += "<th>" + mm.get(currentLanguage, "common.workflow.WorkFlowName") + "</th>";
            divWorkflow.InnerHtml += "<th>" + mm.get(currentLanguage, "common.workflow.StartTime") + "</th>";
            divWorkflow.InnerHtml += "<th>" + mm.get(currentLanguage, "common.label.Action") + "</th></tr>";

            if (processWorksFind.IsFound)
            {
                foreach (DataRow drRecord in processWorksFind.ResultSet.Tables[0].Rows)
                {
                    nRowCount++;
                    divWorkflow.InnerHtml += "<tr>";
                    divWorkflow.InnerHtml += "<td>";

                    // Without an Avatar the icon depends on Gender: the text "1" picks man.png,
                    // any other value woman.png.
                    if (drRecord["Avatar"].ToString() == "")  //没有照片，检查性别
                    {
                        if (drRecord["Gender"].ToString() == 1.ToString())
                        {
                            divWorkflow.InnerHtml += "<img height='25' src='Images/Mail/man.png' />";
                        }
                        else
                        {
                            divWorkflow.InnerHtml += "<img height='25' src='Images/Mail/woman.png' />";
                        }
                    }
                    else //有照片
                    {
                        // A stored avatar is loaded from UserData/{Creator}/{Avatar}, both parts
                        // attribute-encoded.
                        divWorkflow.InnerHtml += "<img height='25' src='UserData/" + HttpUtility.HtmlAttributeEncode(drRecord["Creator"].ToString()) + "/" + HttpUtility.HtmlAttributeEncode(drRecord["Avatar"].ToString()) + "' />";
                    }
                    divWorkflow.InnerHtml += "</td>";

                    divWorkflow.InnerHtml += "<td>" + HttpUtility.HtmlEncode(drRecord["CreatorName"].ToString()) + "</td>";
                    divWorkflow.InnerHtml += "<td>" + HttpUtility.HtmlEncode(StringProcessor.getSubStr(drRecord["WorkFlowName"].ToString(), 30)) + "</td>";
                    // CreateTime is written with its default ToString, not reformatted to
                    // yyyy/MM/dd like the lists.
                    divWorkflow.InnerHtml += "<td>" + drRecord["CreateTime"].ToString() + "</td>";
                    // The action cell links to ApprovalWork.aspx by WorkID, with a localized
                    // tooltip on the edit icon.
                    divWorkflow.InnerHtml += "<td class='borderRnone'><a href='WorkFlow/ApprovalWork.aspx?id=" + drRecord["WorkID"].ToString() + "'><img title='" + mm.get(currentLanguage, "common.workflow.ApprovalWork") + "' src='Images/Main/iconEdit.png' alt='' /></a></td>";
                    divWorkflow.InnerHtml += "</tr>";

                    // The workflow table holds at most four data rows.
                    if (nRowCount >= 4)
                        break;
                }
            }
            // 工作流控制行数
            while (nRowCount <= 3)
            {
                // Pads with rows of five empty cells until there are four data rows, matching the
                // header's column count.
                divWorkflow.InnerHtml += "<tr><td></td><td></td><td></td><td></td><td class='borderRnone'></td></tr>";
                nRowCount++;
            }
            divWorkflow.InnerHtml += "</table>";
            //Useful links
            UsefulLink ulkLink = new UsefulLink();
            ulkLink.EndUserID = Session["oaUserID"].ToString();

            ProcessUsefulLinksFind processUsefulLinksFind = new ProcessUsefulLinksFind();
            processUsefulLinksFind.UsefulLink = ulkLink;
            processUsefulLinksFind.Invoke();
            // Reset for the links box.
            nRowCount = 0;
            if (processUsefulLinksFind.IsFound)
            {
                // Links have no cap: every found row is written, and padding applies only when
                // there are fewer than six.
                foreach (DataRow drRecord in processUsefulLinksFind.ResultSet.Tables[0].Rows)
                {
                    nRowCount++;
                    // LinkContent becomes the href (attribute-encoded) and opens in a new window;
                    // LinkTitle is the encoded text.
                    ulLink.InnerHtml += "<li><a href='" + HttpUtility.HtmlAttributeEncode(drRecord["LinkContent"].ToString()) + "' target='_blank'>" + HttpUtility.HtmlEncode(drRecord["LinkTitle"].ToString()) + "</a></li>";
                }
            }
            // Useful Link控制行数
            while (nRowCount <= 5)
            {
                ulLink.InnerHtml += "<li></li>";
                nRowCount++;
            }
            // Useful Link超链接
            ulLink.InnerHtml += "<li class='more'><a href='PersonalOffice/UsefulLinkEdit.aspx'>" + mm.get(currentLanguage, "common.label.More") + "...</a></li>";

            //ScratchPad
            ScratchPad scpScratchPad = new ScratchPad();
            // The scratch pad is looked up by this user's ID.
            scpScratchPad.EndUserID = Session["oaUserID"].ToString();

            ProcessScratchPadFind processScratchPadFind = new ProcessScratchPadFind();
            processScratchPadFind.ScratchPad = scpScratchPad;
            processScratchPadFind.Invoke();
            // When nothing is found, txtScratchPad keeps the text it has in the page markup.
            if (processScratchPadFind.IsFound)
            {
                // Memo is read from the process's ScratchPad property after Invoke.
                txtScratchPad.Text = processScratchPadFind.ScratchPad.Memo;
            }
        }
    }
    #endregion
}
