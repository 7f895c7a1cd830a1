/*
 * Renders one work log, named by the id query string, and lets a reviewer add a review to it. On
 * the first request Page_Load fills the labels from UIMessageManager in the session's language and
 * loads the log and its author through ProcessWorkLogFind. It then binds existing reviews from
 * ProcessWorkLogOpinionsFind into dlstWorkLogOpinion and hides links and review controls according
 * to bits of the PORight session value. btnSave_Click runs on postback, checks the add-review bit
 * again, confirms the log exists, saves a new WorkLogOpinion with a modify flag and notifies the
 * log's creator. It relies on hidden fields and labels that Page_Load filled earlier, then
 * redirects back so Page_Load rebuilds the view.
 */
using System;
using System.Web;
using System.Security.Principal;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Profile;
using System.Xml.XPath;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;
using System.Drawing;


public partial class PersonalOffice_WorkLogInfo : System.Web.UI.Page
{
    /// <summary>
    /// All loading happens on the first request; on postback nothing is reloaded, so btnSave_Click
    /// depends on the values set here being kept across the round trip.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            //读取用户所选的语种
            int iLanguageID;

            try
            {
                // A missing session entry throws on ToString, and a non-numeric or out-of-range
                // value throws in short.Parse; both cases fall into the catch.
                iLanguageID = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                //默认语种，中文
                iLanguageID = 3;
            }

            //显示用户界面文字
            UIMessageManager uiMessageManager = UIMessageManager.getInstance();

            // These four localized texts go into hidden inputs for the page's markup or script to
            // read; nothing in this class reads them back.
            hidTitle.Value = uiMessageManager.get(iLanguageID, "common.label.DeleteConfirmation");
            hidMessage.Value = uiMessageManager.get(iLanguageID, "common.message.DeleteWarning");
            hidYes.Value = uiMessageManager.get(iLanguageID, "common.button.OK");
            hidNo.Value = uiMessageManager.get(iLanguageID, "common.button.Cancel");
            lblTitle.Text = uiMessageManager.get(iLanguageID, "common.label.Title");
            lblAuthor.Text = uiMessageManager.get(iLanguageID, "common.label.Author");
            // Only the date label appends the localized colon; the other labels use the text
            // exactly as returned.
            lblDate.Text = uiMessageManager.get(iLanguageID, "common.label.Date") + uiMessageManager.get(iLanguageID, "common.label.Colon");
            lblPostTime.Text = uiMessageManager.get(iLanguageID, "common.label.PostTime");
            lblComment.Text = uiMessageManager.get(iLanguageID, "common.label.Comment");
            lblComments.Text = uiMessageManager.get(iLanguageID, "common.label.Comments");
            lblEdit.Text = uiMessageManager.get(iLanguageID, "common.button.Edit");
            lblDelete.Text = uiMessageManager.get(iLanguageID, "common.button.Delete");
            valrComment.ErrorMessage = uiMessageManager.get(iLanguageID, "common.message.ContentNeed");
            btnSave.Text = uiMessageManager.get(iLanguageID, "common.button.Save");
            chkBan.Text = uiMessageManager.get(iLanguageID, "common.affair.LogModifyBan");
            // The raw id is kept in a hidden field so btnSave_Click can read it on postback
            // without the query string.
            hidWorkLogID.Value = Request.QueryString["id"];
            hidReviewer.Value = uiMessageManager.get(iLanguageID, "common.affair.Reviewer") + uiMessageManager.get(iLanguageID,"common.label.Colon");
            hidModifyWarning.Value = uiMessageManager.get(iLanguageID, "common.affair.ModifyWarning");
            // The edit link is set even when the id is empty or the log is not found; the
            // visibility rules further down decide whether it shows.
            aEdit.HRef = "WorkLogEdit.aspx?id=" + Request.QueryString["id"];

