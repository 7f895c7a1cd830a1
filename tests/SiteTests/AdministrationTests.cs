/*
 * Drives the administration pages end to end through WebSession. Each test loads a page with Get,
 * submits fields with Post naming the button that fires, then checks the returned HTML, the page
 * it landed on (Location) or the database read back with WebSession.Scalar. The helpers
 * NewDepartment, NewUser and NewRole create rows through the same pages and find them again by a
 * name from Unique, so tests do not read each other's rows. Tests that insert rows directly or
 * change shared settings undo that in a finally block. The SQL is PostgreSQL, with $1, $2
 * placeholders filled from Scalar's trailing arguments.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;
using static SiteTests.WebSession;

namespace SiteTests
{
    /// <summary>The administration pages: organisation, users, roles and permissions.</summary>
    public class AdministrationTests
    {
        /// <summary>
        /// The all-zero GUID in hyphenated form. The queries here use it as the ParentID of the
        /// root department and as the EndUserID of the public Setting row and public settings page.
        /// </summary>
        private const string EmptyGuid = "00000000-0000-0000-0000-000000000000";

        /// <summary>
        /// Appends the first 10 hex digits of a new GUID in N format (32 lower-case digits, no
        /// hyphens). Unique("Dept") gives a 14-character name: Dept followed by ten characters of
        /// 0-9a-f. Tests look their rows up by these names, so a row left by an earlier run is not
        /// matched.
        /// </summary>
        private static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 10);
        }

        /// <summary>
        /// Reads the id of the department whose ParentID is EmptyGuid. New departments and users
        /// are placed under it, and the move test compares a parent's ParentID against it.
        /// </summary>
        private static string RootDepartment()
        {
            return (string)WebSession.Scalar("SELECT \"DepartmentID\" FROM \"Department\" WHERE \"ParentID\" = $1", EmptyGuid);
        }

        /// <summary>
        /// Creates a department under parent through the add page and returns its id, found by the
        /// unique name. It fails the calling test at once unless the page answers with the script
        /// that sends the parent frame back to DepartmentalManagement.aspx. The other add and edit
        /// pages here report a successful save the same way.
        /// </summary>
        private static string NewDepartment(WebSession web, string parent, string name)
        {
            // The add page is loaded first so that the following Post submits its form.
            web.Get("Administration/DepartmentAdd.aspx?pid=" + parent);
            web.Post(new Dictionary<string, string> {
                { "txtSortNumber", "5" }, { "txtDepartmentName", name }, { "DropParentDepartment", parent }, { "txtRemarks", "made by a test" } }, "btnSave");
            Assert.Contains("parent.location.href='DepartmentalManagement.aspx'", web.Html);
            return (string)WebSession.Scalar("SELECT \"DepartmentID\" FROM \"Department\" WHERE \"DepartmentName\" = $1", name);
        }

        /// <summary>
        /// Adds a user in the given department, with password secret1 and the role whose RoleType
        /// is gen, and returns the new EndUserID found by code. Later SignIn calls rely on that
        /// password. The user's RoleMember row (and any Setting row) must go before the EndUser
        /// row; RemoveUser deletes them in that order.
        /// </summary>
        private static string NewUser(WebSession web, string code, string department)
        {
            web.Get("Administration/UserAdd.aspx?id=" + department);
            // The gen role's id is read from the table because dropEndUserRole is posted as an id
            // value.
            string role = (string)WebSession.Scalar("SELECT \"RoleID\" FROM \"Role\" WHERE \"RoleType\" = 'gen'");
            web.Post(new Dictionary<string, string> {
                { "txtEndUserCode", code }, { "txtPassword", "secret1" }, { "txtConfirmPassword", "secret1" },
                { "txtUserName", "Test " + code }, { "txtForeignName", "" }, { "dropGender", "1" }, { "dropDepartment", department },
                { "dropEndUserRole", role }, { "dropEndUserStatus", "1" }, { "txtEmail", code + "@example.com" } }, "btnSave");
            Assert.Contains("parent.location.href='UserManagement.aspx'", web.Html);
            return (string)WebSession.Scalar("SELECT \"EndUserID\" FROM \"EndUser\" WHERE \"EndUserCode\" = $1", code);
        }

        // ---------------------------------------------------------------- organisation

        [Fact]
        public void DepartmentIsAddedShownInTheTreeEditedAndDeleted()
        {
            // Admin() comes in through the using static directive on WebSession. The tests use the
            // session it returns for every page that needs administrator rights.
            var web = Admin();
            string root = RootDepartment();
            string name = Unique("Dept");
            string id = NewDepartment(web, root, name);
            Assert.NotNull(id);
            // The parent is checked in the table as well as on the page. Scalar returns an object,
            // and Equal compares it with the root's id string.
            Assert.Equal(root, WebSession.Scalar("SELECT \"ParentID\" FROM \"Department\" WHERE \"DepartmentID\" = $1", id));

            web.Get("Administration/DepartmentalManagement.aspx");
            // The tree shows a department as its name in square brackets, next to a link to its
            // details page by id.
            Assert.Contains("[" + name + "]", web.Html);
            Assert.Contains("DepartmentDetails.aspx?id=" + id, web.Html);

            web.Get("Administration/DepartmentDetails.aspx?id=" + id);
            Assert.Contains("value=\"" + name + "\"", web.Html);
            // Appending x makes the new name differ from the old one, so the read-back shows that
            // the update took effect.
            web.Post(new Dictionary<string, string> { { "txtDepartmentName", name + "x" }, { "txtSortNumber", "7" } }, "btnSaveModify");
            Assert.Contains("parent.location.href='DepartmentalManagement.aspx'", web.Html);
            Assert.Equal(name + "x", WebSession.Scalar("SELECT \"DepartmentName\" FROM \"Department\" WHERE \"DepartmentID\" = $1", id));
            // SortNumber comes back as an int, so the expected value is the int 7. The count(*)
            // checks compare with long literals such as 0L because PostgreSQL returns count as
            // bigint.
            Assert.Equal(7, WebSession.Scalar("SELECT \"SortNumber\" FROM \"Department\" WHERE \"DepartmentID\" = $1", id));

            web.Get("Administration/DepartmentDetails.aspx?id=" + id);
            // Delete posts no fields: the button name alone picks the action, and the row must
            // then be gone.
            web.Post(new Dictionary<string, string>(), "btnDeleteDepartment");
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"Department\" WHERE \"DepartmentID\" = $1", id));
        }

        /// <summary>
        /// Builds a parent with one child. It checks two refusals on the parent, then one on the
        /// child once a user sits in it.
        /// </summary>
        [Fact]
        public void DepartmentWithChildrenOrMembersIsNotDeletedAndCannotMoveUnderItsChild()
        {
            var web = Admin();
            string parent = NewDepartment(web, RootDepartment(), Unique("Parent"));
            string child = NewDepartment(web, parent, Unique("Child"));

            web.Get("Administration/DepartmentDetails.aspx?id=" + parent);
            // The delete is refused while the child exists, and the answer contains
            // valxChildDepartment. The count of 1L shows the row is still there.
            web.Post(new Dictionary<string, string>(), "btnDeleteDepartment");
            Assert.Equal(1L, WebSession.Scalar("SELECT count(*) FROM \"Department\" WHERE \"DepartmentID\" = $1", parent));
            Assert.Contains("valxChildDepartment", web.Html);

            // A department cannot be put under its own child.
            web.Get("Administration/DepartmentDetails.aspx?id=" + parent);
            // Putting the parent under its own child would make a cycle. The save must leave the
            // parent under the root.
            web.Post(new Dictionary<string, string> { { "DropParentDepartment", child } }, "btnSaveModify");
            Assert.Equal(RootDepartment(), WebSession.Scalar("SELECT \"ParentID\" FROM \"Department\" WHERE \"DepartmentID\" = $1", parent));

            // A department holding a user is not deleted either.
            string user = NewUser(web, Unique("m"), child);
            // The child has no sub-departments but now holds the user just made, and that alone
            // must block its delete.
            web.Get("Administration/DepartmentDetails.aspx?id=" + child);
            web.Post(new Dictionary<string, string>(), "btnDeleteDepartment");
            Assert.Equal(1L, WebSession.Scalar("SELECT count(*) FROM \"Department\" WHERE \"DepartmentID\" = $1", child));
            // The user's RoleMember row goes before the EndUser row it refers to.
            WebSession.Scalar("DELETE FROM \"RoleMember\" WHERE \"EndUserID\" = $1", user);
            WebSession.Scalar("DELETE FROM \"EndUser\" WHERE \"EndUserID\" = $1", user);
        }

        [Fact]
        public void CompanyRecordIsSavedAndShown()
        {
            var web = Admin();
            string name = Unique("Company");
            web.Get("Administration/CompanyInfo.aspx");
            web.Post(new Dictionary<string, string> {
                { "txtCompanyName", name }, { "txtCity", "Lyon" }, { "txtPhone", "555-0100" }, { "txtEMail", "info@example.com" } }, "btnSave");
            // The unique name must come back under IsMaster, so the form saved the master company
            // rather than another row.
            Assert.Equal(name, WebSession.Scalar("SELECT \"CompanyName\" FROM \"Company\" WHERE \"IsMaster\" AND \"CompanyName\" = $1", name));
            Assert.Equal(name, web.Text("lblCompanyNameValue"));
            Assert.Equal("Lyon", web.Text("lblCityValue"));
            // Exactly one master row must remain, so the save updated the existing record instead
            // of adding a second one.
            Assert.Equal(1L, WebSession.Scalar("SELECT count(*) FROM \"Company\" WHERE \"IsMaster\""));
        }

        // ---------------------------------------------------------------- users

        [Fact]
        public void UserIsAddedListedShownAndEdited()
        {
            var web = Admin();
            string root = RootDepartment();
            string code = Unique("u");
            string id = NewUser(web, code, root);
            Assert.NotNull(id);
            // NewUser placed the user in the gen role, so exactly one RoleMember row joins to that
            // role type.
            Assert.Equal(1L, WebSession.Scalar("SELECT count(*) FROM \"RoleMember\" m JOIN \"Role\" r ON r.\"RoleID\" = m.\"RoleID\" WHERE m.\"EndUserID\" = $1 AND r.\"RoleType\" = 'gen'", id));

            web.Get("Administration/UserManagement.aspx");
            Assert.Contains("UserInfo.aspx?id=" + id, web.Html);
            // The management page links its add page with the department id that NewUser passed
            // in.
            Assert.Contains("UserAdd.aspx?id=" + root, web.Html);

            web.Get("Administration/UserInfo.aspx?id=" + id);
            Assert.Contains("Test " + code, web.Html);
            Assert.Contains(code + "@example.com", web.Html);

            web.Get("Administration/UserEdit.aspx?id=" + id);
            // The edit posts a new name and a matching pair of new passwords. The name is read
            // back here; the password is tested by signing in below.
            web.Post(new Dictionary<string, string> { { "txtUserName", "Renamed " + code }, { "txtPassword", "secret2" }, { "txtConfirmPassword", "secret2" } }, "btnSaveModify");
            Assert.Equal("Renamed " + code, WebSession.Scalar("SELECT \"EndUserName\" FROM \"EndUser\" WHERE \"EndUserID\" = $1", id));

            // The new password signs the user in.
            var user = new WebSession();
            // A separate WebSession signs in as the user. If the sign-in failed, its page would
            // still hold the login form's txtPassword field.
            user.SignIn(code, "secret2");
            Assert.DoesNotContain("txtPassword", user.Html);
            // Removes the user's Setting, RoleMember and EndUser rows in that order.
            RemoveUser(id);
        }

        [Fact]
        public void UserCodeMustBeUnusedAndPasswordsMustMatch()
        {
            var web = Admin();
            string root = RootDepartment();
            web.Get("Administration/UserAdd.aspx?id=" + root);
            // admin already exists, so this post must not land on the script that returns to
            // UserManagement.aspx, and admin must still have a single row.
            web.Post(new Dictionary<string, string> {
                { "txtEndUserCode", "admin" }, { "txtPassword", "a" }, { "txtConfirmPassword", "a" }, { "txtUserName", "Twin" },
                { "dropGender", "1" }, { "dropDepartment", root }, { "dropEndUserStatus", "1" } }, "btnSave");
            Assert.DoesNotContain("UserManagement.aspx'", web.Html);
            Assert.Equal(1L, WebSession.Scalar("SELECT count(*) FROM \"EndUser\" WHERE \"EndUserCode\" = 'admin'"));

            string code = Unique("p");
            web.Get("Administration/UserAdd.aspx?id=" + root);
            // The passwords one and two differ, so no row may appear under the unique code.
            web.Post(new Dictionary<string, string> {
                { "txtEndUserCode", code }, { "txtPassword", "one" }, { "txtConfirmPassword", "two" }, { "txtUserName", "Mismatch" },
                { "dropGender", "1" }, { "dropDepartment", root }, { "dropEndUserStatus", "1" } }, "btnSave");
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"EndUser\" WHERE \"EndUserCode\" = $1", code));
        }

        [Fact]
        public void FreeEditionCapRefusesAUserPastTheTwentieth()
        {
            var web = Admin();
            string stem = Unique("cap");
            // active counts users with EndUserStatus 1 before the test. The loop adds 20 − active
            // more: with 17 active it adds stem17, stem18 and stem19 and the total reaches 20.
            // With 20 or more already active it adds none.
            long active = (long)WebSession.Scalar("SELECT count(*) FROM \"EndUser\" WHERE \"EndUserStatus\" = 1");
            try
            {
                for (long i = active; i < 20; i++)
                {
                    NewUser(web, stem + i, RootDepartment());
                }
                // At the cap the add page must drop its save button and fill lblLicenseWarning.
                // The regex requires at least one character of text before the next tag.
                web.Get("Administration/UserAdd.aspx?id=" + RootDepartment());
                Assert.DoesNotContain("name=\"btnSave\"", web.Html);
                Assert.Matches("id=\"lblLicenseWarning\"[^>]*>[^<]+<", web.Html);
            }
            finally
            {
                // Every user this test made has a code starting with stem, so LIKE stem% removes
                // them all, memberships first. The finally runs even when an assertion failed
                // partway through the loop.
                WebSession.Scalar("DELETE FROM \"RoleMember\" WHERE \"EndUserID\" IN (SELECT \"EndUserID\" FROM \"EndUser\" WHERE \"EndUserCode\" LIKE $1)", stem + "%");
                WebSession.Scalar("DELETE FROM \"EndUser\" WHERE \"EndUserCode\" LIKE $1", stem + "%");
            }
        }
            // ---------------------------------------------------------------- roles and permissions

        private static string NewRole(WebSession web, string name)
        {
            // Creates a role with sequence 9 and the same name in all five name fields, then finds
            // it by RoleName3. The unique name makes that lookup match only this role.
            web.Get("Administration/RoleEdit.aspx");
            web.Post(new Dictionary<string, string> {
                { "txtSequence", "9" }, { "txtRoleName1", name }, { "txtRoleName2", name }, { "txtRoleName3", name },
                { "txtRoleName4", name }, { "txtRoleName5", name } }, "btnSave");
            Assert.Contains("parent.location.href='RolesPermissions.aspx'", web.Html);
            return (string)WebSession.Scalar("SELECT \"RoleID\" FROM \"Role\" WHERE \"RoleName3\" = $1", name);
        }

        [Fact]
        public void RoleIsCreatedListedGivenMembersRenamedAndDeleted()
        {
            var web = Admin();
            string name = Unique("Role");
            string id = NewRole(web, name);
            Assert.NotNull(id);

            web.Get("Administration/RolesPermissions.aspx");
            Assert.Contains(name, web.Html);
            // The list calls RoleEdit with the id in single quotes, which the page's HTML encoding
            // writes as &#39;.
            Assert.Contains("RoleEdit(&#39;" + id + "&#39;)", web.Html);

            // The member panel's picker, tree click and Remove come from departmentaffair.js, the Delete's confirm from
            // administration.js; the page posts the members' ids as its script leaves them in hidRoleMember.
            string user = NewUser(web, Unique("r"), RootDepartment());
            string gone = NewUser(web, Unique("r"), RootDepartment());
            web.Get("Administration/RoleEdit.aspx?id=" + id);
            Assert.Contains("Scripts/departmentaffair.js", web.Html);
            Assert.Contains("Scripts/administration.js", web.Html);
            // The lookahead finds the input whose id is btnDelete wherever id stands among its
            // attributes. The input's onclick must then call presentConfirm with btnDeleteTrue,
            // quoted either raw or as &#39;.
            Assert.Matches("<input(?=[^>]*id=\"btnDelete\")[^>]*onclick=\"presentConfirm\\((&#39;|')btnDeleteTrue(&#39;|')\\)\"", web.Html);
            // hidRoleMember takes the members' ids, each followed by a comma, the last included.
            // Posting two ids with btnSave2 must leave two RoleMember rows.
            web.Post(new Dictionary<string, string> { { "hidRoleMember", user + "," + gone + "," } }, "btnSave2");
            Assert.Equal(2L, WebSession.Scalar("SELECT count(*) FROM \"RoleMember\" WHERE \"RoleID\" = $1", id));
            web.Get("Administration/RoleEdit.aspx?id=" + id);
            // Group 1 captures the value attribute of the hidden field, again found by a lookahead
            // on its id. The reloaded page must list both ids in the same comma-terminated form.
            string members = Regex.Match(web.Html, "<input(?=[^>]*id=\"hidRoleMember\")[^>]*value=\"([^\"]*)\"").Groups[1].Value;
            Assert.Contains(user + ",", members);
            Assert.Contains(gone + ",", members);
            // Posting only user's id replaces the whole set: user stays a member and gone is
            // dropped.
            web.Post(new Dictionary<string, string> { { "hidRoleMember", user + "," } }, "btnSave2");
            Assert.Equal(1L, WebSession.Scalar("SELECT count(*) FROM \"RoleMember\" WHERE \"RoleID\" = $1 AND \"EndUserID\" = $2", id, user));
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"RoleMember\" WHERE \"RoleID\" = $1 AND \"EndUserID\" = $2", id, gone));
            web.Get("Administration/RoleEdit.aspx?id=" + id);
            // The reloaded page shows the member's name, and NewUser names every user Test
            // followed by the code.
            Assert.Contains("Test ", web.Html);

            // The rename posts only RoleName3 with btnSave, and that column is read back.
            web.Post(new Dictionary<string, string> { { "txtRoleName3", name + "x" } }, "btnSave");
            Assert.Equal(name + "x", WebSession.Scalar("SELECT \"RoleName3\" FROM \"Role\" WHERE \"RoleID\" = $1", id));

            web.Get("Administration/RoleEdit.aspx?id=" + id);
            // btnDeleteTrue is the button the confirm script names, posted here directly. The role
            // and every RoleMember row for it must be gone.
            web.Post(new Dictionary<string, string>(), "btnDeleteTrue");
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"Role\" WHERE \"RoleID\" = $1", id));
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"RoleMember\" WHERE \"RoleID\" = $1", id));
            RemoveUser(user);
            RemoveUser(gone);
        }

        [Fact]
        public void PresetRoleKeepsItsNamesAndCannotBeDeleted()
        {
            var web = Admin();
            // NewUser relies on the gen role. Its edit page must offer no delete button and must
            // show txtRoleName3 read-only, with either capitalisation of readonly accepted.
            string gen = (string)WebSession.Scalar("SELECT \"RoleID\" FROM \"Role\" WHERE \"RoleType\" = 'gen'");
            web.Get("Administration/RoleEdit.aspx?id=" + gen);
            Assert.DoesNotContain("id=\"btnDelete\"", web.Html);
            Assert.Matches("id=\"txtRoleName3\"[^>]*[Rr]eadonly", web.Html);
        }

        [Fact]
        public void RoleRightsAreSavedFromTheRoleAndReloaded()
        {
            var web = Admin();
            string id = NewRole(web, Unique("Rights"));
            web.Get("Administration/RoleEdit.aspx?id=" + id);
            // btnEditRolePermission leaves the role page for the permission page, and that page's
            // save returns to RoleEdit.aspx.
            web.Post(new Dictionary<string, string>(), "btnEditRolePermission");
            Assert.Contains("PermissionEidt.aspx", web.Location.AbsolutePath);
            web.Post(new Dictionary<string, string> { { "chk111", "on" }, { "chk713", "on" } }, "btnSave");
            Assert.Contains("RoleEdit.aspx", web.Location.AbsolutePath);
            // In the numbers this file uses, a box chkDNN sets bit 40 − NN in a column picked by
            // its first digit. chk111 gives 1 << 29 in PORight, chk713 gives 1 << 27 in ADRight,
            // and chk720 gives 2^20 in a later test. The PermissionTable row is keyed by the
            // role's id.
            Assert.Equal(1 << 29, WebSession.Scalar("SELECT \"PORight\" FROM \"PermissionTable\" WHERE \"PermissionTableID\" = $1", id));
            Assert.Equal(1 << 27, WebSession.Scalar("SELECT \"ADRight\" FROM \"PermissionTable\" WHERE \"PermissionTableID\" = $1", id));

            // The role's rights reload with type=2, where a user's use type=1. chk111 must come
            // back checked, and chk112, never posted, unchecked.
            web.Get("Administration/PermissionEidt.aspx?id=" + id + "&type=2");
            Assert.Matches("id=\"chk111\"[^>]*checked", web.Html);
            Assert.DoesNotMatch("id=\"chk112\"[^>]*checked", web.Html);
        }

        /// <summary>
        /// Gives a new user three rights and checks that the menu and the department page show
        /// them. It then keeps only chk113 and checks that both disappear after a fresh sign-in.
        /// </summary>
        [Fact]
        public void RightTakenAwayHidesItsMenuItemAndPageActionAtNextSignIn()
        {
            var web = Admin();
            string code = Unique("g");
            string user = NewUser(web, code, RootDepartment());

            // Internal mail (chk111), sending messages (chk113) and the departments right (chk713).
            web.Get("Administration/PermissionEidt.aspx?id=" + user + "&type=1");
            web.Post(new Dictionary<string, string> { { "chk111", "on" }, { "chk113", "on" }, { "chk713", "on" } }, "btnSave");
            // A new WebSession signs in as the user, so its pages reflect the rights as saved at
            // that moment.
            var member = new WebSession();
            member.SignIn(code, "secret1");
            member.Get("left.aspx");
            Assert.Contains("PersonalOffice/InternalMail.aspx", member.Html);
            member.Get("Administration/DepartmentDetails.aspx?id=" + RootDepartment());
            Assert.Contains("name=\"btnSaveModify\"", member.Html);

            web.Get("Administration/PermissionEidt.aspx?id=" + user + "&type=1");
            web.Post(new Dictionary<string, string> { { "chk113", "on" } }, "btnSave");
            // The session is created again rather than reused, because the test asserts the state
            // at the next sign-in.
            member = new WebSession();
            member.SignIn(code, "secret1");
            member.Get("left.aspx");
            Assert.DoesNotContain("PersonalOffice/InternalMail.aspx", member.Html);
            member.Get("Administration/DepartmentDetails.aspx?id=" + RootDepartment());
            Assert.DoesNotContain("name=\"btnSaveModify\"", member.Html);

            // Without the roles-and-permissions right the permission page saves nothing.
            member.Get("Administration/PermissionEidt.aspx?id=" + user + "&type=1");
            Assert.DoesNotContain("name=\"btnSave\"", member.Html);
            RemoveUser(user);
        }

        // ---------------------------------------------------------------- menu entries, settings

        private static void RemoveUser(string user)
        {
            // The Setting and RoleMember rows are deleted before the EndUser row they name.
            WebSession.Scalar("DELETE FROM \"Setting\" WHERE \"EndUserID\" = $1", user);
            WebSession.Scalar("DELETE FROM \"RoleMember\" WHERE \"EndUserID\" = $1", user);
            WebSession.Scalar("DELETE FROM \"EndUser\" WHERE \"EndUserID\" = $1", user);
        }

        [Fact]
        public void SystemMenuEntriesOpenPublicSettingsAboutAndTheStaffTreeResult()
        {
            var web = Admin();
            web.Get("left.aspx");
            Assert.Contains("PublicSettings.aspx", web.Html);
            Assert.Contains("About.aspx", web.Html);

            web.Get("Administration/PublicSettings.aspx");
            // The public settings page frames Settings.aspx for EmptyGuid, the same id under which
            // the weather test below reads the public Setting row.
            Assert.Contains("src=\"Settings.aspx?id=" + EmptyGuid + "\"", web.Html);
            Assert.Contains("BasicInfoManagement.aspx", web.Html);

            web.Get("Administration/About.aspx");
            // About.aspx must report the count of all EndUser rows, whatever their status.
            // ToString turns the long count into the label's text.
            Assert.Equal(WebSession.Scalar("SELECT count(*) FROM \"EndUser\"").ToString(), web.Text("lblUsedUserValue"));
            Assert.False(string.IsNullOrEmpty(web.Text("lblVersionValue")));
            Assert.Contains("SystemLog.aspx", web.Html);

            // The staff tree's link to a user opens the user's profile inside the result page.
            string admin = (string)WebSession.Scalar("SELECT \"EndUserID\" FROM \"EndUser\" WHERE \"EndUserCode\" = 'admin'");
            // gtype picks what the staff tree's link opens. An EndUser id frames UserInfo.aspx
            // with qr=qr, its & written as &amp;, under the title User info. For a Customer, only
            // the framed CRM address is checked, with EmptyGuid as the id.
            web.Get("Administration/QueryResult.aspx?gtype=EndUser&gid=" + admin + "&e=1");
            Assert.Contains("src=\"UserInfo.aspx?id=" + admin + "&amp;qr=qr\"", web.Html);
            Assert.Equal("User info", web.Text("lblQueryResult"));
            web.Get("Administration/QueryResult.aspx?gtype=Customer&gid=" + EmptyGuid);
            Assert.Contains("src=\"../CRM/CustomerSupplierEdit.aspx?id=" + EmptyGuid, web.Html);
        }

        [Fact]
        public void PersonalSettingsAreSavedForTheUserAndShownAgain()
        {
            var web = Admin();
            string admin = (string)WebSession.Scalar("SELECT \"EndUserID\" FROM \"EndUser\" WHERE \"EndUserCode\" = 'admin'");
            web.Get("Administration/PersonalSettings.aspx");
            // The personal settings page frames Settings.aspx for the signed-in admin's own id.
            Assert.Contains("Settings.aspx?id=" + admin, web.Html);

            string user = NewUser(web, Unique("s"), RootDepartment());
            try
            {
                // A unique weather link makes the later value check match only this save.
                string link = "http://example.com/" + Unique("w");
                web.Get("Administration/Settings.aspx?id=" + user);
                web.Post(new Dictionary<string, string> {
                    { "txtMailboxCapacity", "120" }, { "txtPersonalFileCabinetCapacity", "80" }, { "txtMailNumberPerPage", "15" },
                    { "txtMaxMailNumberPerPage", "40" }, { "txtRecordNumberPerPage", "12" }, { "txtMaxRecordNumberPerPage", "30" },
                    { "txtDefaultSearchDateRange", "9" }, { "chkNameMode", "on" }, { "txtWeatherLink", link },
                    { "txtMailAttachmentSizeLimit", "5" } }, "btnSave");
                // A successful save lands on Result.aspx. The record count per page reads back as
                // the int 12, and NameMode as true from the ticked box.
                Assert.EndsWith("/Result.aspx", web.Location.AbsolutePath);
                Assert.Equal(12, WebSession.Scalar("SELECT \"RecordNumberPerPage\" FROM \"Setting\" WHERE \"EndUserID\" = $1", user));
                Assert.Equal(true, WebSession.Scalar("SELECT \"NameMode\" FROM \"Setting\" WHERE \"EndUserID\" = $1", user));

                // The result page returns to the settings, which show the saved values.
                web.Post(new Dictionary<string, string>(), "btnReturn");
                // btnReturn on the result page goes back to Settings.aspx, which must show the
                // saved link and the mailbox capacity.
                Assert.Contains("Settings.aspx", web.Location.AbsolutePath);
                Assert.Contains("value=\"" + link + "\"", web.Html);
                Assert.Contains("value=\"120\"", web.Html);
            }
            finally
            {
                RemoveUser(user);
            }
        }

        [Fact]
        public void SettingsRefuseAPageSizeAboveItsMaximumAndAnAttachmentLimitAbove1000()
        {
            var web = Admin();
            // A fresh GUID with no user behind it. The refused saves must create no Setting row
            // under it, and the finally deletes any row found there.
            string id = Guid.NewGuid().ToString();
            try
            {
                // This first set posts 60 mails per page against a maximum of 50. Every other
                // value is in range, so that pair alone makes the page refuse and stay on
                // Settings.aspx.
                var fields = new Dictionary<string, string> {
                    { "txtMailboxCapacity", "100" }, { "txtPersonalFileCabinetCapacity", "100" }, { "txtMailNumberPerPage", "60" },
                    { "txtMaxMailNumberPerPage", "50" }, { "txtRecordNumberPerPage", "10" }, { "txtMaxRecordNumberPerPage", "50" },
                    { "txtDefaultSearchDateRange", "7" }, { "txtWeatherLink", "" }, { "txtMailAttachmentSizeLimit", "1" } };
                web.Get("Administration/Settings.aspx?id=" + id);
                web.Post(fields, "btnSave");
                Assert.Contains("Settings.aspx", web.Location.AbsolutePath);
                Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"Setting\" WHERE \"EndUserID\" = $1", id));

                // The page size is now valid (10 against 50), and the attachment limit is 1001,
                // one above 1000, so this save is refused for that field alone.
                fields["txtMailNumberPerPage"] = "10";
                fields["txtMailAttachmentSizeLimit"] = "1001";
                web.Get("Administration/Settings.aspx?id=" + id);
                web.Post(fields, "btnSave");
                Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"Setting\" WHERE \"EndUserID\" = $1", id));
            }
            finally
            {
                WebSession.Scalar("DELETE FROM \"Setting\" WHERE \"EndUserID\" = $1", id);
            }
        }

        // ---------------------------------------------------------------- basic data

        private static string ValueOf(string name)
        {
            // Finds a DataDictionary id by its third text. The tests store unique names there, so
            // at most one row matches.
            return (string)WebSession.Scalar("SELECT \"ID\" FROM \"DataDictionary\" WHERE \"DataValue3\" = $1", name);
        }

        private static Dictionary<string, string> Values(string sequence, string name)
        {
            // Builds the edit form's fields with one name in all five texts and the given
            // sequence. Tests blank or change single entries afterwards.
            return new Dictionary<string, string> {
                { "txtSequence", sequence }, { "txtDataValue1", name }, { "txtDataValue2", name }, { "txtDataValue3", name },
                { "txtDataValue4", name }, { "txtDataValue5", name } };
        }

        [Fact]
        public void DictionaryValueIsAddedListedEditedAndDeleted()
        {
            var web = Admin();
            web.Get("Administration/BasicInfoManagement.aspx");
            // Category 45 is the one these tests add values to, and the management page must link
            // its list.
            Assert.Contains("href=\"BasicInfoList.aspx?datatype=45\"", web.Html);

            web.Get("Administration/BasicInfoList.aspx?datatype=45");
            // Add on the list leads to BasicInfoEdit.aspx for a new value. Saving returns to the
            // list, which then shows the name and its edit link.
            web.Post(new Dictionary<string, string>(), "btnAdd");
            Assert.Contains("BasicInfoEdit.aspx", web.Location.AbsolutePath);
            string name = Unique("Cert");
            web.Post(Values("7", name), "btnSave");
            Assert.EndsWith("/BasicInfoList.aspx", web.Location.AbsolutePath);
            string id = ValueOf(name);
            Assert.NotNull(id);
            // DataType comes back as the int 45, so the value went into the category the list was
            // opened with.
            Assert.Equal(45, WebSession.Scalar("SELECT \"DataType\" FROM \"DataDictionary\" WHERE \"ID\" = $1", id));
            Assert.Contains(name, web.Html);
            Assert.Contains("BasicInfoEdit.aspx?id=" + id, web.Html);

            web.Get("Administration/BasicInfoEdit.aspx?id=" + id);
            Assert.Contains("value=\"" + name + "\"", web.Html);
            web.Post(Values("8", name + "x"), "btnSave");
            Assert.Equal(name + "x", WebSession.Scalar("SELECT \"DataValue3\" FROM \"DataDictionary\" WHERE \"ID\" = $1", id));
            Assert.Equal(8, WebSession.Scalar("SELECT \"Sequence\" FROM \"DataDictionary\" WHERE \"ID\" = $1", id));

            // A request without the basic-data right deletes nothing.
            new WebSession().Get("Administration/CommonDelete.aspx?Type=datadictionary&id=" + id + "&datatype=45");
            // The request from a session that never signed in must leave the row in place. The
            // same request from the admin session deletes it and returns to the list.
            Assert.Equal(1L, WebSession.Scalar("SELECT count(*) FROM \"DataDictionary\" WHERE \"ID\" = $1", id));
            web.Get("Administration/CommonDelete.aspx?Type=datadictionary&id=" + id + "&datatype=45");
            Assert.EndsWith("/BasicInfoList.aspx", web.Location.AbsolutePath);
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"DataDictionary\" WHERE \"ID\" = $1", id));
        }

        [Fact]
        public void DictionaryValueNeedsItsEnglishTextAndAPresetValueKeepsItsTexts()
        {
            var web = Admin();
            string name = Unique("Cert");
            // The edit page is opened here with datatype=45 directly, without going through the
            // list.
            web.Get("Administration/BasicInfoEdit.aspx?datatype=45");
            var values = Values("3", name);
            // Blanking only the third text must make the save fail, and no row may appear under
            // the first text's unique name.
            values["txtDataValue3"] = "";
            web.Post(values, "btnSave");
            Assert.Contains("BasicInfoEdit.aspx", web.Location.AbsolutePath);
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"DataDictionary\" WHERE \"DataValue1\" = $1", name));

            string id = Guid.NewGuid().ToString();
            // The row is inserted directly with SystemPreset true. Its edit page must hide delete,
            // keep the five texts, and still take the new sequence 4.
            WebSession.Scalar("INSERT INTO \"DataDictionary\" (\"ID\", \"DataType\", \"DataValue1\", \"DataValue2\", \"DataValue3\", \"DataValue4\", \"DataValue5\", \"Sequence\", \"SystemPreset\") VALUES ($1, 45, $2, $2, $2, $2, $2, 1, true)", id, name);
            try
            {
                web.Get("Administration/BasicInfoEdit.aspx?id=" + id);
                Assert.DoesNotContain("id=\"btnDelete\"", web.Html);
                web.Post(Values("4", name + "x"), "btnSave");
                Assert.Equal(name, WebSession.Scalar("SELECT \"DataValue3\" FROM \"DataDictionary\" WHERE \"ID\" = $1", id));
                Assert.Equal(4, WebSession.Scalar("SELECT \"Sequence\" FROM \"DataDictionary\" WHERE \"ID\" = $1", id));
            }
            finally
            {
                WebSession.Scalar("DELETE FROM \"DataDictionary\" WHERE \"ID\" = $1", id);
            }
        }

        // ---------------------------------------------------------------- sub-types

        [Fact]
        public void SubtypeIsAddedFromItsValueEditedAndDeleted()
        {
            var web = Admin();
            string name = Unique("Cert");
            // The value is created in category 29 and removed, together with its sub-types, in the
            // finally.
            web.Get("Administration/BasicInfoEdit.aspx?datatype=29");
            web.Post(Values("1", name), "btnSave");
            string dd = ValueOf(name);
            try
            {
                // Category 29 is one of those whose values have sub-types.
                web.Get("Administration/BasicInfoEdit.aspx?id=" + dd);
                // btnAddSubtype redirects to SubtypeEdit.aspx with the value's id as ddid. That
                // page shows the value as name / name, plus a field holding 1.
                web.Post(Values("1", name), "btnAddSubtype");
                Assert.Contains("SubtypeEdit.aspx?ddid=" + dd, web.Location.PathAndQuery);
                Assert.Contains(name + " / " + name, web.Html);
                Assert.Contains("value=\"1\"", web.Html);
                string sub = Unique("Sub");
                // Saving the sub-type returns to the parent value's edit page, which must list it.
                // The SubDictionary row must point at dd.
                web.Post(Values("1", sub), "btnSave");
                Assert.Contains("BasicInfoEdit.aspx?id=" + dd, web.Location.PathAndQuery);
                string id = (string)WebSession.Scalar("SELECT \"ID\" FROM \"SubDictionary\" WHERE \"DataValue3\" = $1", sub);
                Assert.NotNull(id);
                Assert.Equal(dd, WebSession.Scalar("SELECT \"DataDictionaryID\" FROM \"SubDictionary\" WHERE \"ID\" = $1", id));
                Assert.Contains("SubtypeEdit.aspx?id=" + id, web.Html);
                Assert.Contains(sub, web.Html);

                web.Get("Administration/SubtypeEdit.aspx?id=" + id);
                Assert.Contains("value=\"" + sub + "\"", web.Html);
                Assert.Contains("id=\"btnDelete\"", web.Html);
                web.Post(Values("4", sub + "x"), "btnSave");
                Assert.Equal(sub + "x", WebSession.Scalar("SELECT \"DataValue3\" FROM \"SubDictionary\" WHERE \"ID\" = $1", id));
                Assert.Equal(4, WebSession.Scalar("SELECT \"Sequence\" FROM \"SubDictionary\" WHERE \"ID\" = $1", id));

                // CommonDelete with Type=subdictionary removes the row and returns, through ddid,
                // to the parent value's page.
                web.Get("Administration/CommonDelete.aspx?Type=subdictionary&id=" + id + "&ddid=" + dd);
                Assert.Contains("BasicInfoEdit.aspx?id=" + dd, web.Location.PathAndQuery);
                Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"SubDictionary\" WHERE \"ID\" = $1", id));
            }
            finally
            {
                // Sub-types are deleted before the DataDictionary value their DataDictionaryID
                // names.
                WebSession.Scalar("DELETE FROM \"SubDictionary\" WHERE \"DataDictionaryID\" = $1", dd);
                WebSession.Scalar("DELETE FROM \"DataDictionary\" WHERE \"ID\" = $1", dd);
            }
        }

        [Fact]
        public void SubtypePageWithoutItsValueSavesNothingAndAPresetSubtypeCannotBeDeleted()
        {
            var web = Admin();
            // A random ddid names no value, so the page must report No data found and offer no
            // save button.
            web.Get("Administration/SubtypeEdit.aspx?ddid=" + Guid.NewGuid());
            Assert.Contains("No data found", web.Html);
            Assert.DoesNotContain("id=\"btnSave\"", web.Html);

            string id = Guid.NewGuid().ToString();
            string name = Unique("Sub");
            web.Get("Administration/BasicInfoEdit.aspx?datatype=45");
            web.Post(Values("1", name), "btnSave");
            string dd = ValueOf(name);
            // $3 fills all five texts. The preset sub-type hangs under dd, a non-preset value
            // created through the page just above.
            WebSession.Scalar("INSERT INTO \"SubDictionary\" (\"ID\", \"DataDictionaryID\", \"DataValue1\", \"DataValue2\", \"DataValue3\", \"DataValue4\", \"DataValue5\", \"Sequence\", \"SystemPreset\") VALUES ($1, $2, $3, $3, $3, $3, $3, 1, true)", id, dd, name);
            try
            {
                web.Get("Administration/SubtypeEdit.aspx?id=" + id);
                Assert.Contains("value=\"" + name + "\"", web.Html);
                // The preset sub-type's texts must be read-only, and it must have no delete
                // button.
                Assert.Contains("readonly", web.Html);
                Assert.DoesNotContain("id=\"btnDelete\"", web.Html);
            }
            finally
            {
                WebSession.Scalar("DELETE FROM \"SubDictionary\" WHERE \"DataDictionaryID\" = $1", dd);
                WebSession.Scalar("DELETE FROM \"DataDictionary\" WHERE \"ID\" = $1", dd);
            }
        }

        // ---------------------------------------------------------------- custom attributes and file types

        private static Dictionary<string, string> AttributeNames(string name)
        {
            // Fields for the custom attribute edit form: the same name in all five texts, with
            // chkEnable ticked.
            return new Dictionary<string, string> {
                { "txtDataValue1", name }, { "txtDataValue2", name }, { "txtDataValue3", name },
                { "txtDataValue4", name }, { "txtDataValue5", name }, { "chkEnable", "on" } };
        }

        [Fact]
        public void PresetCustomAttributeIsListedRenamedAndShownOnTheStaffPage()
        {
            var web = Admin();
            web.Get("Administration/CustomAttrManagement.aspx");
            Assert.Contains("href=\"CustomAttrList.aspx?moduleid=6\"", web.Html);
            Assert.Contains("name=\"frmCommon\"", web.Html);

            // The staff's second custom field (CustomValue2) is the second preset row of module 6.
            web.Get("Administration/CustomAttrList.aspx?moduleid=6");
            Assert.Contains("Custom field 6", web.Html);
            // The module 6 row with SortNumber 2 is the staff's second custom field. The finally
            // gives it back its preset name, Custom field 2, through the same page.
            string id = (string)WebSession.Scalar("SELECT \"ID\" FROM \"CustomAttribute\" WHERE \"ModuleID\" = 6 AND \"SortNumber\" = 2");
            Assert.Contains("CustomAttrEdit.aspx?id=" + id, web.Html);
            string name = Unique("Attr");
            try
            {
                web.Get("Administration/CustomAttrEdit.aspx?id=" + id);
                Assert.Contains("value=\"Custom field 2\"", web.Html);
                web.Post(AttributeNames(name), "btnSave");
                Assert.Contains("CustomAttrList.aspx?moduleid=6", web.Location.PathAndQuery);
                Assert.Contains(name, web.Html);
                // The rename must not move the row: its SortNumber must still be 2.
                Assert.Equal(2, WebSession.Scalar("SELECT \"SortNumber\" FROM \"CustomAttribute\" WHERE \"ID\" = $1", id));

                web.Get("HR/StaffEdit.aspx?depid=" + RootDepartment());
                // The staff edit page must label its second field with the new name while the
                // first keeps its preset name. The label ids carry the tab container's prefix.
                Assert.Equal(name, web.Text("TabContainer1_tpCustomAttribute_lblCustom2"));
                Assert.Equal("Custom field 1", web.Text("TabContainer1_tpCustomAttribute_lblCustom1"));
            }
            finally
            {
                web.Get("Administration/CustomAttrEdit.aspx?id=" + id);
                web.Post(AttributeNames("Custom field 2"), "btnSave");
            }
        }

        [Fact]
        public void EveryKindOfCustomAttributeHasItsPresetRows()
        {
            var web = Admin();
            // Customer and contact 10, business event, product, sales order, staff and fixed asset 6, then the
            // interview assessment's items (8), their points (9-11) and weights (12).
            int[] rows = { 10, 10, 6, 6, 6, 6, 6, 3, 4, 4, 4, 3 };
            // rows[module - 1] is the expected row count for module ids 1 to 12. Each edit link on
            // a list page counts as one row, so module 8 must show 3 and modules 9 to 11 must show
            // 4 each.
            for (int module = 1; module <= rows.Length; module++)
            {
                web.Get("Administration/CustomAttrList.aspx?moduleid=" + module);
                Assert.Equal(rows[module - 1], Regex.Matches(web.Html, "CustomAttrEdit\\.aspx\\?id=").Count);
            }
            web.Get("CRM/CustomerSupplierEdit.aspx");
            // The customer edit page must label its tenth field, the last of module 1's ten rows.
            Assert.Equal("Custom field 10", web.Text("TabContainer1_tpCustomAttribute_lblCustom10"));

            // The pages skip a row with no name in the reader's language, so each language names every field.
            var chinese = new WebSession();
            chinese.Get("Login.aspx");
            // This session signs in through the login form itself, so that ddlLanguage 1 is posted
            // with the credentials.
            chinese.Post(new Dictionary<string, string> { { "txtUserCode", "admin" }, { "txtPassword", "admin" }, { "ddlLanguage", "1" } }, "btnSignin");
            chinese.Get("HR/StaffEdit.aspx?depid=" + RootDepartment());
            Assert.Equal("Custom field 6", chinese.Text("TabContainer1_tpCustomAttribute_lblCustom6"));
        }

        [Fact]
        public void InterviewAssessmentOffersItsEvaluationItemsAndWeights()
        {
            var web = Admin();
            string name = Unique("Candidate");
            web.Get("HR/ResumeEdit.aspx");
            // A candidate is created with only a name and a gender, then found by that unique
            // name.
            web.Post(new Dictionary<string, string> { { "txtFullName", name }, { "dropGender", "1" } }, "btnSave");
            string resume = (string)WebSession.Scalar("SELECT \"ResumeID\" FROM \"Resume\" WHERE \"FullName\" = $1", name);
            try
            {
                web.Get("HR/ResumeEdit.aspx?id=" + resume);
                // btnAddInterviewNote leads to the assessment page for this resume. Its labels and
                // percentages come from preset rows.
                web.Post(new Dictionary<string, string>(), "btnAddInterviewNote");
                Assert.Contains("InterviewAssessmentEdit.aspx?pid=" + resume, web.Location.PathAndQuery);
                Assert.Equal("Professional ability", web.Text("lblEvaluationItem1"));
                Assert.Equal("40%", web.Text("lblWeightsValue1"));
                Assert.Equal("Professional knowledge", web.Text("lblEvaluationItem11"));
                Assert.Equal("Appearance and manner", web.Text("lblEvaluationItem24"));
                Assert.Equal("30%", web.Text("lblWeightsValue3"));
                Assert.Equal("Availability", web.Text("lblEvaluationItem34"));
            }
            finally
            {
                // The resume is removed through the CRMDelete page with type=resume, not through
                // SQL.
                web.Get("HR/CRMDelete.aspx?type=resume&id=" + resume);
            }
        }

        private static Dictionary<string, string> FileTypeValues(string extension, string name)
        {
            // Fields for the file type form: the extension plus one name in all five texts.
            return new Dictionary<string, string> {
                { "txtFileExtension", extension }, { "txtDataValue1", name }, { "txtDataValue2", name }, { "txtDataValue3", name },
                { "txtDataValue4", name }, { "txtDataValue5", name } };
        }

        [Fact]
        public void FileTypeIsAddedListedEditedAndDeleted()
        {
            var web = Admin();
            // A dot plus 8 hex digits of a GUID gives a nine-character extension, such as
            // .3f9a0c1b, in lower case.
            string extension = "." + Guid.NewGuid().ToString("N").Substring(0, 8);
            string name = Unique("Type");
            try
            {
                web.Get("Administration/FileTypeManagement.aspx");
                Assert.Contains("src=\"FileTypeEdit.aspx\"", web.Html);
                web.Get("Administration/FileTypeEdit.aspx");
                // The extension is posted upper-cased but looked up as generated, in lower case.
                // The lookup finds the row only if the page stores it in lower case.
                web.Post(FileTypeValues(extension.ToUpper(), name), "btnSave");
                Assert.Contains("parent.location.href='FileTypeManagement.aspx'", web.Html);
                string id = (string)WebSession.Scalar("SELECT \"FileTypeID\" FROM \"FileType\" WHERE \"FileExtension\" = $1", extension);
                Assert.NotNull(id);

                web.Get("Administration/FileTypeManagement.aspx");
                Assert.Contains(extension, web.Html);
                // The list calls FileTypeEdit with the quoted id, the quotes encoded as &#39;.
                Assert.Contains("FileTypeEdit(&#39;" + id + "&#39;)", web.Html);

                web.Get("Administration/FileTypeEdit.aspx?id=" + id);
                Assert.Contains("value=\"" + name + "\"", web.Html);
                web.Post(FileTypeValues(extension, name + "x"), "btnSave");
                Assert.Equal(name + "x", WebSession.Scalar("SELECT \"DataValue3\" FROM \"FileType\" WHERE \"FileTypeID\" = $1", id));

                // Delete goes through CommonDelete with Type=filetype and answers with the script
                // back to the management page.
                web.Get("Administration/CommonDelete.aspx?Type=filetype&id=" + id);
                Assert.Contains("parent.location.href='FileTypeManagement.aspx'", web.Html);
                Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"FileType\" WHERE \"FileTypeID\" = $1", id));
            }
            finally
            {
                // lower() catches the row whatever case it was stored in.
                WebSession.Scalar("DELETE FROM \"FileType\" WHERE lower(\"FileExtension\") = $1", extension);
            }
        }

        [Fact]
        public void FileTypeNeedsOneDottedExtensionThatIsNotTakenYet()
        {
            var web = Admin();
            string extension = "." + Guid.NewGuid().ToString("N").Substring(0, 8);
            web.Get("Administration/FileTypeEdit.aspx");
            // The first save takes the extension, so the last wrong value below is a duplicate of
            // it.
            web.Post(FileTypeValues(extension, "x"), "btnSave");
            try
            {
                // The four refused forms are: no leading dot, two dots, a dot followed by a space,
                // and the taken extension in upper case, which must count as the same extension.
                foreach (string wrong in new[] { extension.Substring(1), extension + ".x", ". x", extension.ToUpper() })
                {
                    web.Get("Administration/FileTypeEdit.aspx");
                    web.Post(FileTypeValues(wrong, "x"), "btnSave");
                    Assert.DoesNotContain("parent.location.href", web.Html);
                }
                // Three of the refused values contain the eight digits, so this LIKE count would
                // rise above 1 if any of them had been saved.
                Assert.Equal(1L, WebSession.Scalar("SELECT count(*) FROM \"FileType\" WHERE lower(\"FileExtension\") LIKE $1", "%" + extension.Substring(1) + "%"));
            }
            finally
            {
                WebSession.Scalar("DELETE FROM \"FileType\" WHERE lower(\"FileExtension\") = $1", extension);
            }
        }

        // ---------------------------------------------------------------- logs and upkeep

        private const string AdminID = "93b35c21-cbbe-465f-84fe-a06db03d0143";

        [Fact]
        public void SystemLogIsSearchedByOperatorAndDate()
        {
            var web = Admin();
            string message = Unique("Log");
            string id = Guid.NewGuid().ToString();
            // The entry is dated two days back. The search range below runs from three days back
            // to yesterday, so it falls inside. The search by ADMIN must find it, so Creator has
            // to be the admin's id.
            WebSession.Scalar("INSERT INTO \"SystemLog\" (\"SystemLogID\", \"ActionType\", \"ActionMessage\", \"Creator\", \"CreateTime\") VALUES ($1, 'TEST', $2, $3, now() - interval '2 days')", id, message, AdminID);
            try
            {
                // The end date counts whole days; yesterday as the end keeps today's sign-in entries out of the page.
                string today = DateTime.Now.AddDays(-1).ToString("yyyy/MM/dd");
                // before is three days back. The dates are posted as yyyy/MM/dd.
                string before = DateTime.Now.AddDays(-3).ToString("yyyy/MM/dd");
                web.Get("Administration/SystemLog.aspx");
                Assert.Contains("href=\"ErrorLog.aspx\"", web.Html);
                // The operator is searched as ADMIN in capitals, so the match must ignore case to
                // find the entry.
                web.Post(new Dictionary<string, string> { { "txtCreator", "ADMIN" }, { "txtStartTime", before }, { "txtEndTime", today } }, "btnSearch");
                Assert.Contains(message, web.Html);
                // A unique nobody code matches no operator, so the entry must drop out of the
                // results.
                web.Post(new Dictionary<string, string> { { "txtCreator", Unique("nobody") }, { "txtStartTime", before }, { "txtEndTime", today } }, "btnSearch");
                Assert.DoesNotContain(message, web.Html);
                // A one-day range on yesterday leaves out the entry dated two days back.
                web.Post(new Dictionary<string, string> { { "txtCreator", "" }, { "txtStartTime", today }, { "txtEndTime", today } }, "btnSearch");
                Assert.DoesNotContain(message, web.Html);
            }
            finally
            {
                WebSession.Scalar("DELETE FROM \"SystemLog\" WHERE \"SystemLogID\" = $1", id);
            }
        }

        [Fact]
        public void OldLogsAreCountedAndCleanedUpAndTheErrorLogIsSearched()
        {
            var web = Admin();
            string oldLog = Guid.NewGuid().ToString(), newLog = Guid.NewGuid().ToString();
            string oldError = Guid.NewGuid().ToString(), newError = Guid.NewGuid().ToString();
            string message = Unique("Err");
            // Each log table gets one row 200 days old and one 40 days old. Scalar runs the
            // INSERTs and its result is not read.
            WebSession.Scalar("INSERT INTO \"SystemLog\" (\"SystemLogID\", \"ActionType\", \"ActionMessage\", \"Creator\", \"CreateTime\") VALUES ($1, 'TEST', 'old', $3, now() - interval '200 days'), ($2, 'TEST', 'newer', $3, now() - interval '40 days')", oldLog, newLog, AdminID);
            WebSession.Scalar("INSERT INTO \"SystemErrorLog\" (\"SystemErrorLogID\", \"ErrorNumber\", \"ErrorProcedure\", \"ErrorMessage\", \"CreateTime\") VALUES ($1, 50001, 'Test_Proc', $3, now() - interval '200 days'), ($2, 50002, 'Test_Proc', $3, now() - interval '40 days')", oldError, newError, message);
            try
            {
                web.Get("Administration/ErrorLog.aspx");
                // A 50-day window holds the 40-day-old error 50002 but not the 200-day-old 50001.
                // Both rows share the unique message.
                web.Post(new Dictionary<string, string> { { "txtStartTime", DateTime.Now.AddDays(-50).ToString("yyyy/MM/dd") }, { "txtEndTime", DateTime.Now.ToString("yyyy/MM/dd") } }, "btnSearch");
                Assert.Contains("50002", web.Html);
                Assert.DoesNotContain("50001", web.Html);
                Assert.Contains(message, web.Html);

                web.Get("Administration/CleanupLog.aspx");
                // The expected counts are read after the page loads and cover every row, not only
                // this test's. Each label must end in a colon followed by that number.
                long logs180 = (long)WebSession.Scalar("SELECT count(*) FROM \"SystemLog\" WHERE \"CreateTime\" < now() - interval '180 days'");
                long errors30 = (long)WebSession.Scalar("SELECT count(*) FROM \"SystemErrorLog\" WHERE \"CreateTime\" < now() - interval '30 days'");
                Assert.EndsWith(":" + logs180, web.Text("lblSystemLogCount180"));
                Assert.EndsWith(":" + errors30, web.Text("lblErrorLogCount30"));

                // CommonDelete with id=180 removes the entries older than 180 days from the named
                // log and returns to CleanupLog.aspx. The 200-day-old rows go and the 40-day-old
                // rows stay.
                web.Get("Administration/CommonDelete.aspx?Type=systemlog&id=180");
                Assert.EndsWith("/CleanupLog.aspx", web.Location.AbsolutePath);
                web.Get("Administration/CommonDelete.aspx?Type=errorlog&id=180");
                Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"SystemLog\" WHERE \"SystemLogID\" = $1", oldLog));
                Assert.Equal(1L, WebSession.Scalar("SELECT count(*) FROM \"SystemLog\" WHERE \"SystemLogID\" = $1", newLog));
                Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"SystemErrorLog\" WHERE \"SystemErrorLogID\" = $1", oldError));
                Assert.Equal(1L, WebSession.Scalar("SELECT count(*) FROM \"SystemErrorLog\" WHERE \"SystemErrorLogID\" = $1", newError));
                // After the error-log delete, web.Html holds the answer to that request, which
                // must now count no system log older than 180 days.
                Assert.EndsWith(":0", web.Text("lblSystemLogCount180"));
            }
            finally
            {
                WebSession.Scalar("DELETE FROM \"SystemLog\" WHERE \"SystemLogID\" IN ($1, $2)", oldLog, newLog);
                WebSession.Scalar("DELETE FROM \"SystemErrorLog\" WHERE \"SystemErrorLogID\" IN ($1, $2)", oldError, newError);
            }
        }

        /// <summary>
        /// Walks up from the test binaries' folder until a parent holds site/Web.config, then
        /// returns that site folder. Assert.NotNull fails the test if the walk passes the
        /// file-system root without finding one.
        /// </summary>
        private static string SiteFolder()
        {
            var dir = new System.IO.DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (dir != null && !System.IO.File.Exists(System.IO.Path.Combine(dir.FullName, "site", "Web.config"))) dir = dir.Parent;
            Assert.NotNull(dir);
            return System.IO.Path.Combine(dir.FullName, "site");
        }

        [Fact]
        public void CleanupSystemRemovesJunkMailAndOrphanAttachmentFolders()
        {
            var web = Admin();
            string junk = Guid.NewGuid().ToString(), kept = Guid.NewGuid().ToString(), orphan = Guid.NewGuid().ToString();
            // Both mails share YearMonth 209901 and RemoveMark 2. Only their Recipient rows
            // differ: DeleteMark 2 for junk and 1 for kept.
            WebSession.Scalar("INSERT INTO \"Mail\" (\"MailID\", \"MailTitle\", \"Creator\", \"RemoveMark\", \"YearMonth\") VALUES ($1, 'junk', $3, 2, 209901), ($2, 'kept', $3, 2, 209901)", junk, kept, AdminID);
            WebSession.Scalar("INSERT INTO \"Recipient\" (\"MailID\", \"ObjectID\", \"DeleteMark\") VALUES ($1, $3, 2), ($2, $3, 1)", junk, kept, AdminID);
            string month = System.IO.Path.Combine(SiteFolder(), "MailAttachment", "209901");
            // Attachment folders are named after mail ids under the month's folder. kept has a
            // Mail row; orphan never had one.
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(month, orphan));
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(month, kept));
            try
            {
                web.Get("Administration/CleanupSystem.aspx");
                // The month drop-down must offer 209901, the month the rows were inserted under.
                Assert.Contains("value=\"209901\"", web.Html);
                web.Post(new Dictionary<string, string> { { "dropMonth", "209901" } }, "btnStartAnalysis1");
                // The analysis must put junk alone into TempMailRec. The spam label must equal the
                // table's total as text, hence the ::text cast.
                Assert.Equal(1L, WebSession.Scalar("SELECT count(*) FROM \"TempMailRec\" WHERE \"MailID\" = $1", junk));
                Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"TempMailRec\" WHERE \"MailID\" = $1", kept));
                Assert.Equal(WebSession.Scalar("SELECT count(*)::text FROM \"TempMailRec\""), web.Text("lblSpamAmountValue"));
                // The clean-up deletes the analysed mail: junk goes and kept stays.
                web.Post(new Dictionary<string, string> { { "dropMonth", "209901" } }, "btnBeginCleanup1");
                Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"Mail\" WHERE \"MailID\" = $1", junk));
                Assert.Equal(1L, WebSession.Scalar("SELECT count(*) FROM \"Mail\" WHERE \"MailID\" = $1", kept));

                web.Post(new Dictionary<string, string> { { "dropMonth", "209901" } }, "btnStartAnalysis2");
                // The second analysis counts folders without a Mail row. Only orphan qualifies,
                // because kept's row survived the first clean-up.
                Assert.Equal("1", web.Text("lblTemporaryFileNumberValue"));
                web.Post(new Dictionary<string, string> { { "dropMonth", "209901" } }, "btnBeginCleanup2");
                Assert.False(System.IO.Directory.Exists(System.IO.Path.Combine(month, orphan)));
                Assert.True(System.IO.Directory.Exists(System.IO.Path.Combine(month, kept)));
            }
            finally
            {
                WebSession.Scalar("DELETE FROM \"TempMailRec\" WHERE \"MailID\" IN ($1, $2)", junk, kept);
                WebSession.Scalar("DELETE FROM \"Recipient\" WHERE \"MailID\" IN ($1, $2)", junk, kept);
                WebSession.Scalar("DELETE FROM \"Mail\" WHERE \"MailID\" IN ($1, $2)", junk, kept);
                // The whole 209901 folder is removed, orphan and kept included, however far the
                // test got.
                if (System.IO.Directory.Exists(month)) System.IO.Directory.Delete(month, true);
            }
        }

        [Fact]
        public void UpgradeChecksEachPatchAgainstTheSchema()
        {
            var web = Admin();
            web.Get("Administration/Upgrade.aspx");
            web.Post(new Dictionary<string, string>(), "btnUpgrade");
            // The report is HTML-decoded first, so the quotes around procedure names compare as
            // plain apostrophes.
            string report = HtmlDecode(web.Html);
            Assert.Contains("Check FenlaNor 2.0 KB019 Patch", report);
            // sysobjects is queried for both procedures, so the expected messages follow what the
            // schema holds. If Salarys_Select2 exists, no update is needed; otherwise its creation
            // fails. Customer_Select_byID reports a failed modification or a failed creation.
            bool salaries = (long)WebSession.Scalar("SELECT count(*) FROM sysobjects WHERE name = 'Salarys_Select2'") > 0;
            bool customer = (long)WebSession.Scalar("SELECT count(*) FROM sysobjects WHERE name = 'Customer_Select_byID'") > 0;
            Assert.Contains(salaries ? "This patch does not need to be updated." : "Stored procedure 'Salarys_Select2' creation fails.", report);
            // The patch's own SQL is written for the original database and stays as written, so it cannot run here.
            Assert.Contains(customer ? "Stored procedure 'Customer_Select_byID' modification fails." : "Stored procedure 'Customer_Select_byID' creation fails.", report);
        }

        [Fact]
        public void WeatherCodeResetWritesTheSettingRows()
        {
            var web = Admin();
            // Captures every Setting row's WeatherLink as a JSON object keyed by EndUserID, which
            // the finally writes back through json_each_text. With no Setting rows the aggregate
            // is null and the restore changes nothing.
            string before = (string)WebSession.Scalar("SELECT json_object_agg(\"EndUserID\", \"WeatherLink\")::text FROM \"Setting\"");
            string code = "http://weather.example.com/" + Guid.NewGuid().ToString("N");
            try
            {
                web.Get("Administration/Upgrade.aspx");
                web.Post(new Dictionary<string, string> { { "txtWeatherCode", code } }, "btnOK");
                // Success is reported as the value of an input, hence the value="Successful
                // operation" check.
                Assert.Contains("value=\"Successful operation\"", web.Html);
                // The given statement has no WHERE: every row, the public one included, takes the code.
                Assert.Equal(code, WebSession.Scalar("SELECT \"WeatherLink\" FROM \"Setting\" WHERE \"EndUserID\" = $1", EmptyGuid));
                // IS DISTINCT FROM also counts null links, so zero means every row holds exactly
                // the code.
                Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"Setting\" WHERE \"WeatherLink\" IS DISTINCT FROM $1", code));
            }
            finally
            {
                WebSession.Scalar("UPDATE \"Setting\" s SET \"WeatherLink\" = j.value FROM json_each_text($1::json) j WHERE s.\"EndUserID\" = j.key", before);
            }
        }

        /// <summary>
        /// Decodes entities such as &amp;#39; and &amp;amp; with WebUtility.HtmlDecode.
        /// </summary>
        private static string HtmlDecode(string html)
        {
            return System.Net.WebUtility.HtmlDecode(html);
        }

        // ---------------------------------------------------------------- subsidiaries and the service setting

        [Fact]
        public void SubsidiaryIsAddedListedEditedAndDeleted()
        {
            var web = Admin();
            string name = Unique("Sub");
            try
            {
                web.Get("Administration/SubsidiaryManagement.aspx");
                Assert.Contains("src=\"SubsidiaryList.aspx\"", web.Html);
                web.Get("Administration/SubsidiaryList.aspx");
                // Add on the list leads to SubsidiaryEdit.aspx. Saving returns to the list with
                // the new company's edit link.
                web.Post(new Dictionary<string, string>(), "btnAdd");
                Assert.EndsWith("/SubsidiaryEdit.aspx", web.Location.AbsolutePath);
                web.Post(new Dictionary<string, string> { { "txtCompanyName", name }, { "txtPhone", "555-0101" }, { "txtCity", "Testville" }, { "txtEMail", "sub@example.com" } }, "btnSave");
                Assert.EndsWith("/SubsidiaryList.aspx", web.Location.AbsolutePath);
                string id = (string)WebSession.Scalar("SELECT \"CompanyID\" FROM \"Company\" WHERE \"CompanyName\" = $1", name);
                Assert.NotNull(id);
                // A subsidiary is a Company row with IsMaster false, unlike the record that
                // CompanyInfo.aspx saves.
                Assert.Equal(false, WebSession.Scalar("SELECT \"IsMaster\" FROM \"Company\" WHERE \"CompanyID\" = $1", id));
                Assert.Contains("SubsidiaryEdit.aspx?id=" + id, web.Html);

                web.Get("Administration/SubsidiaryEdit.aspx?id=" + id);
                Assert.Contains("value=\"Testville\"", web.Html);
                // The edit posts a new name and phone, and only Phone is read back.
                web.Post(new Dictionary<string, string> { { "txtCompanyName", name + "x" }, { "txtPhone", "555-0102" }, { "txtCity", "Testville" } }, "btnSave");
                Assert.Equal("555-0102", WebSession.Scalar("SELECT \"Phone\" FROM \"Company\" WHERE \"CompanyID\" = $1", id));

                web.Get("Administration/SubsidiaryEdit.aspx?id=" + id);
                web.Post(new Dictionary<string, string>(), "btnDeleteTrue");
                Assert.EndsWith("/SubsidiaryList.aspx", web.Location.AbsolutePath);
                Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"Company\" WHERE \"CompanyID\" = $1", id));
            }
            finally
            {
                // LIKE name% removes the company under both its first name and its renamed one.
                WebSession.Scalar("DELETE FROM \"Company\" WHERE \"CompanyName\" LIKE $1", name + "%");
            }
        }

        [Fact]
        public void SubsidiaryNeedsANameAndAValidEmail()
        {
            var web = Admin();
            string name = Unique("Sub");
            web.Get("Administration/SubsidiaryEdit.aspx");
            // The empty name must be refused. The unique value rides in txtPhone, so the final
            // count finds a row if this first post saved one.
            web.Post(new Dictionary<string, string> { { "txtCompanyName", "" }, { "txtPhone", name } }, "btnSave");
            Assert.EndsWith("/SubsidiaryEdit.aspx", web.Location.AbsolutePath);
            // A malformed email must be refused too. The count below checks that neither post left
            // a row with name as its name or phone.
            web.Post(new Dictionary<string, string> { { "txtCompanyName", name }, { "txtEMail", "not an address" } }, "btnSave");
            Assert.EndsWith("/SubsidiaryEdit.aspx", web.Location.AbsolutePath);
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"Company\" WHERE \"CompanyName\" = $1 OR \"Phone\" = $1", name));
        }

        [Fact]
        public void LogUpkeepSubsidiaryAndFileTypeActionsFollowTheirRights()
        {
            var web = Admin();
            string code = Unique("g");
            string user = NewUser(web, code, RootDepartment());
            try
            {
                // Only the system-log right (chk720, 2^20).
                web.Get("Administration/PermissionEidt.aspx?id=" + user + "&type=1");
                // With only chk720, the member can search the system log, but sees no clean-up
                // link, a disabled btnDelete1, no analysis button, no subsidiary add and no file
                // type save.
                web.Post(new Dictionary<string, string> { { "chk720", "on" } }, "btnSave");
                var member = new WebSession();
                member.SignIn(code, "secret1");
                member.Get("Administration/SystemLog.aspx");
                Assert.Contains("name=\"btnSearch\"", member.Html);
                Assert.DoesNotContain("href=\"CleanupLog.aspx\"", member.Html);
                member.Get("Administration/CleanupLog.aspx");
                Assert.Matches("id=\"btnDelete1\"[^>]*disabled", member.Html);
                member.Get("Administration/CleanupSystem.aspx");
                Assert.DoesNotContain("name=\"btnStartAnalysis1\"", member.Html);
                member.Get("Administration/SubsidiaryList.aspx");
                Assert.DoesNotContain("name=\"btnAdd\"", member.Html);
                member.Get("Administration/FileTypeEdit.aspx");
                Assert.DoesNotContain("name=\"btnSave\"", member.Html);

                // Adding clean-up (chk722, 2^18), subsidiaries (chk712, 2^28) and file types (chk718, 2^22).
                web.Get("Administration/PermissionEidt.aspx?id=" + user + "&type=1");
                // chk720 is posted again alongside the three new boxes, because the save keeps
                // only the boxes posted, as the second save of the rights test above shows.
                web.Post(new Dictionary<string, string> { { "chk720", "on" }, { "chk722", "on" }, { "chk712", "on" }, { "chk718", "on" } }, "btnSave");
                member = new WebSession();
                member.SignIn(code, "secret1");
                member.Get("Administration/CleanupSystem.aspx");
                Assert.Contains("name=\"btnStartAnalysis1\"", member.Html);
                member.Get("Administration/SubsidiaryList.aspx");
                Assert.Contains("name=\"btnAdd\"", member.Html);
                member.Get("Administration/FileTypeEdit.aspx");
                Assert.Contains("name=\"btnSave\"", member.Html);
            }
            finally
            {
                // The user's PermissionTable row, keyed by the user's id, is deleted before
                // RemoveUser removes the rest.
                WebSession.Scalar("DELETE FROM \"PermissionTable\" WHERE \"PermissionTableID\" = $1", user);
                RemoveUser(user);
            }
        }

        [Fact]
        public void ServiceEndpointIsShownAndSavedFromTheLinkOfThePublicSettings()
        {
            var web = Admin();
            // The WCF.aspx link must not appear on the admin's own settings; it must appear on the
            // public settings opened with EmptyGuid.
            web.Get("Administration/Settings.aspx?id=" + AdminID);
            Assert.DoesNotContain("WCF.aspx", web.Html);
            web.Get("Administration/Settings.aspx?id=" + EmptyGuid);
            Assert.Contains("href=\"WCF.aspx\"", web.Html);

            web.Get("Administration/WCF.aspx");
            Assert.Equal("WCF service configuration", web.Text("lblWCFTitle"));
            // endpoint keeps the current address so the finally can post it back.
            string endpoint = web.Text("lblCurrentEndpointValue");
            Assert.StartsWith("http://", endpoint);
            string revised = "http://127.0.0.1:8080/" + Guid.NewGuid().ToString("N") + ".svc";
            try
            {
                web.Post(new Dictionary<string, string> { { "txtRevisedTo", revised } }, "btnSave");
                Assert.Equal(revised, web.Text("lblCurrentEndpointValue"));
                // The save rewrites app.config in the site folder, where the new address must
                // appear as a value attribute. Reloading the page must show it again.
                Assert.Contains("value=\"" + revised + "\"", System.IO.File.ReadAllText(System.IO.Path.Combine(SiteFolder(), "app.config")));
                web.Get("Administration/WCF.aspx");
                Assert.Equal(revised, web.Text("lblCurrentEndpointValue"));
            }
            finally
            {
                // The restore reloads WCF.aspx before posting, so it works from whatever page a
                // failed assertion left the session on.
                web.Get("Administration/WCF.aspx");
                web.Post(new Dictionary<string, string> { { "txtRevisedTo", endpoint } }, "btnSave");
            }
            // After the finally, the label must show the original endpoint, and btnReturn must
            // land on the public settings with EmptyGuid in the query.
            Assert.Equal(endpoint, web.Text("lblCurrentEndpointValue"));
            web.Post(new Dictionary<string, string>(), "btnReturn");
            Assert.Equal("/Administration/Settings.aspx?id=" + EmptyGuid, web.Location.PathAndQuery);
        }
    }
}
