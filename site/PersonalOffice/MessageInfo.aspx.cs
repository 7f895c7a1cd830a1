/*
 * Page that either sends or shows personal instant messages, depending on whether "messageid" is
 * present. The head image is set on every request, but all other work runs only on the first load.
 * Without a message ID, it inserts one message per semicolon-separated ID in "refuserid", using
 * the title and content from the query string. With a message ID, it loads the message and stops
 * unless the current user is the sender or a recipient. It then wraps the message in a
 * ClassCollection, resolves the sender and recipient real names, and fills the labels.
 */
using System;
using System.Collections;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;
using System.Collections.Generic;
using FenlaNor.Operational;

public partial class PersonalOffice_MessageInfo : FenlaNorCommon.FenlaNorPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        //Get message id 
        string messageid=  Request.QueryString["messageid"];

        //Display Picture
        imgEndUser.ImageUrl = "~/HeadImage/" + Session["oaUserID"].ToString() + "/head.jpg";

        if (!IsPostBack)
        {

            // The full user list is loaded up front and later filtered to resolve recipient names.
            List<User> users = UserManager.getInstance().GetUsers();
            if (string.IsNullOrEmpty(messageid))
            {
                //Insert Message
                
                //If from Receive Message tab

                foreach (string refuserid in Request.QueryString["refuserid"].Split(';'))
                {
                    // Each recipient gets its own message with a fresh generated ID. Splitting
                    // "u1;u2;" gives three passes, the last with an empty recipient ID. The
                    // refuserid, title and content values are read straight from the query string.
                    string personalInstantMessageID = IDGenerator.getID();
                    ProcessPersonalInstantMessageInsert processPersonalInstantMessageInsert = new ProcessPersonalInstantMessageInsert();
                    PersonalInstantMessage personalInstantMessageInsert = new PersonalInstantMessage();
                    personalInstantMessageInsert.PersonalInstantMessageID = personalInstantMessageID;
                    personalInstantMessageInsert.SenderUserID = Session["oaUserID"].ToString();
                    personalInstantMessageInsert.RecipientUserID = refuserid;
                    // Drops the title's last character, so "Hello;" becomes "Hello". An empty
                    // title makes Substring throw, because the length would be -1.
                    personalInstantMessageInsert.Title = Request.QueryString["title"].Substring(0, Request.QueryString["title"].Length-1);
                    personalInstantMessageInsert.Content = Request.QueryString["content"];
                    processPersonalInstantMessageInsert.PersonalInstantMessage = personalInstantMessageInsert;
                    processPersonalInstantMessageInsert.Invoke();
                }

            }
            else
            {
                //from Sent item
                string strProperties = "PersonalInstantMessageID:string,SenderUserID:string,RecipientUserID:string,Title:string,Recipient:string,Sender:string,Content:string,Date:datetime";
                FenlaNorCommon.Models.IEnumerable.IClassCollection ss = null;
                FenlaNorCommon.Common.ClassCollection message  = new FenlaNorCommon.Common.ClassCollection(strProperties, ref ss);

                ProcessGetPersonalInstantMessageByPersonalInstantMessageID processGetPersonalInstantMessageByPersonalInstantMessageID = new ProcessGetPersonalInstantMessageByPersonalInstantMessageID();
                PersonalInstantMessage personalInstantMessage = new PersonalInstantMessage();
                personalInstantMessage.PersonalInstantMessageID = messageid;
                processGetPersonalInstantMessageByPersonalInstantMessageID.PersonalInstantMessage = personalInstantMessage;
                processGetPersonalInstantMessageByPersonalInstantMessageID.Invoke();
                // The loaded message is read back from the process object after Invoke.
                personalInstantMessage = processGetPersonalInstantMessageByPersonalInstantMessageID.PersonalInstantMessage;

                string currentUserID = Session["oaUserID"].ToString();
                // The recipient field may hold several IDs joined by ';'. If the current user is
                // neither sender nor recipient, the method returns and the labels are left
                // unfilled.
                if (personalInstantMessage.SenderUserID != currentUserID && !personalInstantMessage.RecipientUserID.Split(';').Contains(currentUserID))
                {
                    return;
                }

                FenlaNorCommon.Common.ClassObject thisMessage = new FenlaNorCommon.Common.ClassObject();
                thisMessage.defineFromObject<PersonalInstantMessage>(personalInstantMessage);
                // The message becomes the collection's only item, so fields are read below by
                // property name.
                message.Add(thisMessage);

                #region prepare sender and receipient
                // Keeps only users whose ID appears in the message's recipient list.
                List<User> recipients = users.FindAll(
                        delegate(User user0) { return personalInstantMessage.RecipientUserID.Split(';').Contains(user0.UserID); }
                    );
                #endregion

                // The collection holds one item, so this loop runs once.
                for (int loopResult = 0; loopResult < message.Count; loopResult++)
                {
                    User getRealName = UserManager.getInstance().GetUserByUserID(message[loopResult]["SenderUserID"].ToString());
                    message[loopResult]["Sender"] = getRealName.RealName;

                    if (string.IsNullOrEmpty(message[loopResult]["RecipientUserID"].ToString()))
                    {
                        message[loopResult]["Recipient"] ="";
                    }
                    else
                    {
                        // Re-filters the recipients against this row's own recipient IDs.
                        List<User> thisRecipients = recipients.FindAll(
                                delegate(User user0)
                                {
                                    return message[loopResult]["RecipientUserID"].ToString().Split(';').Contains(user0.UserID);
                                });

                        // Names are joined with leading and trailing commas, then trimmed. For
                        // example, users A and B give ",A,B,", and Substring(1, 3) yields "A,B".
                        string recipientNames = ",";

                        for (int i = 0; i < thisRecipients.Count; i++)
                        {
                            recipientNames = recipientNames + thisRecipients[i].RealName + ",";
                        }

                        // If no ID matched a known user, the string is still "," and the recipient
                        // shows as empty.
                        if (recipientNames != ",")
                        {
                            message[loopResult]["Recipient"] = recipientNames.Substring(1, recipientNames.Length - 2);
                        }
                        else
                        {
                            message[loopResult]["Recipient"] = "";
                        }
                        
                        

                    }
                    
                }

                //Display Data
                lblSenderValue.Text = message[0]["Sender"].ToString();
                lblRecipientValue.Text = message[0]["Recipient"].ToString();
                // Shows only the second space-separated token of the Date value's string form; the
                // part before the first space is dropped.
                lblDateValue.Text = message[0]["Date"].ToString().Split(' ')[1];
                // The message content is HTML-encoded before it goes into the label.
                lblContent.Text = HttpUtility.HtmlEncode(message[0]["Content"].ToString());
            }
        }


    }
}