            //查找
            if (!string.IsNullOrEmpty(hidWorkLogID.Value))
            {
                // Search part
                ProcessWorkLogFind processWorkLogFind = new ProcessWorkLogFind();
                WorkLog workLog = new WorkLog();

                // Only the id is set on the lookup object; after Invoke the code reads WorkLog and
                // EndUser back from the process.
                workLog.WorkLogID = hidWorkLogID.Value;
                processWorkLogFind.WorkLog = workLog;
                processWorkLogFind.Invoke();

                if (processWorkLogFind.IsWorkLogFound)
                {
                    // With no avatar file name, a stock image is chosen by gender: Gender 1 gives
                    // man.png and any other value gives woman.png; otherwise the path is
                    // UserData/<EndUserID>/<Avatar>.
                    if (string.IsNullOrEmpty(processWorkLogFind.EndUser.Avatar))
                    {
                        //性别，1代表男，2代表女
                        if (processWorkLogFind.EndUser.Gender == 1)
                        {
                            imgEndUser.ImageUrl = "../Images/Mail/man.png";
                        }
                        else
                        {
                            imgEndUser.ImageUrl = "../Images/Mail/woman.png";
                        }
                    }
                    else
                    {
                        imgEndUser.ImageUrl = "../UserData/" + processWorkLogFind.EndUser.EndUserID + "/" + processWorkLogFind.EndUser.Avatar;
                    }

                    // btnSave_Click sends its notice to this id; if the log is not found it stays
                    // empty and no notice is sent.
                    hidWorkLogCreator.Value = processWorkLogFind.EndUser.EndUserID;
                    lblAuhtorValue.Text = processWorkLogFind.EndUser.EndUserName;
                    // The title is HTML-encoded here, and btnSave_Click decodes it again before
                    // cutting it for the message.
                    lblTitleValue.Text = HttpUtility.HtmlEncode(processWorkLogFind.WorkLog.WorkLogTitle);
                    lblDateValue.Text = processWorkLogFind.WorkLog.WorkLogDate.ToString("yyyy/MM/dd");
                    lblPostTimeValue.Text = processWorkLogFind.WorkLog.CreateTime.ToString();
                    lblContent.Text = processWorkLogFind.WorkLog.WorkLogContent;

                    // When the log is locked against changes, the edit link and the lock checkbox
                    // are both hidden; a hidden chkBan makes btnSave_Click store CanModify as
                    // false.
                    if (!processWorkLogFind.WorkLog.CanModify)
                    {
                        chkBan.Visible = false;
                        aEdit.Visible = false;
                    }

                    // Any difference between create and modify time counts as an edit, and the
                    // warning then shows the modify time.
                    if (processWorkLogFind.WorkLog.CreateTime != processWorkLogFind.WorkLog.ModifyTime)
                    {
                        //出现时间不同提醒
                        lblModifyLogWarning.Text = uiMessageManager.get(iLanguageID, "common.affair.ModifyLogWarning") + processWorkLogFind.WorkLog.ModifyTime.ToString();
                    }
                }
                else
                {
                    // The title label is reused for a red not-found message, and the author, date
                    // and action controls are hidden; the value labels stay empty.
                    lblTitle.Text = uiMessageManager.get(iLanguageID, "common.message.DataNotPresent");
                    lblTitle.ForeColor = Color.Red;
                    lblDate.Visible = false;
                    lblAuthor.Visible = false;
                    lblPostTime.Visible = false;
                    aComments.Visible = false;
                    imgEndUser.Visible = false;
                    aEdit.Visible = false;
                    aDelete.Visible = false;
                }

                // Reviews are looked up by the same id even when the log itself was not found.
                ProcessWorkLogOpinionsFind processWorkLogOpinionsFind = new ProcessWorkLogOpinionsFind();
                WorkLogOpinion workLogOpinion = new WorkLogOpinion();

                workLogOpinion.WorkLogID = hidWorkLogID.Value;
                processWorkLogOpinionsFind.WorkLogOpinion = workLogOpinion;
                processWorkLogOpinionsFind.Invoke();

                // The rights checks below only ever hide controls, so a log with reviews keeps its
                // delete link hidden whatever rights the user has.
                if (processWorkLogOpinionsFind.IsWorkLogOpinionFound)
                {
                    //如果存在审阅，工作日志不能删除
                    aDelete.Visible = false;

                    dlstWorkLogOpinion.DataSource = processWorkLogOpinionsFind.ResultSet;
                    dlstWorkLogOpinion.DataBind();
                }
            }

