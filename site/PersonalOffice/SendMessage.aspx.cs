/*
 * Runs the send-message page. On first load it fills every label, button and validator message
 * with localized text for the session's language, hides the send button unless the session's
 * PORight value has the required bit, and builds the department tree once. On send, a valid form
 * is turned into a Message from the recipient id, the content and the current time. The message is
 * saved through ProcessMessageModify, and the browser is redirected to the sent list.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;

public class PersonalOffice_SendMessage : System.Web.UI.Page, IRequiresSessionState
{
    protected Label lblMessageReceived;
    protected Label lblMessageSent;
    protected Label lblSendMessage;
    protected Label lblMessageEditTitle;
    protected Label lblRecipient;
    protected HtmlAnchor lnkRecipient;
    protected TextBox txtRecipient;
    protected RequiredFieldValidator valrRecipient;
    /// <summary>
    /// Holds the recipient id that btnSend_Click stores as ReceiverID. The visible txtRecipient is
    /// made read-only and is never read by the send handler.
    /// </summary>
    protected TextBox txtRecipientID;
    protected Label lblMessageContent;
    protected TextBox txtMessageContent;
    protected RegularExpressionValidator valeMessageContent;
    protected RequiredFieldValidator valrMessageContent;
    protected Button btnSend;
    protected Label lblSelectStaff;
    protected Label lblSelectByDepartment;
    protected TreeView tvwDepartment;
    protected HtmlInputButton btnOK;
    protected HtmlForm form1;

    /// <summary>
    /// 实现发送短信功能
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Skipped on postback, so texts, button visibility and the tree are set up only on the
        // first request.
        if (!IsPostBack)
        {
            short languageCode;
            try
            {
                // A missing session entry or an unparsable value falls into the catch, and the
                // language code becomes 3.
                languageCode = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch { languageCode = 3; }
            UIMessageManager mgr = UIMessageManager.getInstance();
            lblMessageReceived.Text = mgr.get(languageCode, "common.affair.MessageReceived"); 
            lblMessageSent.Text = mgr.get(languageCode, "common.affair.MessageSent"); ;
            lblSendMessage.Text = mgr.get(languageCode, "common.affair.SendMessage"); 
            lblMessageEditTitle.Text = mgr.get(languageCode, "common.affair.SendMessage"); 
            // Field captions are built by appending the localized colon text to the localized
            // field name.
            lblRecipient.Text = mgr.get(languageCode, "common.affair.Recipient") + mgr.get(languageCode,"common.label.Colon"); 
            lblMessageContent.Text = mgr.get(languageCode, "common.affair.MessageContent") + mgr.get(languageCode, "common.label.Colon"); 
            btnSend.Text = mgr.get(languageCode, "common.button.Send");
            lblSelectStaff.Text = mgr.get(languageCode, "common.mail.SelectStaff");
            lblSelectByDepartment.Text = mgr.get(languageCode, "common.mail.SelectByDepartment");
            btnOK.Value = mgr.get(languageCode, "common.button.OK");
            valrRecipient.ErrorMessage = mgr.get(languageCode, "common.message.RecipientNeed"); 
            valrMessageContent.ErrorMessage = mgr.get(languageCode, "common.message.MessageContentNeed"); 
            txtRecipient.Attributes.Add("readonly","true");
            valeMessageContent.ErrorMessage = mgr.get(languageCode, "common.message.MaxLength250"); 
            // A missing PORight or a value of 0 hides the send button. Otherwise the button stays
            // only if PORight also has the single bit set in the binary mask. For example, a
            // PORight with just that bit makes the AND nonzero and the button shows; a value with
            // every other bit set but that one gives 0 and hides it.
            if (Session["PORight"] == null || int.Parse(Session["PORight"].ToString()) == 0)
            {
                this.btnSend.Visible = false;
            }
            else
            {
                if ((int.Parse(Session["PORight"].ToString()) & Convert.ToInt32("001000000000000000000000000000", 2)) == 0)
                {
                    btnSend.Visible = false;
                }
            }

            //获取显示姓名方式：EnglishName英文名;RealName真实姓名
            FenlaNor.Common.Setting setting = new FenlaNor.Common.Setting();
            // The user's name-display setting is looked up and passed to the tree builder as
            // isDisplayEnglishName.
            setting.EndUserID = Session["oaUserID"].ToString();
            ProcessSettingFind processSettingFind = new ProcessSettingFind();
            processSettingFind.Setting = setting;
            processSettingFind.GetValidSetting();
            bool isDisplayEnglishName = processSettingFind.Setting.NameMode;
            // The tree is built only while it has no nodes, and only if a root department exists;
            // otherwise it stays empty.
            if (this.tvwDepartment.Nodes.Count == 0)
            {
                ProcessDepartmentRootFind iDepartmentRootFind = new ProcessDepartmentRootFind();
                Department department = new Department();
                iDepartmentRootFind.Department = department;
                iDepartmentRootFind.Invoke();
                if (iDepartmentRootFind.IsRootDepartmentCreated)
                {
                    // A click anywhere in the tree calls the client function
                    // OnClientTreeNodeChecked.
                    tvwDepartment.Attributes.Add("onclick", "OnClientTreeNodeChecked()");
                    Functions.CreateDepartmentUserTree(tvwDepartment, isDisplayEnglishName,"SendMessage",false, languageCode);
                }   
            }  
        }
    }

    protected void btnSend_Click(object sender, EventArgs e)
    {
        // IsValid reflects the required-field and regular-expression validators. An invalid page
        // saves nothing and stays where it is.
        if (IsValid)
        {
            Message message = new Message();
            message.SenderID = Session["oaUserID"].ToString();
            message.ReceiverID = txtRecipientID.Text;
            message.IsRead = false;
            message.MessageContent = txtMessageContent.Text;
            message.CreateTime = System.DateTime.Now;
            // ReadTime starts equal to CreateTime, while IsRead is false.
            message.ReadTime = message.CreateTime;
            message.MessageType = 1;
            message.ObjectID = "";
            ProcessMessageModify iMessageModify = new ProcessMessageModify();
            iMessageModify.Message = message;
            // The message is saved before the redirect. Response.Redirect ends the current
            // response, so nothing after it in this method runs.
            iMessageModify.Invoke();
            //加载页面
            Response.Redirect("MessageSentList.aspx");
        }

    }
}
