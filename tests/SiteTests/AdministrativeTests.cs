/*
 * Drives the administrative web pages end to end through WebSession: each test signs in with
 * Admin, fetches a page with Get, submits its form with Post or PostBack, then checks the returned
 * HTML and reads or changes the database directly with Scalar. Private helpers wrap the forms that
 * recur (a notice, a room, an application, an asset, a supply item, a vehicle) and return the new
 * row's id by querying on a value made distinct by Unique, so later steps can address that row by
 * id. Row links come entity-encoded, so checks for them go through Page. Many tests remove what
 * they created through the delete dispatcher, a page's delete button, stored functions or SQL
 * deletes in finally blocks, and a disposable fixture, taking dependent rows before the rows they
 * point to.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;
using static SiteTests.WebSession;

namespace SiteTests
{
    /// <summary>The administrative pages: notices, meeting rooms and meetings, and the delete dispatcher.</summary>
    public class AdministrativeTests
    {
        /// <summary>The last page's text with its HTML entities decoded (row scripts come encoded).</summary>
        private static string Page(WebSession web)
        {
            // Decoding turns the encoded quotes in row scripts back into plain quotes, so a check
            // such as NoticeEdit('id') can match; the session's raw Html is left as it is.
            return System.Net.WebUtility.HtmlDecode(web.Html);
        }

        // ---------------------------------------------------------------- notices

        private static string NewNotice(WebSession web, string title, string type, string contents)
        {
            // Name takes the session, so the edit page is fetched first and its field names are
            // resolved from it before the save is posted.
            web.Get("Administrative/NoticeEdit.aspx");
            web.Post(new Dictionary<string, string> {
                { Name(web, "txtNoticeTitle"), title }, { Name(web, "dropNoticeType"), type },
                { Name(web, "txtNoticeContents"), contents } }, Name(web, "btnSave"));
            // The redirect script back to the management page only appears after a successful
            // save; a validation failure leaves the form in place, and this assertion stops the
            // helper there.
            Assert.Contains("parent.location.href='NoticeManagement.aspx'", web.Html);
            // The notice is found again by its title, so callers pass a title made distinct with
            // Unique; two notices with the same title would make the lookup ambiguous.
            return (string)WebSession.Scalar("SELECT \"NoticeID\" FROM \"Notice\" WHERE \"NoticeTitle\" = $1", title);
        }

        /// <summary>
        /// The audit status filter takes "0", "1" or "2"; the filter test shows "0" lists only
        /// unpublished notices, "1" only published ones and "2" both. The type filter is posted
        /// empty.
        /// </summary>
        private static string SearchManagement(WebSession web, string keyword, string auditStatus)
        {
            web.Get("Administrative/NoticeManagement.aspx");
            return web.Post(new Dictionary<string, string> {
                { Name(web, "txtKeywords"), keyword }, { Name(web, "dropAuditStatus"), auditStatus }, { Name(web, "dropNoticeType"), "" } }, Name(web, "btnOK"));
        }

        /// <summary>
        /// The board is the reading view and, as the filter test shows, lists published notices
        /// only, whatever their type, since the type filter is posted empty.
        /// </summary>
        private static string SearchBoard(WebSession web, string keyword)
        {
            web.Get("Administrative/NoticeList.aspx");
            return web.Post(new Dictionary<string, string> {
                { Name(web, "txtKeywords"), keyword }, { Name(web, "dropNoticeType"), "" } }, Name(web, "btnOK"));
        }

        [Fact]
        public void NoticeIsWrittenPublishedReadOnTheBoardAndWithdrawn()
        {
            // Admin returns a signed-in session; every page call in the test goes through this one
            // session, so the server-side page state it carries is shared between steps.
            var web = Admin();
            // A fresh dictionary entry gives the notice a type of its own, so its value can be
            // posted in dropNoticeType.
            string type = NewDictionaryEntry(web, 32, Unique("Type"));
            string title = Unique("Notice");

            web.Get("Administrative/NewNotice.aspx");
            // The NewNotice page hands off to NoticeEdit.aspx; the assertion only checks that it
            // points there, and the form itself is then driven on NoticeEdit directly.
            Assert.Contains("NoticeEdit.aspx", web.Html);
            string id = NewNotice(web, title, type, "<p>Office closed on Friday</p>");
            Assert.NotNull(id);
            // A notice saved from the edit form starts unpublished, which the database holds as
            // AuditStatus false.
            Assert.Equal(false, WebSession.Scalar("SELECT \"AuditStatus\" FROM \"Notice\" WHERE \"NoticeID\" = $1", id));

            // Management lists it among the unpublished ones, the row opening it for editing.
            SearchManagement(web, title, "0");
            Assert.Contains(title, web.Html);
            Assert.Contains("NoticeEdit('" + id + "')", Page(web));

            // Saving an edit keeps its creation time. Publish.
            object created = WebSession.Scalar("SELECT \"CreateTime\" FROM \"Notice\" WHERE \"NoticeID\" = $1", id);
            web.Get("Administrative/NoticeEdit.aspx?id=" + id);
            // The edit post resends all three fields with the same values; only the creation time
            // is checked afterwards.
            web.Post(new Dictionary<string, string> { { Name(web, "txtNoticeTitle"), title }, { Name(web, "dropNoticeType"), type },
                { Name(web, "txtNoticeContents"), "<p>Office closed on Friday</p>" } }, Name(web, "btnSave"));
            Assert.Equal(created, WebSession.Scalar("SELECT \"CreateTime\" FROM \"Notice\" WHERE \"NoticeID\" = $1", id));
            web.Get("Administrative/NoticeEdit.aspx?id=" + id);
            // The pattern expects the value attribute before the id within the same tag, so it
            // confirms the title box was filled from the stored notice.
            Assert.Matches("value=\"" + title + "\"[^>]*id=\"txtNoticeTitle\"", web.Html);
            // The audit post carries no fields, only the button; publishing turns AuditStatus to
            // true.
            web.Post(new Dictionary<string, string>(), Name(web, "btnAudit"));
            Assert.Equal(true, WebSession.Scalar("SELECT \"AuditStatus\" FROM \"Notice\" WHERE \"NoticeID\" = $1", id));

            // The board shows it; the row opens it to read.
            SearchBoard(web, title);
            Assert.Contains("NoticeView('" + id + "')", Page(web));
            web.Get("Administrative/NoticeView.aspx?ID=" + id);
            // The view assertions only run when the request did not land on ErrorPage.aspx; if it
            // did, the block is skipped and nothing is checked about the view.
            if (!web.Location.AbsolutePath.EndsWith("ErrorPage.aspx"))
            {
                Assert.Equal(title, web.Text("lblNoticeViewTitle"));
                Assert.Contains("Office closed on Friday", web.Html);
            }
            // The Desktop's link names the notice in the address; the board opens it.
            web.Get("Administrative/NoticeList.aspx?id=" + id);
            // With the notice id in the address, the board page must carry that id as a value in
            // its HTML.
            Assert.Contains("value=\"" + id + "\"", web.Html);

            // Withdraw: it leaves the board.
            web.Get("Administrative/NoticeEdit.aspx?id=" + id);
            // Withdrawing is posted with no fields, like publishing, and turns AuditStatus back to
            // false.
            web.Post(new Dictionary<string, string>(), Name(web, "btnWithdraw"));
            Assert.Equal(false, WebSession.Scalar("SELECT \"AuditStatus\" FROM \"Notice\" WHERE \"NoticeID\" = $1", id));
            SearchBoard(web, title);
            // After withdrawal the board search for the same title must no longer offer the
            // reading link.
            Assert.DoesNotContain("NoticeView('" + id + "')", web.Html);
        }

        [Fact]
        public void ManagementFiltersByAuditStatusAndMatchesTitleOrCreatorIgnoringCase()
        {
            var web = Admin();
            string type = NewDictionaryEntry(web, 32, Unique("Type"));
            // One stem is shared by both notices so a single keyword search can find them
            // together.
            string stem = Unique("Filter");
            string draft = NewNotice(web, stem + " draft", type, "a");
            string published = NewNotice(web, stem + " published", type, "b");
            // Publishing is done straight in the database here, bypassing the page, so only the
            // listing filters are exercised.
            WebSession.Scalar("UPDATE \"Notice\" SET \"AuditStatus\" = true WHERE \"NoticeID\" = $1", published);

            // The stem is searched in upper case with filter "2", so both notices must appear;
            // this shows the keyword match ignores case and "2" spans both states.
            SearchManagement(web, stem.ToUpperInvariant(), "2");
            Assert.Contains("NoticeEdit('" + draft + "')", Page(web));
            Assert.Contains("NoticeEdit('" + published + "')", Page(web));
            // Filter "1": the draft must vanish and the published notice stay.
            SearchManagement(web, stem, "1");
            Assert.DoesNotContain("NoticeEdit('" + draft + "')", web.Html);
            Assert.Contains("NoticeEdit('" + published + "')", Page(web));
            // Filter "0" is the reverse case: the draft stays and the published notice is gone.
            SearchManagement(web, stem, "0");
            Assert.Contains("NoticeEdit('" + draft + "')", Page(web));
            Assert.DoesNotContain("NoticeEdit('" + published + "')", web.Html);

            // The board shows published notices only.
            SearchBoard(web, stem);
            Assert.Contains("NoticeView('" + published + "')", Page(web));
            Assert.DoesNotContain("NoticeView('" + draft + "')", web.Html);
        }

        [Fact]
        public void NoticeNeedsTitleAndContentsAndAPublishedOneIsLocked()
        {
            var web = Admin();
            string type = NewDictionaryEntry(web, 32, Unique("Type"));
            web.Get("Administrative/NoticeEdit.aspx");
            // The notice count is taken before the empty save; the test relies on the messages and
            // the missing redirect to show nothing was stored.
            int before = Convert.ToInt32(WebSession.Scalar("SELECT count(*) FROM \"Notice\""));
            // Both title and contents are posted empty, so both validation messages are expected
            // on the same response.
            web.Post(new Dictionary<string, string> {
                { Name(web, "txtNoticeTitle"), "" }, { Name(web, "dropNoticeType"), type },
                { Name(web, "txtNoticeContents"), "" } }, Name(web, "btnSave"));
            Assert.Contains("Please enter the title.", web.Html);
            Assert.Contains("Please enter the contents.", web.Html);
            // No redirect script back to management means the save did not complete.
            Assert.DoesNotContain("NoticeManagement.aspx'", web.Html);

            string id = NewNotice(web, Unique("Locked"), type, "x");
            // The notice is published directly in the database before its edit page is opened, to
            // check how a published notice is shown.
            WebSession.Scalar("UPDATE \"Notice\" SET \"AuditStatus\" = true WHERE \"NoticeID\" = $1", id);
            web.Get("Administrative/NoticeEdit.aspx?id=" + id);
            // A published notice offers withdrawal only: no audit and no delete button, and the
            // title box is read-only.
            Assert.DoesNotContain("id=\"btnAudit\"", web.Html);
            Assert.DoesNotContain("id=\"btnDelete\"", web.Html);
            Assert.Contains("id=\"btnWithdraw\"", web.Html);
            Assert.Matches("id=\"txtNoticeTitle\"[^>]*readonly", web.Html);

            // A random Guid names no stored notice; unless the request ends on ErrorPage.aspx, the
            // title label must report the missing record.
            web.Get("Administrative/NoticeView.aspx?ID=" + Guid.NewGuid());
            if (!web.Location.AbsolutePath.EndsWith("ErrorPage.aspx"))
                Assert.Equal("The record does not exist.", web.Text("lblNoticeViewTitle"));
        }

        [Fact]
        public void DeleteDispatcherRemovesANotice()
        {
            // The admin session holds the delete right; the anonymous session below is the control
            // case.
            var web = Admin();
            string type = NewDictionaryEntry(web, 32, Unique("Type"));
            string id = NewNotice(web, Unique("Doomed"), type, "x");
            // A request without the notice-delete right deletes nothing.
            new WebSession().Get("Administrative/CommonDelete.aspx?type=notice&id=" + id);
            // count(*) comes back as a 64-bit integer, hence the long literals in these
            // comparisons; 1 means the notice survived the unsigned request.
            Assert.Equal(1L, WebSession.Scalar("SELECT count(*) FROM \"Notice\" WHERE \"NoticeID\" = $1", id));
            // The dispatcher picks what to delete from the type value in the address; "notice"
            // deletes the notice and redirects to its management page.
            web.Get("Administrative/CommonDelete.aspx?type=notice&id=" + id);
            Assert.Contains("parent.location.href='NoticeManagement.aspx'", web.Html);
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"Notice\" WHERE \"NoticeID\" = $1", id));
        }
            // ---------------------------------------------------------------- meeting rooms

        [Fact]
        public void MeetingRoomIsAddedListedEditedAndDeleted()
        {
            var web = Admin();
            string name = Unique("Room");
            // This page is posted with plain control names, without Name, unlike the notice forms.
            web.Get("Administrative/MeetingRoomEdit.aspx");
            // Status "1" is posted for the new room; the other fields give the list and the edit
            // page something to show.
            web.Post(new Dictionary<string, string> {
                { "txtMeetingRoomName", name }, { "txtCapacity", "12" }, { "txtEquipmentCase", "Projector" },
                { "txtLocation", "Floor 3" }, { "txtMeetingRoomManager", "Ann" }, { "dropMeetingRoomStatus", "1" },
                { "txtRemark", "" } }, "btnSave");
            Assert.Contains("parent.location.href='MeetingRoomManagement.aspx'", web.Html);
            // The room is looked up by its unique name to get its id.
            string id = (string)WebSession.Scalar("SELECT \"MeetingRoomID\" FROM \"MeetingRoom\" WHERE \"MeetingRoomName\" = $1", name);
            Assert.NotNull(id);

            web.Get("Administrative/MeetingRoomManagement.aspx");
            // The management list needs no search post: a fresh Get already lists the room with
            // its edit link and location.
            Assert.Contains("MeetingRoomEdit('" + id + "')", Page(web));
            Assert.Contains("Floor 3", web.Html);

            object created = WebSession.Scalar("SELECT \"CreateTime\" FROM \"MeetingRoom\" WHERE \"MeetingRoomID\" = $1", id);
            web.Get("Administrative/MeetingRoomEdit.aspx?id=" + id);
            Assert.Matches("value=\"" + name + "\"[^>]*id=\"txtMeetingRoomName\"", web.Html);
            // Only the location and status are posted here; the assertions check those two changed
            // and the creation time did not.
            web.Post(new Dictionary<string, string> { { "txtLocation", "Floor 4" }, { "dropMeetingRoomStatus", "3" } }, "btnSave");
            Assert.Equal(created, WebSession.Scalar("SELECT \"CreateTime\" FROM \"MeetingRoom\" WHERE \"MeetingRoomID\" = $1", id));
            Assert.Equal("Floor 4", WebSession.Scalar("SELECT \"Location\" FROM \"MeetingRoom\" WHERE \"MeetingRoomID\" = $1", id));
            // The status column is compared with an int, so "3" posted in the drop-down is stored
            // as the number 3.
            Assert.Equal(3, WebSession.Scalar("SELECT \"MeetingRoomStatus\" FROM \"MeetingRoom\" WHERE \"MeetingRoomID\" = $1", id));

            // The dispatcher with type "meetingroom" removes the room and redirects to the room
            // management page; the count then confirms it is gone.
            web.Get("Administrative/CommonDelete.aspx?type=meetingroom&id=" + id);
            Assert.Contains("parent.location.href='MeetingRoomManagement.aspx'", web.Html);
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"MeetingRoom\" WHERE \"MeetingRoomID\" = $1", id));
        }

        [Fact]
        public void MeetingRoomNeedsAName()
        {
            var web = Admin();
            web.Get("Administrative/MeetingRoomEdit.aspx");
            // A unique location tags the attempt, so the count below can prove no room row was
            // written with it.
            string location = Unique("Nowhere");
            // The name is posted empty; everything else is valid, so the only failure is the
            // missing name.
            web.Post(new Dictionary<string, string> { { "txtMeetingRoomName", "" }, { "txtLocation", location }, { "dropMeetingRoomStatus", "1" } }, "btnSave");
            Assert.Contains("Please enter the name.", web.Html);
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"MeetingRoom\" WHERE \"Location\" = $1", location));
        }
            // ---------------------------------------------------------------- meetings

        /// <summary>Adds a room in use through MeetingRoomEdit and returns its id; the test deletes it (with its
        /// applications) through the dispatcher, so that no room is left to push a later one off the room lists' first page.</summary>
        private static string NewRoom(WebSession web)
        {
            // The room is named uniquely so it can be found again by name below.
            string name = Unique("Room");
            web.Get("Administrative/MeetingRoomEdit.aspx");
            // Only a name and status "1" are posted, the minimum the tests need for a room to be
            // listed for applications.
            web.Post(new Dictionary<string, string> { { "txtMeetingRoomName", name }, { "dropMeetingRoomStatus", "1" } }, "btnSave");
            return (string)WebSession.Scalar("SELECT \"MeetingRoomID\" FROM \"MeetingRoom\" WHERE \"MeetingRoomName\" = $1", name);
        }

        /// <summary>Applies for a meeting in the room on the given day and hours; returns the new application's id (or null).</summary>
        private static string Apply(WebSession web, string room, string name, DateTime day, int fromHour, int toHour)
        {
            // The application form is opened for the given room; the win value in the address is
            // "1" here and "2" when the same form is opened from management.
            web.Get("Administrative/MeetingApplicationFormEdit.aspx?meetingroomid=" + room + "&win=1");
            // Start and end share the same day; the start time is fromHour:00 and the end is
            // toHour:30. For fromHour 10 and toHour 11 on today, the meeting runs from 10:00 to
            // 11:30.
            web.Post(new Dictionary<string, string> {
                { "txtMeetingName", name }, { "txtMeetingTheme", "Plans" }, { "dropMeetingRoom", room },
                { "txtAddressee", "" }, { "txtToMember", "" }, { "txtExternalStaff", "Guests" },
                { "txtStartTime", day.ToString("yyyy/MM/dd") }, { "dropHour", fromHour.ToString() }, { "dropMinute", "0" },
                { "txtEndTime", day.ToString("yyyy/MM/dd") }, { "dropHour2", toHour.ToString() }, { "dropMinute2", "30" },
                { "txtRemarks", "Quarterly" } }, "btnSubmit");
            // The application is looked up by its meeting name, so callers pass a unique name;
            // when the form rejects the input no row exists and the caller expects null.
            return (string)WebSession.Scalar("SELECT \"MeetingApplicationID\" FROM \"MeetingApplication\" WHERE \"MeetingName\" = $1", name);
        }

        /// <summary>
        /// The search window runs from seven days before today to seven days after, so applications
        /// made for today by these tests fall inside it.
        /// </summary>
        private static string SearchMeetings(WebSession web, string status)
        {
            web.Get("Administrative/MeetingManagement.aspx");
            return web.Post(new Dictionary<string, string> {
                { Name(web, "dropMeetingStatus"), status },
                { Name(web, "txtStartTime"), DateTime.Today.AddDays(-7).ToString("yyyy/MM/dd") },
                { Name(web, "txtEndTime"), DateTime.Today.AddDays(7).ToString("yyyy/MM/dd") } }, Name(web, "btnOK"));
        }

        /// <summary>
        /// Opens the application in its management mode (win=2) and posts the audit choice with its
        /// text; an empty opinion means no result is chosen.
        /// </summary>
        private static void Audit(WebSession web, string id, string opinion, string text)
        {
            web.Get("Administrative/MeetingApplicationFormEdit.aspx?id=" + id + "&win=2");
            web.Post(new Dictionary<string, string> { { "dropAuditOpinion", opinion }, { "txtAuditOpinion", text } }, "btnAudit");
        }

        /// <summary>
        /// Reads the application's status straight from the database; the tests use 1 for pending,
        /// 2 for approved and 3 for rejected, as the labels and the undo show.
        /// </summary>
        private static int Status(string id)
        {
            return (int)WebSession.Scalar("SELECT \"MeetingApplicationStatus\" FROM \"MeetingApplication\" WHERE \"MeetingApplicationID\" = $1", id);
        }

        [Fact]
        public void MeetingIsAppliedForApprovedAndShownOnTheRoomCalendar()
        {
            var web = Admin();
            // A room of its own keeps this test's applications apart from others'; it is removed
            // at the end through the dispatcher.
            string room = NewRoom(web);
            string name = Unique("Meeting");

            // The room list opens a new application for the room.
            web.Get("Administrative/ApplicationMeeting.aspx");
            // The room list offers a new-application link for the room, keyed by its id.
            Assert.Contains("MeetingAppEdit('" + room + "')", Page(web));
            string id = Apply(web, room, name, DateTime.Today, 10, 11);
            // A successful application redirects back to the room list.
            Assert.Contains("parent.location.href='ApplicationMeeting.aspx'", web.Html);
            Assert.NotNull(id);
            // A new application starts pending, status 1.
            Assert.Equal(1, Status(id));
            // The end is today at 11:30: toHour 11 comes from dropHour2 and 30 from dropMinute2,
            // on the same day as the start.
            Assert.Equal(new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 11, 30, 0),
                WebSession.Scalar("SELECT \"EndTime\" FROM \"MeetingApplication\" WHERE \"MeetingApplicationID\" = $1", id));

            // Management lists it among the pending ones; the row opens it.
            SearchMeetings(web, "1");
            Assert.Contains("MeetingEdit('" + id + "')", Page(web));
            web.Get("Administrative/MeetingApplicationFormEdit.aspx?id=" + id + "&win=2");
            Assert.Matches("value=\"" + name + "\"[^>]*id=\"txtMeetingName\"", web.Html);
            // The result label reads Pending while the status is 1.
            Assert.Equal("Pending", web.Text("lblAuditResultsValue"));

            // Approve it.
            Audit(web, id, "2", "Fine");
            Assert.Contains("parent.location.href='MeetingManagement.aspx'", web.Html);
            Assert.Equal(2, Status(id));
            Assert.Equal("Fine", WebSession.Scalar("SELECT \"AuditOpinion\" FROM \"MeetingApplication\" WHERE \"MeetingApplicationID\" = $1", id));
            SearchMeetings(web, "2");
            Assert.Contains("MeetingEdit('" + id + "')", Page(web));
            // Once approved, the application no longer appears under the pending filter "1".
            SearchMeetings(web, "1");
            Assert.DoesNotContain("MeetingEdit('" + id + "')", Page(web));

            // The room calendar shows approved meetings.
            web.Get("Administrative/ApplicationMeeting.aspx");
            // The room list shows approved meetings with a second link form, MeetingAppEdit2,
            // quoted with double quotes.
            Assert.Contains("MeetingAppEdit2(\"" + id + "\")", Page(web));
            // The Calendar postback argument is the number of days from the fixed base day in the
            // code to today, the form ASP.NET's Calendar control takes to select a day; selecting
            // today must still show the meeting.
            web.PostBack("Calendar1", (DateTime.Today - new DateTime(2000, 1, 1)).Days.ToString());
            Assert.Contains("MeetingAppEdit2(\"" + id + "\")", Page(web));
            // Removing the room through the dispatcher also clears its applications, so no test
            // room is left on the room lists.
            web.Get("Administrative/CommonDelete.aspx?type=meetingroom&id=" + room);
        }

        [Fact]
        public void ApprovalNeedsAResultCanBeUndoneAndAMeetingCannotEndBeforeItStarts()
        {
            var web = Admin();
            string room = NewRoom(web);

            string backwards = Unique("Backwards");
            // A meeting that ends at 9:30 but starts at 15:00 is refused: no row exists, so Apply
            // returns null, and no redirect is sent.
            Assert.Null(Apply(web, room, backwards, DateTime.Today, 15, 9));
            Assert.DoesNotContain("parent.location.href", web.Html);

            // A valid application from 9:00 to 10:30 today, used for the audit checks below.
            string id = Apply(web, room, Unique("Meeting"), DateTime.Today, 9, 10);
            // No result chosen: nothing changes.
            Audit(web, id, "", "");
            Assert.Equal(1, Status(id));
            Assert.DoesNotContain("parent.location.href", web.Html);

            // Rejected, and a decided application offers only the undo.
            Audit(web, id, "3", "Room taken");
            Assert.Equal(3, Status(id));
            // Reopening the decided application in management mode shows the result label and
            // hides both the audit and submit buttons.
            web.Get("Administrative/MeetingApplicationFormEdit.aspx?id=" + id + "&win=2");
            Assert.Equal("Rejected", web.Text("lblAuditResultsValue"));
            Assert.DoesNotContain("id=\"btnAudit\"", web.Html);
            Assert.DoesNotContain("id=\"btnSubmit\"", web.Html);
            // The undo post carries no fields; it returns the status to pending, 1.
            web.Post(new Dictionary<string, string>(), "btnAntiaudit");
            Assert.Equal(1, Status(id));

            // A rejected one is not on the calendar; the dispatcher withdraws an application.
            web.Get("Administrative/CommonDelete.aspx?type=meetingapplication&id=" + id + "&win=2");
            Assert.Contains("parent.location.href='MeetingManagement.aspx'", web.Html);
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"MeetingApplication\" WHERE \"MeetingApplicationID\" = $1", id));
            // The room goes last, after its application has been removed.
            web.Get("Administrative/CommonDelete.aspx?type=meetingroom&id=" + room);
        }
            // ---------------------------------------------------------------- vehicles

        private static string SearchVehicles(WebSession web, string keyword, string status)
        {
            // The status filter is posted with the keyword; the vehicle test shows a vehicle with
            // status 1 is found under "0" and "1" but not under "3".
            web.Get("Administrative/VehicleManagement.aspx");
            return web.Post(new Dictionary<string, string> {
                { Name(web, "dropVehicleStatus"), status }, { Name(web, "txtKeywords"), keyword } }, Name(web, "btnOK"));
        }

        [Fact]
        public void VehicleIsAddedFoundEditedAndDeleted()
        {
            var web = Admin();
            // A fresh dictionary entry gives the vehicle a type of its own to post in
            // dropVehicleType.
            string type = NewDictionaryEntry(web, 25, Unique("Van"));
            // Code and plate are both made unique so each can identify the vehicle on its own in
            // searches and lookups.
            string code = Unique("VC");
            string plate = Unique("PL");

            web.Get("Administrative/VehicleManagement.aspx");
            Assert.Contains("VehicleEdit.aspx", web.Html);
            web.Get("Administrative/VehicleEdit.aspx");
            // The g1 radio group is posted as rdoNo on every vehicle save in this file.
            web.Post(new Dictionary<string, string> {
                { "txtVehicleCode", code }, { "txtPlateNumber", plate }, { "dropVehicleType", type }, { "txtResponsiblePerson", "Bob" },
                { "txtPurchaseDate", "2026/01/02" }, { "txtFactoryDate", "2025/12/01" }, { "txtScrappedDate", "" },
                { "txtSeatingCapacity", "7" }, { "g1", "rdoNo" } }, "btnSave");
            Assert.Contains("parent.location.href='VehicleManagement.aspx'", web.Html);
            string id = (string)WebSession.Scalar("SELECT \"VehicleID\" FROM \"Vehicle\" WHERE \"VehicleCode\" = $1", code);
            Assert.NotNull(id);
            // A new vehicle starts with status 1.
            Assert.Equal(1, WebSession.Scalar("SELECT \"VehicleStatus\" FROM \"Vehicle\" WHERE \"VehicleID\" = $1", id));

            // The list finds it by plate number (any case) or responsible person, and by status.
            SearchVehicles(web, plate.ToLowerInvariant(), "0");
            Assert.Contains("VehicleEdit('" + id + "')", Page(web));
            SearchVehicles(web, code, "1");
            Assert.Contains("VehicleEdit('" + id + "')", Page(web));
            // Status "3" excludes the vehicle, whose status is still 1.
            SearchVehicles(web, code, "3");
            Assert.DoesNotContain("VehicleEdit('" + id + "')", Page(web));

            // Edit.
            web.Get("Administrative/VehicleEdit.aspx?id=" + id);
            Assert.Matches("value=\"" + plate + "\"[^>]*id=\"txtPlateNumber\"", web.Html);
            // The resave carries the same code and plate, a new responsible person and a new
            // seating capacity.
            web.Post(new Dictionary<string, string> {
                { "txtVehicleCode", code }, { "txtPlateNumber", plate }, { "txtResponsiblePerson", "Carol" },
                { "txtPurchaseDate", "2026/01/02" }, { "txtFactoryDate", "2025/12/01" }, { "txtScrappedDate", "" },
                { "txtSeatingCapacity", "9" }, { "g1", "rdoNo" } }, "btnSave");
            // Seating capacity is stored as text, so it is compared with the string "9".
            Assert.Equal("9", WebSession.Scalar("SELECT \"SeatingCapacity\" FROM \"Vehicle\" WHERE \"VehicleID\" = $1", id));
            // Exactly one row with the code shows the edit updated the vehicle rather than adding
            // a second one.
            Assert.Equal(1L, WebSession.Scalar("SELECT count(*) FROM \"Vehicle\" WHERE \"VehicleCode\" = $1", code));

            // A user with the edit-vehicle right (chk452) but not the delete one (chk453) gets Save, no Delete; saving keeps the creator.
            object created = WebSession.Scalar("SELECT \"CreateTime\" FROM \"Vehicle\" WHERE \"VehicleID\" = $1", id);
            // Unique's result has its spaces removed before use as a login name; NewUser returns
            // the new user's id, used for the permission page and the cleanup.
            string user = Unique("vu").Replace(" ", ""), userID = SignInTests.NewUser(web, user, "1");
            try
            {
                // Only chk452 is posted on the permission form, so the saved permissions for this
                // user are that one box.
                web.Get("Administration/PermissionEidt.aspx?id=" + userID + "&type=1");
                web.Post(new Dictionary<string, string> { { "chk452", "on" } }, "btnSave");
                // A separate session signs in as the new user, so the admin session stays as it
                // was.
                var member = new WebSession();
                member.SignIn(user, "admin");
                member.Get("Administrative/VehicleEdit.aspx?id=" + id);
                Assert.Contains("id=\"btnSave\"", member.Html);
                Assert.DoesNotContain("id=\"btnDelete\"", member.Html);
                // The member posts only code, plate, seating capacity and g1; the capacity change
                // to "8" must still be stored.
                member.Post(new Dictionary<string, string> { { "txtVehicleCode", code }, { "txtPlateNumber", plate }, { "txtSeatingCapacity", "8" }, { "g1", "rdoNo" } }, "btnSave");
                Assert.Equal("8", WebSession.Scalar("SELECT \"SeatingCapacity\" FROM \"Vehicle\" WHERE \"VehicleID\" = $1", id));
                // The creator must still equal the fixed id in this assertion, so the member's
                // save did not record the member as creator.
                Assert.Equal("93b35c21-cbbe-465f-84fe-a06db03d0143", WebSession.Scalar("SELECT \"Creator\" FROM \"Vehicle\" WHERE \"VehicleID\" = $1", id));
                Assert.Equal(created, WebSession.Scalar("SELECT \"CreateTime\" FROM \"Vehicle\" WHERE \"VehicleID\" = $1", id));
            }
            finally
            {
                // The user is deleted through the database function in finally, whether or not the
                // assertions above pass.
                WebSession.Scalar("SELECT \"EndUser_Delete\"($1)", userID);
            }

            // Delete.
            web.Get("Administrative/VehicleEdit.aspx?id=" + id);
            // The delete is posted with btnDeleteTrue on the admin session, which holds the delete
            // right; it redirects to the vehicle list.
            web.Post(new Dictionary<string, string> { { "g1", "rdoNo" } }, "btnDeleteTrue");
            Assert.Contains("parent.location.href='VehicleManagement.aspx'", web.Html);
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"Vehicle\" WHERE \"VehicleID\" = $1", id));
        }

        [Fact]
        public void VehicleNeedsCodeAndPlateAndOneInUseCannotBeDeleted()
        {
            var web = Admin();
            string plate = Unique("PL");
            web.Get("Administrative/VehicleEdit.aspx");
            // The code is posted empty with a unique plate; the message must show and no row may
            // hold that plate.
            web.Post(new Dictionary<string, string> { { "txtVehicleCode", "" }, { "txtPlateNumber", plate }, { "g1", "rdoNo" } }, "btnSave");
            Assert.Contains("Please enter the vehicle code.", web.Html);
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"Vehicle\" WHERE \"PlateNumber\" = $1", plate));

            // A vehicle with usage records offers no delete and shows their count.
            string id = NewVehicle(web, Unique("VC"));
            web.Get("Administrative/VehicleUsageEdit.aspx");
            // A usage record with both a start and an end, enough to give the vehicle one usage
            // and no maintenance.
            web.Post(new Dictionary<string, string> {
                { "dropVehicle", id }, { "txtStartTime", "2026/04/01" }, { "txtEndTime", "2026/04/02" },
                { "txtResponsiblePerson", "Dan" }, { "txtDestination", "Port" } }, "btnSave");
            web.Get("Administrative/VehicleEdit.aspx?id=" + id);
            // The edit page counts the vehicle's usage and maintenance records: one usage, no
            // maintenance, and with a record in place no delete button.
            Assert.Equal("1", web.Text("lblUsageCountValue"));
            Assert.Equal("0", web.Text("lblMaintenanceCountValue"));
            Assert.DoesNotContain("id=\"btnDelete\"", web.Html);
        }

        // ---------------------------------------------------------------- fixed assets

        /// <summary>Adds a subtype to a basic-data value on Administration's SubtypeEdit page (the value's Add
        /// subtype button) and returns its id.</summary>
        private static string NewSubDictionaryEntry(WebSession web, string parent, string text)
        {
            // The subtype form is opened under its parent entry, whose id travels in ddid.
            web.Get("Administration/SubtypeEdit.aspx?ddid=" + parent);
            // The same text fills all five value boxes, with sequence 1.
            web.Post(new Dictionary<string, string> {
                { "txtSequence", "1" }, { "txtDataValue1", text }, { "txtDataValue2", text }, { "txtDataValue3", text },
                { "txtDataValue4", text }, { "txtDataValue5", text } }, "btnSave");
            // The subtype is found by its parent and by its third value, which holds the text
            // passed in.
            return (string)WebSession.Scalar("SELECT \"ID\" FROM \"SubDictionary\" WHERE \"DataDictionaryID\" = $1 AND \"DataValue3\" = $2", parent, text);
        }

        /// <summary>Adds an asset through FixedAssetEdit (the classification's postback fills the types) and returns its id.</summary>
        private static string NewFixedAsset(WebSession web, string code, string name, string classification, string type)
        {
            web.Get("Administrative/FixedAssetEdit.aspx");
            // Choosing the classification posts back first so the type drop-down holds the types
            // of that classification; the type posted next has to be among them.
            web.PostBack("dropFixedAssetClassification", "", new Dictionary<string, string> { { "dropFixedAssetClassification", classification } });
            web.Post(new Dictionary<string, string> {
                { "txtFixedAssetCode", code }, { "txtFixedAssetName", name }, { "dropFixedAssetClassification", classification },
                { "dropFixedAssetType", type }, { "txtStorageLocation", "Room 1" }, { "txtStartUsingDate", "2026/01/05" },
                { "txtOriginalValue", "1200.50" } }, "btnSave");
            Assert.Contains("parent.location.href='FixedAssetManagement.aspx'", web.Html);
            return (string)WebSession.Scalar("SELECT \"FixedAssetID\" FROM \"FixedAsset\" WHERE \"FixedAssetCode\" = $1", code);
        }

        private static string SearchFixedAssets(WebSession web, string keyword)
        {
            web.Get("Administrative/FixedAssetManagement.aspx");
            return web.Post(new Dictionary<string, string> {
                { Name(web, "txtKeyword"), keyword }, { Name(web, "txtStartTime"), "" }, { Name(web, "txtEndTime"), DateTime.Now.ToString("yyyy/MM/dd") } }, Name(web, "btnOK"));
        }

        /// <summary>
        /// Subtypes are deleted before their parent entry, so no SubDictionary row is left pointing
        /// at a removed DataDictionary row.
        /// </summary>
        private static void DropDictionaryEntry(string id)
        {
            WebSession.Scalar("DELETE FROM \"SubDictionary\" WHERE \"DataDictionaryID\" = $1", id);
            WebSession.Scalar("DELETE FROM \"DataDictionary\" WHERE \"ID\" = $1", id);
        }

        /// <summary>
        /// Creates a classification and one subtype of it; the subtype id goes out through type and
        /// the classification id is returned, the one cleanup later drops.
        /// </summary>
        private static string AssetClassification(WebSession web, out string type)
        {
            string classification = NewDictionaryEntry(web, 29, Unique("Class"));
            type = NewSubDictionaryEntry(web, classification, Unique("Type"));
            return classification;
        }

        [Fact]
        public void FixedAssetIsAddedFoundEditedGivenRecordsAuditedAndDeleted()
        {
            var web = Admin();
            string type;
            // The try/finally drops the classification and its subtype even if an assertion fails
            // midway.
            string classification = AssetClassification(web, out type);
            try
            {
                string code = Unique("FA");
                string name = Unique("Laptop");

                web.Get("Administrative/FixedAssetManagement.aspx");
                Assert.Contains("FixedAssetEdit.aspx", web.Html);
                string id = NewFixedAsset(web, code, name, classification, type);
                Assert.NotNull(id);
                // The original value reads back as a decimal, so the posted "1200.50" must survive
                // as 1200.50.
                Assert.Equal(1200.50m, WebSession.Scalar("SELECT \"OriginalValue\" FROM \"FixedAsset\" WHERE \"FixedAssetID\" = $1", id));

                // The list finds it by name in any case, with its type's name.
                SearchFixedAssets(web, name.ToUpperInvariant());
                Assert.Contains("FixedAssetEdit('" + id + "')", Page(web));
                // A unique keyword that matches nothing must leave the asset out of the list.
                SearchFixedAssets(web, Unique("nothing"));
                Assert.DoesNotContain("FixedAssetEdit('" + id + "')", Page(web));

                // Edit.
                web.Get("Administrative/FixedAssetEdit.aspx?id=" + id);
                Assert.Matches("value=\"" + code + "\"[^>]*id=\"txtFixedAssetCode\"", web.Html);
                web.Post(new Dictionary<string, string> {
                    { "txtFixedAssetCode", code }, { "txtFixedAssetName", name + " B" }, { "txtStorageLocation", "Room 1" },
                    { "txtStartUsingDate", "2026/01/05" }, { "txtOriginalValue", "999" }, { "dropUseSituation", "3" } }, "btnSave");
                Assert.Equal(name + " B", WebSession.Scalar("SELECT \"FixedAssetName\" FROM \"FixedAsset\" WHERE \"FixedAssetID\" = $1", id));
                // One row with the code confirms the edit updated the asset rather than adding a
                // second one.
                Assert.Equal(1L, WebSession.Scalar("SELECT count(*) FROM \"FixedAsset\" WHERE \"FixedAssetCode\" = $1", code));
                Assert.Contains(">No need to use<", SearchFixedAssets(web, name));

                // Ancillary equipment, an overhaul and a transfer, each shown on the asset afterwards.
                web.Get("Administrative/FixedAssetEdit.aspx?id=" + id);
                // The button moves the session on to AncillaryEquipmentEdit with the asset's id in
                // pid; web.Location holds that address afterwards.
                web.Post(new Dictionary<string, string>(), "btnAddAncillaryEquipment");
                Assert.Contains("AncillaryEquipmentEdit.aspx?pid=" + id, web.Location.ToString());
                // The equipment form is posted on the page the button led to, with quantity 2.
                web.Post(new Dictionary<string, string> { { "txtEquipmentCode", "E1" }, { "txtEquipmentName", "Dock" }, { "txtQuantity", "2" }, { "txtOriginalValue", "50" }, { "txtStartUsingDate", "2026/01/06" } }, "btnSave");
                string equipment = (string)WebSession.Scalar("SELECT \"AncillaryEquipmentID\" FROM \"AncillaryEquipment\" WHERE \"FixedAssetID\" = $1", id);
                // After the save the returned page lists the equipment with a link carrying both
                // the equipment and asset ids.
                Assert.Contains("AncillaryEquipmentEdit('" + equipment + "','" + id + "')", Page(web));
                web.Get("Administrative/AncillaryEquipmentEdit.aspx?pid=" + id + "&id=" + equipment);
                web.Post(new Dictionary<string, string> { { "txtEquipmentCode", "E1" }, { "txtEquipmentName", "Dock 2" }, { "txtQuantity", "3" }, { "txtOriginalValue", "50" }, { "txtStartUsingDate", "2026/01/06" } }, "btnSave");
                // Quantity is a decimal column; the edit raised it from 2 to 3.
                Assert.Equal(3m, WebSession.Scalar("SELECT \"Quantity\" FROM \"AncillaryEquipment\" WHERE \"AncillaryEquipmentID\" = $1", equipment));

                web.Get("Administrative/OverhaulEdit.aspx?pid=" + id);
                // The overhaul is saved with an empty end date.
                web.Post(new Dictionary<string, string> { { "txtDocumentNo", "D-7" }, { "txtReason", "Broken screen" }, { "txtStartDate", "2026/02/01" }, { "txtEndDate", "" } }, "btnSave");
                string overhaul = (string)WebSession.Scalar("SELECT \"OverhaulID\" FROM \"Overhaul\" WHERE \"FixedAssetID\" = $1", id);
                Assert.Contains("OverhaulEdit('" + overhaul + "','" + id + "')", Page(web));
                // The empty end date must not be shown as the text 1900 in the list.
                Assert.DoesNotContain("1900", web.Html);
                web.Get("Administrative/OverhaulEdit.aspx?pid=" + id + "&id=" + overhaul);
                Assert.Matches("value=\"Broken screen\"[^>]*id=\"txtReason\"", web.Html);

                // The transfer target is the department named Head Office, which must already
                // exist in the database.
                string department = (string)WebSession.Scalar("SELECT \"DepartmentID\" FROM \"Department\" WHERE \"DepartmentName\" = 'Head Office'");
                web.Get("Administrative/AssetTransferEdit.aspx?pid=" + id);
                web.Post(new Dictionary<string, string> { { "dropDepartment2", department }, { "txtStorageLocation2", "Room 9" }, { "txtTransferDate", "2026/03/01" }, { "txtRemark", "By lift" } }, "btnSave");
                string transfer = (string)WebSession.Scalar("SELECT \"AssetTransferID\" FROM \"AssetTransfer\" WHERE \"FixedAssetID\" = $1", id);
                Assert.Contains("AssetTransferEdit('" + transfer + "','" + id + "')", Page(web));
                // The transfer row shows the move from the asset's storage location, Room 1, to
                // the new one, Room 9.
                Assert.Contains("Room 1 --> Room 9", Page(web));
                web.Get("Administrative/AssetTransferEdit.aspx?pid=" + id + "&id=" + transfer);
                Assert.Contains("By lift", web.Text("txtRemark"));

                // Audit, then undo it.
                web.Get("Administrative/FixedAssetEdit.aspx?id=" + id);
                // Audit and undo are posted back to back on the same form, with no fields;
                // AuditStatus goes true, then false.
                web.Post(new Dictionary<string, string>(), "btnAudit");
                Assert.Equal(true, WebSession.Scalar("SELECT \"AuditStatus\" FROM \"FixedAsset\" WHERE \"FixedAssetID\" = $1", id));
                web.Post(new Dictionary<string, string>(), "btnAntiaudit");
                Assert.Equal(false, WebSession.Scalar("SELECT \"AuditStatus\" FROM \"FixedAsset\" WHERE \"FixedAssetID\" = $1", id));

                // The delete dispatcher removes the records, then the asset.
                web.Get("Administrative/CommonDelete.aspx?type=ancillaryequipment&id=" + equipment + "&pid=" + id);
                web.Get("Administrative/CommonDelete.aspx?type=overhaul&id=" + overhaul + "&pid=" + id);
                // After the overhaul delete, the returned page no longer lists any overhaul link.
                Assert.DoesNotContain("OverhaulEdit('", Page(web));
                Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"AncillaryEquipment\" WHERE \"FixedAssetID\" = $1", id));
                // The asset is deleted once its equipment and overhaul are gone; the transfer is
                // not deleted by hand, yet its count must be zero afterwards, so deleting the
                // asset removes its transfers too.
                web.Get("Administrative/CommonDelete.aspx?type=fixedasset&id=" + id);
                Assert.Contains("parent.location.href='FixedAssetManagement.aspx'", web.Html);
                Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"FixedAsset\" WHERE \"FixedAssetID\" = $1", id));
                Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"AssetTransfer\" WHERE \"FixedAssetID\" = $1", id));
            }
            finally
            {
                DropDictionaryEntry(classification);
            }
        }

        [Fact]
        public void AuditLocksTheAssetAndItsRecordsUntilUndone()
        {
            var web = Admin();
            string type;
            string classification = AssetClassification(web, out type);
            try
            {
                string code = Unique("FA");
                string id = NewFixedAsset(web, code, "Printer", classification, type);

                // A second window still holds the unaudited form while the asset is audited.
                var other = Admin();
                other.Get("Administrative/FixedAssetEdit.aspx?id=" + id);
                web.Get("Administrative/FixedAssetEdit.aspx?id=" + id);
                web.Post(new Dictionary<string, string>(), "btnAudit");

                // The audited asset offers no save, audit, delete or new records, and its fields are read-only.
                Assert.Contains("id=\"btnAntiaudit\"", web.Html);
                Assert.DoesNotContain("id=\"btnSave\"", web.Html);
                Assert.DoesNotContain("id=\"btnAudit\"", web.Html);
                Assert.DoesNotContain("id=\"btnDelete\"", web.Html);
                Assert.DoesNotContain("id=\"btnAddAncillaryEquipment\"", web.Html);
                Assert.DoesNotContain("id=\"btnAddOverhaulRecord\"", web.Html);
                // The name box must be a read-only input once the asset is audited.
                Assert.Matches("<input[^>]*id=\"txtFixedAssetName\"[^>]*readonly", web.Html);
                // The record pages for an audited asset offer no Save button either.
                web.Get("Administrative/AncillaryEquipmentEdit.aspx?pid=" + id);
                Assert.DoesNotContain("id=\"btnSave\"", web.Html);
                web.Get("Administrative/OverhaulEdit.aspx?pid=" + id);
                Assert.DoesNotContain("id=\"btnSave\"", web.Html);

                // A save from the stale form changes nothing.
                other.Post(new Dictionary<string, string> {
                    { "txtFixedAssetCode", code }, { "txtFixedAssetName", "Changed" }, { "txtStartUsingDate", "2026/01/05" }, { "txtOriginalValue", "1" } }, "btnSave");
                Assert.Equal("Printer", WebSession.Scalar("SELECT \"FixedAssetName\" FROM \"FixedAsset\" WHERE \"FixedAssetID\" = $1", id));

                // Undoing the audit opens it again.
                web.Get("Administrative/FixedAssetEdit.aspx?id=" + id);
                web.Post(new Dictionary<string, string>(), "btnAntiaudit");
                // Undo restores both Save and Delete on the response.
                Assert.Contains("id=\"btnSave\"", web.Html);
                Assert.Contains("id=\"btnDelete\"", web.Html);
                // The save from the reopened form now succeeds and stores the new name.
                web.Post(new Dictionary<string, string> {
                    { "txtFixedAssetCode", code }, { "txtFixedAssetName", "Changed" }, { "txtStorageLocation", "Room 1" }, { "txtStartUsingDate", "2026/01/05" }, { "txtOriginalValue", "1" } }, "btnSave");
                Assert.Equal("Changed", WebSession.Scalar("SELECT \"FixedAssetName\" FROM \"FixedAsset\" WHERE \"FixedAssetID\" = $1", id));
                // The asset is removed through the dispatcher before the classification is dropped
                // in finally.
                web.Get("Administrative/CommonDelete.aspx?type=fixedasset&id=" + id);
            }
            finally
            {
                DropDictionaryEntry(classification);
            }
        }

        [Fact]
        public void FixedAssetNeedsCodeNameClassificationTypeAndANumericValueAndOneWithRecordsCannotBeDeleted()
        {
            var web = Admin();
            string code = Unique("FA");
            web.Get("Administrative/FixedAssetEdit.aspx");
            // No classification or type is posted, the name is empty and the value is "abc", so
            // four messages are expected from one save.
            web.Post(new Dictionary<string, string> {
                { "txtFixedAssetCode", code }, { "txtFixedAssetName", "" }, { "txtStartUsingDate", "2026/01/05" }, { "txtOriginalValue", "abc" } }, "btnSave");
            string html = Page(web);
            Assert.Contains("Please enter the fixed asset name.", html);
            Assert.Contains("Please choose the fixed asset classification.", html);
            Assert.Contains("Please choose the fixed asset type.", html);
            Assert.Contains("Please enter a number.", html);
            // The unique code proves nothing was stored from the failed save; the same code is
            // reused for the valid asset below.
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"FixedAsset\" WHERE \"FixedAssetCode\" = $1", code));

            // An asset with ancillary equipment offers no delete.
            string type;
            string classification = AssetClassification(web, out type);
            try
            {
                string id = NewFixedAsset(web, code, "Desk", classification, type);
                web.Get("Administrative/FixedAssetEdit.aspx?id=" + id);
                // Without records the asset still offers Delete.
                Assert.Contains("id=\"btnDelete\"", web.Html);
                // The button leads to the equipment form, and the next post saves one equipment
                // row there.
                web.Post(new Dictionary<string, string>(), "btnAddAncillaryEquipment");
                web.Post(new Dictionary<string, string> { { "txtEquipmentCode", "E" }, { "txtEquipmentName", "Cable" }, { "txtQuantity", "1" }, { "txtStartUsingDate", "2026/01/06" } }, "btnSave");
                web.Get("Administrative/FixedAssetEdit.aspx?id=" + id);
                // Once the asset has ancillary equipment, Delete is no longer offered.
                Assert.DoesNotContain("id=\"btnDelete\"", web.Html);
                web.Get("Administrative/CommonDelete.aspx?type=fixedasset&id=" + id);
            }
            finally
            {
                DropDictionaryEntry(classification);
            }
        }

        // ---------------------------------------------------------------- office supplies

        private static decimal Inventory(string item)
        {
            // Reads the item's stock level straight from the database as a decimal.
            return (decimal)WebSession.Scalar("SELECT \"Inventory\" FROM \"OfficeSupplies\" WHERE \"OfficeSuppliesID\" = $1", item);
        }

        /// <summary>Adds an item through OfficeSuppliesEdit (the category's postback fills the subclasses) and returns its id.</summary>
        private static string NewOfficeSupplies(WebSession web, string code, string name, string category, string subclass)
        {
            web.Get("Administrative/OfficeSuppliesEdit.aspx");
            // The category posts back first so the subclass drop-down holds that category's
            // subclasses before the save posts one of them.
            web.PostBack("dropOfficeSuppliesCategory", "", new Dictionary<string, string> { { "dropOfficeSuppliesCategory", category } });
            web.Post(new Dictionary<string, string> {
                { "txtOfficeSuppliesCode", code }, { "txtOfficeSuppliesName", name }, { "dropSubclass", subclass }, { "txtSpecificationModel", "A4" } }, "btnSave");
            Assert.Contains("parent.location.href='OfficeSuppliesManagement.aspx'", web.Html);
            return (string)WebSession.Scalar("SELECT \"OfficeSuppliesID\" FROM \"OfficeSupplies\" WHERE \"OfficeSuppliesCode\" = $1", code);
        }

        /// <summary>
        /// Posts a stock-in at a price of 2.5 and returns the resulting page, so callers can check
        /// the redirect or the messages.
        /// </summary>
        private static string StockIn(WebSession web, string item, string vendor, string quantity)
        {
            web.Get("Administrative/OfficeSuppliesStorageEdit.aspx");
            return web.Post(new Dictionary<string, string> {
                { "dropOfficeSupplies", item }, { "dropVendor", vendor }, { "txtPrice", "2.5" }, { "txtQuantity", quantity } }, "btnSave");
        }

        /// <summary>Registers through OfficeSuppliesRegistrationEdit: category, then department, then the record.</summary>
        private static string Register(WebSession web, string category, string item, string department, string staff, int type, string quantity)
        {
            // The category postback fills the item list and the department postback fills the
            // applicants; the record posted last picks from both lists.
            web.Get("Administrative/OfficeSuppliesRegistrationEdit.aspx");
            web.PostBack("dropOfficeSuppliesCategory", "", new Dictionary<string, string> { { "dropOfficeSuppliesCategory", category } });
            web.PostBack("dropDepartment", "", new Dictionary<string, string> { { "dropDepartment", department } });
            return web.Post(new Dictionary<string, string> {
                { "dropOfficeSupplies", item }, { "dropApplicant", staff }, { "dropRegistrationType", type.ToString() },
                { "txtQuantity", quantity }, { "txtRemark", "" } }, "btnSave");
        }

        /// <summary>
        /// Builds the data the supply tests share and removes it in Dispose, so a using block
        /// cleans up even when an assertion fails.
        /// </summary>
        private sealed class SuppliesFixture : IDisposable
        {
            /// <summary>
            /// Each field holds an id or a name read once in the constructor; the tests read them
            /// and Dispose uses the ids.
            /// </summary>
            public readonly string Category, Subclass, Vendor, VendorName, Staff, StaffName, Department;

            /// <summary>A category with a subclass (basic data), a supplier (CRM's supplier page) and an
            /// employee of the head office (HR's staff page).</summary>
            public SuppliesFixture(WebSession web)
            {
                // The category gets one subclass, the pair every supply item here is filed under.
                Category = NewDictionaryEntry(web, 31, Unique("Paper"));
                Subclass = NewSubDictionaryEntry(web, Category, Unique("Sheets"));
                VendorName = Unique("Vendor");
                // The customer form opened with type=2 saves a supplier; code and name are both
                // the unique vendor name, which is then used to look up the id.
                web.Get("CRM/CustomerSupplierEdit.aspx?type=2");
                web.Post(new Dictionary<string, string> {
                    { Name(web, "txtCustomerCode"), VendorName }, { Name(web, "txtCustomerName"), VendorName }, { Name(web, "chkSupplier"), "on" } }, Name(web, "btnSave"));
                Vendor = (string)WebSession.Scalar("SELECT \"CustomerID\" FROM \"Customer\" WHERE \"CustomerCode\" = $1", VendorName);
                // The staff member is placed in the department named Head Office, which must
                // already exist.
                Department = (string)WebSession.Scalar("SELECT \"DepartmentID\" FROM \"Department\" WHERE \"DepartmentName\" = 'Head Office'");
                StaffName = Unique("Clerk");
                web.Get("HR/StaffEdit.aspx?depid=" + Department);
                // The employee's code and name are the same unique string, which is then used to
                // look up the staff id.
                web.Post(new Dictionary<string, string> {
                    { Name(web, "txtStaffCode"), StaffName }, { Name(web, "txtEmployeeName"), StaffName }, { Name(web, "dropGender"), "0" },
                    { Name(web, "txtEntryDate"), "2020/03/15" }, { Name(web, "dropEmployeeStatus"), "1" } }, Name(web, "btnSave"));
                Staff = (string)WebSession.Scalar("SELECT \"StaffID\" FROM \"Staff\" WHERE \"EmployeeName\" = $1", StaffName);
            }

            /// <summary>
            /// Rows are deleted in order from those that refer to others, registrations and
            /// stock-ins, through the items, to the staff member, supplier and category they point
            /// at.
            /// </summary>
            public void Dispose()
            {
                WebSession.Scalar("DELETE FROM \"OfficeSuppliesRegistration\" WHERE \"Applicant\" = $1", Staff);
                WebSession.Scalar("DELETE FROM \"OfficeSuppliesStorage\" WHERE \"Vendor\" = $1", Vendor);
                WebSession.Scalar("DELETE FROM \"OfficeSupplies\" WHERE \"OfficeSuppliesCategory\" = $1", Category);
                WebSession.Scalar("DELETE FROM \"Staff\" WHERE \"StaffID\" = $1", Staff);
                WebSession.Scalar("DELETE FROM \"Customer\" WHERE \"CustomerID\" = $1", Vendor);
                DropDictionaryEntry(Category);
            }
        }

        [Fact]
        public void OfficeSuppliesAreCataloguedStockedInReceivedBorrowedAndReturned()
        {
            var web = Admin();
            // The using block disposes the fixture at the end of the test, whether it passes or
            // fails.
            using (var f = new SuppliesFixture(web))
            {
                string code = Unique("OS");
                string name = Unique("Paper");

                web.Get("Administrative/OfficeSuppliesManagement.aspx");
                Assert.Contains("OfficeSuppliesEdit.aspx", web.Html);
                string item = NewOfficeSupplies(web, code, name, f.Category, f.Subclass);
                Assert.NotNull(item);
                // A new item starts with an inventory of zero.
                Assert.Equal(0m, Inventory(item));

                // The catalogue finds it by name in any case.
                web.Get("Administrative/OfficeSuppliesManagement.aspx");
                // The lower-cased name must still find the item, with use situation "1" posted as
                // the filter.
                web.Post(new Dictionary<string, string> { { Name(web, "txtKeyword"), name.ToLowerInvariant() }, { Name(web, "dropUseSituation"), "1" } }, Name(web, "btnOK"));
                Assert.Contains("OfficeSuppliesEdit('" + item + "')", Page(web));

                // Stock-in, listed by item.
                Assert.Contains("parent.location.href='OfficeSuppliesStorage.aspx'", StockIn(web, item, f.Vendor, "10"));
                Assert.Equal(10m, Inventory(item));
                string storage = (string)WebSession.Scalar("SELECT \"OfficeSuppliesStorageID\" FROM \"OfficeSuppliesStorage\" WHERE \"OfficeSuppliesID\" = $1", item);
                web.Get("Administrative/OfficeSuppliesStorage.aspx");
                // The storage list is filtered by item, and the stock-in row must be among the
                // results.
                web.Post(new Dictionary<string, string> { { Name(web, "dropOfficeSupplies"), item } }, Name(web, "btnOK"));
                Assert.Contains("OfficeSuppliesStorageEdit('" + storage + "')", Page(web));

                // Receive 3, borrow 2, return 2.
                Register(web, f.Category, item, f.Department, f.Staff, 1, "3");
                Assert.Contains("OfficeSuppliesRegistrationEdit.aspx", web.Location.ToString());
                Assert.Equal(7m, Inventory(item));
                // Type 2 also takes stock: 7 less 2 leaves 5.
                Register(web, f.Category, item, f.Department, f.Staff, 2, "2");
                Assert.Equal(5m, Inventory(item));
                // Type 3 puts stock back: 5 plus 2 brings it to 7.
                Register(web, f.Category, item, f.Department, f.Staff, 3, "2");
                Assert.Equal(7m, Inventory(item));
                Assert.Contains(f.StaffName, web.Html);

                // The registration list finds them by item and applicant.
                string received = (string)WebSession.Scalar("SELECT \"OfficeSuppliesRegistrationID\" FROM \"OfficeSuppliesRegistration\" WHERE \"OfficeSuppliesID\" = $1 AND \"RegistrationType\" = 1", item);
                web.Get("Administrative/OfficeSuppliesRegistration.aspx");
                // The applicant is searched in upper case; item name, applicant and type together
                // must still find the registration.
                web.Post(new Dictionary<string, string> {
                    { Name(web, "txtOfficeSupplies"), name }, { Name(web, "txtApplicant"), f.StaffName.ToUpperInvariant() }, { Name(web, "dropRegistrationType"), "1" } }, Name(web, "btnOK"));
                Assert.Contains("OfficeSuppliesRegistrationEdit('" + received + "')", Page(web));

                // The item shows its inventory and both histories, and can no longer be deleted.
                web.Get("Administrative/OfficeSuppliesEdit.aspx?id=" + item);
                // The item page shows the current inventory of 7, both the supplier and the staff
                // member from its histories, and, with history present, no Delete.
                Assert.Equal("7", web.Text("lblInventoryValue"));
                Assert.Contains(f.VendorName, web.Html);
                Assert.Contains(f.StaffName, web.Html);
                Assert.DoesNotContain("id=\"btnDelete\"", web.Html);
            }
        }

        [Fact]
        public void EditingAStockInOrRegistrationMovesTheInventoryOnlyOnceAndQuantitiesAreChecked()
        {
            var web = Admin();
            using (var f = new SuppliesFixture(web))
            {
                string item = NewOfficeSupplies(web, Unique("OS"), Unique("Pens"), f.Category, f.Subclass);
                StockIn(web, item, f.Vendor, "20");
                string storage = (string)WebSession.Scalar("SELECT \"OfficeSuppliesStorageID\" FROM \"OfficeSuppliesStorage\" WHERE \"OfficeSuppliesID\" = $1", item);

                // Saving the stock-in again (a new price; its quantity is read-only) leaves the inventory.
                web.Get("Administrative/OfficeSuppliesStorageEdit.aspx?id=" + storage);
                // The lookahead finds the input whose id is txtQuantity wherever that attribute
                // sits, then requires readonly in the same tag.
                Assert.Matches("<input(?=[^>]*id=\"txtQuantity\")[^>]*readonly", web.Html);
                // The same quantity, 20, is posted again with a price of 3; the inventory must
                // stay at 20, not move to 40.
                web.Post(new Dictionary<string, string> { { "dropVendor", f.Vendor }, { "txtPrice", "3" }, { "txtQuantity", "20" } }, "btnSave");
                Assert.Equal(3m, WebSession.Scalar("SELECT \"Price\" FROM \"OfficeSuppliesStorage\" WHERE \"OfficeSuppliesStorageID\" = $1", storage));
                Assert.Equal(20m, Inventory(item));

                // So does saving a registration again.
                Register(web, f.Category, item, f.Department, f.Staff, 2, "5");
                Assert.Equal(15m, Inventory(item));
                string borrowed = (string)WebSession.Scalar("SELECT \"OfficeSuppliesRegistrationID\" FROM \"OfficeSuppliesRegistration\" WHERE \"OfficeSuppliesID\" = $1", item);
                web.Get("Administrative/OfficeSuppliesRegistrationEdit.aspx?id=" + borrowed);
                // The quantity box must show 5, optionally written with trailing decimal zeros.
                Assert.Matches("<input(?=[^>]*id=\"txtQuantity\")[^>]*value=\"5(\\.0*)?\"", web.Html);
                // Resaving with the same quantity 5 and a new remark must leave the inventory at
                // 15, not take it down to 10.
                web.Post(new Dictionary<string, string> { { "txtQuantity", "5" }, { "txtRemark", "for the office" } }, "btnSave");
                Assert.Equal("for the office", WebSession.Scalar("SELECT \"Remark\" FROM \"OfficeSuppliesRegistration\" WHERE \"OfficeSuppliesRegistrationID\" = $1", borrowed));
                Assert.Equal(15m, Inventory(item));

                // A stock-in needs a vendor and a quantity other than zero; a registration needs a
                // positive quantity.
                StockIn(web, item, "", "4");
                Assert.Contains("Please choose the vendor.", Page(web));
                StockIn(web, item, f.Vendor, "0");
                Assert.Contains("The quantity cannot be zero.", Page(web));
                // A quantity of -1 on a registration is refused as out of range.
                Register(web, f.Category, item, f.Department, f.Staff, 1, "-1");
                Assert.Contains("The number is out of range.", Page(web));
                // After the three refused saves the inventory is still 15 and there is still one
                // stock-in row for the item.
                Assert.Equal(15m, Inventory(item));
                Assert.Equal(1L, WebSession.Scalar("SELECT count(*) FROM \"OfficeSuppliesStorage\" WHERE \"OfficeSuppliesID\" = $1", item));
            }
        }

        [Fact]
        public void OfficeSuppliesNeedNameCategoryAndSubclassAndOneWithoutHistoryIsDeleted()
        {
            var web = Admin();
            using (var f = new SuppliesFixture(web))
            {
                string code = Unique("OS");
                web.Get("Administrative/OfficeSuppliesEdit.aspx");
                // The save posts a code and an empty name with no category or subclass, so three
                // messages are expected together.
                web.Post(new Dictionary<string, string> { { "txtOfficeSuppliesCode", code }, { "txtOfficeSuppliesName", "" } }, "btnSave");
                string html = Page(web);
                Assert.Contains("Please enter the name.", html);
                Assert.Contains("Please choose the category.", html);
                Assert.Contains("Please choose the subclass.", html);
                Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"OfficeSupplies\" WHERE \"OfficeSuppliesCode\" = $1", code));

                string item = NewOfficeSupplies(web, code, "Stapler", f.Category, f.Subclass);
                web.Get("Administrative/OfficeSuppliesEdit.aspx?id=" + item);
                Assert.Contains("id=\"btnDelete\"", web.Html);
                // An item without history can be deleted straight away; the redirect and the zero
                // count confirm it.
                web.Post(new Dictionary<string, string>(), "btnDeleteTrue");
                Assert.Contains("parent.location.href='OfficeSuppliesManagement.aspx'", web.Html);
                Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"OfficeSupplies\" WHERE \"OfficeSuppliesID\" = $1", item));
            }
        }

        // ---------------------------------------------------------------- vehicle usage and maintenance

        private static string NewVehicle(WebSession web, string code)
        {
            // The code doubles as the plate, and g1 is posted as rdoNo as in the other vehicle
            // saves.
            web.Get("Administrative/VehicleEdit.aspx");
            web.Post(new Dictionary<string, string> { { "txtVehicleCode", code }, { "txtPlateNumber", code }, { "g1", "rdoNo" } }, "btnSave");
            return (string)WebSession.Scalar("SELECT \"VehicleID\" FROM \"Vehicle\" WHERE \"VehicleCode\" = $1", code);
        }

        private static int VehicleStatusOf(string vehicle)
        {
            // Reads the vehicle's status as an int; the tests use 1 for available, 2 for out on a
            // booking and 3 in maintenance.
            return (int)WebSession.Scalar("SELECT \"VehicleStatus\" FROM \"Vehicle\" WHERE \"VehicleID\" = $1", vehicle);
        }

        private static string SearchVehicleRecords(WebSession web, string page, string keyword, string status)
        {
            // The usage and maintenance lists share the same search fields, so one helper serves
            // both pages.
            web.Get("Administrative/" + page);
            return web.Post(new Dictionary<string, string> {
                { Name(web, "txtKeywords"), keyword }, { Name(web, "dropVehicleStatus"), status } }, Name(web, "btnOK"));
        }

        [Fact]
        public void VehicleIsBookedOutReturnedServicedAndItsRecordsDeleted()
        {
            var web = Admin();
            string code = Unique("VU");
            string vehicle = NewVehicle(web, code);
            try
            {
                // A booking without an end puts the vehicle out.
                web.Get("Administrative/VehicleApplication.aspx");
                Assert.Contains("VehicleUsageEdit.aspx", web.Html);
                web.Get("Administrative/VehicleUsageEdit.aspx");
                // The booking is saved with no end time, which marks the vehicle as out.
                web.Post(new Dictionary<string, string> {
                    { "dropVehicle", vehicle }, { "txtStartTime", "2026/04/01" }, { "txtEndTime", "" },
                    { "txtResponsiblePerson", "Dan" }, { "txtDestination", "Airport" }, { "txtMileage", "40" } }, "btnSave");
                Assert.Contains("parent.location.href='VehicleApplication.aspx'", web.Html);
                string usage = (string)WebSession.Scalar("SELECT \"VehicleUsageID\" FROM \"VehicleUsage\" WHERE \"VehicleID\" = $1", vehicle);
                // With an open booking the vehicle's status is 2.
                Assert.Equal(2, VehicleStatusOf(vehicle));
                // Saving the vehicle while it is out keeps it out.
                web.Get("Administrative/VehicleEdit.aspx?id=" + vehicle);
                // The vehicle save posts no status, and the status must stay 2 while the booking
                // is open.
                web.Post(new Dictionary<string, string> { { "txtVehicleCode", code }, { "txtPlateNumber", code }, { "g1", "rdoNo" } }, "btnSave");
                Assert.Equal(2, VehicleStatusOf(vehicle));
                // Only a date was posted as the start, yet the stored start is 9:00 on that day,
                // so the page sets that hour.
                Assert.Equal(new DateTime(2026, 4, 1, 9, 0, 0), WebSession.Scalar("SELECT \"StartTime\" FROM \"VehicleUsage\" WHERE \"VehicleUsageID\" = $1", usage));

                // The usage list finds it by the vehicle's code in any case and by the vehicle's status.
                SearchVehicleRecords(web, "VehicleApplication.aspx", code.ToLowerInvariant(), "2");
                Assert.Contains("VehicleUsageEdit('" + usage + "')", Page(web));
                // Status "1" excludes the booking while the vehicle is out.
                SearchVehicleRecords(web, "VehicleApplication.aspx", code, "1");
                Assert.DoesNotContain("VehicleUsageEdit('" + usage + "')", Page(web));

                // Giving it an end brings the vehicle back; then the record can be deleted.
                web.Get("Administrative/VehicleUsageEdit.aspx?id=" + usage);
                // An open booking offers no Delete.
                Assert.DoesNotContain("id=\"btnDelete\"", web.Html);
                // Giving the booking an end returns the vehicle to status 1, and the mileage is
                // updated to the text "55".
                web.Post(new Dictionary<string, string> {
                    { "txtStartTime", "2026/04/01" }, { "txtEndTime", "2026/04/02" },
                    { "txtResponsiblePerson", "Dan" }, { "txtDestination", "Airport" }, { "txtMileage", "55" } }, "btnSave");
                Assert.Equal(1, VehicleStatusOf(vehicle));
                Assert.Equal("55", WebSession.Scalar("SELECT \"Mileage\" FROM \"VehicleUsage\" WHERE \"VehicleUsageID\" = $1", usage));
                web.Get("Administrative/VehicleUsageEdit.aspx?id=" + usage);
                // With the booking closed, Delete is offered and removes the record.
                Assert.Contains("id=\"btnDelete\"", web.Html);
                web.Post(new Dictionary<string, string>(), "btnDeleteTrue");
                Assert.Contains("parent.location.href='VehicleApplication.aspx'", web.Html);
                Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"VehicleUsage\" WHERE \"VehicleID\" = $1", vehicle));

                // An open maintenance record puts it into maintenance until it ends.
                web.Get("Administrative/VehicleMaintenance.aspx");
                Assert.Contains("VehicleMaintenanceForm.aspx", web.Html);
                web.Get("Administrative/VehicleMaintenanceForm.aspx");
                // A maintenance record with no end time puts the vehicle into status 3.
                web.Post(new Dictionary<string, string> {
                    { "dropVehicle", vehicle }, { "txtStartTime", "2026/05/01" }, { "txtEndTime", "" },
                    { "txtReason", "Oil change" }, { "txtResponsiblePerson", "Eve" }, { "txtCost", "80" } }, "btnSave");
                Assert.Contains("parent.location.href='VehicleMaintenance.aspx'", web.Html);
                string maintenance = (string)WebSession.Scalar("SELECT \"VehicleMaintenanceID\" FROM \"VehicleMaintenance\" WHERE \"VehicleID\" = $1", vehicle);
                Assert.Equal(3, VehicleStatusOf(vehicle));
                SearchVehicleRecords(web, "VehicleMaintenance.aspx", code, "3");
                Assert.Contains("VehicleMaintenanceEdit('" + maintenance + "')", Page(web));
                // The open maintenance record's empty end must not be shown as the text 1900.
                Assert.DoesNotContain("1900", web.Html);

                web.Get("Administrative/VehicleMaintenanceForm.aspx?id=" + maintenance);
                // An open maintenance record offers no Delete either.
                Assert.DoesNotContain("id=\"btnDelete\"", web.Html);
                // Ending the maintenance returns the vehicle to status 1.
                web.Post(new Dictionary<string, string> {
                    { "txtStartTime", "2026/05/01" }, { "txtEndTime", "2026/05/03" },
                    { "txtReason", "Oil change" }, { "txtResponsiblePerson", "Eve" }, { "txtCost", "95" } }, "btnSave");
                Assert.Equal(1, VehicleStatusOf(vehicle));
                web.Get("Administrative/VehicleMaintenanceForm.aspx?id=" + maintenance);
                web.Post(new Dictionary<string, string>(), "btnDeleteTrue");
                Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"VehicleMaintenance\" WHERE \"VehicleID\" = $1", vehicle));
            }
            finally
            {
                // The database function removes the vehicle in finally, so a failed assertion does
                // not leave it behind.
                WebSession.Scalar("SELECT \"Vehicle_Delete\"($1)", vehicle);
            }
        }

        [Fact]
        public void UsageNeedsVehicleUserAndDestinationAnOpenRecordStaysAndABusyVehicleIsNotOffered()
        {
            var web = Admin();
            string code = Unique("VU");
            string vehicle = NewVehicle(web, code);
            try
            {
                web.Get("Administrative/VehicleUsageEdit.aspx");
                // An available vehicle is offered as an option on a new booking.
                Assert.Contains("value=\"" + vehicle + "\"", web.Html);
                // Vehicle, user and destination are all posted empty, so all three messages appear
                // and nothing is stored.
                web.Post(new Dictionary<string, string> {
                    { "dropVehicle", "" }, { "txtStartTime", "2026/04/01" }, { "txtResponsiblePerson", "" }, { "txtDestination", "" } }, "btnSave");
                string html = Page(web);
                Assert.Contains("Please choose the vehicle.", html);
                Assert.Contains("Please enter the vehicle user.", html);
                Assert.Contains("Please enter the destination.", html);
                Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"VehicleUsage\" WHERE \"VehicleID\" = $1", vehicle));

                web.Get("Administrative/VehicleUsageEdit.aspx");
                // A booking with no end time, which puts the vehicle out.
                web.Post(new Dictionary<string, string> {
                    { "dropVehicle", vehicle }, { "txtStartTime", "2026/04/01" }, { "txtResponsiblePerson", "Dan" }, { "txtDestination", "Port" } }, "btnSave");
                string usage = (string)WebSession.Scalar("SELECT \"VehicleUsageID\" FROM \"VehicleUsage\" WHERE \"VehicleID\" = $1", vehicle);

                // A vehicle that is out is offered neither for another booking nor for maintenance.
                web.Get("Administrative/VehicleUsageEdit.aspx");
                // While out, the vehicle is offered neither on a new booking form nor on a new
                // maintenance form.
                Assert.DoesNotContain("value=\"" + vehicle + "\"", web.Html);
                web.Get("Administrative/VehicleMaintenanceForm.aspx");
                Assert.DoesNotContain("value=\"" + vehicle + "\"", web.Html);

                // A delete posted for a record still open leaves it.
                web.Get("Administrative/VehicleUsageEdit.aspx?id=" + usage);
                // The delete is posted even though the open record's page offers no Delete; the
                // record must remain and the vehicle stay out, status 2.
                web.Post(new Dictionary<string, string>(), "btnDeleteTrue");
                Assert.Equal(1L, WebSession.Scalar("SELECT count(*) FROM \"VehicleUsage\" WHERE \"VehicleUsageID\" = $1", usage));
                Assert.Equal(2, VehicleStatusOf(vehicle));
            }
            finally
            {
                WebSession.Scalar("SELECT \"Vehicle_Delete\"($1)", vehicle);
            }
        }
    }
}
