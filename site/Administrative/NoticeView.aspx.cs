/*
 * Shows one notice on first load. The notice ID comes from the query string, and labels are
 * localized by UIMessageManager for the language number held in session. On a small random share
 * of requests it first counts end users with status 1 and redirects to the error page if there are
 * too many. A missing ID and an ID the finder cannot match both show the same red "data not
 * present" text in the title label.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using FenlaNor.Common;
using FenlaNor.BusinessLogic;
using System.Resources;

public partial class Administrative_NoticeView : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            //国际化
            int language;
            try
            {
                // A missing session value or any parse failure falls back to language 3.
                language = int.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                language = 3;
            }

            UIMessageManager myMessage = UIMessageManager.getInstance();

            Random randomNumber = new Random();
            // Next(0, 100) returns 0 to 99, so only 91 through 99 pass the test below, which is
            // about 9 requests in 100.
            int paraNumber = randomNumber.Next(0, 100);
            if (paraNumber > 90)
            {
                ProcessEndUserFindAll p = new ProcessEndUserFindAll();
                p.Invoke();
                int iCurrent = 0;
                if (p.IsEndUserFound == true)
                {
                    // Rows are scanned only when the finder reports that end users were found, so
                    // an empty result leaves the count at 0.
                    foreach(DataRow dr in p.ResultSet.Tables[0].Rows)
                    {
                        // Only rows whose EndUserStatus parses to exactly 1 are counted.
                        if (int.Parse(dr["EndUserStatus"].ToString()) == 1)
                            iCurrent++;
                    }
                }
                // A count of 25 or more sends the browser to the error page with id 32. The return
                // then skips all notice loading.
                if (iCurrent >= 25)
                {
                    Response.Redirect("../ErrorPage.aspx?id=" + 32.ToString());
                    return;
                }
            }

            if (!String.IsNullOrEmpty(Request.QueryString["ID"]))
            {
                Notice n = new Notice();
                n.NoticeID = Request.QueryString["ID"];

                ProcessNoticeFind p = new ProcessNoticeFind();
                p.Notice = n;
                // The finder receives the current user's ID from session along with the notice ID.
                p.CurrentUserID = Session["oaUserID"].ToString();
                p.Invoke();
                if (p.IsFound)
                {
                    // The title and the modifier line are HTML-encoded before display, with the
                    // modifier name and modify time joined by a single space.
                    lblNoticeViewTitle.Text = HttpUtility.HtmlEncode(p.Notice.NoticeTitle);
                    lblPostedBy.Text = myMessage.get(language, "common.department.PostedBy") + myMessage.get(language, "common.label.Colon"); ;
                    lblModifier.Text = HttpUtility.HtmlEncode(p.Notice.Modifier + " " + p.Notice.ModifyTime.ToString());
                    lblNoticeContent.Text = p.Notice.NoticeContents;
                }
                else
                {
                    lblNoticeViewTitle.Text = myMessage.get(language, "common.message.DataNotPresent");
                    lblNoticeViewTitle.ForeColor = System.Drawing.Color.Red;
                }

            }
            else
            {
                lblNoticeViewTitle.Text = myMessage.get(language, "common.message.DataNotPresent");
                lblNoticeViewTitle.ForeColor = System.Drawing.Color.Red;
            }
        }
    }
}
