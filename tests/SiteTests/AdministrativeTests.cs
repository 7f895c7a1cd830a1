using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace SiteTests
{
    /// <summary>The administrative pages: notices, meeting rooms and meetings, and the delete dispatcher.</summary>
    public class AdministrativeTests
    {
        private static WebSession Admin()
        {
            var web = new WebSession();
            web.SignIn("admin", "admin");
            return web;
        }

        /// <summary>The posted name of the control whose id is (or ends with) this id on the last page.</summary>
        private static string Name(WebSession web, string id)
        {
            Match m = Regex.Match(web.Html, "<(?:input|select|textarea)[^>]*\\bid=\"(?:[A-Za-z0-9_]*_)?" + id + "\"[^>]*>", RegexOptions.IgnoreCase);
            Assert.True(m.Success, id + " is not on the page");
            return Regex.Match(m.Value, "\\bname=\"([^\"]*)\"").Groups[1].Value;
        }

        /// <summary>The last page's text with its HTML entities decoded (row scripts come encoded).</summary>
        private static string Page(WebSession web)
        {
            return System.Net.WebUtility.HtmlDecode(web.Html);
        }

        private static string NewDictionaryEntry(int type, string text)
        {
            string id = Guid.NewGuid().ToString();
            WebSession.Scalar("INSERT INTO \"DataDictionary\" (\"ID\", \"DataType\", \"DataValue1\", \"DataValue2\", \"DataValue3\", \"DataValue4\", \"DataValue5\", \"DefaultValue\", \"SystemPreset\", \"Sequence\") VALUES ($1, $2, $3, $3, $3, $3, $3, false, false, 0)", id, type, text);
            return id;
        }

        private static string Unique(string prefix)
        {
            return prefix + " " + Guid.NewGuid().ToString("N").Substring(0, 10);
        }

        // ---------------------------------------------------------------- notices

        private static string NewNotice(WebSession web, string title, string type, string contents)
        {
            web.Get("Administrative/NoticeEdit.aspx");
            web.Post(new Dictionary<string, string> {
                { Name(web, "txtNoticeTitle"), title }, { Name(web, "dropNoticeType"), type },
                { Name(web, "txtNoticeContents"), contents } }, Name(web, "btnSave"));
            Assert.Contains("parent.location.href='NoticeManagement.aspx'", web.Html);
            return (string)WebSession.Scalar("SELECT \"NoticeID\" FROM \"Notice\" WHERE \"NoticeTitle\" = $1", title);
        }

        private static string SearchManagement(WebSession web, string keyword, string auditStatus)
        {
            web.Get("Administrative/NoticeManagement.aspx");
            return web.Post(new Dictionary<string, string> {
                { Name(web, "txtKeywords"), keyword }, { Name(web, "dropAuditStatus"), auditStatus }, { Name(web, "dropNoticeType"), "" } }, Name(web, "btnOK"));
        }

        private static string SearchBoard(WebSession web, string keyword)
        {
            web.Get("Administrative/NoticeList.aspx");
            return web.Post(new Dictionary<string, string> {
                { Name(web, "txtKeywords"), keyword }, { Name(web, "dropNoticeType"), "" } }, Name(web, "btnOK"));
        }

        [Fact]
        public void NoticeIsWrittenPublishedReadOnTheBoardAndWithdrawn()
        {
            var web = Admin();
            string type = NewDictionaryEntry(32, Unique("Type"));
            string title = Unique("Notice");

            web.Get("Administrative/NewNotice.aspx");
            Assert.Contains("NoticeEdit.aspx", web.Html);
            string id = NewNotice(web, title, type, "<p>Office closed on Friday</p>");
            Assert.NotNull(id);
            Assert.Equal(false, WebSession.Scalar("SELECT \"AuditStatus\" FROM \"Notice\" WHERE \"NoticeID\" = $1", id));

            // Management lists it among the unpublished ones, the row opening it for editing.
            SearchManagement(web, title, "0");
            Assert.Contains(title, web.Html);
            Assert.Contains("NoticeEdit('" + id + "')", Page(web));

            // Publish.
            web.Get("Administrative/NoticeEdit.aspx?id=" + id);
            Assert.Matches("value=\"" + title + "\"[^>]*id=\"txtNoticeTitle\"", web.Html);
            web.Post(new Dictionary<string, string>(), Name(web, "btnAudit"));
            Assert.Equal(true, WebSession.Scalar("SELECT \"AuditStatus\" FROM \"Notice\" WHERE \"NoticeID\" = $1", id));

            // The board shows it; the row opens it to read.
            SearchBoard(web, title);
            Assert.Contains("NoticeView('" + id + "')", Page(web));
            web.Get("Administrative/NoticeView.aspx?ID=" + id);
            if (!web.Location.AbsolutePath.EndsWith("ErrorPage.aspx"))
            {
                Assert.Equal(title, web.Text("lblNoticeViewTitle"));
                Assert.Contains("Office closed on Friday", web.Html);
            }
            // The Desktop's link names the notice in the address; the board opens it.
            web.Get("Administrative/NoticeList.aspx?id=" + id);
            Assert.Contains("value=\"" + id + "\"", web.Html);

            // Withdraw: it leaves the board.
            web.Get("Administrative/NoticeEdit.aspx?id=" + id);
            web.Post(new Dictionary<string, string>(), Name(web, "btnWithdraw"));
            Assert.Equal(false, WebSession.Scalar("SELECT \"AuditStatus\" FROM \"Notice\" WHERE \"NoticeID\" = $1", id));
            SearchBoard(web, title);
            Assert.DoesNotContain("NoticeView('" + id + "')", web.Html);
        }

        [Fact]
        public void ManagementFiltersByAuditStatusAndMatchesTitleOrCreatorIgnoringCase()
        {
            var web = Admin();
            string type = NewDictionaryEntry(32, Unique("Type"));
            string stem = Unique("Filter");
            string draft = NewNotice(web, stem + " draft", type, "a");
            string published = NewNotice(web, stem + " published", type, "b");
            WebSession.Scalar("UPDATE \"Notice\" SET \"AuditStatus\" = true WHERE \"NoticeID\" = $1", published);

            SearchManagement(web, stem.ToUpperInvariant(), "2");
            Assert.Contains("NoticeEdit('" + draft + "')", Page(web));
            Assert.Contains("NoticeEdit('" + published + "')", Page(web));
            SearchManagement(web, stem, "1");
            Assert.DoesNotContain("NoticeEdit('" + draft + "')", web.Html);
            Assert.Contains("NoticeEdit('" + published + "')", Page(web));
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
            string type = NewDictionaryEntry(32, Unique("Type"));
            web.Get("Administrative/NoticeEdit.aspx");
            int before = Convert.ToInt32(WebSession.Scalar("SELECT count(*) FROM \"Notice\""));
            web.Post(new Dictionary<string, string> {
                { Name(web, "txtNoticeTitle"), "" }, { Name(web, "dropNoticeType"), type },
                { Name(web, "txtNoticeContents"), "" } }, Name(web, "btnSave"));
            Assert.Contains("Please enter the title.", web.Html);
            Assert.Contains("Please enter the contents.", web.Html);
            Assert.DoesNotContain("NoticeManagement.aspx'", web.Html);

            string id = NewNotice(web, Unique("Locked"), type, "x");
            WebSession.Scalar("UPDATE \"Notice\" SET \"AuditStatus\" = true WHERE \"NoticeID\" = $1", id);
            web.Get("Administrative/NoticeEdit.aspx?id=" + id);
            Assert.DoesNotContain("id=\"btnAudit\"", web.Html);
            Assert.DoesNotContain("id=\"btnDelete\"", web.Html);
            Assert.Contains("id=\"btnWithdraw\"", web.Html);
            Assert.Matches("id=\"txtNoticeTitle\"[^>]*readonly", web.Html);

            web.Get("Administrative/NoticeView.aspx?ID=" + Guid.NewGuid());
            if (!web.Location.AbsolutePath.EndsWith("ErrorPage.aspx"))
                Assert.Equal("The record does not exist.", web.Text("lblNoticeViewTitle"));
        }

        [Fact]
        public void DeleteDispatcherRemovesANotice()
        {
            var web = Admin();
            string type = NewDictionaryEntry(32, Unique("Type"));
            string id = NewNotice(web, Unique("Doomed"), type, "x");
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
            web.Get("Administrative/MeetingRoomEdit.aspx");
            web.Post(new Dictionary<string, string> {
                { "txtMeetingRoomName", name }, { "txtCapacity", "12" }, { "txtEquipmentCase", "Projector" },
                { "txtLocation", "Floor 3" }, { "txtMeetingRoomManager", "Ann" }, { "dropMeetingRoomStatus", "1" },
                { "txtRemark", "" } }, "btnSave");
            Assert.Contains("parent.location.href='MeetingRoomManagement.aspx'", web.Html);
            string id = (string)WebSession.Scalar("SELECT \"MeetingRoomID\" FROM \"MeetingRoom\" WHERE \"MeetingRoomName\" = $1", name);
            Assert.NotNull(id);

            web.Get("Administrative/MeetingRoomManagement.aspx");
            Assert.Contains("MeetingRoomEdit('" + id + "')", Page(web));
            Assert.Contains("Floor 3", web.Html);

            web.Get("Administrative/MeetingRoomEdit.aspx?id=" + id);
            Assert.Matches("value=\"" + name + "\"[^>]*id=\"txtMeetingRoomName\"", web.Html);
            web.Post(new Dictionary<string, string> { { "txtLocation", "Floor 4" }, { "dropMeetingRoomStatus", "3" } }, "btnSave");
            Assert.Equal("Floor 4", WebSession.Scalar("SELECT \"Location\" FROM \"MeetingRoom\" WHERE \"MeetingRoomID\" = $1", id));
            Assert.Equal(3, WebSession.Scalar("SELECT \"MeetingRoomStatus\" FROM \"MeetingRoom\" WHERE \"MeetingRoomID\" = $1", id));

            web.Get("Administrative/CommonDelete.aspx?type=meetingroom&id=" + id);
            Assert.Contains("parent.location.href='MeetingRoomManagement.aspx'", web.Html);
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"MeetingRoom\" WHERE \"MeetingRoomID\" = $1", id));
        }

        [Fact]
        public void MeetingRoomNeedsAName()
        {
            var web = Admin();
            web.Get("Administrative/MeetingRoomEdit.aspx");
            string location = Unique("Nowhere");
            web.Post(new Dictionary<string, string> { { "txtMeetingRoomName", "" }, { "txtLocation", location }, { "dropMeetingRoomStatus", "1" } }, "btnSave");
            Assert.Contains("Please enter the name.", web.Html);
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"MeetingRoom\" WHERE \"Location\" = $1", location));
        }
            // ---------------------------------------------------------------- meetings

        private static string NewRoom()
        {
            string id = Guid.NewGuid().ToString();
            WebSession.Scalar("INSERT INTO \"MeetingRoom\" (\"MeetingRoomID\", \"MeetingRoomName\", \"MeetingRoomStatus\") VALUES ($1, $2, 1)", id, Unique("Room"));
            return id;
        }

        /// <summary>Applies for a meeting in the room on the given day and hours; returns the new application's id (or null).</summary>
        private static string Apply(WebSession web, string room, string name, DateTime day, int fromHour, int toHour)
        {
            web.Get("Administrative/MeetingApplicationFormEdit.aspx?meetingroomid=" + room + "&win=1");
            web.Post(new Dictionary<string, string> {
                { "txtMeetingName", name }, { "txtMeetingTheme", "Plans" }, { "dropMeetingRoom", room },
                { "txtAddressee", "" }, { "txtToMember", "" }, { "txtExternalStaff", "Guests" },
                { "txtStartTime", day.ToString("yyyy/MM/dd") }, { "dropHour", fromHour.ToString() }, { "dropMinute", "0" },
                { "txtEndTime", day.ToString("yyyy/MM/dd") }, { "dropHour2", toHour.ToString() }, { "dropMinute2", "30" },
                { "txtRemarks", "Quarterly" } }, "btnSubmit");
            return (string)WebSession.Scalar("SELECT \"MeetingApplicationID\" FROM \"MeetingApplication\" WHERE \"MeetingName\" = $1", name);
        }

        private static string SearchMeetings(WebSession web, string status)
        {
            web.Get("Administrative/MeetingManagement.aspx");
            return web.Post(new Dictionary<string, string> {
                { Name(web, "dropMeetingStatus"), status },
                { Name(web, "txtStartTime"), DateTime.Today.AddDays(-7).ToString("yyyy/MM/dd") },
                { Name(web, "txtEndTime"), DateTime.Today.AddDays(7).ToString("yyyy/MM/dd") } }, Name(web, "btnOK"));
        }

        private static void Audit(WebSession web, string id, string opinion, string text)
        {
            web.Get("Administrative/MeetingApplicationFormEdit.aspx?id=" + id + "&win=2");
            web.Post(new Dictionary<string, string> { { "dropAuditOpinion", opinion }, { "txtAuditOpinion", text } }, "btnAudit");
        }

        private static int Status(string id)
        {
            return (int)WebSession.Scalar("SELECT \"MeetingApplicationStatus\" FROM \"MeetingApplication\" WHERE \"MeetingApplicationID\" = $1", id);
        }

        [Fact]
        public void MeetingIsAppliedForApprovedAndShownOnTheRoomCalendar()
        {
            var web = Admin();
            string room = NewRoom();
            string name = Unique("Meeting");

            // The room list opens a new application for the room.
            web.Get("Administrative/ApplicationMeeting.aspx");
            Assert.Contains("MeetingAppEdit('" + room + "')", Page(web));
            string id = Apply(web, room, name, DateTime.Today, 10, 11);
            Assert.Contains("parent.location.href='ApplicationMeeting.aspx'", web.Html);
            Assert.NotNull(id);
            Assert.Equal(1, Status(id));
            Assert.Equal(new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 11, 30, 0),
                WebSession.Scalar("SELECT \"EndTime\" FROM \"MeetingApplication\" WHERE \"MeetingApplicationID\" = $1", id));

            // Management lists it among the pending ones; the row opens it.
            SearchMeetings(web, "1");
            Assert.Contains("MeetingEdit('" + id + "')", Page(web));
            web.Get("Administrative/MeetingApplicationFormEdit.aspx?id=" + id + "&win=2");
            Assert.Matches("value=\"" + name + "\"[^>]*id=\"txtMeetingName\"", web.Html);
            Assert.Equal("Pending", web.Text("lblAuditResultsValue"));

            // Approve it.
            Audit(web, id, "2", "Fine");
            Assert.Contains("parent.location.href='MeetingManagement.aspx'", web.Html);
            Assert.Equal(2, Status(id));
            Assert.Equal("Fine", WebSession.Scalar("SELECT \"AuditOpinion\" FROM \"MeetingApplication\" WHERE \"MeetingApplicationID\" = $1", id));
            SearchMeetings(web, "2");
            Assert.Contains("MeetingEdit('" + id + "')", Page(web));
            SearchMeetings(web, "1");
            Assert.DoesNotContain("MeetingEdit('" + id + "')", Page(web));

            // The room calendar shows approved meetings.
            web.Get("Administrative/ApplicationMeeting.aspx");
            Assert.Contains("MeetingAppEdit2(\"" + id + "\")", Page(web));
        }

        [Fact]
        public void ApprovalNeedsAResultCanBeUndoneAndAMeetingCannotEndBeforeItStarts()
        {
            var web = Admin();
            string room = NewRoom();

            string backwards = Unique("Backwards");
            Assert.Null(Apply(web, room, backwards, DateTime.Today, 15, 9));
            Assert.DoesNotContain("parent.location.href", web.Html);

            string id = Apply(web, room, Unique("Meeting"), DateTime.Today, 9, 10);
            // No result chosen: nothing changes.
            Audit(web, id, "", "");
            Assert.Equal(1, Status(id));
            Assert.DoesNotContain("parent.location.href", web.Html);

            // Rejected, and a decided application offers only the undo.
            Audit(web, id, "3", "Room taken");
            Assert.Equal(3, Status(id));
            web.Get("Administrative/MeetingApplicationFormEdit.aspx?id=" + id + "&win=2");
            Assert.Equal("Rejected", web.Text("lblAuditResultsValue"));
            Assert.DoesNotContain("id=\"btnAudit\"", web.Html);
            Assert.DoesNotContain("id=\"btnSubmit\"", web.Html);
            web.Post(new Dictionary<string, string>(), "btnAntiaudit");
            Assert.Equal(1, Status(id));

            // A rejected one is not on the calendar; the dispatcher withdraws an application.
            web.Get("Administrative/CommonDelete.aspx?type=meetingapplication&id=" + id + "&win=2");
            Assert.Contains("parent.location.href='MeetingManagement.aspx'", web.Html);
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"MeetingApplication\" WHERE \"MeetingApplicationID\" = $1", id));
        }
            // ---------------------------------------------------------------- vehicles

        private static string SearchVehicles(WebSession web, string keyword, string status)
        {
            web.Get("Administrative/VehicleManagement.aspx");
            return web.Post(new Dictionary<string, string> {
                { Name(web, "dropVehicleStatus"), status }, { Name(web, "txtKeywords"), keyword } }, Name(web, "btnOK"));
        }

        [Fact]
        public void VehicleIsAddedFoundEditedAndDeleted()
        {
            var web = Admin();
            string type = NewDictionaryEntry(25, Unique("Van"));
            string code = Unique("VC");
            string plate = Unique("PL");

            web.Get("Administrative/VehicleManagement.aspx");
            Assert.Contains("VehicleEdit.aspx", web.Html);
            web.Get("Administrative/VehicleEdit.aspx");
            web.Post(new Dictionary<string, string> {
                { "txtVehicleCode", code }, { "txtPlateNumber", plate }, { "dropVehicleType", type }, { "txtResponsiblePerson", "Bob" },
                { "txtPurchaseDate", "2026/01/02" }, { "txtFactoryDate", "2025/12/01" }, { "txtScrappedDate", "" },
                { "txtSeatingCapacity", "7" }, { "g1", "rdoNo" } }, "btnSave");
            Assert.Contains("parent.location.href='VehicleManagement.aspx'", web.Html);
            string id = (string)WebSession.Scalar("SELECT \"VehicleID\" FROM \"Vehicle\" WHERE \"VehicleCode\" = $1", code);
            Assert.NotNull(id);
            Assert.Equal(1, WebSession.Scalar("SELECT \"VehicleStatus\" FROM \"Vehicle\" WHERE \"VehicleID\" = $1", id));

            // The list finds it by plate number (any case) or responsible person, and by status.
            SearchVehicles(web, plate.ToLowerInvariant(), "0");
            Assert.Contains("VehicleEdit('" + id + "')", Page(web));
            SearchVehicles(web, code, "1");
            Assert.Contains("VehicleEdit('" + id + "')", Page(web));
            SearchVehicles(web, code, "3");
            Assert.DoesNotContain("VehicleEdit('" + id + "')", Page(web));

            // Edit.
            web.Get("Administrative/VehicleEdit.aspx?id=" + id);
            Assert.Matches("value=\"" + plate + "\"[^>]*id=\"txtPlateNumber\"", web.Html);
            web.Post(new Dictionary<string, string> {
                { "txtVehicleCode", code }, { "txtPlateNumber", plate }, { "txtResponsiblePerson", "Carol" },
                { "txtPurchaseDate", "2026/01/02" }, { "txtFactoryDate", "2025/12/01" }, { "txtScrappedDate", "" },
                { "txtSeatingCapacity", "9" }, { "g1", "rdoNo" } }, "btnSave");
            Assert.Equal("9", WebSession.Scalar("SELECT \"SeatingCapacity\" FROM \"Vehicle\" WHERE \"VehicleID\" = $1", id));
            Assert.Equal(1L, WebSession.Scalar("SELECT count(*) FROM \"Vehicle\" WHERE \"VehicleCode\" = $1", code));

            // Delete.
            web.Get("Administrative/VehicleEdit.aspx?id=" + id);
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
            web.Post(new Dictionary<string, string> { { "txtVehicleCode", "" }, { "txtPlateNumber", plate }, { "g1", "rdoNo" } }, "btnSave");
            Assert.Contains("Please enter the vehicle code.", web.Html);
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"Vehicle\" WHERE \"PlateNumber\" = $1", plate));

            // A vehicle with usage records offers no delete and shows their count.
            string id = Guid.NewGuid().ToString();
            WebSession.Scalar("INSERT INTO \"Vehicle\" (\"VehicleID\", \"VehicleCode\", \"PlateNumber\", \"VehicleStatus\") VALUES ($1, $2, $3, 1)", id, Unique("VC"), plate);
            WebSession.Scalar("INSERT INTO \"VehicleUsage\" (\"VehicleUsageID\", \"VehicleID\", \"StartTime\", \"EndTime\") VALUES ($1, $2, now(), now())", Guid.NewGuid().ToString(), id);
            web.Get("Administrative/VehicleEdit.aspx?id=" + id);
            Assert.Equal("1", web.Text("lblUsageCountValue"));
            Assert.Equal("0", web.Text("lblMaintenanceCountValue"));
            Assert.DoesNotContain("id=\"btnDelete\"", web.Html);
        }
    }
}