            // PORight is read as a bit mask; when it is missing or zero, all three links are
            // hidden and the per-review checks are skipped. A non-integer value makes int.Parse
            // throw.
            if (Session["PORight"] == null || int.Parse(Session["PORight"].ToString()) == 0)
            {
                aComments.Visible = false;
                aEdit.Visible = false;
                aDelete.Visible = false;
                return;
            }
            else
            {
                // Each check ANDs the rights with a mask that has a single bit set; a clear bit
                // hides the matching control.
                if ((int.Parse(Session["PORight"].ToString()) & Convert.ToInt32("000000000010000000000000000000", 2)) == 0)
                {
                    //2^19 = 524288
                    //TaskListAdd,添加审阅权限
                    aComments.Visible = false;
                }

                if ((int.Parse(Session["PORight"].ToString()) & Convert.ToInt32("000000000001000000000000000000", 2)) == 0)
                {
                    //2^18 = 262144
                    //TaskListModify,修改工作日志权限
                    aEdit.Visible = false;
                }

                if ((int.Parse(Session["PORight"].ToString()) & Convert.ToInt32("000000000000100000000000000000", 2)) == 0)
                {
                    //2^17 = 131072
                    //TaskListDelete,删除工作日志权限
                    aDelete.Visible = false;
                }

                if ((int.Parse(Session["PORight"].ToString()) & Convert.ToInt32("000000000000010000000000000000", 2)) == 0)
                {
                    //2^16 = 65536
                    //TaskListModifyComments,修改自己的审阅权限
                    foreach (DataListItem item in dlstWorkLogOpinion.Items)
                    {
                        // Indexes 3 and 4 of each DataList item's Controls must match the
                        // per-review modify and delete controls in the item template. Literal
                        // content counts toward these indexes, so editing the template can shift
                        // them.
                        item.Controls[3].Visible = false;
                    }
                }

                if ((int.Parse(Session["PORight"].ToString()) & Convert.ToInt32("000000000000001000000000000000", 2)) == 0)
                {
                    //2^15 = 32768
                    //TaskListCancelComments,删除自己的审阅权限
                    foreach (DataListItem item in dlstWorkLogOpinion.Items)
                    {
                        item.Controls[4].Visible = false;
                    }
                }
            }
        }
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        // IsValid includes valrComment, so an empty comment stops here.
        if (IsValid)
        {
            //添加审阅权限
            int iRight;
            // The add-review bit is checked again on the server; a null, non-numeric or bit-clear
            // value returns without saving anything.
            if (Session["PORight"] == null || !int.TryParse(Session["PORight"].ToString(), out iRight) || (iRight & Convert.ToInt32("000000000010000000000000000000", 2)) == 0)
            {
                return;
            }

            ProcessWorkLogFind processWorkLogFind = new ProcessWorkLogFind();
            WorkLog foundWorkLog = new WorkLog();

            foundWorkLog.WorkLogID = hidWorkLogID.Value;
            processWorkLogFind.WorkLog = foundWorkLog;
            // The log is reloaded only to confirm that it still exists; none of its values are
            // used afterward.
            processWorkLogFind.Invoke();

            if (!processWorkLogFind.IsWorkLogFound)
            {
                return;
            }

            //审阅数据结构
            WorkLogOpinion workLogOpinion = new WorkLogOpinion();

            // A new GUID string becomes the review id, and the modify time starts equal to the
            // create time.
            workLogOpinion.WorkLogOpinionID = Guid.NewGuid().ToString();
            workLogOpinion.WorkLogID = hidWorkLogID.Value;
            workLogOpinion.OpinionContent = txtComment.Text;
            // This line requires oaUserID in the session; a null entry throws here.
            workLogOpinion.Creator = Session["oaUserID"].ToString();
            workLogOpinion.CreateTime = DateTime.Now;
            workLogOpinion.ModifyTime = workLogOpinion.CreateTime;

            WorkLog workLog = new WorkLog();

            //如果当前登录用户位于审阅人名单中，才能在审阅的时候修改工作日志能否被修改属性
            if (chkBan.Visible)
            {
                // Checked means the log is banned from changes, so checked stores CanModify false
                // and unchecked stores true.
                workLog.CanModify = !chkBan.Checked;
            }
            //不可修改
            else
            {
                // Only CanModify is set on this WorkLog before it goes to the modify process with
                // the review.
                workLog.CanModify = false;
            }

            //添加日志审阅
            ProcessWorkLogOpinionModify processWorkLogOpinionAdd =
                new ProcessWorkLogOpinionModify();

            processWorkLogOpinionAdd.WorkLogOpinion = workLogOpinion;
            processWorkLogOpinionAdd.WorkLog = workLog;
            processWorkLogOpinionAdd.Invoke();

            //向工作日志创建人发送消息
            if (!string.IsNullOrEmpty(hidWorkLogCreator.Value))
            {
                EndUser endUser = new EndUser();

                // The current user, who is the reviewer, is looked up to build the sender name for
                // the message; if that user is not found, the name stays empty.
                endUser.EndUserID = Session["oaUserID"].ToString();

                ProcessEndUserFind processEndUserFind = new ProcessEndUserFind();

                processEndUserFind.EndUser = endUser;
                processEndUserFind.Invoke();
                string sSender = "";
                if (processEndUserFind.IsFound)
                {
                    // For example, an EndUserName of A and a ForeignName of B give A(B).
                    sSender = processEndUserFind.EndUser.EndUserName + "(" + processEndUserFind.EndUser.ForeignName + ")";
                }

                Message message = new Message();

                // The sender id is the constant Constants.EMPTYGUID, so the reviewer's name
                // reaches the creator only through the message text.
                message.SenderID = Constants.EMPTYGUID;
                message.ReceiverID = hidWorkLogCreator.Value;
                //阅读过的为1，没有阅读过的为0
                message.IsRead = false;
                // The content mixes brace tokens with the sender name and the decoded title, cut
                // to 50 by getSubStr; the tokens are left for the message reader to interpret.
                message.MessageContent = "{5}" + sSender + "{01}{4}" + FenlaNor.Operational.StringProcessor.getSubStr(HttpUtility.HtmlDecode(lblTitleValue.Text),50) + "{02}";
                message.CreateTime = DateTime.Now;
                // ReadTime starts equal to CreateTime while IsRead is false.
                message.ReadTime = message.CreateTime;
                //其他
                message.MessageType = Constants.MESSAGETYPE_LOGALERT;
                message.ObjectID = hidWorkLogID.Value;

                //发送消息
                ProcessMessageModify processMessageAdd = new ProcessMessageModify();

                processMessageAdd.Message = message;
                processMessageAdd.Invoke();
            }

            // The redirect starts a fresh request, so Page_Load reloads the log and shows the new
            // review in the list.
            Response.Redirect("WorkLogInfo.aspx?id=" + hidWorkLogID.Value);
        }
    }
}
