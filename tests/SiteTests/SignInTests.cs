/*
 * Signs in through the login page with WebSession and checks where each attempt lands and which
 * messages, frames and menu links the site returns. Users made here get unique codes, so repeated
 * runs do not collide. NewUser creates accounts through Administration's UserAdd page and reads
 * each new id back from the database for the disabled-user and rights tests.
 */
using System.Collections.Generic;
using Xunit;

namespace SiteTests
{
    /// <summary>The start of the program: signing in lands on the main frame with the rights read into the session.</summary>
    public class SignInTests
    {
        /// <summary>Adds a user of the head office with the password "admin" and this status (1 normal, 3 forbidden) on
        /// Administration's UserAdd page; returns its id.</summary>
        internal static string NewUser(WebSession admin, string code, string status)
        {
            // The department id is read straight from the database and posted twice: in UserAdd's
            // query string and as the dropDepartment value.
            string department = (string)WebSession.Scalar("SELECT \"DepartmentID\" FROM \"Department\" WHERE \"ParentID\" = '00000000-0000-0000-0000-000000000000'");
            admin.Get("Administration/UserAdd.aspx?id=" + department);
            admin.Post(new Dictionary<string, string> {
                { "txtEndUserCode", code }, { "txtPassword", "admin" }, { "txtConfirmPassword", "admin" }, { "txtUserName", code },
                { "dropGender", "1" }, { "dropDepartment", department }, { "dropEndUserStatus", status } }, "btnSave");
            // The code is unique per call, so this lookup finds the one row the save inserted. It
            // yields null if the save was refused.
            return (string)WebSession.Scalar("SELECT \"EndUserID\" FROM \"EndUser\" WHERE \"EndUserCode\" = $1", code);
        }

        [Fact]
        public void AdminSignsInToTheMainFrameWithMenuHeaderDesktopAndFooter()
        {
            var web = new WebSession();
            web.SignIn("admin", "admin");
            // Location is the URL of the last response after redirects are followed, so this
            // checks where sign-in ended, not where the form was posted.
            Assert.EndsWith("/Main.aspx", web.Location.AbsolutePath);
            // Charset comes from the response's Content-Type header.
            Assert.Equal("utf-8", web.Charset);
            Assert.Contains("name=\"desktopFrame\"", web.Html);

            web.Get("left.aspx");
            // The administrator's menu carries both CRM and Administration links. The rights test
            // below checks that a restricted user lacks the CRM one.
            Assert.Contains("CRM/CustomerManagement.aspx", web.Html);
            Assert.Contains("Administration/DepartmentalManagement.aspx", web.Html);
            // The left pane's search: a match lists it; then a keyword matching nothing says so and lists nothing.
            Assert.Contains("GQuery(", web.Post(new Dictionary<string, string> { { "txtKeyword", "admin" } }, "btnInquiry"));
            web.Post(new Dictionary<string, string> { { "txtKeyword", "zz-no-such-name" } }, "btnInquiry");
            // Text returns the decoded inner text of the element with this id, so the label must
            // be present and hold exactly this message.
            Assert.Equal("No data found.", web.Text("lblDataNotFound"));
            Assert.DoesNotContain("id=\"gridviewCommon\"", web.Html);
            web.Get("Header.aspx");
            Assert.Equal("Administrator", web.Text("lblUserName"));
            web.Get("Desktop.aspx");
            Assert.Contains("id=\"ulNotice\"", web.Html);
            web.Get("Bottom.aspx");
            Assert.Contains("All rights reserved", web.Html);
        }

        [Fact]
        public void TheLockedScreenOpensOnlyWithThePasswordWhichItDoesNotSend()
        {
            var web = WebSession.Admin();
            web.Get("Lock.aspx");
            Assert.DoesNotContain("21232F297A57A5A743894A0E4A801FC3", web.Html);
            // PostBack sets __EVENTTARGET to btnOK, so the server runs the button's event with the
            // typed password. A wrong one leaves the browser on Lock.aspx with a script that
            // alerts hidWrongPassword's value.
            web.PostBack("btnOK", "", new Dictionary<string, string> { { "txtPassword", "not-the-password" } });
            Assert.EndsWith("/Lock.aspx", web.Location.AbsolutePath);
            Assert.Contains("alert(document.getElementById('hidWrongPassword').value);", web.Html);
            web.PostBack("btnOK", "", new Dictionary<string, string> { { "txtPassword", "admin" } });
            Assert.EndsWith("/Main.aspx", web.Location.AbsolutePath);
        }

        [Fact]
        public void WrongPasswordAndEmptyCodeShowThePagesMessages()
        {
            var web = new WebSession();
            web.SignIn("admin", "not-the-password");
            // A refused sign-in stays on Login.aspx instead of redirecting, so the message is read
            // from that page.
            Assert.EndsWith("/Login.aspx", web.Location.AbsolutePath);
            Assert.Equal("The user account or password is wrong.", web.Text("lblMessage"));

            web.SignIn("", "admin");
            Assert.Equal("Please enter your user account.", web.Text("lblMessage"));
        }

        [Fact]
        public void DisabledUserIsRefused()
        {
            string code = "off" + System.Guid.NewGuid().ToString("N").Substring(0, 8);
            // Status 3 creates the account as forbidden. Its password is "admin", like every
            // account NewUser makes.
            NewUser(WebSession.Admin(), code, "3");

            var web = new WebSession();
            web.SignIn(code, "admin");
            Assert.EndsWith("/Login.aspx", web.Location.AbsolutePath);
            Assert.Equal("This account is not allowed to sign in.", web.Text("lblMessage"));
        }

        [Fact]
        public void RightsAreReadIntoTheSessionAndGateTheMenu()
        {
            string code = "po" + System.Guid.NewGuid().ToString("N").Substring(0, 8);
            var admin = WebSession.Admin();
            string id = NewUser(admin, code, "1");
            // Personal office only, with the mail right (chk111, bit 29) and not the schedule rights.
            admin.Get("Administration/PermissionEidt.aspx?id=" + id + "&type=1");
            // Only chk111 is posted as checked, so the saved rights are that box alone. The page's
            // hidden fields go along because WebSession.Post adds them.
            admin.Post(new Dictionary<string, string> { { "chk111", "on" } }, "btnSave");

            // A fresh WebSession has its own cookies, so the menu below is built from the new
            // user's rights, not the administrator's.
            var web = new WebSession();
            web.SignIn(code, "admin");
            web.Get("left.aspx");
            Assert.Contains("PersonalOffice/InternalMail.aspx", web.Html);
            Assert.DoesNotContain("PersonalOffice/Schedule.aspx", web.Html);
            Assert.DoesNotContain("CRM/CustomerManagement.aspx", web.Html);
        }
    }
}
