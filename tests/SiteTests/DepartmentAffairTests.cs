/*
 * Drives the department-affairs pages of the site end to end, as a signed-in browser would. Each
 * test fetches pages and posts forms through a WebSession, then checks both the returned HTML and
 * the rows it reads back with WebSession.Scalar. The helpers build their fixtures through those
 * same pages: a viewer user, projects, customers, resource categories, resources, and lend and
 * return records. Each helper finds the new row's id afterwards by a name or code that the caller
 * made unique with a fresh Guid. The tests share one database and the 'daviewer' user, which the
 * first test needing it creates and later tests reuse.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;
using static SiteTests.WebSession;

namespace SiteTests
{
    /// <summary>
    /// Department affairs: projects (list, search, add, edit, customers, chosen users, delete), their plans,
    /// logs and progress, and the shared resources that are lent, returned and booked.
    /// </summary>
    public class DepartmentAffairTests
    {
        /// <summary>
        /// The EndUserID that the tests expect in leader, creator, modifier and returner columns
        /// whenever the admin session acts.
        /// </summary>
        private const string AdminID = "93b35c21-cbbe-465f-84fe-a06db03d0143";
        /// <summary>
        /// Start date of every project that NewProject adds, written yyyy/MM/dd like every date
        /// these forms receive.
        /// </summary>
        private const string Today = "2024/03/01";

        /// <summary>A second, plain user, added through the user page (once, then reused so the active-user count stays small).</summary>
        private static string Viewer()
        {
            // The code treats a non-null id as proof that an earlier test already created the
            // user, so it returns early and the user is never added twice.
            string id = (string)WebSession.Scalar("SELECT \"EndUserID\" FROM \"EndUser\" WHERE \"EndUserCode\" = 'daviewer'");
            if (id != null) return id;
            var web = Admin();
            // ORDER BY with LIMIT 1 picks one department deterministically, the first by
            // SortNumber. The same id feeds both the page's query string and the dropDepartment
            // field.
            string department = (string)WebSession.Scalar("SELECT \"DepartmentID\" FROM \"Department\" ORDER BY \"SortNumber\" LIMIT 1");
            // The add page is opened first so that the following Post has the user form to submit.
            web.Get("Administration/UserAdd.aspx?id=" + department);
            // Password and confirmation are identical, and the role is looked up by RoleType 'gen'
            // rather than hard-coded.
            web.Post(new Dictionary<string, string> {
                { "txtEndUserCode", "daviewer" }, { "txtPassword", "secret1" }, { "txtConfirmPassword", "secret1" },
                { "txtUserName", "Project Viewer" }, { "txtForeignName", "" }, { "dropGender", "1" }, { "dropDepartment", department },
                { "dropEndUserRole", (string)WebSession.Scalar("SELECT \"RoleID\" FROM \"Role\" WHERE \"RoleType\" = 'gen'") },
                { "dropEndUserStatus", "1" }, { "txtEmail", "daviewer@example.com" } }, "btnSave");
            // The id is read again from the database after saving, because the post's response is
            // not parsed for it.
            id = (string)WebSession.Scalar("SELECT \"EndUserID\" FROM \"EndUser\" WHERE \"EndUserCode\" = 'daviewer'");
            // The department section of the menu (its first right), without the right to create projects.
            web.Get("Administration/PermissionEidt.aspx?id=" + id + "&type=1");
            // Only chk211 is sent as on; no other permission field is included in this post.
            web.Post(new Dictionary<string, string> { { "chk211", "on" } }, "btnSave");
            return id;
        }

        /// <summary>
        /// Finds the element whose name attribute equals select and returns the value of the first
        /// option after it. For example, '&lt;select name="dropDepartment" id="d"&gt;  &lt;option
        /// value="D1"&gt;' yields "D1". When nothing matches, a failed Match's group value is an
        /// empty string, so "" is returned rather than null.
        /// </summary>
        private static string FirstOption(string html, string select)
        {
            Match m = Regex.Match(html, "name=\"" + select + "\"[^>]*>\\s*<option[^>]*value=\"([^\"]*)\"");
            return m.Groups[1].Value;
        }

        /// <summary>Adds a project through ProjectEdit as the admin (leader: admin) and returns its id.</summary>
        private static string NewProject(WebSession web, string name)
        {
            // Opened without an id, the edit page is an add form.
            web.Get("DepartmentAffair/ProjectEdit.aspx");
            // The leader as the leader picker sets it: a user node of the department tree, its text and the id its link holds.
            Match leader = Regex.Match(web.Html, "id=\"tvwDepartment_[0-9_]+_txt\"[^>]*href=\"([^\"]+)\">(Administrator)</a>");
            // Fails here with a readable message instead of letting the save go ahead with an
            // empty leader.
            Assert.True(leader.Success, "the leader picker lists no Administrator");
            // The department is the first option the page offers, and the end date closes the same
            // year that the search date range covers.
            web.Post(new Dictionary<string, string> {
                { "txtProjectTitle", name }, { "dropDepartment", FirstOption(web.Html, "dropDepartment") },
                { "txtProjectLeader", leader.Groups[2].Value }, { "txtProjectLeaderHid", leader.Groups[1].Value },
                { "txtStartDate", Today }, { "txtEndDate", "2024/12/31" }, { "txtProjectContent", "content of " + name } }, "btnSave");
            // The lookup by name relies on callers passing names that carry Guid characters, so
            // exactly one project matches.
            return (string)WebSession.Scalar("SELECT \"ProjectID\" FROM \"Project\" WHERE \"ProjectName\" = $1", name);
        }

        /// <summary>Adds a customer through the CRM customer page and returns its id.</summary>
        private static string NewCustomer(WebSession web, string name)
        {
            // type=1 opens the page for a customer; chkCustomer is also ticked.
            web.Get("CRM/CustomerSupplierEdit.aspx?type=1");
            // Field names are taken through Name with this session rather than written literally
            // as in the other helpers.
            web.Post(new Dictionary<string, string> { { Name(web, "txtCustomerCode"), name }, { Name(web, "txtCustomerName"), name },
                { Name(web, "chkCustomer"), "on" } }, "btnSave");
            // The id is found by the customer name, which callers make unique with a shared tag.
            return (string)WebSession.Scalar("SELECT \"CustomerID\" FROM \"Customer\" WHERE \"CustomerName\" = $1", name);
        }

        /// <summary>
        /// Runs a project search on the list tab and returns what Post returns, which callers check
        /// as HTML text.
        /// </summary>
        private static string Search(WebSession web, string title)
        {
            web.Get("DepartmentAffair/ProjectManagement.aspx");
            // The search fields sit inside TabContainer1's tpProjectList panel, so their posted
            // names carry this prefix.
            const string tab = "TabContainer1$tpProjectList$";
            // The leader filter is left empty and the dates cover all of 2024, so a project
            // starting on Today passes both filters.
            return web.Post(new Dictionary<string, string> { { tab + "txtProjectTitle", title }, { tab + "txtProjectLeader", "" },
                { tab + "txtStartDate", "2024/01/01" }, { tab + "txtEndDate", "2024/12/31" } }, tab + "btnOK");
        }

        /// <summary>
        /// Takes one project through its whole life: add, search, edit with two linked customers,
        /// then delete, checking the database after each step.
        /// </summary>
        [Fact]
        public void ProjectIsAddedFoundEditedWithCustomersAndDeleted()
        {
            var web = Admin();
            // "Proj " plus 10 hex characters makes the name unique per run.
            string name = "Proj " + Guid.NewGuid().ToString("N").Substring(0, 10);
            string id = NewProject(web, name);
            Assert.NotNull(id);
            // The stored leader must be the id that NewProject posted in the hidden leader field.
            Assert.Equal(AdminID, WebSession.Scalar("SELECT \"ProjectLeader\" FROM \"Project\" WHERE \"ProjectID\" = $1", id));

            // Substring(5) drops "Proj " and the rest is upper-cased. For example, "Proj
            // 1a2b3c4d5e" is searched as "1A2B3C4D5E". The row must still be found, so the search
            // matches part of the title and ignores case.
            Assert.Contains("<td>" + name + "</td>", Search(web, name.Substring(5).ToUpperInvariant()));
            // The row's edit link carries the id between HTML-encoded quotes (&#39;).
            Assert.Contains("ProjectEdit(&#39;" + id + "&#39;)", web.Html);

            // Both customer names share one tag, so a single keyword search on the edit page
            // returns both.
            string tag = Unique("Cust");
            string[] customers = { NewCustomer(web, tag + " A"), NewCustomer(web, tag + " B") };
            web.Get("DepartmentAffair/ProjectEdit.aspx?id=" + id);
            Assert.Contains("value=\"" + name + "\"", web.Html);
            Assert.Contains("Scripts/departmentaffair.js", web.Html);
            // The keyword search runs on the project edit page itself, not on the customer pages.
            web.Post(new Dictionary<string, string> { { "txtKeywords", tag } }, "btnSearch");
            Assert.Contains(tag + " A", web.Html);
            // Postbacks with GridViewClick:0 and GridViewClick:1 pick the first and second result
            // rows. Afterwards both customers must appear as options of the customer list.
            web.PostBack("__Page", "GridViewClick:0");
            web.PostBack("__Page", "GridViewClick:1");
            foreach (string customer in customers) Assert.Contains("<option value=\"" + customer + "\">" + tag, web.Html);
            // Only the first customer is posted as selected, yet the test expects two
            // ProjectCustomer rows afterwards. So the links saved are the list's entries, not just
            // its selection.
            web.Post(new Dictionary<string, string> { { "txtProjectTitle", name + " v2" }, { "lstCustomer", customers[0] } }, "btnSave");
            // Saving keeps the browser on the edit page rather than returning to the list.
            Assert.Contains("/DepartmentAffair/ProjectEdit.aspx", web.Location.AbsolutePath);
            Assert.Equal(name + " v2", WebSession.Scalar("SELECT \"ProjectName\" FROM \"Project\" WHERE \"ProjectID\" = $1", id));
            Assert.Equal(2L, WebSession.Scalar("SELECT count(*) FROM \"ProjectCustomer\" WHERE \"ProjectID\" = $1 AND \"CustomerID\" IN ($2, $3)", id, customers[0], customers[1]));
            // The second customer still shows on the page that the save returned.
            Assert.Contains(tag + " B", web.Html);

            // Deleting answers with markup naming ProjectManagement.aspx. The project's customer
            // links must go with it, leaving no ProjectCustomer rows.
            web.Post(new Dictionary<string, string>(), "btnDeleteTrue");
            Assert.Contains("ProjectManagement.aspx", web.Html);
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"Project\" WHERE \"ProjectID\" = $1", id));
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"ProjectCustomer\" WHERE \"ProjectID\" = $1", id));
        }

        /// <summary>
        /// A title containing a fresh Guid matches nothing, so the list tab shows its not-found
        /// label.
        /// </summary>
        [Fact]
        public void SearchWithNoMatchSaysNoDataFound()
        {
            var web = Admin();
            Search(web, "no such project " + Guid.NewGuid());
            Assert.Equal("No data found.", web.Text("TabContainer1_tpProjectList_lblDataNotFound"));
        }

        /// <summary>
        /// A project is hidden from a plain user until that user is chosen for it. Once chosen, the
        /// user can see the project but gets no save buttons. Emptying the chosen list hides it
        /// again.
        /// </summary>
        [Fact]
        public void OnlyChosenUsersSeeAProjectAndTheyMayNotManageIt()
        {
            // Viewer runs first so the 'daviewer' account exists before the second session signs
            // in with it.
            string viewer = Viewer();
            var admin = Admin();
            string name = "Shared " + Guid.NewGuid().ToString("N").Substring(0, 10);
            string id = NewProject(admin, name);

            // A separate session keeps the viewer's sign-in apart from the admin's.
            var other = new WebSession();
            other.SignIn("daviewer", "secret1");
            // Before being chosen, the viewer's search must not list the new project.
            Assert.DoesNotContain("<td>" + name + "</td>", Search(other, name));

            admin.Get("DepartmentAffair/ProjectEndUser.aspx?id=" + id);
            Assert.Equal(name, admin.Text("lblProjectTitleValue"));
            // hidRoleMember carries chosen user ids, each followed by a comma; here that is one
            // id.
            admin.Post(new Dictionary<string, string> { { "hidRoleMember", viewer + "," } }, "btnSave");
            Assert.EndsWith("/DepartmentAffair/ProjectEdit.aspx", admin.Location.AbsolutePath);
            Assert.Equal(viewer, WebSession.Scalar("SELECT \"EndUserID\" FROM \"ProjectEndUser\" WHERE \"ProjectID\" = $1", id));
            // Choosing the user must create exactly one MessageType 6 message to the viewer that
            // refers to this project.
            Assert.Equal(1L, WebSession.Scalar("SELECT count(*) FROM \"Message\" WHERE \"ReceiverID\" = $1 AND \"ObjectID\" = $2 AND \"MessageType\" = 6", viewer, id));
            admin.Get("DepartmentAffair/ProjectEndUser.aspx?id=" + id);
            // Reopening the page shows the chosen user's display name.
            Assert.Contains("Project Viewer", admin.Html);

            Assert.Contains("<td>" + name + "</td>", Search(other, name));
            other.Get("DepartmentAffair/ProjectEdit.aspx?id=" + id);
            // The viewer can open the project page, but the page is rendered without a save
            // button; the chosen-users page that follows is checked the same way.
            Assert.DoesNotContain("name=\"btnSave\"", other.Html);
            other.Get("DepartmentAffair/ProjectEndUser.aspx?id=" + id);
            Assert.DoesNotContain("name=\"btnSave\"", other.Html);

            admin.Get("DepartmentAffair/ProjectEndUser.aspx?id=" + id);
            // Posting an empty member list removes every chosen user, and the viewer loses sight
            // of the project.
            admin.Post(new Dictionary<string, string> { { "hidRoleMember", "" } }, "btnSave");
            Assert.DoesNotContain("<td>" + name + "</td>", Search(other, name));
        }

        [Fact]
        public void PlanIsAddedEditedAndDeleted()
        {
            var web = Admin();
            string id = NewProject(web, "Plans " + Guid.NewGuid().ToString("N").Substring(0, 10));
            // With projectid in the query the plan page adds a plan to that project; with id, as
            // further on, it edits an existing plan.
            web.Get("DepartmentAffair/ProjectPlanEdit.aspx?projectid=" + id);
            web.Post(new Dictionary<string, string> { { "txtPlanNo", "1" }, { "txtPlanName", "Design" }, { "txtPersonInCharge", "Ann" },
                { "txtPlanContent", "draw it" }, { "txtStartDate", "2024/03/01" }, { "txtEndDate", "2024/03/31" } }, "btnSave");
            // After saving, the browser is back on the project page, whose plan table lists the
            // new plan.
            Assert.EndsWith("/DepartmentAffair/ProjectEdit.aspx", web.Location.AbsolutePath);
            Assert.Contains("<td>Design</td>", web.Html);
            // The project has only this one plan, so the single-value lookup returns its id.
            string plan = (string)WebSession.Scalar("SELECT \"ProjectPlanID\" FROM \"ProjectPlan\" WHERE \"ProjectID\" = $1", id);
            Assert.Contains("ProjectPlanEdit(&#39;" + plan + "&#39;)", web.Html);

            web.Get("DepartmentAffair/ProjectPlanEdit.aspx?id=" + plan);
            Assert.Contains("value=\"Design\"", web.Html);
            Assert.Contains("Scripts/departmentaffair.js", web.Html);
            // The plan's own edit link also appears on its edit page.
            Assert.Contains("ProjectPlanEdit(&#39;" + plan + "&#39;)", web.Html);
            // Only the plan name is posted, and only the name is checked afterwards.
            web.Post(new Dictionary<string, string> { { "txtPlanName", "Design 2" } }, "btnSave");
            Assert.Equal("Design 2", WebSession.Scalar("SELECT \"PlanName\" FROM \"ProjectPlan\" WHERE \"ProjectPlanID\" = $1", plan));

            web.Get("DepartmentAffair/ProjectPlanEdit.aspx?id=" + plan);
            // Deleting from the plan page removes the project's only plan, so the count drops to
            // zero.
            web.Post(new Dictionary<string, string>(), "btnDeleteTrue");
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"ProjectPlan\" WHERE \"ProjectID\" = $1", id));
        }

        [Fact]
        public void LogIsAddedEditedAndDeleted()
        {
            var web = Admin();
            string id = NewProject(web, "Logs " + Guid.NewGuid().ToString("N").Substring(0, 10));
            // projectid adds a log to the project; the id query, used further on, edits a stored
            // log.
            web.Get("DepartmentAffair/ProjectLogEdit.aspx?projectid=" + id);
            web.Post(new Dictionary<string, string> { { "txtLogTitle", "Kick-off" }, { "txtLogContent", "we started" } }, "btnSave");
            Assert.EndsWith("/DepartmentAffair/ProjectEdit.aspx", web.Location.AbsolutePath);
            Assert.Contains("<td>Kick-off</td>", web.Html);
            // This project has one log, so the lookup returns that log's id.
            string log = (string)WebSession.Scalar("SELECT \"ProjectLogID\" FROM \"ProjectLog\" WHERE \"ProjectID\" = $1", id);
            Assert.Contains("ProjectLogEdit(&#39;" + log + "&#39;)", web.Html);

            web.Get("DepartmentAffair/ProjectLogEdit.aspx?id=" + log);
            Assert.Contains("we started", web.Html);
            // Both title and content are posted; content is checked in the database.
            web.Post(new Dictionary<string, string> { { "txtLogTitle", "Kick-off 2" }, { "txtLogContent", "we went on" } }, "btnSave");
            Assert.Equal("we went on", WebSession.Scalar("SELECT \"LogContent\" FROM \"ProjectLog\" WHERE \"ProjectLogID\" = $1", log));
            // Editing keeps the log's creator as the admin who wrote it.
            Assert.Equal(AdminID, WebSession.Scalar("SELECT \"Creator\" FROM \"ProjectLog\" WHERE \"ProjectLogID\" = $1", log));

            web.Get("DepartmentAffair/ProjectLogEdit.aspx?id=" + log);
            // Deleting removes the project's only log.
            web.Post(new Dictionary<string, string>(), "btnDeleteTrue");
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"ProjectLog\" WHERE \"ProjectID\" = $1", id));
        }

        [Fact]
        public void ProgressIsSetAndItsHistoryShownAsChartAndTable()
        {
            var web = Admin();
            string id = NewProject(web, "Progress " + Guid.NewGuid().ToString("N").Substring(0, 10));
            // Two adjustments in a row, 30 then 75, each from a freshly fetched form; every save
            // returns to the project page.
            foreach (string percent in new[] { "30", "75" })
            {
                web.Get("DepartmentAffair/ProjectAdjustDegree.aspx?id=" + id);
                web.Post(new Dictionary<string, string> { { "txtCompletionDegree", percent } }, "btnOK");
                Assert.EndsWith("/DepartmentAffair/ProjectEdit.aspx", web.Location.AbsolutePath);
            }
            // The project keeps only the latest value, 75, while each adjustment is stored as its
            // own ProjectAdjust row, so there are 2.
            Assert.Equal(75, WebSession.Scalar("SELECT \"CompletionDegree\" FROM \"Project\" WHERE \"ProjectID\" = $1", id));
            Assert.Equal(2L, WebSession.Scalar("SELECT count(*) FROM \"ProjectAdjust\" WHERE \"ProjectID\" = $1", id));

            // The progress page lists each adjustment's percentage and the admin's name as the one
            // who made it.
            web.Get("DepartmentAffair/ProjectProgress.aspx?id=" + id);
            Assert.Contains("30%", web.Html);
            Assert.Contains("75%", web.Html);
            Assert.Contains("Administrator", web.Html);
            // (?s) lets . cross line breaks, so the chart markup after id="Chart1" may span lines
            // as long as 30 comes before 75.
            Assert.Matches("(?s)id=\"Chart1\".*30.*75", web.Html);
        }

        [Fact]
        public void ProgressOutsideZeroToHundredIsRefusedAndNotRecorded()
        {
            var web = Admin();
            string id = NewProject(web, "Bad progress " + Guid.NewGuid().ToString("N").Substring(0, 10));
            web.Get("DepartmentAffair/ProjectAdjustDegree.aspx?id=" + id);
            // 120 is above the 0 to 100 range the test title names.
            web.Post(new Dictionary<string, string> { { "txtCompletionDegree", "120" } }, "btnOK");
            // A refused value keeps the browser on the adjustment page instead of going back to
            // the project page.
            Assert.EndsWith("/DepartmentAffair/ProjectAdjustDegree.aspx", web.Location.AbsolutePath);
            // The new project's degree stays 0 and no adjustment row is written.
            Assert.Equal(0, WebSession.Scalar("SELECT \"CompletionDegree\" FROM \"Project\" WHERE \"ProjectID\" = $1", id));
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"ProjectAdjust\" WHERE \"ProjectID\" = $1", id));
        }

        // ---- Shared resources ----

        /// <summary>A resource category (basic data of type 33) for the resource pages' lists, added through the basic-data pages.</summary>
        private static string NewCategory(WebSession web, string name)
        {
            // The list for data type 33 is opened and its add button pressed. Save is then posted
            // on the form that add returned, so the two posts must stay in this order.
            web.Get("Administration/BasicInfoList.aspx?datatype=33");
            web.Post(new Dictionary<string, string>(), "btnAdd");
            // All five data values get the name, and the lookup below matches on DataValue3.
            web.Post(new Dictionary<string, string> { { "txtSequence", "1" }, { "txtDataValue1", name }, { "txtDataValue2", name },
                { "txtDataValue3", name }, { "txtDataValue4", name }, { "txtDataValue5", name } }, "btnSave");
            return (string)WebSession.Scalar("SELECT \"ID\" FROM \"DataDictionary\" WHERE \"DataType\" = 33 AND \"DataValue3\" = $1", name);
        }

        /// <summary>Adds a resource through ResourceEdit (use situation 1 in use, 2 unused) and returns its id.</summary>
        private static string NewResource(WebSession web, string code, string name, string category, string useSituation = "1")
        {
            // Opened without an id, the resource page is an add form. useSituation defaults to
            // "1", the in-use value.
            web.Get("DepartmentAffair/ResourceEdit.aspx");
            web.Post(new Dictionary<string, string> { { "txtResourceCode", code }, { "txtResourceName", name },
                { "dropResourceCategory", category }, { "dropUseSituation", useSituation }, { "txtRemark", "remark of " + name } }, "btnSave");
            // The id is found by resource code, which callers make unique with Guid characters.
            return (string)WebSession.Scalar("SELECT \"ResourceID\" FROM \"Resource\" WHERE \"ResourceCode\" = $1", code);
        }

        /// <summary>
        /// Runs a resource search on the list tab. The category is left empty and use situation is
        /// "0". The lent-only box is sent only when onlyLent is set, so it stays unticked
        /// otherwise.
        /// </summary>
        private static string SearchResources(WebSession web, string keyword, bool onlyLent = false)
        {
            web.Get("DepartmentAffair/ResourceManagement.aspx");
            // The fields sit inside TabContainer1's tpResourceList panel, so their posted names
            // carry this prefix.
            const string tab = "TabContainer1$tpResourceList$";
            var fields = new Dictionary<string, string> { { tab + "txtKeyword", keyword }, { tab + "dropResourceCategory", "" }, { tab + "dropUseSituation", "0" } };
            if (onlyLent) fields[tab + "chkBeLent"] = "on";
            return web.Post(fields, tab + "btnOK");
        }

        /// <summary>Lends the resource from its page's Lend button and returns the new borrow record's id.</summary>
        private static string Lend(WebSession web, string resource, string borrower)
        {
            // The same btnBorrow button opens a lend form while the resource is free and a return
            // form while it is lent. The title check tells which form opened.
            web.Get("DepartmentAffair/ResourceEdit.aspx?id=" + resource);
            web.Post(new Dictionary<string, string>(), "btnBorrow");
            Assert.Equal("Lend resource", web.Text("lblResourceBorrowEditTitle"));
            // Lend time is 2024/03/01 with hour 9 and minute 30, which pages show as 09:30:00.
            web.Post(new Dictionary<string, string> { { "txtBorrower", borrower }, { "txtLendTime", "2024/03/01" },
                { "dropHour", "9" }, { "dropMinute", "30" }, { "txtRemark", "lent to " + borrower } }, "btnOK");
            // After lending, the browser is back on the resource page.
            Assert.EndsWith("/DepartmentAffair/ResourceEdit.aspx", web.Location.AbsolutePath);
            // The record is found by resource and borrower together.
            return (string)WebSession.Scalar("SELECT \"ResourceBorrowID\" FROM \"ResourceBorrow\" WHERE \"ResourceID\" = $1 AND \"Borrower\" = $2", resource, borrower);
        }

        /// <summary>Takes the resource back from its page's Return button.</summary>
        private static void Return(WebSession web, string resource)
        {
            // Must only be called while the resource is lent, since the title check expects the
            // return form.
            web.Get("DepartmentAffair/ResourceEdit.aspx?id=" + resource);
            web.Post(new Dictionary<string, string>(), "btnBorrow");
            Assert.Equal("Return resource", web.Text("lblResourceBorrowEditTitle"));
            // Return time is 2024/03/02 at hour 17 and minute 5, shown as 17:05:00.
            web.Post(new Dictionary<string, string> { { "txtReturnTime", "2024/03/02" }, { "dropHour2", "17" }, { "dropMinute2", "5" },
                { "txtRemark", "came back" } }, "btnOK");
            Assert.EndsWith("/DepartmentAffair/ResourceEdit.aspx", web.Location.AbsolutePath);
        }

        [Fact]
        public void ResourcesAreListedAndFoundByPartOfTheirCodeOrName()
        {
            var web = Admin();
            // A fresh category whose name must show in the result row.
            string categoryName = Unique("Cat");
            string category = NewCategory(web, categoryName);
            string tag = Guid.NewGuid().ToString("N").Substring(0, 10);
            string id = NewResource(web, "RC-" + tag, "Beamer " + tag, category);

            // The name is stored as "Beamer " plus lowercase hex but searched as "beamer " plus
            // uppercase hex, so the match must ignore case.
            string html = SearchResources(web, "beamer " + tag.ToUpperInvariant());
            // The result row shows the code cell immediately followed by the name cell.
            Assert.Contains("<td>RC-" + tag + "</td><td>Beamer " + tag + "</td>", html);
            Assert.Contains(categoryName, html);
            Assert.Contains("ResourceEdit(&#39;" + id + "&#39;)", html);
            // Searching by the code in lowercase finds the row too.
            Assert.Contains("<td>RC-" + tag + "</td>", SearchResources(web, "rc-" + tag));

            SearchResources(web, "no such resource " + Guid.NewGuid());
            // A keyword containing a fresh Guid matches nothing, and the tab shows its not-found
            // label.
            Assert.Equal("No data found.", web.Text("TabContainer1_tpResourceList_lblDataNotFound"));
        }

        [Fact]
        public void ResourceIsAddedEditedAndDeleted()
        {
            var web = Admin();
            string category = NewCategory(web, Unique("Cat"));
            string code = "RE-" + Guid.NewGuid().ToString("N").Substring(0, 10);
            string id = NewResource(web, code, "Camera", category);
            Assert.NotNull(id);
            // After the first save the page stays on ResourceEdit and switches to edit mode, as
            // its title shows.
            Assert.EndsWith("/DepartmentAffair/ResourceEdit.aspx", web.Location.AbsolutePath);
            Assert.Equal("Edit resource information", web.Text("lblResourceEditTitle"));
            Assert.Equal(AdminID, WebSession.Scalar("SELECT \"Creator\" FROM \"Resource\" WHERE \"ResourceID\" = $1", id));
            Assert.Equal(category, WebSession.Scalar("SELECT \"ResourceCategory\" FROM \"Resource\" WHERE \"ResourceID\" = $1", id));
            // Kept so that it can be compared after the edit: saving again must not change the
            // creation time.
            object created = WebSession.Scalar("SELECT \"CreateTime\" FROM \"Resource\" WHERE \"ResourceID\" = $1", id);

            // This second post on the same page edits the resource, renaming it and setting use
            // situation 2.
            web.Post(new Dictionary<string, string> { { "txtResourceCode", code }, { "txtResourceName", "Camera 2" },
                { "dropResourceCategory", category }, { "dropUseSituation", "2" }, { "txtRemark", "kept in the cupboard" } }, "btnSave");
            Assert.Equal("Camera 2", WebSession.Scalar("SELECT \"ResourceName\" FROM \"Resource\" WHERE \"ResourceID\" = $1", id));
            Assert.Equal(2, WebSession.Scalar("SELECT \"UseSituation\" FROM \"Resource\" WHERE \"ResourceID\" = $1", id));
            Assert.Equal(created, WebSession.Scalar("SELECT \"CreateTime\" FROM \"Resource\" WHERE \"ResourceID\" = $1", id));
            Assert.Contains("value=\"Camera 2\"", web.Html);
            Assert.Contains("kept in the cupboard", web.Html);
            // The modifier column records the admin who saved the edit.
            Assert.Equal(AdminID, WebSession.Scalar("SELECT \"Modifier\" FROM \"Resource\" WHERE \"ResourceID\" = $1", id));

            web.Post(new Dictionary<string, string>(), "btnDeleteTrue");
            // Deleting answers with a script that sends the parent window to the resource list.
            Assert.Contains("parent.location.href='ResourceManagement.aspx'", web.Html);
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"Resource\" WHERE \"ResourceID\" = $1", id));
        }

        [Fact]
        public void ResourceWithoutCodeOrNameIsNotSaved()
        {
            var web = Admin();
            string category = NewCategory(web, Unique("Cat"));
            string name = "Nameless " + Guid.NewGuid().ToString("N").Substring(0, 10);
            web.Get("DepartmentAffair/ResourceEdit.aspx");
            // An empty code must be refused with its own message.
            web.Post(new Dictionary<string, string> { { "txtResourceCode", "" }, { "txtResourceName", name },
                { "dropResourceCategory", category }, { "dropUseSituation", "1" } }, "btnSave");
            Assert.Contains("Please enter the resource code.", web.Html);
            // A code with an empty name must be refused with the name message.
            web.Post(new Dictionary<string, string> { { "txtResourceCode", "NC-" + name }, { "txtResourceName", "" },
                { "dropResourceCategory", category }, { "dropUseSituation", "1" } }, "btnSave");
            Assert.Contains("Please enter the resource name.", web.Html);
            // Neither attempt may leave a row under either the name or the code.
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"Resource\" WHERE \"ResourceName\" = $1 OR \"ResourceCode\" = $2", name, "NC-" + name));
        }

        [Fact]
        public void ResourceIsLentReturnedAndItsRecordEditedAndDeleted()
        {
            var web = Admin();
            string id = NewResource(web, "RL-" + Guid.NewGuid().ToString("N").Substring(0, 10), "Laptop", NewCategory(web, Unique("Cat")));
            // Lend returns the new borrow record's id, asserted not null below.
            string borrow = Lend(web, id, "Bob Borrower");
            Assert.NotNull(borrow);
            // Lending on 2024/03/01 at 9 and 30 is listed as 03/01/2024 09:30:00, month first.
            Assert.Contains("<td>Bob Borrower</td><td>03/01/2024 09:30:00</td>", web.Html);

            Return(web, id);
            // The return time 17 and 5 on 2024/03/02 shows as 03/02/2024 17:05:00.
            Assert.Contains("03/02/2024 17:05:00", web.Html);

            // Opened by record id, the borrow page edits an existing record, titled as a
            // registration record.
            web.Get("DepartmentAffair/ResourceBorrowEdit.aspx?id=" + borrow);
            Assert.Equal("Edit registration record", web.Text("lblResourceBorrowEditTitle"));
            Assert.Contains("value=\"Bob Borrower\"", web.Html);
            // The returner label starts with the admin's display name.
            Assert.StartsWith("Administrator", web.Text("lblReturnerValue"));
            // The lend time moves from 09:30 to 10:00, and the return fields are posted again
            // unchanged.
            web.Post(new Dictionary<string, string> { { "txtBorrower", "Bob B. Borrower" }, { "txtLendTime", "2024/03/01" },
                { "dropHour", "10" }, { "dropMinute", "0" }, { "txtReturnTime", "2024/03/02" }, { "dropHour2", "17" }, { "dropMinute2", "5" },
                { "txtRemark", "corrected" } }, "btnSave");
            Assert.EndsWith("/DepartmentAffair/ResourceEdit.aspx", web.Location.AbsolutePath);
            Assert.Equal("Bob B. Borrower", WebSession.Scalar("SELECT \"Borrower\" FROM \"ResourceBorrow\" WHERE \"ResourceBorrowID\" = $1", borrow));
            // The stored lend time is 2024-03-01 10:00:00, built from the date box plus hour 10
            // and minute 0.
            Assert.Equal(new DateTime(2024, 3, 1, 10, 0, 0), WebSession.Scalar("SELECT \"LendTime\" FROM \"ResourceBorrow\" WHERE \"ResourceBorrowID\" = $1", borrow));
            Assert.Equal(AdminID, WebSession.Scalar("SELECT \"Modifier\" FROM \"ResourceBorrow\" WHERE \"ResourceBorrowID\" = $1", borrow));

            web.Get("DepartmentAffair/ResourceBorrowEdit.aspx?id=" + borrow);
            // Deleting the record leaves the resource with no borrow history.
            web.Post(new Dictionary<string, string>(), "btnDeleteTrue");
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"ResourceBorrow\" WHERE \"ResourceID\" = $1", id));
        }

        [Fact]
        public void LendingMarksTheResourceLentAndOpensARecordReturningClosesItAndClearsTheMark()
        {
            var web = Admin();
            string tag = Guid.NewGuid().ToString("N").Substring(0, 10);
            string id = NewResource(web, "RR-" + tag, "Projector " + tag, NewCategory(web, Unique("Cat")));
            // While the resource is not lent, its page offers a delete button and the lent-only
            // search leaves it out.
            Assert.Contains("name=\"btnDelete\"", web.Html);
            Assert.DoesNotContain("<td>RR-" + tag + "</td>", SearchResources(web, tag, onlyLent: true));

            string borrow = Lend(web, id, "Carol");
            // Lending sets BeLent, leaves UseSituation at 1, and opens a record whose ReturnTime
            // is a database null.
            Assert.Equal(true, WebSession.Scalar("SELECT \"BeLent\" FROM \"Resource\" WHERE \"ResourceID\" = $1", id));
            Assert.Equal(1, WebSession.Scalar("SELECT \"UseSituation\" FROM \"Resource\" WHERE \"ResourceID\" = $1", id));
            Assert.Equal(DBNull.Value, WebSession.Scalar("SELECT \"ReturnTime\" FROM \"ResourceBorrow\" WHERE \"ResourceBorrowID\" = $1", borrow));
            Assert.Equal("Yes", web.Text("lblBeLentValue"));
            Assert.Contains("name=\"btnBorrow\" value=\"Return\"", web.Html);
            // While the resource is lent, the page hides the delete button, and the open record's
            // return cell shows "-".
            Assert.DoesNotContain("name=\"btnDelete\"", web.Html);
            Assert.Matches("<td><span[^>]*>-</span></td>", web.Html);
            Assert.Contains("<td>RR-" + tag + "</td>", SearchResources(web, tag, onlyLent: true));

            // Saving the resource while it is lent leaves it lent.
            web.Get("DepartmentAffair/ResourceEdit.aspx?id=" + id);
            // Only code, name and category are posted, with no use situation or remark, and the
            // lent mark must survive the save.
            web.Post(new Dictionary<string, string> { { "txtResourceCode", "RR-" + tag }, { "txtResourceName", "Projector " + tag },
                { "dropResourceCategory", (string)WebSession.Scalar("SELECT \"ResourceCategory\" FROM \"Resource\" WHERE \"ResourceID\" = $1", id) } }, "btnSave");
            Assert.Equal(true, WebSession.Scalar("SELECT \"BeLent\" FROM \"Resource\" WHERE \"ResourceID\" = $1", id));

            // Returning clears BeLent, keeps UseSituation at 1, and closes the record with the
            // posted time, the admin as returner and the posted remark.
            Return(web, id);
            Assert.Equal(false, WebSession.Scalar("SELECT \"BeLent\" FROM \"Resource\" WHERE \"ResourceID\" = $1", id));
            Assert.Equal(1, WebSession.Scalar("SELECT \"UseSituation\" FROM \"Resource\" WHERE \"ResourceID\" = $1", id));
            Assert.Equal(new DateTime(2024, 3, 2, 17, 5, 0), WebSession.Scalar("SELECT \"ReturnTime\" FROM \"ResourceBorrow\" WHERE \"ResourceBorrowID\" = $1", borrow));
            Assert.Equal(AdminID, WebSession.Scalar("SELECT \"Returner\" FROM \"ResourceBorrow\" WHERE \"ResourceBorrowID\" = $1", borrow));
            Assert.Equal("came back", WebSession.Scalar("SELECT \"Remark\" FROM \"ResourceBorrow\" WHERE \"ResourceBorrowID\" = $1", borrow));
            // The page shows the resource as not lent again, the button reads Lend, and the
            // lent-only search drops it.
            Assert.Equal("No", web.Text("lblBeLentValue"));
            Assert.Contains("name=\"btnBorrow\" value=\"Lend\"", web.Html);
            Assert.DoesNotContain("<td>RR-" + tag + "</td>", SearchResources(web, tag, onlyLent: true));

            // A second lending adds a second record to the history; the first stays closed.
            Lend(web, id, "Dave");
            // Two records now exist for the resource, and only one of them, the new one, is open.
            Assert.Equal(2L, WebSession.Scalar("SELECT count(*) FROM \"ResourceBorrow\" WHERE \"ResourceID\" = $1", id));
            Assert.Equal(1L, WebSession.Scalar("SELECT count(*) FROM \"ResourceBorrow\" WHERE \"ResourceID\" = $1 AND \"ReturnTime\" IS NULL", id));
            // The history lists the newer lending before the older one.
            Assert.Matches("(?s)<td>Dave</td>.*<td>Carol</td>", web.Html);
        }

        [Fact]
        public void AnUnusedResourceIsNotOfferedForLendingAndALentOneIsNotLentTwice()
        {
            var web = Admin();
            string category = NewCategory(web, Unique("Cat"));
            // Use situation "2" marks the printer unused, and the page that the save returns
            // offers no lend button.
            string unused = NewResource(web, "RU-" + Guid.NewGuid().ToString("N").Substring(0, 10), "Old printer", category, "2");
            Assert.DoesNotContain("name=\"btnBorrow\"", web.Html);

            string id = NewResource(web, "RT-" + Guid.NewGuid().ToString("N").Substring(0, 10), "Tablet", category);
            // The first session opens the lend form through the resource page's button.
            web.Get("DepartmentAffair/ResourceEdit.aspx?id=" + id);
            web.Post(new Dictionary<string, string>(), "btnBorrow");
            // A second admin session opens the borrow form directly with rid, so two lend forms
            // are open while the resource is still free.
            var second = new WebSession();
            second.SignIn("admin", "admin");
            second.Get("DepartmentAffair/ResourceBorrowEdit.aspx?rid=" + id);
            // Two lending forms opened while the resource was free: only the first lending counts.
            web.Post(new Dictionary<string, string> { { "txtBorrower", "Erin" }, { "txtLendTime", "2024/03/01" }, { "dropHour", "9" }, { "dropMinute", "0" } }, "btnOK");
            // The second lending is posted after the first one has already been saved.
            second.Post(new Dictionary<string, string> { { "txtBorrower", "Frank" }, { "txtLendTime", "2024/03/01" }, { "dropHour", "9" }, { "dropMinute", "5" } }, "btnOK");
            // string_agg joins every borrower with commas, so a second record would show as two
            // names. Exactly one name means the later post was not recorded.
            Assert.Equal("Erin", WebSession.Scalar("SELECT string_agg(\"Borrower\", ',') FROM \"ResourceBorrow\" WHERE \"ResourceID\" = $1", id));
            Assert.Equal(true, WebSession.Scalar("SELECT \"BeLent\" FROM \"Resource\" WHERE \"ResourceID\" = $1", id));
            // The unused resource was never lent, so it has no borrow records.
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"ResourceBorrow\" WHERE \"ResourceID\" = $1", unused));
        }
    }
}
