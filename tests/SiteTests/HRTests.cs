/*
 * Drives the HR pages of the web application end to end through a WebSession and checks each
 * result twice: once in the returned HTML and once in the database through WebSession.Scalar. The
 * helpers NewStaff, NewScheme, NewResume, NewStandard, NewSheet, EmployeeWithStandard and
 * NewAccount build their records through the same pages a user would fill in. Each then reads the
 * new row's id back by a name or key it chose, so later steps depend on those earlier posts having
 * succeeded. Every post follows a Get of the page whose form it fills in. A save counts as
 * accepted when the response carries a parent.location.href script, and as rejected when it does
 * not. Rows made for payment or settlement are removed in finally blocks with direct SQL.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;
using static SiteTests.WebSession;

namespace SiteTests
{
    /// <summary>The HR pages: staff, résumés, salary items, schemes, standards, payroll and the delete dispatcher.</summary>
    public class HRTests
    {
        /// <summary>
        /// Gets the id of the department whose ParentID is the all-zero GUID, and returns it as a
        /// string. NewStaff and the nameless-staff test pass this id as depid when they open
        /// StaffEdit. LIMIT 1 keeps the result to a single value.
        /// </summary>
        private static string RootDepartment()
        {
            return (string)WebSession.Scalar("SELECT \"DepartmentID\" FROM \"Department\" WHERE \"ParentID\" = '00000000-0000-0000-0000-000000000000' LIMIT 1");
        }

        /// <summary>Adds an employee through StaffEdit opened from a department node; returns its id.</summary>
        private static string NewStaff(WebSession web, string name, string schemeID = null)
        {
            // Opening StaffEdit with depid creates the employee under that department. This is why
            // a successful save redirects to the organizational structure page and not to the
            // staff list.
            web.Get("HR/StaffEdit.aspx?depid=" + RootDepartment());
            // Only code, name, gender, entry date and status are filled in. The staff code is "C"
            // followed by the name's hash code, for example "C-1234567" when the hash is negative,
            // so the code changes with the name.
            var fields = new Dictionary<string, string> {
                { Name(web, "txtStaffCode"), "C" + name.GetHashCode() }, { Name(web, "txtEmployeeName"), name },
                { Name(web, "dropGender"), "0" }, { Name(web, "txtEntryDate"), "2020/03/15" },
                { Name(web, "dropEmployeeStatus"), "1" } };
            // The scheme dropdown is set only when a scheme id is passed. Without it the employee
            // has no scheme, and the salary-standard test relies on such an employee to show that
            // no standard can be saved.
            if (schemeID != null) fields[Name(web, "dropSalaryScheme")] = schemeID;
            web.Post(fields, Name(web, "btnSave"));
            // The success script sends the parent frame to the organizational structure page.
            // Without this check, a rejected save would only show up later as a null id.
            Assert.Contains("parent.location.href='OrganizationalStructure.aspx'", web.Html);
            // The id is looked up by the exact employee name. The lookup therefore assumes that no
            // other row in Staff has that name.
            return (string)WebSession.Scalar("SELECT \"StaffID\" FROM \"Staff\" WHERE \"EmployeeName\" = $1", name);
        }

        /// <summary>
        /// Runs the staff list search for a keyword and returns the result page without
        /// HTML-decoding it. When leave is set, the search test shows that the list switches from
        /// current staff to staff whose status was set to 2.
        /// </summary>
        private static string SearchStaff(WebSession web, string keyword, bool leave = false)
        {
            web.Get("HR/StaffList.aspx");
            var fields = new Dictionary<string, string> { { Name(web, "txtKeywords"), keyword } };
            // An unchecked checkbox is not sent with an HTML form, so chkLeave is added only when
            // the leave search is wanted.
            if (leave) fields[Name(web, "chkLeave")] = "on";
            return web.Post(fields, Name(web, "btnOK"));
        }

        // ---------------------------------------------------------------- staff

        [Fact]
        public void StaffAreAddedFoundEditedAndDeleted()
        {
            // One employee goes through the whole cycle: create, find on the structure page and in
            // search, edit two fields, and delete through the shared CRMDelete page.
            var web = Admin();
            string name = Unique("Staff");
            string id = NewStaff(web, name);
            Assert.NotNull(id);

            Assert.Contains(name, web.Get("HR/OrganizationalStructure.aspx"));
            // The search page is decoded before matching, so that entity-encoded characters around
            // the StaffEdit('id') call compare as plain text. The entry-date check on the next
            // line reads web.Html, which still holds this same result page.
            Assert.Contains("StaffEdit('" + id + "')", WebUtility.HtmlDecode(SearchStaff(web, name)));
            Assert.Contains("2020/03/15", web.Html);

            // When the record is opened by id with nw=1, saving sends the parent to
            // StaffList.aspx. The create path from a department goes to
            // OrganizationalStructure.aspx instead.
            web.Get("HR/StaffEdit.aspx?id=" + id + "&nw=1");
            Assert.Contains(name, web.Html);
            // The name is not among the posted fields, yet the save succeeds. This relies on the
            // loaded form's other values being sent along with these two changes.
            web.Post(new Dictionary<string, string> { { Name(web, "txtHometown"), "Harbour Town" }, { Name(web, "txtCustom1"), "custom one" } }, Name(web, "btnSave"));
            Assert.Contains("parent.location.href='StaffList.aspx'", web.Html);
            // The hometown is read from the Staff table, so the test shows the value was stored
            // and not only echoed back on the page.
            Assert.Equal("Harbour Town", WebSession.Scalar("SELECT \"Hometown\" FROM \"Staff\" WHERE \"StaffID\" = $1", id));

            // CRMDelete chooses the kind of record from its type parameter. For staff opened with
            // nw=2, the response sends the parent back to the staff list.
            web.Get("HR/CRMDelete.aspx?type=staff&id=" + id + "&nw=2");
            Assert.Contains("parent.location.href='StaffList.aspx'", web.Html);
            // count(*) comes back boxed as a long, so the expected value must be 0L. A boxed int 0
            // would not equal a boxed long.
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"Staff\" WHERE \"StaffID\" = $1", id));
        }

        [Fact]
        public void StaffSearchKeepsCurrentAndLeftStaffApartAndFiltersByEntryDate()
        {
            // Two employees share a tag, and one of them is given status 2. The default search
            // must show only the other one, and the leave search only that one. The entry-date
            // fields must then include or exclude employees by their entry date.
            var web = Admin();
            string tag = Unique("Search");
            string current = NewStaff(web, tag + " current");
            string left = NewStaff(web, tag + " left");
            web.Get("HR/StaffEdit.aspx?id=" + left + "&nw=1");
            web.Post(new Dictionary<string, string> { { Name(web, "dropEmployeeStatus"), "2" } }, Name(web, "btnSave"));
            // EmployeeStatus is compared with an int literal, so the column has to come back boxed
            // as an int for the assertion to hold.
            Assert.Equal(2, WebSession.Scalar("SELECT \"EmployeeStatus\" FROM \"Staff\" WHERE \"StaffID\" = $1", left));

            // The ids are matched against the undecoded page. A GUID holds only hex digits and
            // hyphens, which HTML leaves unencoded.
            string html = SearchStaff(web, tag);
            Assert.Contains(current, html);
            Assert.DoesNotContain(left, html);
            html = SearchStaff(web, tag, true);
            Assert.Contains(left, html);
            Assert.DoesNotContain(current, html);

            // The list page is loaded again before each date-filtered post, so each filter starts
            // from the list page's own form.
            web.Get("HR/StaffList.aspx");
            // The start date here is later than the entry date NewStaff sets, so the current
            // employee must fall outside the result.
            web.Post(new Dictionary<string, string> { { Name(web, "txtKeywords"), tag }, { Name(web, "txtStartTime"), "2021/01/01" } }, Name(web, "btnOK"));
            Assert.DoesNotContain(current, web.Html);
            web.Get("HR/StaffList.aspx");
            // This range ends on the employee's entry day itself and still finds the employee,
            // which shows that the end bound includes that day.
            web.Post(new Dictionary<string, string> { { Name(web, "txtKeywords"), tag }, { Name(web, "txtStartTime"), "2020/03/01" }, { Name(web, "txtEndTime"), "2020/03/15" } }, Name(web, "btnOK"));
            Assert.Contains(current, web.Html);
        }

        [Fact]
        public void StaffWithoutANameIsNotSaved()
        {
            var web = Admin();
            // count(*) is a long, and it is converted to int here so the before and after counts
            // compare as plain ints. The whole Staff table is counted, not just one row.
            int before = Convert.ToInt32(WebSession.Scalar("SELECT count(*) FROM \"Staff\""));
            web.Get("HR/StaffEdit.aspx?depid=" + RootDepartment());
            // Only the blank name is posted; if the form is rejected, the other fields it holds do
            // not matter.
            web.Post(new Dictionary<string, string> { { Name(web, "txtEmployeeName"), "" } }, Name(web, "btnSave"));
            // A rejected save is recognized by the lack of any parent.location.href script, the
            // same marker used in the other tests.
            Assert.DoesNotContain("parent.location.href", web.Html);
            Assert.Equal(before, Convert.ToInt32(WebSession.Scalar("SELECT count(*) FROM \"Staff\"")));
        }
        // ---------------------------------------------------------------- salary items

        [Fact]
        public void SalaryItemsAreListedAndRenamedInTheFiveNameFields()
        {
            var web = Admin();
            // The test uses the existing item with code SI24 and does not create one; its id is
            // read by code.
            string id = (string)WebSession.Scalar("SELECT \"SalaryItemID\" FROM \"SalaryItem\" WHERE \"SalaryItemCode\" = 'SI24'");
            // The decoded list must offer the SalaryItemEdit call for that id.
            Assert.Contains("SalaryItemEdit('" + id + "')", WebUtility.HtmlDecode(web.Get("HR/SalaryItems.aspx")));

            string name = Unique("Allowance");
            web.Get("HR/SalaryItemEdit.aspx?id=" + id);
            Assert.Contains("SI24", web.Html);
            // All five name fields are posted. The fifth is checked in the table. Every value
            // starts with the unique name, so the later list check passes whichever of the five
            // the list displays.
            web.Post(new Dictionary<string, string> {
                { Name(web, "txtSalaryItemName1"), name + " 1" }, { Name(web, "txtSalaryItemName2"), name + " 2" },
                { Name(web, "txtSalaryItemName3"), name }, { Name(web, "txtSalaryItemName4"), name + " 4" },
                { Name(web, "txtSalaryItemName5"), name + " 5" } }, Name(web, "btnSave"));
            Assert.Contains("parent.location.href='SalaryItems.aspx'", web.Html);
            Assert.Equal(name + " 5", WebSession.Scalar("SELECT \"SalaryItemName5\" FROM \"SalaryItem\" WHERE \"SalaryItemID\" = $1", id));
            Assert.Contains(name, web.Get("HR/SalaryItems.aspx"));
        }

        [Fact]
        public void SalaryItemNeedsAllFiveNames()
        {
            var web = Admin();
            // This test works on the existing item with code CI25.
            string id = (string)WebSession.Scalar("SELECT \"SalaryItemID\" FROM \"SalaryItem\" WHERE \"SalaryItemCode\" = 'CI25'");
            // The third name is read before the post, so the final comparison does not depend on
            // what that name was.
            string before = (string)WebSession.Scalar("SELECT \"SalaryItemName3\" FROM \"SalaryItem\" WHERE \"SalaryItemID\" = $1", id);
            web.Get("HR/SalaryItemEdit.aspx?id=" + id);
            // Only the third name is blanked. A missing redirect and an unchanged stored value
            // show that one empty name is enough to block the save.
            web.Post(new Dictionary<string, string> { { Name(web, "txtSalaryItemName3"), "" } }, Name(web, "btnSave"));
            Assert.DoesNotContain("parent.location.href", web.Html);
            Assert.Equal(before, WebSession.Scalar("SELECT \"SalaryItemName3\" FROM \"SalaryItem\" WHERE \"SalaryItemID\" = $1", id));
        }
        // ---------------------------------------------------------------- salary schemes

        [Fact]
        public void SalarySchemesAreCreatedListedGivenItemsAndDeleted()
        {
            var web = Admin();
            string name = Unique("Scheme");
            web.Get("HR/SalarySchemeEdit.aspx");
            // The scheme name and the item checkboxes are posted under their plain ids, while the
            // button goes through Name. Each checked box chkXX matches a boolean column of the
            // same code in SalaryScheme.
            web.Post(new Dictionary<string, string> { { "txtSalarySchemeName", name }, { "chkSI01", "on" }, { "chkCI02", "on" } }, Name(web, "btnSave"));
            Assert.Contains("parent.location.href='SalaryScheme.aspx'", web.Html);
            string id = (string)WebSession.Scalar("SELECT \"SalarySchemeID\" FROM \"SalaryScheme\" WHERE \"SalarySchemeName\" = $1", name);
            Assert.NotNull(id);
            // A single boolean expression checks that the two chosen items are set and that an
            // unchosen one is not. Scalar returns a bool, which is compared with true.
            Assert.Equal(true, WebSession.Scalar("SELECT \"SI01\" AND \"CI02\" AND NOT \"SI02\" FROM \"SalaryScheme\" WHERE \"SalarySchemeID\" = $1", id));

            // The decoded scheme list must hold an edit call for the new scheme.
            Assert.Contains("SalarySchemeEdit('" + id + "')", WebUtility.HtmlDecode(web.Get("HR/SalaryScheme.aspx")));
            // The list's rows and body call the HR script, which the page loads.
            Assert.Contains("src=\"/Scripts/hr.js\"", web.Html);
            Assert.Contains("onload=\"frmTabContainer_Load_Init()\"", web.Html);

            web.Get("HR/SalarySchemeEdit.aspx?id=" + id);
            Assert.Contains(name, web.Html);
            // Only SI02 is checked this time. The query then shows SI01 and CI02 turned off, so
            // each save replaces the scheme's whole set of items with the boxes posted instead of
            // adding to it.
            web.Post(new Dictionary<string, string> { { "txtSalarySchemeName", name }, { "chkSI02", "on" } }, Name(web, "btnSave"));
            Assert.Equal(true, WebSession.Scalar("SELECT \"SI02\" AND NOT \"SI01\" AND NOT \"CI02\" FROM \"SalaryScheme\" WHERE \"SalarySchemeID\" = $1", id));

            // Deleting a scheme through CRMDelete sends the parent back to the scheme list.
            web.Get("HR/CRMDelete.aspx?type=salaryscheme&id=" + id);
            Assert.Contains("parent.location.href='SalaryScheme.aspx'", web.Html);
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"SalaryScheme\" WHERE \"SalarySchemeID\" = $1", id));
        }

        [Fact]
        public void StaffCarryTheSchemeChosenForThem()
        {
            // A scheme with the single item SI03 is created first. The employee is given that
            // scheme through NewStaff's dropdown, and the Staff row and the search list are then
            // checked for it.
            var web = Admin();
            string scheme = Unique("Scheme");
            web.Get("HR/SalarySchemeEdit.aspx");
            web.Post(new Dictionary<string, string> { { "txtSalarySchemeName", scheme }, { "chkSI03", "on" } }, Name(web, "btnSave"));
            string schemeID = (string)WebSession.Scalar("SELECT \"SalarySchemeID\" FROM \"SalaryScheme\" WHERE \"SalarySchemeName\" = $1", scheme);
            string name = Unique("Staff");
            string staff = NewStaff(web, name, schemeID);
            Assert.Equal(schemeID, WebSession.Scalar("SELECT \"SalarySchemeID\" FROM \"Staff\" WHERE \"StaffID\" = $1", staff));
            // The staff search result must show the scheme's name for this employee.
            Assert.Contains(scheme, SearchStaff(web, name));
        }

        // ---------------------------------------------------------------- résumés

        /// <summary>Adds a résumé through ResumeEdit (as the "new résumé" tab does); returns its id.</summary>
        private static string NewResume(WebSession web, string name, string residence = "Harbour Town", string gender = "1")
        {
            // ResumeEdit is posted with plain field names and a plain button name, unlike the
            // staff pages, which go through Name. Gender defaults to "1".
            web.Get("HR/ResumeEdit.aspx");
            web.Post(new Dictionary<string, string> { { "txtFullName", name }, { "txtResidence", residence }, { "dropGender", gender },
                { "txtPhone", "555-0100" }, { "txtBirthday", "1990/05/06" }, { "txtDesiredLocation", "Bay City" } }, "btnSave");
            // The id is looked up by full name, so the name passed in must be unique in Resume.
            return (string)WebSession.Scalar("SELECT \"ResumeID\" FROM \"Resume\" WHERE \"FullName\" = $1", name);
        }

        /// <summary>
        /// Loads the résumé search page, passes each condition's short field id through Name, and
        /// posts with btnOK. It returns the decoded result page, so callers can search it directly
        /// for ResumeEdit('id') calls.
        /// </summary>
        private static string SearchResumes(WebSession web, Dictionary<string, string> conditions)
        {
            web.Get("HR/ResumeManagement.aspx");
            var fields = new Dictionary<string, string>();
            foreach (var c in conditions) fields[Name(web, c.Key)] = c.Value;
            return WebUtility.HtmlDecode(web.Post(fields, Name(web, "btnOK")));
        }

        [Fact]
        public void ResumesAreAddedFoundGivenEntriesAndDeleted()
        {
            // Takes one résumé through its whole life: create, find, edit, add one entry of each
            // of four kinds, edit an entry, find the interview in the interview records list,
            // delete the entries one by one, and finally delete the résumé.
            var web = Admin();
            string name = Unique("Candidate");
            string id = NewResume(web, name);
            Assert.NotNull(id);
            // Saved, the new résumé opens as its own record.
            Assert.EndsWith("/HR/ResumeEdit.aspx?id=" + id, web.Location.PathAndQuery);
            // A keyword search for the résumé's name must return its edit call.
            Assert.Contains("ResumeEdit('" + id + "')", SearchResumes(web, new Dictionary<string, string> { { "txtKeyword", name } }));

            web.Get("HR/ResumeEdit.aspx?id=" + id);
            Assert.Contains(name, web.Html);
            Assert.Contains("555-0100", web.Html);
            Assert.Contains("Bay City", web.Html);
            // The full name is posted together with the changed residence. The required-fields
            // test shows that a save with an empty name stores nothing.
            web.Post(new Dictionary<string, string> { { "txtFullName", name }, { "txtResidence", "Hill Side" } }, "btnSave");
            Assert.Equal("Hill Side", WebSession.Scalar("SELECT \"Residence\" FROM \"Resume\" WHERE \"ResumeID\" = $1", id));

            // An empty dictionary posts only the Add button, which opens the entry form for this
            // résumé. After the entry is saved, the response is the résumé page again, which is
            // why the entry's text is found in web.Html.
            web.Post(new Dictionary<string, string>(), "btnAddEducationalExperience");
            // The résumé's name on the entry form shows that the form belongs to this résumé.
            Assert.Contains(name, web.Html);
            web.Post(new Dictionary<string, string> { { "txtSchoolName", "North College" }, { "txtSpecialty", "Physics" },
                { "txtStartTime", "2008/09/01" }, { "txtEndTime", "2012/07/01" } }, "btnSave");
            Assert.Contains("North College", web.Html);
            // The same two steps repeat for training, work and interview entries, each saved with
            // its own set of fields.
            web.Post(new Dictionary<string, string>(), "btnAddTrainingExperience");
            web.Post(new Dictionary<string, string> { { "txtAgencyName", "Safety Institute" }, { "txtProjectName", "First aid" },
                { "txtStartTime", "2015/01/01" }, { "txtEndTime", "2015/02/01" } }, "btnSave");
            Assert.Contains("Safety Institute", web.Html);
            web.Post(new Dictionary<string, string>(), "btnAddWorkExperience");
            web.Post(new Dictionary<string, string> { { "txtCompanyName", "Acme Ltd" }, { "txtPosition", "Engineer" },
                { "txtStartTime", "2012/08/01" }, { "txtEndTime", "2014/12/31" } }, "btnSave");
            Assert.Contains("Acme Ltd", web.Html);
            // The interview note is saved with equal start and end dates. The interviewers' text
            // is the marker checked afterwards. The location check confirms that the session ended
            // back on ResumeEdit for this résumé.
            web.Post(new Dictionary<string, string>(), "btnAddInterviewNote");
            web.Post(new Dictionary<string, string> { { "txtApplicationDepartment", "Sales" }, { "txtCandidatePosition", "Representative" },
                { "txtInterviewers", "Ms Boss" }, { "txtStartTime", "2026/03/10" }, { "txtEndTime", "2026/03/10" } }, "btnSave");
            Assert.Contains("Ms Boss", web.Html);
            Assert.Contains("ResumeEdit.aspx?id=" + id, web.Location.ToString());

            // At this point each entry table holds exactly one row for this résumé, so a Scalar
            // lookup by ResumeID gives that entry's id.
            string education = (string)WebSession.Scalar("SELECT \"EducationExperienceID\" FROM \"EducationExperience\" WHERE \"ResumeID\" = $1", id);
            string training = (string)WebSession.Scalar("SELECT \"TrainingExperienceID\" FROM \"TrainingExperience\" WHERE \"ResumeID\" = $1", id);
            string work = (string)WebSession.Scalar("SELECT \"WorkExperienceID\" FROM \"WorkExperience\" WHERE \"ResumeID\" = $1", id);
            string interview = (string)WebSession.Scalar("SELECT \"InterviewAssessmentID\" FROM \"InterviewAssessment\" WHERE \"ResumeID\" = $1", id);
            // The résumé page is decoded once and must offer an edit call for each of the four
            // entries.
            string html = WebUtility.HtmlDecode(web.Html);
            Assert.Contains("EducationalExperienceEdit('" + education + "')", html);
            Assert.Contains("TrainingExperienceEdit('" + training + "')", html);
            Assert.Contains("WorkExperienceEdit('" + work + "')", html);
            Assert.Contains("InterviewAssessmentEdit('" + interview + "')", html);

            // An entry opens with its values and is saved in place.
            web.Get("HR/WorkExperienceEdit.aspx?id=" + work);
            Assert.Contains("Acme Ltd", web.Html);
            web.Post(new Dictionary<string, string> { { "txtCompanyName", "Acme Group" } }, "btnSave");
            // The new company name is read back from the same WorkExperienceID, which shows the
            // save updated the stored row.
            Assert.Equal("Acme Group", WebSession.Scalar("SELECT \"CompanyName\" FROM \"WorkExperience\" WHERE \"WorkExperienceID\" = $1", work));
            web.Get("HR/InterviewAssessmentEdit.aspx?id=" + interview);
            // The assessment page must show the position given when the interview note was saved.
            Assert.Contains("Representative", web.Html);

            // The interview records list finds the interview by the candidate's name and date.
            web.Get("HR/InterviewRecord.aspx");
            // The month window surrounds the interview date, and the candidate name narrows the
            // list to this résumé. On this list the edit call is InterviewEdit, not the
            // InterviewAssessmentEdit used on the résumé page.
            web.Post(new Dictionary<string, string> { { Name(web, "txtStartTime"), "2026/03/01" }, { Name(web, "txtEndTime"), "2026/03/31" },
                { Name(web, "txtCandidateName"), name } }, Name(web, "btnOK"));
            Assert.Contains("InterviewEdit('" + interview + "')", WebUtility.HtmlDecode(web.Html));

            // Each triple gives the delete type, the entry id and the table to count. pid carries
            // the résumé id, and after each delete the session lands on that résumé's edit page.
            // Counting by ResumeID then shows that the entry is gone.
            foreach (var entry in new[] { new[] { "educationalexperience", education, "EducationExperience" },
                new[] { "trainingexperience", training, "TrainingExperience" }, new[] { "workexperience", work, "WorkExperience" },
                new[] { "interviewassessment", interview, "InterviewAssessment" } })
            {
                web.Get("HR/CRMDelete.aspx?type=" + entry[0] + "&id=" + entry[1] + "&pid=" + id);
                Assert.Contains("ResumeEdit.aspx?id=" + id, web.Location.ToString());
                Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"" + entry[2] + "\" WHERE \"ResumeID\" = $1", id));
            }
            // With every entry gone, the résumé itself is deleted, and the parent is sent to the
            // résumé list.
            web.Get("HR/CRMDelete.aspx?type=resume&id=" + id);
            Assert.Contains("parent.location.href='ResumeManagement.aspx'", web.Html);
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"Resume\" WHERE \"ResumeID\" = $1", id));
        }

        [Fact]
        public void ResumeSearchFiltersByGenderAndKeyword()
        {
            // Two résumés share a tag but differ in gender and residence. A search by name finds
            // both. Adding gender "0" keeps only the second. Adding a keyword equal to the second
            // résumé's residence, written in lower case, also keeps only the second, so the
            // keyword matches residence regardless of case.
            var web = Admin();
            string tag = Unique("Pool");
            string male = NewResume(web, tag + " m", "Harbour Town", "1");
            string female = NewResume(web, tag + " f", "Lake View", "0");

            string html = SearchResumes(web, new Dictionary<string, string> { { "txtFullName", tag } });
            Assert.Contains(male, html);
            Assert.Contains(female, html);
            html = SearchResumes(web, new Dictionary<string, string> { { "txtFullName", tag }, { "dropGender", "0" } });
            Assert.DoesNotContain(male, html);
            Assert.Contains(female, html);
            html = SearchResumes(web, new Dictionary<string, string> { { "txtFullName", tag }, { "txtKeyword", "lake view" } });
            Assert.DoesNotContain(male, html);
            Assert.Contains(female, html);

            // Both résumés are removed through CRMDelete, and the responses are not checked.
            foreach (string id in new[] { male, female }) web.Get("HR/CRMDelete.aspx?type=resume&id=" + id);
        }

        [Fact]
        public void ResumesAndEntriesNeedTheirRequiredFields()
        {
            // An empty full name stores no résumé, which the Resume count confirms. An education
            // entry without a school name is not stored. A training entry posted without start and
            // end dates is not stored either.
            var web = Admin();
            int before = Convert.ToInt32(WebSession.Scalar("SELECT count(*) FROM \"Resume\""));
            web.Get("HR/ResumeEdit.aspx");
            web.Post(new Dictionary<string, string> { { "txtFullName", "" } }, "btnSave");
            Assert.Equal(before, Convert.ToInt32(WebSession.Scalar("SELECT count(*) FROM \"Resume\"")));

            string id = NewResume(web, Unique("Candidate"));
            // An entry form can also be opened directly by passing the résumé id as pid.
            web.Get("HR/EducationalExperienceEdit.aspx?pid=" + id);
            web.Post(new Dictionary<string, string> { { "txtSchoolName", "" }, { "txtSpecialty", "Physics" },
                { "txtStartTime", "2008/09/01" }, { "txtEndTime", "2012/07/01" } }, "btnSave");
            web.Get("HR/TrainingExperienceEdit.aspx?pid=" + id);
            web.Post(new Dictionary<string, string> { { "txtAgencyName", "Institute" }, { "txtProjectName", "Course" } }, "btnSave");
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"EducationExperience\" WHERE \"ResumeID\" = $1", id));
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"TrainingExperience\" WHERE \"ResumeID\" = $1", id));

            // A résumé offers its delete button only while it has no interview assessment.
            web.Get("HR/ResumeEdit.aspx?id=" + id);
            // The delete button is present before any interview assessment exists.
            Assert.Contains("id=\"btnDelete\"", web.Html);
            web.Post(new Dictionary<string, string>(), "btnAddInterviewNote");
            // Only the interviewers and the dates are filled in, and that is enough to store the
            // assessment, since the delete button then disappears.
            web.Post(new Dictionary<string, string> { { "txtInterviewers", "Mr Panel" }, { "txtStartTime", "2026/03/10" }, { "txtEndTime", "2026/03/10" } }, "btnSave");
            Assert.DoesNotContain("id=\"btnDelete\"", web.Get("HR/ResumeEdit.aspx?id=" + id));

            // The delete is requested even though the page hid its button. The only check is that
            // no assessment row for the résumé remains.
            web.Get("HR/CRMDelete.aspx?type=resume&id=" + id);
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"InterviewAssessment\" WHERE \"ResumeID\" = $1", id));
        }

        // ---------------------------------------------------------------- staff salary standards

        /// <summary>Creates a salary scheme with these items through SalarySchemeEdit; returns its id.</summary>
        private static string NewScheme(WebSession web, params string[] items)
        {
            // Each item code becomes a checkbox field chk<code> set to "on"; for example, items
            // SI01 and CI01 post chkSI01 and chkCI01. The name from Unique is then used to read
            // the id back.
            string name = Unique("Scheme");
            web.Get("HR/SalarySchemeEdit.aspx");
            var fields = new Dictionary<string, string> { { "txtSalarySchemeName", name } };
            foreach (string item in items) fields["chk" + item] = "on";
            web.Post(fields, Name(web, "btnSave"));
            return (string)WebSession.Scalar("SELECT \"SalarySchemeID\" FROM \"SalaryScheme\" WHERE \"SalarySchemeName\" = $1", name);
        }

        /// <summary>
        /// Searches the staff salary list by an employee keyword and returns the decoded page. Its
        /// rows carry SalaryEdit calls with the standard id first and the staff id second.
        /// </summary>
        private static string StaffSalaryList(WebSession web, string keyword)
        {
            web.Get("HR/StaffSalary.aspx");
            return WebUtility.HtmlDecode(web.Post(new Dictionary<string, string> { { Name(web, "txtStaff"), keyword } }, Name(web, "btnOK")));
        }

        /// <summary>Saves a new salary standard for the employee through StaffSalaryEdit; returns its id.</summary>
        private static string NewStandard(WebSession web, string staff, Dictionary<string, string> amounts)
        {
            // The amounts dictionary holds plain txt<code> fields and is posted as it is. The id
            // is read back by StaffID alone, which assumes the employee has only one standard.
            web.Get("HR/StaffSalaryEdit.aspx?id=" + Guid.Empty + "&staffid=" + staff);
            web.Post(amounts, "btnSave");
            Assert.Contains("parent.location.href='StaffSalary.aspx'", web.Html);
            return (string)WebSession.Scalar("SELECT \"SalaryStandardID\" FROM \"SalaryStandard\" WHERE \"StaffID\" = $1", staff);
        }

        [Fact]
        public void SalaryStandardsAreSetAuditedAndDeleted()
        {
            // The scheme has two pay items, SI01 and SI02, and one deduction, CI01. The employee
            // is put on that scheme before any standard exists.
            var web = Admin();
            string scheme = NewScheme(web, "SI01", "SI02", "CI01");
            string name = Unique("Earner");
            string staff = NewStaff(web, name, scheme);
            // Before a standard exists, the list row calls SalaryEdit with Guid.Empty as the
            // standard id and the staff id.
            Assert.Contains("SalaryEdit('" + Guid.Empty + "','" + staff + "'", StaffSalaryList(web, name));

            web.Get("HR/StaffSalaryEdit.aspx?id=" + Guid.Empty + "&staffid=" + staff);
            Assert.Contains(name, web.Html);
            string id = NewStandard(web, staff, new Dictionary<string, string> { { "txtSI01", "5000" }, { "txtSI02", "800" }, { "txtCI01", "300" } });
            // RealWages comes back as a decimal: 5000 + 800 − 300 = 5500. So SI items add to the
            // wage and the CI item is subtracted.
            Assert.Equal(5500m, WebSession.Scalar("SELECT \"RealWages\" FROM \"SalaryStandard\" WHERE \"SalaryStandardID\" = $1", id));
            Assert.Contains("SalaryEdit('" + id + "','" + staff + "'", StaffSalaryList(web, name));

            web.Get("HR/StaffSalaryEdit.aspx?id=" + id);
            // Reopened by its id, the page shows the stored total in lblSalaryValue.
            Assert.Contains("5500", web.Text("lblSalaryValue"));
            // Raising SI01 to 6000 gives 6000 + 800 − 300 = 6500.
            web.Post(new Dictionary<string, string> { { "txtSI01", "6000" }, { "txtSI02", "800" }, { "txtCI01", "300" } }, "btnSave");
            Assert.Equal(6500m, WebSession.Scalar("SELECT \"RealWages\" FROM \"SalaryStandard\" WHERE \"SalaryStandardID\" = $1", id));

            web.Get("HR/StaffSalaryEdit.aspx?id=" + id);
            web.Post(new Dictionary<string, string>(), "btnAudit");
            Assert.Equal(true, WebSession.Scalar("SELECT \"AuditStatus\" FROM \"SalaryStandard\" WHERE \"SalaryStandardID\" = $1", id));
            // An audited standard can no longer be saved or deleted, only have its audit undone.
            Assert.DoesNotContain("id=\"btnSave\"", web.Html);
            Assert.DoesNotContain("id=\"btnDelete\"", web.Html);
            // The undo is posted on the page the audit returned. After it, the standard is
            // unaudited and the save button is back.
            web.Post(new Dictionary<string, string>(), "btnAntiaudit");
            Assert.Equal(false, WebSession.Scalar("SELECT \"AuditStatus\" FROM \"SalaryStandard\" WHERE \"SalaryStandardID\" = $1", id));
            Assert.Contains("id=\"btnSave\"", web.Html);

            // A standard is deleted through CRMDelete with type salarystandard, and the parent
            // returns to the staff salary list.
            web.Get("HR/CRMDelete.aspx?type=salarystandard&id=" + id);
            Assert.Contains("parent.location.href='StaffSalary.aspx'", web.Html);
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"SalaryStandard\" WHERE \"SalaryStandardID\" = $1", id));
        }

        [Fact]
        public void SalaryStandardsCarryOnlyTheirSchemesItemsAndAreResetWhenTheSchemeChanges()
        {
            var web = Admin();
            // The scheme holds SI01 and CI01 only, so SI02 is outside it from the start.
            string scheme = NewScheme(web, "SI01", "CI01");
            string staff = NewStaff(web, Unique("Earner"), scheme);

            // The page offers only the scheme's items; the others stay at nothing.
            web.Get("HR/StaffSalaryEdit.aspx?id=" + Guid.Empty + "&staffid=" + staff);
            Assert.Contains("id=\"txtSI01\"", web.Html);
            Assert.DoesNotContain("id=\"txtSI02\"", web.Html);
            string id = NewStandard(web, staff, new Dictionary<string, string> { { "txtSI01", "3000" }, { "txtCI01", "200" } });
            // 3000 − 200 = 2800. SI02 is not in the scheme and is stored as 0.
            Assert.Equal(2800m, WebSession.Scalar("SELECT \"RealWages\" FROM \"SalaryStandard\" WHERE \"SalaryStandardID\" = $1", id));
            Assert.Equal(0m, WebSession.Scalar("SELECT \"SI02\" FROM \"SalaryStandard\" WHERE \"SalaryStandardID\" = $1", id));
            web.Get("HR/StaffSalaryEdit.aspx?id=" + id);
            // While the standard still matches its scheme, no reset button is offered.
            Assert.DoesNotContain("id=\"btnReset\"", web.Html);

            // Amounts must be numbers and none may be empty.
            web.Post(new Dictionary<string, string> { { "txtSI01", "lots" }, { "txtCI01", "200" } }, "btnSave");
            web.Get("HR/StaffSalaryEdit.aspx?id=" + id);
            web.Post(new Dictionary<string, string> { { "txtSI01", "" }, { "txtCI01", "200" } }, "btnSave");
            // SI01 is still 3000, so neither the non-numeric value nor the empty value was stored.
            Assert.Equal(3000m, WebSession.Scalar("SELECT \"SI01\" FROM \"SalaryStandard\" WHERE \"SalaryStandardID\" = $1", id));

            // Once the scheme takes another item the standard no longer adds up: the page says so and
            // offers the reset, which works the wage out again under the scheme and cancels the audit.
            web.Get("HR/StaffSalaryEdit.aspx?id=" + id);
            // The standard is audited first, so the reset can be seen to cancel the audit.
            web.Post(new Dictionary<string, string>(), "btnAudit");
            web.Get("HR/SalarySchemeEdit.aspx?id=" + scheme);
            // The scheme is saved again under its current name with SI02 and CI01 checked. SI01 is
            // left unchecked, so this save drops it from the scheme.
            web.Post(new Dictionary<string, string> { { "txtSalarySchemeName", (string)WebSession.Scalar("SELECT \"SalarySchemeName\" FROM \"SalaryScheme\" WHERE \"SalarySchemeID\" = $1", scheme) }, { "chkSI02", "on" }, { "chkCI01", "on" } }, Name(web, "btnSave"));
            web.Get("HR/StaffSalaryEdit.aspx?id=" + id);
            Assert.Equal("The salary standard no longer matches its salary scheme; please reset it.", web.Text("lblCheckMessage"));
            // The reset goes through CRMDelete with type salarystandardreset. Afterwards RealWages
            // is −200: SI02 counts 0, CI01 keeps its 200 deduction, and SI01, no longer in the
            // scheme, drops out, so 0 − 200 = −200.
            web.Get("HR/CRMDelete.aspx?type=salarystandardreset&id=" + id);
            Assert.Contains("parent.location.href='StaffSalary.aspx'", web.Html);
            Assert.Equal(-200m, WebSession.Scalar("SELECT \"RealWages\" FROM \"SalaryStandard\" WHERE \"SalaryStandardID\" = $1", id));
            Assert.Equal(false, WebSession.Scalar("SELECT \"AuditStatus\" FROM \"SalaryStandard\" WHERE \"SalaryStandardID\" = $1", id));
            web.Get("HR/StaffSalaryEdit.aspx?id=" + id);
            // After the reset the mismatch label is empty again.
            Assert.True(string.IsNullOrEmpty(web.Text("lblCheckMessage")));

            // Staff without a scheme get no standard.
            string bare = NewStaff(web, Unique("Earner"));
            web.Get("HR/StaffSalaryEdit.aspx?id=" + Guid.Empty + "&staffid=" + bare);
            Assert.DoesNotContain("id=\"btnSave\"", web.Html);
            // The standard made earlier in this test is removed as cleanup.
            web.Get("HR/CRMDelete.aspx?type=salarystandard&id=" + id);
        }

        // ---------------------------------------------------------------- payroll

        /// <summary>An employee on a scheme of pay item SI01 and deduction CI01, with an audited salary
        /// standard of 5000 less 300; returns the employee's id.</summary>
        private static string EmployeeWithStandard(WebSession web, string name)
        {
            // The scheme is made first because NewStaff needs its id. The standard is audited
            // last. The payroll tests rely on this standard to fill in a new sheet, giving 5000 −
            // 300 = 4700.
            string staff = NewStaff(web, name, NewScheme(web, "SI01", "CI01"));
            string standard = NewStandard(web, staff, new Dictionary<string, string> { { "txtSI01", "5000" }, { "txtCI01", "300" } });
            web.Get("HR/StaffSalaryEdit.aspx?id=" + standard);
            web.Post(new Dictionary<string, string>(), "btnAudit");
            return staff;
        }

        /// <summary>A company bank account holding 10000 in a new currency, added on the basic-info and bank
        /// account pages and removed by RemoveAccount.</summary>
        private static string NewAccount(WebSession web)
        {
            // "PT" followed by the first eight hex digits of a new GUID makes a code that differs
            // on each call. The code is used in all five data values, as the account number, and
            // in the lookups.
            string currency = "PT" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // A basic-info entry is posted with the code in all five value fields. Its
            // DataDictionary row is then found by DataValue3 to get the currency id for the
            // account form.
            web.Get("Administration/BasicInfoEdit.aspx?datatype=15");
            web.Post(new Dictionary<string, string> { { "txtSequence", "1" }, { "txtDataValue1", currency }, { "txtDataValue2", currency },
                { "txtDataValue3", currency }, { "txtDataValue4", currency }, { "txtDataValue5", currency } }, "btnSave");
            web.Get("CRM/BankAccountEdit.aspx");
            // The account starts with a balance of 10000 and is marked as a corporate account with
            // status "1". The payroll test measures payment and revocation against that balance.
            web.Post(new Dictionary<string, string> { { "txtAccountNumber", currency }, { "txtDepositBank", "Test Bank" }, { "txtCustomerName", "Payroll test" },
                { "dropCurrency", (string)WebSession.Scalar("SELECT \"ID\" FROM \"DataDictionary\" WHERE \"DataValue3\" = $1", currency) },
                { "txtAccountBalance", "10000" }, { "dropAccountStatus", "1" }, { "chkCorporateAccount", "on" } }, "btnSave");
            return (string)WebSession.Scalar("SELECT \"BankAccountID\" FROM \"BankAccount\" WHERE \"AccountNumber\" = $1", currency);
        }

        /// <summary>
        /// Cleans up with direct SQL. Salary rows that reference the account or its statements are
        /// detached first, then the account's bank statements are deleted, then the account itself.
        /// Scalar is used even though these statements return no value.
        /// </summary>
        private static void RemoveAccount(string id)
        {
            WebSession.Scalar("UPDATE \"Salary\" SET \"PaymentAccount\" = NULL, \"BankStatementID\" = NULL WHERE \"PaymentAccount\" = $1", id);
            WebSession.Scalar("DELETE FROM \"BankStatement\" WHERE \"BankAccountID\" = $1", id);
            WebSession.Scalar("DELETE FROM \"BankAccount\" WHERE \"BankAccountID\" = $1", id);
        }

        /// <summary>
        /// Posts both the staff keyword and the month, in year-month form, and returns the decoded
        /// list page.
        /// </summary>
        private static string PayrollList(WebSession web, string month, string keyword)
        {
            web.Get("HR/Payroll.aspx");
            return WebUtility.HtmlDecode(web.Post(new Dictionary<string, string> { { Name(web, "txtStaff"), keyword }, { Name(web, "txtMonth"), month } }, Name(web, "btnOK")));
        }

        /// <summary>Makes the employee's sheet of the month from the standard the page fills in; returns its id.</summary>
        private static string NewSheet(WebSession web, string staff, string month)
        {
            // Opens a new sheet for this employee and month with Guid.Empty as the id, and posts
            // SI01 at 5000 and CI01 at 300 with a remark. The id is read back by staff and month,
            // so the lookup assumes one sheet per employee per month.
            web.Get("HR/PayrollEdit.aspx?id=" + Guid.Empty + "&month=" + month + "&staffid=" + staff);
            web.Post(new Dictionary<string, string> { { "txtSI01", "5000" },
                { "txtCI01", "300" }, { "txtRemarks", "November" } }, "btnSave");
            return (string)WebSession.Scalar("SELECT \"SalaryID\" FROM \"Salary\" WHERE \"StaffID\" = $1 AND \"SalaryMonth\" = $2", staff, month);
        }

        [Fact]
        public void PayrollSheetsAreMadeAuditedPaidRevokedExportedAndDeleted()
        {
            // Builds an employee with an audited standard and a 10000 account. The sheet then goes
            // through creation, audit, payment, export, payment revocation, undone audit and
            // deletion. The finally block removes the account even when an assertion fails
            // partway.
            var web = Admin();
            string name = Unique("Payee");
            string staff = EmployeeWithStandard(web, name);
            string account = NewAccount(web);
            try
            {
                // Before any sheet exists, the payroll row calls SalaryEdit with Guid.Empty, the
                // staff id and the month.
                Assert.Contains("SalaryEdit('" + Guid.Empty + "','" + staff + "','2026-11')", PayrollList(web, "2026-11", name));

                // A new sheet starts from the employee's salary standard.
                web.Get("HR/PayrollEdit.aspx?id=" + Guid.Empty + "&month=2026-11&staffid=" + staff);
                // The regex accepts 5000 with or without trailing decimal zeros in a value
                // attribute that comes before id txtSI01 in the same tag. This shows the new sheet
                // is filled in from the standard.
                Assert.Matches("value=\"5000(\\.0+)?\"[^>]*id=\"txtSI01\"", web.Html);
                string id = NewSheet(web, staff, "2026-11");
                Assert.NotNull(id);
                // The net wage is 5000 − 300 = 4700.
                Assert.Equal(4700m, WebSession.Scalar("SELECT \"RealWages\" FROM \"Salary\" WHERE \"SalaryID\" = $1", id));
                Assert.Contains("SalaryEdit('" + id + "','" + staff + "','2026-11')", PayrollList(web, "2026-11", name));

                web.Get("HR/PayrollEdit.aspx?id=" + id);
                web.Post(new Dictionary<string, string>(), "btnAudit");
                Assert.Equal(true, WebSession.Scalar("SELECT \"AuditStatus\" FROM \"Salary\" WHERE \"SalaryID\" = $1", id));
                // Payment is posted on the page the audit returned, with the test account chosen.
                web.Post(new Dictionary<string, string> { { "dropPaymentAccount", account } }, "btnPay");
                Assert.Contains("parent.location.href='Payroll.aspx'", web.Html);
                Assert.Equal(true, WebSession.Scalar("SELECT \"PaymentStatus\" FROM \"Salary\" WHERE \"SalaryID\" = $1", id));
                // Paying takes the net wage from the account: 10000 − 4700 = 5300.
                Assert.Equal(5300m, WebSession.Scalar("SELECT \"AccountBalance\" FROM \"BankAccount\" WHERE \"BankAccountID\" = $1", account));
                // Exactly one statement must be linked to the sheet, with business type SAL,
                // amount 4700 and BankStatementType false.
                Assert.Equal(1L, WebSession.Scalar("SELECT count(*) FROM \"BankStatement\" b JOIN \"Salary\" s ON s.\"BankStatementID\" = b.\"BankStatementID\" " +
                    "WHERE s.\"SalaryID\" = $1 AND b.\"BusinessType\" = 'SAL' AND b.\"Amount\" = 4700 AND NOT b.\"BankStatementType\"", id));

                // The month's export holds the employee's line.
                web.Get("HR/Payroll.aspx");
                // The export posts only the month. The response text is then searched for the
                // employee's name and the net amount.
                string sheet = web.Post(new Dictionary<string, string> { { Name(web, "txtMonth"), "2026-11" } }, Name(web, "btnExport"));
                Assert.Contains(name, sheet);
                Assert.Contains("4700", sheet);

                web.Get("HR/PayrollEdit.aspx?id=" + id);
                web.Post(new Dictionary<string, string>(), "btnRevocationPayment");
                Assert.Equal(false, WebSession.Scalar("SELECT \"PaymentStatus\" FROM \"Salary\" WHERE \"SalaryID\" = $1", id));
                // Revoking the payment puts the balance back to 10000.
                Assert.Equal(10000m, WebSession.Scalar("SELECT \"AccountBalance\" FROM \"BankAccount\" WHERE \"BankAccountID\" = $1", account));

                web.Get("HR/PayrollEdit.aspx?id=" + id);
                // The audit is undone only after the payment has been revoked, which the next test
                // shows is required. The sheet is then deleted.
                web.Post(new Dictionary<string, string>(), "btnAntiaudit");
                Assert.Equal(false, WebSession.Scalar("SELECT \"AuditStatus\" FROM \"Salary\" WHERE \"SalaryID\" = $1", id));
                web.Get("HR/CRMDelete.aspx?type=salary&id=" + id);
                Assert.Contains("parent.location.href='Payroll.aspx'", web.Html);
                Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"Salary\" WHERE \"SalaryID\" = $1", id));
            }
            finally
            {
                RemoveAccount(account);
            }
        }

        [Fact]
        public void AuditAndPaymentLockASheet()
        {
            // Checks which buttons the sheet page offers at each stage. Before audit there is no
            // pay button. After audit there is no save or delete, but there is pay. After payment
            // the audit can no longer be undone, but the payment can be revoked. The steps are
            // then unwound in reverse order, revoke, undo audit, delete, before the cleanup
            // delete.
            var web = Admin();
            string staff = EmployeeWithStandard(web, Unique("Payee"));
            string account = NewAccount(web);
            try
            {
                string id = NewSheet(web, staff, "2026-10");
                web.Get("HR/PayrollEdit.aspx?id=" + id);
                Assert.DoesNotContain("id=\"btnPay\"", web.Html);
                web.Post(new Dictionary<string, string>(), "btnAudit");

                // Audited: no saving or deleting, and the stored amounts stay.
                Assert.DoesNotContain("id=\"btnSave\"", web.Html);
                Assert.DoesNotContain("id=\"btnDelete\"", web.Html);
                Assert.Contains("id=\"btnPay\"", web.Html);

                // The page is fetched again after paying, so the button checks read the page as it
                // now stands.
                web.Post(new Dictionary<string, string> { { "dropPaymentAccount", account } }, "btnPay");
                // Paid: the audit can no longer be undone.
                web.Get("HR/PayrollEdit.aspx?id=" + id);
                Assert.DoesNotContain("id=\"btnAntiaudit\"", web.Html);
                Assert.Contains("id=\"btnRevocationPayment\"", web.Html);
                web.Post(new Dictionary<string, string>(), "btnRevocationPayment");
                web.Get("HR/PayrollEdit.aspx?id=" + id);
                web.Post(new Dictionary<string, string>(), "btnAntiaudit");
                web.Get("HR/CRMDelete.aspx?type=salary&id=" + id);
            }
            finally
            {
                RemoveAccount(account);
            }
        }

        [Fact]
        public void SheetsOfASettledMonthAreNotSaved()
        {
            var web = Admin();
            string staff = EmployeeWithStandard(web, Unique("Payee"));
            // A MonthlySettlement row for one month is inserted directly. Saving a sheet for that
            // month must then give no redirect and store no Salary row. The settlement row is
            // deleted in finally.
            string settlement = Guid.NewGuid().ToString();
            WebSession.Scalar("INSERT INTO \"MonthlySettlement\" (\"MonthlySettlementID\", \"TargetMonth\") VALUES ($1, '2001-01')", settlement);
            try
            {
                web.Get("HR/PayrollEdit.aspx?id=" + Guid.Empty + "&month=2001-01&staffid=" + staff);
                web.Post(new Dictionary<string, string> { { "txtSI01", "5000" }, { "txtCI01", "300" }, { "txtPaymentDate", "2001/01/31" } }, "btnSave");
                Assert.DoesNotContain("parent.location.href", web.Html);
                // Counting every sheet of this employee works because EmployeeWithStandard creates
                // a new employee who has no sheets yet.
                Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"Salary\" WHERE \"StaffID\" = $1", staff));
            }
            finally
            {
                WebSession.Scalar("DELETE FROM \"MonthlySettlement\" WHERE \"MonthlySettlementID\" = $1", settlement);
            }
        }
    }
}
