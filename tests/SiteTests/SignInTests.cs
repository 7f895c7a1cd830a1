using System.Collections.Generic;
using Xunit;

namespace SiteTests
{
    /// <summary>The start of the program: signing in lands on the main frame with the rights read into the session.</summary>
    public class SignInTests
    {
        [Fact]
        public void AdminSignsInToTheMainFrameWithMenuHeaderDesktopAndFooter()
        {
            var web = new WebSession();
            web.SignIn("admin", "admin");
            Assert.EndsWith("/Main.aspx", web.Location.AbsolutePath);
            Assert.Equal("utf-8", web.Charset);
            Assert.Contains("name=\"desktopFrame\"", web.Html);

            web.Get("left.aspx");
            Assert.Contains("CRM/CustomerManagement.aspx", web.Html);
            Assert.Contains("Administration/DepartmentalManagement.aspx", web.Html);
            web.Get("Header.aspx");
            Assert.Equal("Administrator", web.Text("lblUserName"));
            web.Get("Desktop.aspx");
            Assert.Contains("id=\"ulNotice\"", web.Html);
            web.Get("Bottom.aspx");
            Assert.Contains("All rights reserved", web.Html);
        }

        [Fact]
        public void WrongPasswordAndEmptyCodeShowThePagesMessages()
        {
            var web = new WebSession();
            web.SignIn("admin", "not-the-password");
            Assert.EndsWith("/Login.aspx", web.Location.AbsolutePath);
            Assert.Equal("The user account or password is wrong.", web.Text("lblMessage"));

            web.SignIn("", "admin");
            Assert.Equal("Please enter your user account.", web.Text("lblMessage"));
        }

        [Fact]
        public void DisabledUserIsRefused()
        {
            string id = System.Guid.NewGuid().ToString();
            string code = "off" + id.Substring(0, 8);
            WebSession.Scalar("INSERT INTO \"EndUser\" (\"EndUserID\", \"EndUserCode\", \"EndUserName\", \"Password\", \"EndUserStatus\", \"Gender\", \"SystemPreset\") VALUES ($1, $2, $2, '21232F297A57A5A743894A0E4A801FC3', 3, 1, false)", id, code);

            var web = new WebSession();
            web.SignIn(code, "admin");
            Assert.EndsWith("/Login.aspx", web.Location.AbsolutePath);
            Assert.Equal("This account is not allowed to sign in.", web.Text("lblMessage"));
        }

        [Fact]
        public void RightsAreReadIntoTheSessionAndGateTheMenu()
        {
            string id = System.Guid.NewGuid().ToString();
            string code = "po" + id.Substring(0, 8);
            WebSession.Scalar("INSERT INTO \"EndUser\" (\"EndUserID\", \"EndUserCode\", \"EndUserName\", \"Password\", \"EndUserStatus\", \"Gender\", \"SystemPreset\") VALUES ($1, $2, $2, '21232F297A57A5A743894A0E4A801FC3', 1, 1, false)", id, code);
            // Personal office only, with the mail bit (bit 29) and not the schedule bits.
            WebSession.Scalar("INSERT INTO \"PermissionTable\" (\"PermissionTableID\", \"PORight\") VALUES ($1, $2)", id, 1 << 29);

            var web = new WebSession();
            web.SignIn(code, "admin");
            web.Get("left.aspx");
            Assert.Contains("PersonalOffice/InternalMail.aspx", web.Html);
            Assert.DoesNotContain("PersonalOffice/Schedule.aspx", web.Html);
            Assert.DoesNotContain("CRM/CustomerManagement.aspx", web.Html);
        }
    }
}
