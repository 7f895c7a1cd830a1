/*
 * End-to-end xUnit tests that drive the PersonalOffice pages over HTTP through WebSession sessions
 * and check the results in the database with WebSession.Scalar. Helpers near the top build
 * fixtures through the Administration pages: users, roles given rights, signed-in colleagues and
 * workgroups. Other helpers read and post the compose page's fields. Most tests create rows with
 * names unique to the run, act through page GETs and button posts, then assert on the landing URL,
 * the page HTML and table rows. Removal runs in a finally block, and RemoveMail, RemoveUser and
 * RemoveAffair return early on a null id. The file-cabinet tests use their own HttpClient for
 * multipart posts and check files on disk under the site's UserData folder.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;
using static SiteTests.WebSession;

namespace SiteTests
{
    /// <summary>The personal office under PersonalOffice/: internal mail and its mailboxes, short messages, the schedule.</summary>
    public class PersonalOfficeTests
    {
        /// <summary>
        /// Id of the user the Admin() sessions act as. The SQL checks use it for that user's
        /// receiver, message, workgroup-owner, affair-creator and work-log-creator rows, and it
        /// goes into addressee fields when a test sends to itself.
        /// </summary>
        private const string AdminID = "93b35c21-cbbe-465f-84fe-a06db03d0143";
        // The seed's root department (the admin's) and its regular users' role.
        private const string RootDepartmentID = "0bc516b2-dac6-44eb-b545-5cb8d0419d66";
        private const string RegularRoleID = "e1fad47a-eeba-449c-9d08-7e8df6a9bf06";

        /// <summary>
        /// A user the admin adds on Administration's UserAdd page, in the root department, with this role and
        /// status (by default a regular user with status 3, Forbid: it counts as no active user and does not sign in).
        /// </summary>
        private static string User(WebSession admin, string name, string role = RegularRoleID, string status = "3")
        {
            // A fresh login code for each call: "u" plus the first 10 hex digits of a new Guid, 11
            // characters in all. It lets the id query below find exactly the row just made.
            string code = "u" + Guid.NewGuid().ToString("N").Substring(0, 10);
            // The department id in the query opens the add form, and the Post below submits the
            // form of the page loaded here.
            admin.Get("Administration/UserAdd.aspx?id=" + RootDepartmentID);
            admin.Post(new Dictionary<string, string> {
                { "txtEndUserCode", code }, { "txtPassword", "secret1" }, { "txtConfirmPassword", "secret1" }, { "txtUserName", name },
                { "dropGender", "1" }, { "dropDepartment", RootDepartmentID }, { "dropEndUserRole", role }, { "dropEndUserStatus", status } }, "btnSave");
            // On a successful save the page answers with a script that sends the parent frame to
            // UserManagement.aspx; if that script is missing, the test stops here instead of
            // looking up a user that was never made.
            Assert.Contains("parent.location.href='UserManagement.aspx'", admin.Html);
            // The page does not show the new id, so it is read back from EndUser by the unique
            // code.
            return (string)WebSession.Scalar("SELECT \"EndUserID\" FROM \"EndUser\" WHERE \"EndUserCode\" = $1", code);
        }

        /// <summary>
        /// A colleague who signs in: a user the admin adds (status 1, Normal) in a role of its own, made on RoleEdit and
        /// given every personal-office right on PermissionEidt. Returns the colleague's session.
        /// </summary>
        private static WebSession Colleague(WebSession admin, string name, out string id)
        {
            // A role name unique to the call ("po" plus 10 hex digits), written into all five name
            // boxes so that the lookup below finds this role alone.
            string roleName = "po" + Guid.NewGuid().ToString("N").Substring(0, 10);
            admin.Get("Administration/RoleEdit.aspx");
            admin.Post(new Dictionary<string, string> {
                { "txtSequence", "9" }, { "txtRoleName1", roleName }, { "txtRoleName2", roleName }, { "txtRoleName3", roleName },
                { "txtRoleName4", roleName }, { "txtRoleName5", roleName } }, "btnSave");
            // All five name columns hold roleName, so querying RoleName3 alone is enough.
            string role = (string)WebSession.Scalar("SELECT \"RoleID\" FROM \"Role\" WHERE \"RoleName3\" = $1", roleName);
            // The rights page of the new role; its check boxes are read from the HTML loaded here.
            admin.Get("Administration/PermissionEidt.aspx?id=" + role + "&type=2");
            var rights = new Dictionary<string, string>();
            // Each check box whose name is chk1 followed by two digits is ticked by posting "on"
            // under its name; boxes with other names are left out of the post and so stay
            // unticked.
            foreach (Match box in Regex.Matches(admin.Html, "name=\"(chk1[0-9]{2})\"")) rights[box.Groups[1].Value] = "on";
            admin.Post(rights, "btnSave");

            // Status "1" lets this user sign in, unlike User's default, and the role is the one
            // just given the rights.
            id = User(admin, name, role, "1");
            // A separate WebSession keeps the colleague's sign-in apart from the admin's, so both
            // can act in one test.
            var web = new WebSession();
            // Signs in with the code read back from EndUser and the password that User set.
            web.SignIn((string)WebSession.Scalar("SELECT \"EndUserCode\" FROM \"EndUser\" WHERE \"EndUserID\" = $1", id), "secret1");
            return web;
        }

        /// <summary>A user group of the admin with these members, saved on WorkgroupAdd; returns its id.</summary>
        private static string Workgroup(WebSession web, string name, params string[] members)
        {
            web.Get("PersonalOffice/WorkgroupAdd.aspx");
            // The member ids go into txtAddressee in the picker's format, each followed by a
            // comma: members a and b give "a,b,", and no members give an empty string.
            web.Post(new Dictionary<string, string> { { "txtWorkgroupName", name }, { "txtAddressee", string.Join("", Array.ConvertAll(members, m => m + ",")) }, { "WorkgroupType", "radUserGroup" } }, "btnSave");
            // The group is found by name with AdminID as owner, so the helper finds it only when
            // web is the admin's session and the name is unique to the run.
            return (string)WebSession.Scalar("SELECT \"WorkgroupID\" FROM \"Workgroup\" WHERE \"WorkgroupName\" = $1 AND \"OwnerID\" = $2", name, AdminID);
        }

        /// <summary>
        /// Returns the HTML-decoded value attribute of the input with exactly this id, so
        /// "&amp;amp;" in the page comes back as "&amp;". An input without a value attribute gives
        /// "", and a missing input fails the test.
        /// </summary>
        private static string Value(string html, string id)
        {
            // The id goes into the pattern unescaped, so it must be a plain control id; the whole
            // tag is matched and then searched again for its value.
            Match m = Regex.Match(html, "<input[^>]*id=\"" + id + "\"[^>]*>");
            Assert.True(m.Success, id + " not on the page");
            Match v = Regex.Match(m.Value, "value=\"([^\"]*)\"");
            return v.Success ? System.Net.WebUtility.HtmlDecode(v.Groups[1].Value) : "";
        }

        /// <summary>Opens the compose page and posts it with these addressees, topic and other fields through the given button.</summary>
        private static string Compose(WebSession web, string to, string topic, string button, IDictionary<string, string> more = null)
        {
            // Each load of the compose page hands out the mail's id, year-month folder and size
            // limit in hidden inputs. They are posted back as read, and the saved mail is stored
            // under this id, which callers use to find and remove its rows.
            web.Get("PersonalOffice/MailEdit.aspx");
            string mailID = Value(web.Html, "hidMailID");
            // txtToMember is posted empty by default; callers that pick a workgroup set it through
            // more.
            var fields = new Dictionary<string, string>
            {
                { "hidMailID", mailID }, { "hidYearMonth", Value(web.Html, "hidYearMonth") }, { "hidFileSize", Value(web.Html, "hidFileSize") },
                { "txtAddressee", to }, { "txtTopic", topic }, { "txtBody", "<p>body of " + topic + "</p>" }, { "txtToMember", "" }
            };
            // Entries in more replace a default with the same key or add a new field, such as
            // txtCc or chkCc.
            if (more != null) foreach (var field in more) fields[field.Key] = field.Value;
            web.Post(fields, button);
            // The id read before the post is returned whether or not the page accepted the mail.
            return mailID;
        }

        private static long Count(string sql, params object[] values)
        {
            // Widens the scalar answer to long, so count(*) results and numeric columns such as
            // MailSize or LinkNo compare with plain integer literals.
            return Convert.ToInt64(WebSession.Scalar(sql, values));
        }

        /// <summary>Removes a mail the test sent or saved, with its receivers' rows and reminders.</summary>
        private static void RemoveMail(string mailID)
        {
            // A null id means the test failed before a mail was composed, so there is nothing to
            // remove.
            if (mailID == null) return;
            // Reminder rows point at the mail through ObjectID and receiver rows through MailID;
            // both are removed before the Mail row itself.
            WebSession.Scalar("DELETE FROM \"Message\" WHERE \"ObjectID\" = $1", mailID);
            WebSession.Scalar("DELETE FROM \"Recipient\" WHERE \"MailID\" = $1", mailID);
            WebSession.Scalar("DELETE FROM \"Mail\" WHERE \"MailID\" = $1", mailID);
        }

        [Fact]
        public void MailIsSentListedAndRead()
        {
            var web = Admin();
            // The mail frame links the inbox as list type 1. The later tests use the list types 1
            // inbox, 2 sent, 3 drafts and 4 recycle bin.
            web.Get("PersonalOffice/InternalMail.aspx");
            Assert.Contains("MailList.aspx?type=1", web.Html);
            Assert.Equal("Inbox", web.Text("lblInbox"));

            // A user who cannot sign in is enough as a receiver, since only the rows made for that
            // user are checked.
            string other = User(web, "Mail Reader");
            string topic = "mail " + Guid.NewGuid().ToString("N");
            // These start as null so that the finally block can run even when the test fails
            // before they are set; RemoveMail and RemoveUser skip null.
            string mailID = null, outsiderID = null;
            try
            {
                // Addressed to the admin and the new user, each id followed by a comma as the
                // picker writes it; sending lands on the sent list, type 2.
                mailID = Compose(web, AdminID + "," + other + ",", topic, "btnSendTrue");
                Assert.Contains("MailList.aspx?type=2", web.Location.ToString());
                Assert.Contains(topic, web.Html);
                // Each addressee gets one Recipient row, and both rows stay unread until the mail
                // is opened.
                Assert.Equal(2, Count("SELECT count(*) FROM \"Recipient\" WHERE \"MailID\" = $1 AND NOT \"IsRead\"", mailID));
                // Sending also leaves a Message row of type 2 for this mail addressed to the other
                // user.
                Assert.Equal(1, Count("SELECT count(*) FROM \"Message\" WHERE \"ObjectID\" = $1 AND \"ReceiverID\" = $2 AND \"MessageType\" = 2", mailID, other));

                web.Get("PersonalOffice/MailList.aspx?type=1");
                Assert.Contains(topic, web.Html);
                // The inbox row links to the details page with boxtype=1, isread=0 and boxcode=1,
                // and the HTML writes the ampersands as "&amp;".
                Assert.Contains("MailDetails.aspx?id=" + mailID + "&amp;boxtype=1&amp;isread=0&amp;boxcode=1", web.Html);

                // Opening the details as the admin marks only the admin's receiver row read; the
                // other user's row stays unread, as the next two asserts show.
                web.Get("PersonalOffice/MailDetails.aspx?id=" + mailID + "&boxtype=1&isread=0&boxcode=1");
                Assert.Equal(topic, web.Text("lblTitle"));
                Assert.Contains("body of " + topic, web.Html);
                Assert.Contains("Mail Reader", web.Text("lblToValue"));
                Assert.True((bool)WebSession.Scalar("SELECT \"IsRead\" FROM \"Recipient\" WHERE \"MailID\" = $1 AND \"ObjectID\" = $2", mailID, AdminID));
                Assert.False((bool)WebSession.Scalar("SELECT \"IsRead\" FROM \"Recipient\" WHERE \"MailID\" = $1 AND \"ObjectID\" = $2", mailID, other));

                // btnReply moves to the compose page with "Re:" put before the topic.
                web.Post(new Dictionary<string, string>(), "btnReply");
                Assert.Contains("MailEdit.aspx", web.Location.ToString());
                Assert.Contains("Re:" + topic, web.Html);

                // A colleague the mail did not reach gets the page's not-present message instead of the mail.
                var outsider = Colleague(web, "Mail Outsider", out outsiderID);
                // The outsider is a signed-in colleague who has personal-office rights but is not
                // among the mail's recipients.
                outsider.Get("PersonalOffice/MailDetails.aspx?id=" + mailID + "&boxtype=1&isread=0&boxcode=1");
                Assert.Contains("The record does not exist.", outsider.Text("lblEndUserName"));
                Assert.DoesNotContain(topic, outsider.Html);
            }
            finally
            {
                // Runs whether or not the asserts passed, and each remover skips a null id.
                RemoveMail(mailID);
                RemoveUser(other);
                RemoveUser(outsiderID);
            }
        }

        [Fact]
        public void MailToAWorkgroupReachesItsMembersAndCcOnlyWhenChecked()
        {
            var web = Admin();
            string copiedName = Unique("Copied");
            // Four users who cannot sign in: two group members, one who should get nothing, and
            // one reached only through Cc.
            string a = User(web, "Group A"), b = User(web, "Group B"), outsider = User(web, "Outsider"), copied = User(web, copiedName);
            string name = Unique("group");
            // The group holds a and b only; the admin owns it without being a member.
            string group = Workgroup(web, name, a, b);
            string mailID = null;
            try
            {
                // Picked as a user does: a workgroup's row in the To, Cc and Bcc pickers calls workgroupselect(box, name, id);
                // for To it adds "id-g" to txtAddressee and the name to txtToMember; the user's check box in the Cc tree
                // adds the id its link holds to txtCc, the name to txtCcMember, and ticks chkCc.
                web.Get("PersonalOffice/MailEdit.aspx");
                // Picker boxes 2 and 3 must list the group too. Only their presence is checked
                // here; the row of box 1 is read next for the group id, and the "&#39;" sequences
                // are the page's encoded quotes.
                foreach (string box in new[] { "2", "3" }) Assert.Contains("workgroupselect(&#39;" + box + "&#39;,&#39;" + name + "&#39;,&#39;", web.Html);
                // The name is escaped for the pattern, and the group id is captured up to the next
                // "&", which starts the encoded quote that closes it.
                Match row = Regex.Match(web.Html, "workgroupselect\\(&#39;1&#39;,&#39;" + Regex.Escape(name) + "&#39;,&#39;([^&]*)&#39;\\)");
                Assert.True(row.Success, "no row of " + name);
                // The user's node in the Cc tree (tvwDepartment2) is found by its shown name, and
                // its href holds the id that the check box would put into txtCc.
                Match user = Regex.Match(web.Html, "<a id=\"tvwDepartment2_[0-9_]+_txt\"[^>]*href=\"([^\"]*)\">" + copiedName + "</a>");
                Assert.True(user.Success, "no node of " + copiedName);
                // The To field holds the group id with the "-g" mark, for example "<group id>-g,",
                // while the Cc fields hold the copied user, with chkCc ticked as "on".
                mailID = Compose(web, row.Groups[1].Value + "-g,", "group " + Guid.NewGuid().ToString("N"), "btnSendTrue", new Dictionary<string, string> {
                    { "txtToMember", name + ";" }, { "txtCc", user.Groups[1].Value + "," }, { "txtCcMember", copiedName + ";" }, { "chkCc", "on" } });
                // The group address gives each member exactly one receiver row.
                Assert.Equal(1, Count("SELECT count(*) FROM \"Recipient\" WHERE \"MailID\" = $1 AND \"ObjectID\" = $2", mailID, a));
                Assert.Equal(1, Count("SELECT count(*) FROM \"Recipient\" WHERE \"MailID\" = $1 AND \"ObjectID\" = $2", mailID, b));
                // The user in Cc is reached because chkCc was ticked.
                Assert.Equal(1, Count("SELECT count(*) FROM \"Recipient\" WHERE \"MailID\" = $1 AND \"ObjectID\" = $2", mailID, copied));
                Assert.Equal(0, Count("SELECT count(*) FROM \"Recipient\" WHERE \"MailID\" = $1 AND \"ObjectID\" = $2", mailID, outsider));
                // Neither the user outside the group nor the admin, who owns the group without
                // being in it, gets a receiver row.
                Assert.Equal(0, Count("SELECT count(*) FROM \"Recipient\" WHERE \"MailID\" = $1 AND \"ObjectID\" = $2", mailID, AdminID));
            }
            finally
            {
                RemoveMail(mailID);
                // The group is removed only if Workgroup found it; the users are removed after it.
                if (group != null) WebSession.Scalar("SELECT \"WorkGroup_Delete\"($1)", group);
                foreach (string user in new[] { a, b, outsider, copied }) RemoveUser(user);
            }
        }

        [Fact]
        public void SendingWithoutAddresseeIsRefused()
        {
            var web = Admin();
            string topic = "nobody " + Guid.NewGuid().ToString("N");
            // The send button is posted with an empty addressee field.
            Compose(web, "", topic, "btnSendTrue");
            // The post stays on the compose page instead of moving to the sent list.
            Assert.Contains("MailEdit.aspx", web.Location.ToString());
            // The topic is unique to this run, so no Mail row with it means nothing was stored.
            Assert.Equal(0, Count("SELECT count(*) FROM \"Mail\" WHERE \"MailTitle\" = $1", topic));
        }

        [Fact]
        public void DraftIsSavedReachesNobodyAndIsDeleted()
        {
            var web = Admin();
            string other = User(web, "Draft Reader");
            string topic = "draft " + Guid.NewGuid().ToString("N");
            string mailID = null;
            try
            {
                // btnSaveDraft stores the mail without sending it and moves to the drafts list,
                // type 3.
                mailID = Compose(web, other + ",", topic, "btnSaveDraft");
                Assert.Contains("MailList.aspx?type=3", web.Location.ToString());
                Assert.Contains(topic, web.Html);
                // A draft's row opens the compose page again, with edittype=0.
                Assert.Contains("MailEdit.aspx?id=" + mailID + "&amp;edittype=0", web.Html);
                // A draft has no Recipient rows, so it reaches nobody even with an addressee
                // filled in.
                Assert.Equal(0, Count("SELECT count(*) FROM \"Recipient\" WHERE \"MailID\" = $1", mailID));

                web.Get("PersonalOffice/MailEdit.aspx?id=" + mailID + "&edittype=0");
                Assert.Contains(topic, web.Html);
                // The reopened draft still shows the addressee's name.
                Assert.Contains("Draft Reader", web.Html);
                // Only the mail id is posted with btnDelete, and the Mail row is gone afterwards.
                web.Post(new Dictionary<string, string> { { "hidMailID", mailID } }, "btnDelete");
                Assert.Equal(0, Count("SELECT count(*) FROM \"Mail\" WHERE \"MailID\" = $1", mailID));
            }
            finally
            {
                RemoveMail(mailID);
                RemoveUser(other);
            }
        }

        [Fact]
        public void DeletedMailGoesToTheRecycleBinComesBackAndIsPurged()
        {
            var web = Admin();
            string topic = "bin " + Guid.NewGuid().ToString("N");
            // Sent to the admin alone, so the same mail is both in the admin's inbox and in the
            // admin's sent box.
            string mailID = Compose(web, AdminID + ",", topic, "btnSendTrue");
            // The details page of the inbox copy, opened as already read (isread=1); it is used
            // again later for the final delete.
            string details = "PersonalOffice/MailDetails.aspx?id=" + mailID + "&boxtype=1&isread=1&boxcode=1";

            web.Get(details);
            // btnDelete takes the inbox copy out of the inbox and into the recycle bin, type 4.
            web.Post(new Dictionary<string, string>(), "btnDelete");
            Assert.DoesNotContain(topic, web.Get("PersonalOffice/MailList.aspx?type=1"));
            web.Get("PersonalOffice/MailList.aspx?type=4");
            Assert.Contains(topic, web.Html);
            // In the bin the row carries boxcode=1, the box it was deleted from; the sent copy
            // deleted below shows boxcode=2.
            Assert.Contains("MailDetails.aspx?id=" + mailID + "&amp;boxtype=4&amp;isread=0&amp;boxcode=1", web.Html);

            web.Get("PersonalOffice/MailDetails.aspx?id=" + mailID + "&boxtype=4&isread=1&boxcode=1");
            // btnRestore on the bin's details page puts the mail back in the inbox and takes it
            // out of the bin.
            web.Post(new Dictionary<string, string>(), "btnRestore");
            Assert.Contains(topic, web.Get("PersonalOffice/MailList.aspx?type=1"));
            Assert.DoesNotContain(topic, web.Get("PersonalOffice/MailList.aspx?type=4"));

            web.Get(details);
            // btnCompletelyDeleteTrue from the inbox leaves the copy in neither the inbox nor the
            // bin.
            web.Post(new Dictionary<string, string>(), "btnCompletelyDeleteTrue");
            Assert.DoesNotContain(topic, web.Get("PersonalOffice/MailList.aspx?type=1"));
            Assert.DoesNotContain(topic, web.Get("PersonalOffice/MailList.aspx?type=4"));

            // The sender's copy is apart: deleting it from the sent box moves it to the bin as well.
            Assert.Contains(topic, web.Get("PersonalOffice/MailList.aspx?type=2"));
            web.Get("PersonalOffice/MailDetails.aspx?id=" + mailID + "&boxtype=2&isread=1&boxcode=2");
            web.Post(new Dictionary<string, string>(), "btnDelete");
            Assert.DoesNotContain(topic, web.Get("PersonalOffice/MailList.aspx?type=2"));
            Assert.Contains("boxtype=4&amp;isread=1&amp;boxcode=2", web.Get("PersonalOffice/MailList.aspx?type=4"));
            // Removes the Mail row and its related rows at the end of the test.
            RemoveMail(mailID);
        }

        [Fact]
        public void AttachmentsAreUploadedListedCountedWithTheMailShownToItsReaderAndDeleted()
        {
            var web = Admin();
            web.Get("PersonalOffice/MailEdit.aspx");
            // The three hidden values of one compose page: the mail's id, its year-month folder
            // and the size limit. The files are uploaded under this id, and the mail is later sent
            // under it too.
            string mailID = Value(web.Html, "hidMailID"), yearMonth = Value(web.Html, "hidYearMonth"), limit = Value(web.Html, "hidFileSize");
            string name = "att" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".txt", second = "second" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".txt";
            // As UploadAttachment() sends each chosen file: field FileData, to Upload.aspx with the mail's folder.
            foreach (var file in new[] { Tuple.Create(name, 300), Tuple.Create(second, 100) })
            {
                // A separate HttpClient for each file posts straight to Upload.aspx. The first
                // file is 300 bytes of 'x' and the second is 100.
                using (var client = new System.Net.Http.HttpClient { BaseAddress = new Uri(WebSession.Root) })
                {
                    var content = new System.Net.Http.MultipartFormDataContent();
                    content.Add(new System.Net.Http.ByteArrayContent(System.Text.Encoding.ASCII.GetBytes(new string('x', file.Item2))), "FileData", file.Item1);
                    // The target folder is ~/MailAttachment/<yearMonth>/<mailID>, escaped as one
                    // query value.
                    string folder = Uri.EscapeDataString("~/MailAttachment/" + yearMonth + "/" + mailID);
                    var answer = client.PostAsync("PersonalOffice/Upload.aspx?folder=" + folder, content).Result.Content.ReadAsStringAsync().Result;
                    // The upload handler answers with text that begins with "1" when it stores the
                    // file.
                    Assert.StartsWith("1", answer);
                }
            }
            // The compose page's attachment list for this folder names both files and gives each a
            // deleteattachment( link.
            string list = web.Get("PersonalOffice/FindAttachment.ashx?dir1=" + yearMonth + "&dir2=" + mailID);
            Assert.Contains(name, list);
            Assert.Contains(second, list);
            Assert.Contains("deleteattachment(", list);

            string topic = "attached " + Guid.NewGuid().ToString("N");
            var fields = new Dictionary<string, string>
            {
                { "hidMailID", mailID }, { "hidYearMonth", yearMonth }, { "hidFileSize", limit },
                { "txtAddressee", AdminID + "," }, { "txtTopic", topic }, { "txtBody", "abc" }
            };
            // A fresh compose page is loaded for its form, but the posted fields carry the first
            // page's mail id, year-month and limit, so the uploaded files belong to the mail that
            // is sent.
            web.Get("PersonalOffice/MailEdit.aspx");
            web.Post(fields, "btnSendTrue");
            // MailSize is 403, which is the 300 and 100 attachment bytes plus the 3 characters of
            // the body "abc".
            Assert.Equal(403, Count("SELECT \"MailSize\" FROM \"Mail\" WHERE \"MailID\" = $1", mailID));

            // The reader's page lists them on load (findattachment() of the module's script, through FindAttachment2).
            web.Get("PersonalOffice/MailDetails.aspx?id=" + mailID + "&boxtype=1&isread=0&boxcode=1");
            // The details page fills its list by itself: its body calls findattachment() on load
            // from personaloffice.js, and the page holds the year-month in hidYearMonth and a
            // divAttachment box to fill.
            Assert.Contains("onload=\"findattachment()\"", web.Html);
            Assert.Contains("src=\"/Scripts/personaloffice.js\"", web.Html);
            Assert.Equal(yearMonth, Value(web.Html, "hidYearMonth"));
            Assert.Contains("id=\"divAttachment\"", web.Html);
            // FindAttachment2 is called here directly with the same folder values that the page's
            // script would use.
            list = web.Get("PersonalOffice/FindAttachment2.ashx?dir1=" + yearMonth + "&dir2=" + mailID);
            Assert.Contains(name, list);
            Assert.Contains(second, list);

            // Deleting one file answers with a list that no longer names it, and the compose
            // page's list agrees.
            Assert.DoesNotContain(name, web.Get("PersonalOffice/DeleteFindAttachment.ashx?dir1=" + yearMonth + "&dir2=" + mailID + "&tfilename=" + name));
            Assert.DoesNotContain(name, web.Get("PersonalOffice/FindAttachment.ashx?dir1=" + yearMonth + "&dir2=" + mailID));
            // A folder pair of ".." and ".." lists nothing.
            Assert.Equal("", web.Get("PersonalOffice/FindAttachment.ashx?dir1=..&dir2=.."));
            RemoveMail(mailID);
        }

        [Fact]
        public void MailCentreCountsTheBoxesOfTheUser()
        {
            var web = Admin();
            // The admin's inbox size before sending, from the same function whose later result the
            // page label is compared with.
            long inbox = Count("SELECT \"MailSize\" FROM \"Mails_Select_SumSize\"($1)", AdminID);
            // The mail goes to the admin, so the inbox total must grow by its size.
            string mailID = Compose(web, AdminID + ",", "size " + Guid.NewGuid().ToString("N"), "btnSendTrue");
            long after = Count("SELECT \"MailSize\" FROM \"Mails_Select_SumSize\"($1)", AdminID);
            Assert.True(after > inbox);
            // The sent-box total, computed with false as the function's second argument.
            long sent = Count("SELECT \"MailSize\" FROM \"Mails_Out_Select_SumSize\"($1, false)", AdminID);

            web.Get("PersonalOffice/MailCentre.aspx");
            Assert.Equal("Mail centre", web.Text("lblMailCentre"));
            // The labels show the totals in FileSize's format, for example 2048 bytes as "2.00
            // KB".
            Assert.Equal(FileSize(after), web.Text("lblInboxValue"));
            Assert.Equal(FileSize(sent), web.Text("lblOutboxValue"));
            // The capacity label is the admin's MailboxCapacity followed by M inside full-width
            // parentheses; a capacity of 100, for example, shows as "（100M）".
            Assert.Equal("（" + Count("SELECT \"MailboxCapacity\" FROM \"Setting\" WHERE \"EndUserID\" = $1", AdminID) + "M）", web.Text("lblTotal"));
            RemoveMail(mailID);
        }

        [Fact]
        public void AUserAddedInAdministrationHasTheMailboxAndCabinetSpaceOfThePublicSettings()
        {
            var web = Admin();
            string id = null;
            try
            {
                // A colleague made through Administration and signed in, with no mail yet.
                var user = Colleague(web, "Space Owner", out id);
                user.Get("PersonalOffice/MailCentre.aspx");
                Assert.Equal("（" + Count("SELECT \"MailboxCapacity\" FROM \"Setting\" WHERE \"EndUserID\" = '00000000-0000-0000-0000-000000000000'") + "M）", user.Text("lblTotal"));
                // With no mail, the share used is 0%.
                Assert.Equal("0%", user.Text("lblPercent"));
                user.Get("PersonalOffice/PersonalFileCabinet.aspx");
                // The personal cabinet shows the FileCabinetCapacity of the same settings row
                // followed by M.
                Assert.Equal(Count("SELECT \"FileCabinetCapacity\" FROM \"Setting\" WHERE \"EndUserID\" = '00000000-0000-0000-0000-000000000000'") + "M", user.Text("TabContainer1_tpFileList_lblAvailableSpaceValue"));
            }
            finally
            {
                RemoveUser(id);
            }
        }

        [Fact]
        public void UsefulLinkIsAddedShownOnTheDesktopEditedAndDeleted()
        {
            var web = Admin();
            string title = "link " + Guid.NewGuid().ToString("N").Substring(0, 10);
            web.Get("PersonalOffice/UsefulLinkEdit.aspx");
            // The address ends with the title's 10 hex digits, because Substring(5) drops the five
            // characters of "link ".
            web.Post(new Dictionary<string, string> { { "txtSequence", "7" }, { "txtLinkName", title }, { "txtLinkAddress", "http://example.org/" + title.Substring(5) } }, "btnSave");
            // The new link is found by its unique title with the admin as owner.
            string id = (string)WebSession.Scalar("SELECT \"UsefulLinkID\" FROM \"UsefulLink\" WHERE \"LinkTitle\" = $1 AND \"EndUserID\" = $2", title, AdminID);
            Assert.NotNull(id);
            // Saving a new link stays on its edit page, now with the id in the query.
            Assert.Contains("UsefulLinkEdit.aspx?id=" + id, web.Location.ToString());
            // The page lists the link through a UsefulLinkEdit call with this id.
            Assert.Contains("UsefulLinkEdit(&#39;" + id + "&#39;)", web.Html);
            Assert.Contains(title, web.Get("Desktop.aspx"));

            web.Get("PersonalOffice/UsefulLinkEdit.aspx?id=" + id);
            // Saving the edit form with sequence 8 stores 8 in LinkNo.
            web.Post(new Dictionary<string, string> { { "txtSequence", "8" }, { "txtLinkName", title + "x" }, { "txtLinkAddress", "http://example.org/" } }, "btnSave");
            Assert.Equal(8, Count("SELECT \"LinkNo\" FROM \"UsefulLink\" WHERE \"UsefulLinkID\" = $1", id));

            // A second post on the page the edit landed on, now with sequence 0, leaves LinkNo at
            // 8.
            web.Post(new Dictionary<string, string> { { "txtSequence", "0" }, { "txtLinkName", title }, { "txtLinkAddress", "http://example.org/" } }, "btnSave");
            Assert.Equal(8, Count("SELECT \"LinkNo\" FROM \"UsefulLink\" WHERE \"UsefulLinkID\" = $1", id));

            web.Get("PersonalOffice/UsefulLinkEdit.aspx?id=" + id);
            // btnDelete on the link's edit page removes the row with no other field posted.
            web.Post(new Dictionary<string, string>(), "btnDelete");
            Assert.Equal(0, Count("SELECT count(*) FROM \"UsefulLink\" WHERE \"UsefulLinkID\" = $1", id));
        }

        /// <summary>Sends a short message from SendMessage.aspx to these users (ids and shown names as the picker fills them).</summary>
        private static void SendMessage(WebSession web, string ids, string names, string content)
        {
            web.Get("PersonalOffice/SendMessage.aspx");
            // ids holds user ids, each followed by a comma, and names holds the shown names, each
            // followed by a semicolon, for example "Administrator;Message Reader;".
            web.Post(new Dictionary<string, string> { { "txtRecipientID", ids }, { "txtRecipient", names }, { "txtMessageContent", content } }, "btnSend");
        }

        /// <summary>The id of the admin's message of this content sent to this receiver.</summary>
        private static string MessageID(string content, string receiver)
        {
            // Each receiver gets a row of its own, so the content and the receiver together pick
            // one row when the content is unique to the test.
            return (string)WebSession.Scalar("SELECT \"MessageID\" FROM \"Message\" WHERE \"MessageContent\" = $1 AND \"ReceiverID\" = $2", content, receiver);
        }

        /// <summary>The name of the list row's check box of this message, posted to tick it.</summary>
        private static string RowCheckBox(string html, string messageID)
        {
            // Each table row is matched lazily up to its first </tr>, and Singleline lets the
            // match span the row's lines.
            foreach (Match row in Regex.Matches(html, "<tr[^>]*>.*?</tr>", RegexOptions.Singleline))
            {
                // The row that opens this message holds a MessageView call with the message id as
                // its first argument.
                if (row.Value.Contains("MessageView(&#39;" + messageID + "&#39;"))
                {
                    // The check box's name ends in chkMessage; a matching row without such a box
                    // gives an empty string.
                    return Regex.Match(row.Value, "name=\"([^\"]*chkMessage)\"").Groups[1].Value;
                }
            }
            // Returns null when no row holds the message; the callers use the result as a
            // Dictionary key, and a null key makes the Dictionary throw ArgumentNullException.
            return null;
        }

        private static void RemoveMessages(string content)
        {
            // Removes every Message row with this content, whatever its sender or receiver; the
            // contents carry a Guid, so only this test's rows match.
            WebSession.Scalar("DELETE FROM \"Message\" WHERE \"MessageContent\" = $1", content);
        }

        [Fact]
        public void ShortMessageIsSentReadAndDeletedFromBothLists()
        {
            var web = Admin();
            web.Get("PersonalOffice/MessageReceivedList.aspx");
            // The received list loads and shows its heading.
            Assert.Equal("Received messages", web.Text("lblMessageReceived"));
            string content = "short " + Guid.NewGuid().ToString("N");
            try
            {
                // Sent to the admin, so the same row is both the admin's sent message and the
                // admin's received message.
                SendMessage(web, AdminID + ",", "Administrator;", content);
                // Sending lands on the sent list, which links the message through MessageView.
                Assert.Contains("MessageSentList.aspx", web.Location.ToString());
                string id = MessageID(content, AdminID);
                Assert.Contains("MessageView(&#39;" + id + "&#39;)", web.Html);

                web.Get("PersonalOffice/MessageReceivedList.aspx");
                // In the received list, the MessageView call carries '1' as a second argument
                // after the id.
                Assert.Contains("MessageView(&#39;" + id + "&#39;,&#39;1&#39;", web.Html);
                Assert.Contains(content, web.Html);

                // Opening the message as its receiver (deleteobject=r) shows it with a reply link
                // and marks it read.
                web.Get("PersonalOffice/MessageInfo.aspx?id=" + id + "&deleteobject=r");
                Assert.Equal(content, web.Text("lblContent"));
                Assert.Equal("Administrator", web.Text("lblSenderValue"));
                Assert.Contains("SendMessage.aspx?id=" + id, web.Html);
                Assert.True((bool)WebSession.Scalar("SELECT \"IsRead\" FROM \"Message\" WHERE \"MessageID\" = $1", id));

                // Read messages leave the received list unless all are shown.
                Assert.DoesNotContain(content, web.Get("PersonalOffice/MessageReceivedList.aspx"));
                // Ticking chkShowAll posts back and shows the read message again.
                web.PostBack("chkShowAll", "", new Dictionary<string, string> { { "chkShowAll", "on" } });
                Assert.Contains(content, web.Html);
                // chkShowAll is posted again together with the row's check box, so the list stays
                // in show-all mode. The row leaves the list and ReceiverDelete is set, but the
                // Message row itself stays.
                web.Post(new Dictionary<string, string> { { "chkShowAll", "on" }, { RowCheckBox(web.Html, id), "on" } }, "btnDelete");
                Assert.DoesNotContain(content, web.Html);
                Assert.True((bool)WebSession.Scalar("SELECT \"ReceiverDelete\" FROM \"Message\" WHERE \"MessageID\" = $1", id));

                // The sender still has it, until it is deleted from the sent list too; then the row goes.
                web.Get("PersonalOffice/MessageSentList.aspx");
                Assert.Contains(content, web.Html);
                // Deleting from the sent list as well removes the Message row entirely.
                web.Post(new Dictionary<string, string> { { RowCheckBox(web.Html, id), "on" } }, "btnDelete");
                Assert.DoesNotContain(content, web.Html);
                Assert.Equal(0, Count("SELECT count(*) FROM \"Message\" WHERE \"MessageID\" = $1", id));
            }
            finally
            {
                // Removes any row with this content that a failed assert left behind.
                RemoveMessages(content);
            }
        }

        [Fact]
        public void ShortMessageReachesEachRecipientAndIsMarkedReadFromTheList()
        {
            var web = Admin();
            string other = User(web, "Message Reader");
            string content = "two " + Guid.NewGuid().ToString("N");
            try
            {
                // Two receivers give two Message rows with the same content.
                SendMessage(web, AdminID + "," + other + ",", "Administrator;Message Reader;", content);
                string mine = MessageID(content, AdminID), theirs = MessageID(content, other);
                Assert.NotNull(mine);
                Assert.NotNull(theirs);
                // The sent list shows the other receiver's name.
                Assert.Contains("Message Reader", web.Html);
                // The other user's row has the admin as sender, has type 1 and is unread.
                Assert.Equal(1, Count("SELECT count(*) FROM \"Message\" WHERE \"MessageID\" = $1 AND \"SenderID\" = $2 AND \"MessageType\" = 1 AND NOT \"IsRead\"", theirs, AdminID));

                web.Get("PersonalOffice/MessageReceivedList.aspx");
                // Ticking only the admin's row and posting btnSetRead marks that row read. The
                // page then returns to the list with chk=0, which leaves read rows out.
                web.Post(new Dictionary<string, string> { { RowCheckBox(web.Html, mine), "on" } }, "btnSetRead");
                Assert.Contains("MessageReceivedList.aspx?chk=0", web.Location.ToString());
                Assert.DoesNotContain(content, web.Html);
                Assert.True((bool)WebSession.Scalar("SELECT \"IsRead\" FROM \"Message\" WHERE \"MessageID\" = $1", mine));
                // The other receiver's copy is untouched.
                Assert.False((bool)WebSession.Scalar("SELECT \"IsRead\" FROM \"Message\" WHERE \"MessageID\" = $1", theirs));

                // The sent copy of another receiver opens without reply or delete.
                web.Get("PersonalOffice/MessageInfo.aspx?id=" + theirs + "&deleteobject=s");
                // The page names the receiver of this copy.
                Assert.Equal("Message Reader", web.Text("lblRecipientValue"));
                Assert.DoesNotContain("aDelete", web.Html);
                // Viewing a sent copy does not mark it read.
                Assert.False((bool)WebSession.Scalar("SELECT \"IsRead\" FROM \"Message\" WHERE \"MessageID\" = $1", theirs));
            }
            finally
            {
                RemoveMessages(content);
                RemoveUser(other);
            }
        }

        [Fact]
        public void ReplyIsAddressedToTheSenderAndMessageInfoDeletesOnlyTheReceiversCopy()
        {
            var web = Admin();
            string other;
            // The colleague can sign in and send, and its id comes back through other.
            var writer = Colleague(web, "Message Writer", out other);
            string content = "reply " + Guid.NewGuid().ToString("N");
            try
            {
                // A message from another user to the admin.
                SendMessage(writer, AdminID + ",", "Administrator;", content);
                string id = MessageID(content, AdminID);
                // Opening the reply form with the message id fills both addressee fields with the
                // sender, in the picker's format.
                web.Get("PersonalOffice/SendMessage.aspx?id=" + id);
                Assert.Equal(other + ",", Value(web.Html, "txtRecipientID"));
                Assert.Equal("Message Writer;", Value(web.Html, "txtRecipient"));

                // The delete link of a message the admin did not receive changes nothing.
                string sentByAdmin = "other " + content;
                // A message from the admin to the colleague, so its receiver is the colleague and
                // not the admin.
                SendMessage(web, other + ",", "Message Writer;", sentByAdmin);
                string notMine = MessageID(sentByAdmin, other);
                // The admin calls the delete handler with deleteobject=r on a message the admin
                // did not receive.
                web.Get("PersonalOffice/MessageDelete.ashx?id=" + notMine + "&deleteobject=r");
                Assert.False((bool)WebSession.Scalar("SELECT \"ReceiverDelete\" FROM \"Message\" WHERE \"MessageID\" = $1", notMine));
                // This message is removed here because the rest of the test does not use it.
                RemoveMessages(sentByAdmin);

                web.Get("PersonalOffice/MessageInfo.aspx?id=" + id + "&deleteobject=r");
                // The receiver's view holds the MessageDelete() call behind its delete link.
                Assert.Contains("MessageDelete()", web.Html);
                // The handler sets ReceiverDelete and sends the browser back to the received list.
                web.Get("PersonalOffice/MessageDelete.ashx?id=" + id + "&deleteobject=r");
                Assert.Contains("MessageReceivedList.aspx", web.Location.ToString());
                Assert.True((bool)WebSession.Scalar("SELECT \"ReceiverDelete\" FROM \"Message\" WHERE \"MessageID\" = $1", id));
            }
            finally
            {
                RemoveMessages(content);
                RemoveUser(other);
            }
        }

        [Fact]
        public void ShortMessageWithoutRecipientOrContentIsRefused()
        {
            var web = Admin();
            string content = "nobody " + Guid.NewGuid().ToString("N");
            // With no receiver, the post stays on SendMessage.aspx.
            SendMessage(web, "", "", content);
            Assert.Contains("SendMessage.aspx", web.Location.ToString());
            // Empty content is refused the same way.
            SendMessage(web, AdminID + ",", "Administrator;", "");
            Assert.Contains("SendMessage.aspx", web.Location.ToString());
            // Content of 289 characters is refused as well: 7 for "nobody ", 32 hex digits and 250
            // of 'x'.
            SendMessage(web, AdminID + ",", "Administrator;", content + new string('x', 250));
            Assert.Contains("SendMessage.aspx", web.Location.ToString());
            // The LIKE pattern, the content followed by %, matches all three attempts, the long
            // one included, and none of them was stored.
            Assert.Equal(0, Count("SELECT count(*) FROM \"Message\" WHERE \"MessageContent\" LIKE $1", content + "%"));
        }

        /// <summary>Removes a user the test added, with its messages, mail rows, workgroup places and the roles made for it.</summary>
        private static void RemoveUser(string id)
        {
            // A null id means the user was never made.
            if (id == null) return;
            // Messages the user sent or received are removed first, then receiver rows and
            // workgroup places, all before the user row.
            WebSession.Scalar("DELETE FROM \"Message\" WHERE \"ReceiverID\" = $1 OR \"SenderID\" = $1", id);
            WebSession.Scalar("DELETE FROM \"Recipient\" WHERE \"ObjectID\" = $1", id);
            WebSession.Scalar("DELETE FROM \"WorkgroupMember\" WHERE \"EndUserID\" = $1", id);
            // Role_Delete runs for every role the user belongs to that is not SystemPreset, such
            // as the role that Colleague made.
            WebSession.Scalar("SELECT \"Role_Delete\"(r.\"RoleID\") FROM \"Role\" r JOIN \"RoleMember\" m ON m.\"RoleID\" = r.\"RoleID\" WHERE m.\"EndUserID\" = $1 AND NOT r.\"SystemPreset\"", id);
            // EndUser_Delete removes the user last.
            WebSession.Scalar("SELECT \"EndUser_Delete\"($1)", id);
        }

        /// <summary>The name of the department tree's check box of this user on the last page.</summary>
        private static string TreeCheckBox(string html, string userID)
        {
            // The department tree's check box (named tvwDepartment_cs_ followed by digits) sits
            // right before the link whose href is the user's id; the id goes into the pattern
            // unescaped.
            Match box = Regex.Match(html, "name=\"(tvwDepartment_cs_[0-9_]+)\" type=\"checkbox\" /><a [^>]*href=\"" + userID + "\"");
            Assert.True(box.Success, "no check box of " + userID);
            return box.Groups[1].Value;
        }

        private static void RemoveAffair(string id)
        {
            if (id == null) return;
            // Schedule reminders point at the affair through ObjectID, so they are removed before
            // Affair_Delete; a null id skips both steps.
            WebSession.Scalar("DELETE FROM \"Message\" WHERE \"ObjectID\" = $1", id);
            WebSession.Scalar("SELECT \"Affair_Delete\"($1)", id);
        }

        /// <summary>Posts the open AffairEdit page's form with these values and the save button.</summary>
        private static void SaveAffair(WebSession web, string name, DateTime start, DateTime end, Dictionary<string, string> more = null)
        {
            // Dates are posted as yyyy/MM/dd, where the / is the current culture's date separator.
            // Hours and minutes are posted as unpadded numbers, so 09:30 posts dropHour "9" and
            // dropMinute "30".
            var fields = new Dictionary<string, string>
            {
                { "txtAffairsName", name }, { "txtAffairsContent", "content of " + name },
                { "txtStartDate", start.ToString("yyyy/MM/dd") }, { "dropHour", start.Hour.ToString() }, { "dropMinute", start.Minute.ToString() },
                { "txtEndDate", end.ToString("yyyy/MM/dd") }, { "dropHour2", end.Hour.ToString() }, { "dropMinute2", end.Minute.ToString() }
            };
            // Extra fields such as chkImportant are added, or replace a default with the same key.
            if (more != null) foreach (var field in more) fields[field.Key] = field.Value;
            // Posted on the AffairEdit page the caller has open, together with that page's current
            // participant list.
            web.Post(fields, "btnSave");
        }

        /// <summary>An affair of the session's user alone, added on AffairEdit; returns its id.</summary>
        private static string AddAffair(WebSession web, string name, DateTime start, DateTime end)
        {
            // Saves straight away on a new page; the lookup below by name needs a name unique to
            // the run.
            web.Get("PersonalOffice/AffairEdit.aspx");
            SaveAffair(web, name, start, end);
            return (string)WebSession.Scalar("SELECT \"AffairID\" FROM \"Affair\" WHERE \"AffairName\" = $1", name);
        }

        [Fact]
        public void AffairIsAddedWithParticipantsShownCompletedReopenedAndDeleted()
        {
            var web = Admin();
            string helper = User(web, "Affair Helper");
            string name = "affair " + Guid.NewGuid().ToString("N").Substring(0, 10);
            string id = null, onlooker = null;
            try
            {
                web.Get("PersonalOffice/Schedule.aspx");
                // The schedule links to AddAffair.aspx, and that page links on to AffairEdit.aspx.
                Assert.Contains("AddAffair.aspx", web.Html);
                Assert.Contains("AffairEdit.aspx", web.Get("PersonalOffice/AddAffair.aspx"));

                web.Get("PersonalOffice/AffairEdit.aspx");
                // A new affair lists the signed-in admin as a participant from the start.
                Assert.Contains("<option value=\"" + AdminID + "\">Administrator</option>", web.Html);
                // Ticking the helper's box in the department tree and posting btnOK adds the
                // helper to the list.
                web.Post(new Dictionary<string, string> { { TreeCheckBox(web.Html, helper), "on" } }, "btnOK");
                Assert.Contains("<option value=\"" + helper + "\">Affair Helper</option>", web.Html);
                DateTime day = DateTime.Today;
                // Today from 09:30 to 17:00, marked important.
                SaveAffair(web, name, day.AddHours(9).AddMinutes(30), day.AddHours(17), new Dictionary<string, string> { { "chkImportant", "on" } });
                // A saved affair answers with a script that sends the parent frame to
                // Schedule.aspx.
                Assert.Contains("parent.location.href='Schedule.aspx'", web.Html);

                id = (string)WebSession.Scalar("SELECT \"AffairID\" FROM \"Affair\" WHERE \"AffairName\" = $1", name);
                Assert.NotNull(id);
                // The start is stored as posted, down to the minute.
                Assert.Equal(day.AddHours(9).AddMinutes(30), (DateTime)WebSession.Scalar("SELECT \"StartDate\" FROM \"Affair\" WHERE \"AffairID\" = $1", id));
                Assert.True((bool)WebSession.Scalar("SELECT \"IsImportant\" FROM \"Affair\" WHERE \"AffairID\" = $1", id));
                // One AffairPerson row for each of the two participants.
                Assert.Equal(2, Count("SELECT count(*) FROM \"AffairPerson\" WHERE \"AffairID\" = $1 AND \"EndUserID\" IN ($2, $3)", id, AdminID, helper));
                // Each participant is told by a schedule reminder.
                Assert.Equal(1, Count("SELECT count(*) FROM \"Message\" WHERE \"ObjectID\" = $1 AND \"ReceiverID\" = $2 AND \"MessageType\" = 3", id, helper));

                // Both calendars link the affair through AffairEdit("id"), with double quotes.
                string link = "AffairEdit(\"" + id + "\")";
                Assert.Contains(link, web.Get("PersonalOffice/Schedule.aspx"));
                Assert.Contains(link, web.Get("PersonalOffice/DepartmentSchedule.aspx"));

                web.Get("PersonalOffice/AffairEdit.aspx?id=" + id);
                Assert.Contains(name, web.Html);
                // btnSetCompleted sets IsComplete. When the page is reopened, it offers btnReopen
                // in place of that button and names the helper among those responsible.
                web.Post(new Dictionary<string, string>(), "btnSetCompleted");
                Assert.True((bool)WebSession.Scalar("SELECT \"IsComplete\" FROM \"Affair\" WHERE \"AffairID\" = $1", id));
                web.Get("PersonalOffice/AffairEdit.aspx?id=" + id);
                Assert.Contains("Affair Helper", web.Text("lblResponsibleValue"));
                Assert.Contains("btnReopen", web.Html);
                Assert.DoesNotContain("btnSetCompleted", web.Html);
                // btnReopen clears IsComplete.
                web.Post(new Dictionary<string, string>(), "btnReopen");
                Assert.False((bool)WebSession.Scalar("SELECT \"IsComplete\" FROM \"Affair\" WHERE \"AffairID\" = $1", id));

                // A regular user, without the delete-affair right, deletes nothing.
                onlooker = User(web, "Affair Onlooker", RegularRoleID, "1");
                var plain = new WebSession();
                plain.SignIn((string)WebSession.Scalar("SELECT \"EndUserCode\" FROM \"EndUser\" WHERE \"EndUserID\" = $1", onlooker), "secret1");
                plain.Get("PersonalOffice/AffairEdit.aspx?id=" + id);
                // The post also carries the WorkgroupType radio value; the affair is still there
                // afterwards.
                plain.Post(new Dictionary<string, string> { { "WorkgroupType", "radUserGroup" } }, "btnDeleteTrue");
                Assert.Equal(1, Count("SELECT count(*) FROM \"Affair\" WHERE \"AffairID\" = $1", id));

                web.Get("PersonalOffice/AffairEdit.aspx?id=" + id);
                // The admin's delete removes the affair and its participant rows, and the schedule
                // no longer links it.
                web.Post(new Dictionary<string, string> { { "WorkgroupType", "radUserGroup" } }, "btnDeleteTrue");
                Assert.Equal(0, Count("SELECT count(*) FROM \"Affair\" WHERE \"AffairID\" = $1", id));
                Assert.Equal(0, Count("SELECT count(*) FROM \"AffairPerson\" WHERE \"AffairID\" = $1", id));
                Assert.DoesNotContain(link, web.Get("PersonalOffice/Schedule.aspx"));
            }
            finally
            {
                RemoveAffair(id);
                RemoveUser(helper);
                RemoveUser(onlooker);
            }
        }

        [Fact]
        public void AffairEditKeepsItsParticipantsAndEndsNoEarlierThanItStarts()
        {
            var web = Admin();
            string helper = User(web, "Affair Editor");
            string name = "edit " + Guid.NewGuid().ToString("N").Substring(0, 10);
            string id = null;
            try
            {
                web.Get("PersonalOffice/AffairEdit.aspx");
                web.Post(new Dictionary<string, string> { { TreeCheckBox(web.Html, helper), "on" } }, "btnOK");
                DateTime day = DateTime.Today;
                // The end, 10:00, is earlier than the start, 15:00; the stored end is 15:00, equal
                // to the start.
                SaveAffair(web, name, day.AddHours(15), day.AddHours(10));
                id = (string)WebSession.Scalar("SELECT \"AffairID\" FROM \"Affair\" WHERE \"AffairName\" = $1", name);
                Assert.Equal(day.AddHours(15), (DateTime)WebSession.Scalar("SELECT \"EndDate\" FROM \"Affair\" WHERE \"AffairID\" = $1", id));

                // Removing the admin from the participants and renaming keeps the creator and the helper.
                web.Get("PersonalOffice/AffairEdit.aspx?id=" + id);
                Assert.Equal(name, Value(web.Html, "txtAffairsName"));
                // Selecting the admin in lstUser and posting btnRemove drops the admin from the
                // list.
                web.Post(new Dictionary<string, string> { { "lstUser", AdminID } }, "btnRemove");
                Assert.DoesNotContain("<option value=\"" + AdminID + "\">", web.Html);
                // The affair is saved with a new name and times from 08:00 to 09:00. The creator
                // stays the admin, and the helper is the only participant left, so string_agg
                // gives the helper's id alone.
                SaveAffair(web, name + "x", day.AddHours(8), day.AddHours(9));
                Assert.Equal(name + "x", (string)WebSession.Scalar("SELECT \"AffairName\" FROM \"Affair\" WHERE \"AffairID\" = $1", id));
                Assert.Equal(AdminID, (string)WebSession.Scalar("SELECT \"Creator\" FROM \"Affair\" WHERE \"AffairID\" = $1", id));
                Assert.Equal(helper, (string)WebSession.Scalar("SELECT string_agg(\"EndUserID\", ',') FROM \"AffairPerson\" WHERE \"AffairID\" = $1", id));
            }
            finally
            {
                RemoveAffair(id);
                RemoveUser(helper);
            }
        }

        [Fact]
        public void AffairWithoutNameOrParticipantsIsRefused()
        {
            var web = Admin();
            string name = "refused " + Guid.NewGuid().ToString("N").Substring(0, 10);
            web.Get("PersonalOffice/AffairEdit.aspx");
            // With an empty name there is no redirect script, so the save did not go through.
            SaveAffair(web, "", DateTime.Today.AddHours(9), DateTime.Today.AddHours(10));
            Assert.DoesNotContain("parent.location.href", web.Html);

            web.Get("PersonalOffice/AffairEdit.aspx");
            // Removing the only participant, the admin, leaves the list empty before the save.
            web.Post(new Dictionary<string, string> { { "lstUser", AdminID } }, "btnRemove");
            SaveAffair(web, name, DateTime.Today.AddHours(9), DateTime.Today.AddHours(10));
            Assert.DoesNotContain("parent.location.href", web.Html);
            // Neither attempt stored a row with the run's name.
            Assert.Equal(0, Count("SELECT count(*) FROM \"Affair\" WHERE \"AffairName\" = $1", name));
        }

        [Fact]
        public void CalendarsShowTheUsersOwnAffairsAndTheDepartmentsOfTheMonth()
        {
            var web = Admin();
            string colleague;
            var other = Colleague(web, "Colleague", out colleague);
            string theirs = null, nextYear = null;
            try
            {
                DateTime day = DateTime.Today;
                // An affair of the colleague's for today, added through the colleague's session.
                theirs = AddAffair(other, Unique("theirs"), day.AddHours(9), day.AddHours(10));
                // One of the admin's, a year ahead and so outside the month shown.
                nextYear = AddAffair(web, Unique("later"), day.AddYears(1), day.AddYears(1).AddHours(1));

                // The admin's own schedule shows neither id: one affair belongs to someone else
                // and the other falls in a different month.
                web.Get("PersonalOffice/Schedule.aspx");
                Assert.DoesNotContain(theirs, web.Html);
                Assert.DoesNotContain(nextYear, web.Html);
                // The department schedule shows the colleague's affair but not the one of next
                // year.
                web.Get("PersonalOffice/DepartmentSchedule.aspx");
                Assert.Contains("AffairEdit(\"" + theirs + "\")", web.Html);
                Assert.DoesNotContain(nextYear, web.Html);
            }
            finally
            {
                RemoveAffair(theirs);
                RemoveAffair(nextYear);
                RemoveUser(colleague);
            }
        }

        // ---- Workgroups (Workgroup, WorkgroupAdd) ----

        private static void RemoveWorkgroup(string id)
        {
            // Has no null check of its own; callers check the id first.
            WebSession.Scalar("SELECT \"WorkGroup_Delete\"($1)", id);
        }

        [Fact]
        public void WorkgroupIsAddedListedWithItsMembersEditedAndDeleted()
        {
            var web = Admin();
            string a = User(web, "Member A"), b = User(web, "Member B");
            string name = "group " + Guid.NewGuid().ToString("N");
            string id = null;
            try
            {
                web.Get("PersonalOffice/Workgroup.aspx");
                Assert.Contains("href=\"WorkgroupAdd.aspx\"", web.Html);
                web.Get("PersonalOffice/WorkgroupAdd.aspx");
                // Members a and b, each followed by a comma; saving returns to Workgroup.aspx.
                web.Post(new Dictionary<string, string> { { "txtWorkgroupName", name }, { "txtAddressee", a + "," + b + "," }, { "WorkgroupType", "radUserGroup" } }, "btnSave");
                Assert.EndsWith("PersonalOffice/Workgroup.aspx", web.Location.AbsolutePath);
                // A group saved with radUserGroup has WorkgroupType 2 and the admin as its owner.
                id = (string)WebSession.Scalar("SELECT \"WorkgroupID\" FROM \"Workgroup\" WHERE \"WorkgroupName\" = $1 AND \"OwnerID\" = $2 AND \"WorkgroupType\" = 2", name, AdminID);
                Assert.NotNull(id);
                // The list shows the name, the type as "User group" and the members' names,
                // comma-separated, in one row.
                Assert.Contains("<td>" + name + "</td><td><span>User group</span></td><td>Member A,Member B</td>", web.Html);
                Assert.Contains("WorkgroupAdd.aspx?id=" + id, web.Html);

                web.Get("PersonalOffice/WorkgroupAdd.aspx?id=" + id);
                Assert.Equal(name, Value(web.Html, "txtWorkgroupName"));
                // The edit page holds each member as its id, a comma, its name and a semicolon.
                Assert.Contains(a + ",Member A;", web.Html);
                Assert.Contains(b + ",Member B;", web.Html);
                // Saving with only b replaces the members: a's row goes and b's stays.
                web.Post(new Dictionary<string, string> { { "txtWorkgroupName", name + " renamed" }, { "txtAddressee", b + "," }, { "WorkgroupType", "radUserGroup" } }, "btnSave");
                Assert.Contains("<td>" + name + " renamed</td><td><span>User group</span></td><td>Member B</td>", web.Html);
                Assert.Equal(0, Count("SELECT count(*) FROM \"WorkgroupMember\" WHERE \"WorkgroupID\" = $1 AND \"EndUserID\" = $2", id, a));
                Assert.Equal(1, Count("SELECT count(*) FROM \"WorkgroupMember\" WHERE \"WorkgroupID\" = $1 AND \"EndUserID\" = $2", id, b));

                web.Get("PersonalOffice/WorkgroupAdd.aspx?id=" + id);
                // btnDeleteTrue removes the group and all its member rows, and the list no longer
                // shows its id.
                web.Post(new Dictionary<string, string> { { "WorkgroupType", "radUserGroup" } }, "btnDeleteTrue");
                Assert.DoesNotContain(id, web.Html);
                Assert.Equal(0, Count("SELECT count(*) FROM \"Workgroup\" WHERE \"WorkgroupID\" = $1", id));
                Assert.Equal(0, Count("SELECT count(*) FROM \"WorkgroupMember\" WHERE \"WorkgroupID\" = $1", id));
            }
            finally
            {
                if (id != null) RemoveWorkgroup(id);
                RemoveUser(a);
                RemoveUser(b);
            }
        }

        [Fact]
        public void WorkgroupWithoutNameOrMembersIsNotSaved()
        {
            var web = Admin();
            string a = User(web, "Lonely Member");
            string name = "group " + Guid.NewGuid().ToString("N");
            try
            {
                web.Get("PersonalOffice/WorkgroupAdd.aspx");
                // With no members, the post stays on WorkgroupAdd.aspx.
                web.Post(new Dictionary<string, string> { { "txtWorkgroupName", name }, { "txtAddressee", "" }, { "WorkgroupType", "radUserGroup" } }, "btnSave");
                Assert.Contains("WorkgroupAdd.aspx", web.Location.AbsolutePath);
                web.Get("PersonalOffice/WorkgroupAdd.aspx");
                // With no name, the post is refused the same way.
                web.Post(new Dictionary<string, string> { { "txtWorkgroupName", "" }, { "txtAddressee", a + "," }, { "WorkgroupType", "radUserGroup" } }, "btnSave");
                Assert.Contains("WorkgroupAdd.aspx", web.Location.AbsolutePath);
                // No group carries the run's name or lists a.
                Assert.Equal(0, Count("SELECT count(*) FROM \"Workgroup\" WHERE \"WorkgroupName\" = $1 OR \"WorkgroupMember\" LIKE $2", name, "%" + a + "%"));
            }
            finally
            {
                // Any member rows of a are removed before the user.
                WebSession.Scalar("DELETE FROM \"WorkgroupMember\" WHERE \"EndUserID\" = $1", a);
                RemoveUser(a);
            }
        }

        // ---- Work log (AddJournal, WorkLog, WorkLogInfo, WorkLogEdit, WorkLogOpinionEdit, DepartmentWorkLog, CommonDelete) ----

        /// <summary>A work log of the session's user for this day, written on AddJournal; returns its id.</summary>
        private static string WriteLog(WebSession web, string title, DateTime day)
        {
            web.Get("PersonalOffice/AddJournal.aspx");
            // Posts the date as yyyy/MM/dd, the title, and a paragraph holding the title as
            // content; the lookup by title needs a title unique to the run.
            web.Post(new Dictionary<string, string> { { "txtDate", day.ToString("yyyy/MM/dd") }, { "txtTitle", title }, { "txtContent", "<p>" + title + "</p>" } }, "btnSave");
            return (string)WebSession.Scalar("SELECT \"WorkLogID\" FROM \"WorkLog\" WHERE \"WorkLogTitle\" = $1", title);
        }

        private static void RemoveWorkLog(string id)
        {
            // Reminders of the log are removed before WorkLog_Delete; there is no null check here.
            WebSession.Scalar("DELETE FROM \"Message\" WHERE \"ObjectID\" = $1", id);
            WebSession.Scalar("SELECT \"WorkLog_Delete\"($1)", id);
        }

        [Fact]
        public void WorkLogIsWrittenShownEditedCommentedAndDeleted()
        {
            var web = Admin();
            string title = "log " + Guid.NewGuid().ToString("N");
            string id = null;
            try
            {
                web.Get("PersonalOffice/WorkLog.aspx");
                Assert.Contains("href=\"AddJournal.aspx\"", web.Html);
                web.Get("PersonalOffice/AddJournal.aspx");
                // Saving a log for today returns to WorkLog.aspx, which links the log through
                // WorkLogEdit("id").
                web.Post(new Dictionary<string, string> { { "txtDate", DateTime.Today.ToString("yyyy/MM/dd") }, { "txtTitle", title }, { "txtContent", "<p>done today</p>" } }, "btnSave");
                Assert.EndsWith("PersonalOffice/WorkLog.aspx", web.Location.AbsolutePath);
                // The log is found by its title, the admin as creator and today's date.
                id = (string)WebSession.Scalar("SELECT \"WorkLogID\" FROM \"WorkLog\" WHERE \"WorkLogTitle\" = $1 AND \"Creator\" = $2 AND \"WorkLogDate\" = $3", title, AdminID, DateTime.Today);
                Assert.NotNull(id);
                Assert.Contains("WorkLogEdit(\"" + id + "\")", web.Html);

                // The info page shows the title and content and links to the edit page.
                web.Get("PersonalOffice/WorkLogInfo.aspx?id=" + id);
                Assert.Equal(title, web.Text("lblTitleValue"));
                Assert.Contains("done today", web.Html);
                Assert.Contains("href=\"WorkLogEdit.aspx?id=" + id + "\"", web.Html);

                web.Get("PersonalOffice/WorkLogEdit.aspx?id=" + id);
                Assert.Equal(title, Value(web.Html, "txtTitle"));
                // Saving an edit lands on WorkLogInfo with the new title.
                web.Post(new Dictionary<string, string> { { "txtDate", DateTime.Today.ToString("yyyy/MM/dd") }, { "txtTitle", title + " edited" }, { "txtContent", "<p>done and edited</p>" } }, "btnSave");
                Assert.Contains("WorkLogInfo.aspx", web.Location.AbsolutePath);
                Assert.Equal(title + " edited", web.Text("lblTitleValue"));
                // The edited log can still be modified, and its ModifyTime is later than its
                // CreateTime.
                Assert.Equal(1, Count("SELECT count(*) FROM \"WorkLog\" WHERE \"WorkLogID\" = $1 AND \"Creator\" = $2 AND \"CanModify\" AND \"ModifyTime\" > \"CreateTime\"", id, AdminID));

                // The rich text keeps its formatting; a script in it is not stored.
                web.Get("PersonalOffice/WorkLogEdit.aspx?id=" + id);
                web.Post(new Dictionary<string, string> { { "txtDate", DateTime.Today.ToString("yyyy/MM/dd") }, { "txtTitle", title + " edited" }, { "txtContent", "<p>done and <b>edited</b></p><script>done()</script>" } }, "btnSave");
                Assert.Equal("<p>done and <b>edited</b></p>", (string)WebSession.Scalar("SELECT \"WorkLogContent\" FROM \"WorkLog\" WHERE \"WorkLogID\" = $1", id));

                // The comment is posted on the WorkLogInfo page the last save landed on, and it
                // then shows with a link to WorkLogOpinionEdit.
                web.Post(new Dictionary<string, string> { { "txtComment", "<p>well done</p>" } }, "btnSave");
                string opinion = (string)WebSession.Scalar("SELECT \"WorkLogOpinionID\" FROM \"WorkLogOpinion\" WHERE \"WorkLogID\" = $1 AND \"Creator\" = $2", id, AdminID);
                Assert.NotNull(opinion);
                Assert.Contains("well done", web.Html);
                Assert.Contains("WorkLogOpinionEdit.aspx?id=" + opinion, web.Html);
                // The comment leaves a Message row of type 4 for the log, addressed to the admin,
                // who wrote the log.
                Assert.Equal(1, Count("SELECT count(*) FROM \"Message\" WHERE \"ObjectID\" = $1 AND \"ReceiverID\" = $2 AND \"MessageType\" = 4", id, AdminID));

                web.Get("PersonalOffice/WorkLogOpinionEdit.aspx?id=" + opinion);
                Assert.Contains("well done", web.Html);
                // Editing the comment keeps its id, its log and its creator, and returns to
                // WorkLogInfo.
                web.Post(new Dictionary<string, string> { { "txtComment", "<p>very well done</p>" } }, "btnSave");
                Assert.Contains("WorkLogInfo.aspx", web.Location.AbsolutePath);
                Assert.Contains("very well done", web.Html);
                Assert.Equal(1, Count("SELECT count(*) FROM \"WorkLogOpinion\" WHERE \"WorkLogOpinionID\" = $1 AND \"WorkLogID\" = $2 AND \"Creator\" = $3", opinion, id, AdminID));

                // CommonDelete with type=worklogopinion also takes the log id, and returns to
                // WorkLogInfo.
                web.Get("PersonalOffice/CommonDelete.aspx?type=worklogopinion&id=" + opinion + "&logid=" + id);
                Assert.Contains("WorkLogInfo.aspx", web.Location.AbsolutePath);
                Assert.Equal(0, Count("SELECT count(*) FROM \"WorkLogOpinion\" WHERE \"WorkLogOpinionID\" = $1", opinion));

                // type=worklog removes the log, and the answer names WorkLog.aspx.
                web.Get("PersonalOffice/CommonDelete.aspx?type=worklog&id=" + id);
                Assert.Contains("WorkLog.aspx", web.Html);
                Assert.Equal(0, Count("SELECT count(*) FROM \"WorkLog\" WHERE \"WorkLogID\" = $1", id));
            }
            finally
            {
                // A null id means the log was never found, and RemoveWorkLog has no check of its
                // own.
                if (id != null) RemoveWorkLog(id);
            }
        }

        [Fact]
        public void CommentsOnAColleaguesLogShowUnderItAndOneThatBansChangesClosesTheLogAndOnlyItsWriterMayEditIt()
        {
            var web = Admin();
            string writer;
            var other = Colleague(web, "Log Writer", out writer);
            // One log by the admin and, next, one by the colleague, both for today.
            string mine = WriteLog(web, Unique("mine"), DateTime.Today);
            string theirs = WriteLog(other, Unique("theirs"), DateTime.Today);
            try
            {
                // Another's two comments, posted from the comment box, show under the log and, without the ban, leave it
                // open; an empty one gets its message and is not saved.
                other.Get("PersonalOffice/WorkLogInfo.aspx?id=" + mine);
                other.Post(new Dictionary<string, string> { { "txtComment", "<p>their comment</p>" } }, "btnSave");
                other.Post(new Dictionary<string, string> { { "txtComment", "<p>their second comment</p>" } }, "btnSave");
                Assert.Contains("WorkLogInfo.aspx", other.Location.AbsolutePath);
                Assert.Contains("their comment", other.Html);
                Assert.Contains("their second comment", other.Html);
                Assert.DoesNotContain("Please enter the contents.", other.Html);
                other.Post(new Dictionary<string, string> { { "txtComment", "" } }, "btnSave");
                Assert.Contains("Please enter the contents.", other.Html);
                // The colleague's two comments are stored; the empty one is not.
                Assert.Equal(2, Count("SELECT count(*) FROM \"WorkLogOpinion\" WHERE \"WorkLogID\" = $1 AND \"Creator\" = $2", mine, writer));
                string opinion = (string)WebSession.Scalar("SELECT \"WorkLogOpinionID\" FROM \"WorkLogOpinion\" WHERE \"WorkLogID\" = $1 AND \"Creator\" = $2 AND \"OpinionContent\" = $3", mine, writer, "<p>their comment</p>");
                Assert.NotNull(opinion);
                // Comments posted without the ban leave CanModify set.
                Assert.Equal(1, Count("SELECT count(*) FROM \"WorkLog\" WHERE \"WorkLogID\" = $1 AND \"CanModify\"", mine));

                web.Get("PersonalOffice/WorkLogInfo.aspx?id=" + mine);
                // A comment posted with chkBan ticked clears CanModify, and the page drops its
                // edit link.
                web.Post(new Dictionary<string, string> { { "txtComment", "<p>closed</p>" }, { "chkBan", "on" } }, "btnSave");
                Assert.Equal(0, Count("SELECT count(*) FROM \"WorkLog\" WHERE \"WorkLogID\" = $1 AND \"CanModify\"", mine));
                Assert.DoesNotContain("WorkLogEdit.aspx?id=" + mine, web.Html);

                // The admin opens the colleague's log.
                web.Get("PersonalOffice/WorkLogEdit.aspx?id=" + theirs);
                Assert.DoesNotContain("name=\"btnSave\"", web.Html);
                // The page renders no save button for another's log, and a forged post of it is refused.
                Assert.Throws<InvalidOperationException>(() => web.Post(new Dictionary<string, string> { { "txtDate", DateTime.Today.ToString("yyyy/MM/dd") }, { "txtTitle", "taken over" }, { "txtContent", "x" } }, "btnSave"));
                Assert.Equal(0, Count("SELECT count(*) FROM \"WorkLog\" WHERE \"WorkLogID\" = $1 AND \"WorkLogTitle\" = 'taken over'", theirs));

                // The admin gets no save button for the colleague's comment either.
                web.Get("PersonalOffice/WorkLogOpinionEdit.aspx?id=" + opinion);
                Assert.DoesNotContain("name=\"btnSave\"", web.Html);
            }
            finally
            {
                // Both logs are removed before the colleague who wrote one of them.
                RemoveWorkLog(mine);
                RemoveWorkLog(theirs);
                RemoveUser(writer);
            }
        }

        [Fact]
        public void CalendarsShowTheUsersOwnLogsAndTheDepartmentsOfTheMonth()
        {
            var web = Admin();
            string colleague;
            // The colleague's session is used only once, to write its log.
            string theirs = WriteLog(Colleague(web, "Log Colleague", out colleague), Unique("theirs"), DateTime.Today);
            string mine = WriteLog(web, Unique("mine"), DateTime.Today);
            // A log a year ahead, outside the month shown.
            string later = WriteLog(web, Unique("later"), DateTime.Today.AddYears(1));
            try
            {
                // The admin's own log calendar shows only the admin's log for today.
                web.Get("PersonalOffice/WorkLog.aspx");
                Assert.Contains("WorkLogEdit(\"" + mine + "\")", web.Html);
                Assert.DoesNotContain(theirs, web.Html);
                Assert.DoesNotContain(later, web.Html);
                // The department calendar shows both of today's logs but not the one of next year.
                web.Get("PersonalOffice/DepartmentWorkLog.aspx");
                Assert.Contains("WorkLogEdit(\"" + theirs + "\")", web.Html);
                Assert.Contains("WorkLogEdit(\"" + mine + "\")", web.Html);
                Assert.DoesNotContain(later, web.Html);
            }
            finally
            {
                RemoveWorkLog(theirs);
                RemoveWorkLog(mine);
                RemoveWorkLog(later);
                RemoveUser(colleague);
            }
        }

        // ---- File cabinets (PersonalFileCabinet, PublicFileCabinet, CommonDelete) ----

        /// <summary>The site's UserData folder: site/UserData in the work tree that holds the tests.</summary>
        private static string UserData
        {
            get
            {
                // Three starting points: the app domain's base folder, the working folder and the
                // test assembly's folder. CodeBase is a URI, so LocalPath turns it into a path.
                foreach (string start in new[] { AppDomain.CurrentDomain.BaseDirectory, Environment.CurrentDirectory, new Uri(typeof(PersonalOfficeTests).Assembly.CodeBase).LocalPath })
                {
                    // Each folder and then its parents are tried in turn; GetDirectoryName of a
                    // root gives null, which ends the walk.
                    for (string dir = start; !string.IsNullOrEmpty(dir); dir = System.IO.Path.GetDirectoryName(dir))
                    {
                        // The first folder that has site/Web.config below it wins; a run from
                        // <tree>/tests/SiteTests/bin, for example, finds <tree>/site.
                        if (System.IO.File.Exists(System.IO.Path.Combine(dir, "site", "Web.config"))) return System.IO.Path.Combine(dir, "site", "UserData");
                    }
                }
                // If no start has such a folder above it, every test that needs UserData fails
                // here.
                throw new InvalidOperationException("site/ not found above the tests");
            }
        }

        /// <summary>
        /// Signs in as the admin and posts a cabinet page's upload form as a browser does (multipart, with the
        /// page's hidden fields, the chosen file and the upload button); returns the page it lands on.
        /// </summary>
        private static string UploadToCabinet(string page, string fileName, byte[] bytes, out System.Net.Http.HttpClient client)
        {
            // A client of its own with a cookie container, so the sign-in cookie carries over to
            // the cabinet page, the upload and any later request the caller makes through the
            // returned client.
            var handler = new System.Net.Http.HttpClientHandler { CookieContainer = new System.Net.CookieContainer() };
            client = new System.Net.Http.HttpClient(handler) { BaseAddress = new Uri(WebSession.Root) };
            string html = client.GetStringAsync("Login.aspx").Result;
            // The sign-in form's fields, with the sign-in button named so the page treats the post
            // as a click on it.
            var login = new Dictionary<string, string> { { "txtUserCode", "admin" }, { "txtPassword", "admin" }, { "ddlLanguage", "3" }, { "btnSignin", "x" } };
            // Every hidden input of the sign-in page is added, HTML-decoded, and a later input
            // with the same name overwrites an earlier one.
            foreach (Match m in Regex.Matches(html, "<input[^>]*type=\"hidden\"[^>]*>"))
                login[Regex.Match(m.Value, "name=\"([^\"]*)\"").Groups[1].Value] = System.Net.WebUtility.HtmlDecode(Regex.Match(m.Value, "value=\"([^\"]*)\"").Groups[1].Value);
            // A failing status on the sign-in post throws here.
            client.PostAsync("Login.aspx", new System.Net.Http.FormUrlEncodedContent(login)).Result.EnsureSuccessStatusCode();

            html = client.GetStringAsync("PersonalOffice/" + page).Result;
            var content = new System.Net.Http.MultipartFormDataContent();
            // The cabinet page's hidden inputs are sent along, skipping any without a name.
            foreach (Match m in Regex.Matches(html, "<input[^>]*type=\"hidden\"[^>]*>"))
            {
                string name = Regex.Match(m.Value, "name=\"([^\"]*)\"").Groups[1].Value;
                if (name != "") content.Add(new System.Net.Http.StringContent(System.Net.WebUtility.HtmlDecode(Regex.Match(m.Value, "value=\"([^\"]*)\"").Groups[1].Value)), name);
            }
            // The full names of the file input and of the submit button ending in btnUpload are
            // read off the page rather than assumed, and both must be present.
            string fileInput = Regex.Match(html, "<input type=\"file\" name=\"([^\"]*)\"").Groups[1].Value;
            string button = Regex.Match(html, "<input type=\"submit\" name=\"([^\"]*btnUpload)\"").Groups[1].Value;
            Assert.NotEqual("", fileInput);
            Assert.NotEqual("", button);
            // The file goes under the file input's name with its file name, and the button is
            // posted with any value so the page runs its upload.
            content.Add(new System.Net.Http.ByteArrayContent(bytes), fileInput, fileName);
            content.Add(new System.Net.Http.StringContent("x"), button);
            var response = client.PostAsync("PersonalOffice/" + page, content).Result;
            Assert.Equal(System.Net.HttpStatusCode.OK, response.StatusCode);
            // HttpClientHandler follows redirects by default, and the final address must still be
            // the cabinet page.
            Assert.EndsWith(page, response.RequestMessage.RequestUri.AbsolutePath);
            // Returns the landing page's HTML for the callers to check the list.
            return response.Content.ReadAsStringAsync().Result;
        }

        [Fact]
        public void FilesAreUploadedToThePersonalCabinetListedAndDeleted()
        {
            string name = "cab" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".txt", second = "2nd" + name;
            // Where the site keeps the admin's cabinet files: UserData/<admin id>/files/<name>.
            string path = System.IO.Path.Combine(UserData, AdminID, "files", name), secondPath = System.IO.Path.Combine(UserData, AdminID, "files", second);
            System.Net.Http.HttpClient client;
            try
            {
                // The 2048 bytes of 'y' are listed as "2.00 KB", since 2048 / 1024 = 2.
                string html = UploadToCabinet("PersonalFileCabinet.aspx", name, System.Text.Encoding.ASCII.GetBytes(new string('y', 2048)), out client);
                Assert.True(System.IO.File.Exists(path));
                Assert.Contains("<td>" + name + "</td><td>2.00 KB</td>", html);
                // Each listed file is an element with the file name as its id and a link under
                // ../UserData.
                Assert.Contains("id=\"" + name + "\"", html);
                Assert.Contains("href=\"../UserData/" + AdminID + "/files/" + name + "\"", html);
                // The available-space label shows the admin's FileCabinetCapacity followed by M.
                Assert.Equal(Count("SELECT \"FileCabinetCapacity\" FROM \"Setting\" WHERE \"EndUserID\" = $1", AdminID) + "M", Regex.Match(html, "lblAvailableSpaceValue\">([^<]*)<").Groups[1].Value);

                // The cabinet's space (the user's own settings row) lets a second file in.
                html = UploadToCabinet("PersonalFileCabinet.aspx", second, System.Text.Encoding.ASCII.GetBytes("second"), out client);
                Assert.Contains("<td>" + name + "</td><td>2.00 KB</td>", html);
                // The second file, the 6 bytes of "second", shows as "6.00 Byte" beside the first.
                Assert.Contains("<td>" + second + "</td><td>6.00 Byte</td>", html);

                // The delete goes through the same client, so it runs as the admin signed in
                // there; the name is escaped as a query value.
                html = client.GetStringAsync("PersonalOffice/CommonDelete.aspx?type=file&id=" + Uri.EscapeDataString(name)).Result;
                Assert.False(System.IO.File.Exists(path));
                Assert.DoesNotContain(">" + name + "<", html);
            }
            finally
            {
                // Files that a failed assert left on disk are removed.
                foreach (string file in new[] { path, secondPath }) if (System.IO.File.Exists(file)) System.IO.File.Delete(file);
            }
        }

        [Fact]
        public void FileIsUploadedToThePublicCabinetListedAndDeleted()
        {
            string name = "pub" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".txt";
            // Public cabinet files sit under UserData/public/files.
            string path = System.IO.Path.Combine(UserData, "public", "files", name);
            System.Net.Http.HttpClient client;
            try
            {
                string html = UploadToCabinet("PublicFileCabinet.aspx", name, System.Text.Encoding.ASCII.GetBytes("public"), out client);
                Assert.True(System.IO.File.Exists(path));
                // The 6 bytes of "public" show as "6.00 Byte".
                Assert.Contains("<td>" + name + "</td><td>6.00 Byte</td>", html);
                Assert.Contains("id=\"" + name + "\"", html);

                // type=publicfile deletes from the public cabinet.
                html = client.GetStringAsync("PersonalOffice/CommonDelete.aspx?type=publicfile&id=" + Uri.EscapeDataString(name)).Result;
                Assert.False(System.IO.File.Exists(path));
                Assert.DoesNotContain(name, html);
            }
            finally
            {
                if (System.IO.File.Exists(path)) System.IO.File.Delete(path);
            }
        }

        [Fact]
        public void CabinetDeleteReachesNothingOutsideTheCabinet()
        {
            var web = Admin();
            string keep = "keep" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".txt";
            // A file one folder above the admin's cabinet, placed directly in UserData/<admin id>.
            string outside = System.IO.Path.Combine(UserData, AdminID, keep);
            // The files folder is created so that the relative name below starts from a real
            // folder: files/../<name> would resolve to the file written next.
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(UserData, AdminID, "files"));
            System.IO.File.WriteAllText(outside, "keep");
            try
            {
                // A name that climbs one level out of the personal cabinet returns to
                // PersonalFileCabinet.aspx.
                web.Get("PersonalOffice/CommonDelete.aspx?type=file&id=" + Uri.EscapeDataString("../" + keep));
                Assert.EndsWith("PersonalOffice/PersonalFileCabinet.aspx", web.Location.AbsolutePath);
                // From UserData/public/files, ../../<admin id>/<name> would point at the same
                // file; the answer is the public cabinet page.
                web.Get("PersonalOffice/CommonDelete.aspx?type=publicfile&id=" + Uri.EscapeDataString("../../" + AdminID + "/" + keep));
                Assert.EndsWith("PersonalOffice/PublicFileCabinet.aspx", web.Location.AbsolutePath);
                Assert.True(System.IO.File.Exists(outside));
            }
            finally
            {
                // The file is removed whatever the asserts found.
                System.IO.File.Delete(outside);
            }
        }

        /// <summary>
        /// Worked examples: 6 gives "6.00 Byte", 1023 gives "1023.00 Byte", 1024 gives "1.00 KB",
        /// 2048 gives "2.00 KB" and 1048576 gives "1.00 MB". F2 writes the current culture's
        /// decimal separator.
        /// </summary>
        private static string FileSize(long size)
        {
            // As the page writes it (FileOperations.CountFileSize): Byte, KB or MB, two decimals.
            if (size < 1024) return size.ToString("F2") + " Byte";
            if (size < 1024 * 1024) return (size / 1024.0).ToString("F2") + " KB";
            return (size / (1024.0 * 1024.0)).ToString("F2") + " MB";
        }
    }
}
