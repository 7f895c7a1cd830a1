/*
 * Drives the workflow pages of the running site as the administrator and checks their effects in
 * the database: form groups and forms, workflow groups and workflows with their publish-time rule
 * check, work items moving between steps, and the SOAP service the flow designer calls. Helpers
 * build data in a fixed order: form group, form, designer content, final form, workflow group,
 * workflow, published flow. Each helper that inserts a row records a DELETE for it in the static
 * made list. Dispose runs those deletes after each test, newest first, while tests that start work
 * items remove them in a finally block before that. Form and flow contents are XAML strings built
 * here, whose fixed control ids also serve as the posted field names of the rendered work form.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;
using static SiteTests.WebSession;

namespace SiteTests
{
    /// <summary>The workflow pages: form groups, forms and their designer host page, workflow groups,
    /// workflows with their rule check and designer host page.</summary>
    public class WorkFlowTests : IDisposable
    {
        /// <summary>What the running test made, removed when it ends (newest first): forms, flows and
        /// work items are listed on everyone's pages.</summary>
        private static readonly List<KeyValuePair<string, string>> made = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// Puts the delete in front of the list so Dispose undoes rows in reverse creation order. A
        /// null id, from a lookup that found nothing, is not recorded.
        /// </summary>
        private static void Made(string sql, string id)
        {
            // Example: FinalForm then NewWorkFlowGroup then NewWorkFlow leaves the list as
            // WorkFlow, WorkFlowGroup, FormContent, Form, FormGroup, so each row goes before the
            // group or form it refers to.
            if (id != null) made.Insert(0, new KeyValuePair<string, string>(sql, id));
        }

        /// <summary>
        /// xUnit builds a new instance for each test and calls Dispose when the test ends. The list
        /// is static, and the test collection is run without parallelism, so it holds only the
        /// running test's rows.
        /// </summary>
        public void Dispose()
        {
            // Each recorded statement takes its id as the single $1 parameter.
            foreach (var item in made) WebSession.Scalar(item.Key, item.Value);
            // Clearing the list keeps the next test from deleting these ids again.
            made.Clear();
        }

        /// <summary>
        /// The minimal form used by the flow tests. Its two TextBox ids match the FormControls that
        /// Step writes into every step panel.
        /// </summary>
        private const string FormXaml =
            "<Border xName=\"borderWorkzoneRoot\" BorderThickness=\"1\" Margin=\"0,0,0,0\">" +
            "<Border.Background><SolidColorBrush Color=\"#FFFFFFFF\"/></Border.Background>" +
            "<StackPanel xName=\"spWorkzone\" Orientation=\"Vertical\" Margin=\"5,5,5,5\">" +
            "<TextBlock xName=\"11111111-1111-1111-1111-111111111111\" Text=\"Amount\" FontSize=\"12\" Margin=\"1,1,1,1\"/>" +
            "<TextBox xName=\"22222222-2222-2222-2222-222222222222\" Tag=\"Amount\" Width=\"100\" Height=\"20\" Margin=\"1,1,1,1\" Text=\"\"/>" +
            "<TextBox xName=\"33333333-3333-3333-3333-333333333333\" Tag=\"Reason\" Width=\"100\" Height=\"20\" Margin=\"1,1,1,1\" Text=\"\"/>" +
            "</StackPanel></Border>";

        /// <summary>Presses a New button of FormGroup or WorkFlowGroup: the answer calls the script that
        /// opens the add page in frmCommon, after the frame is on the page.</summary>
        private static void NewButton(WebSession web, string page, string button, string script)
        {
            // The group page is loaded first so the post carries its hidden fields, view state
            // included.
            web.Get("WorkFlow/" + page);
            // Name resolves the posted name of the button from its id, whatever container prefix
            // the id has. No fields are set, so only the press matters.
            web.Post(new Dictionary<string, string>(), Name(web, button));
            // The frame must come before the script in the answer; otherwise the script would run
            // before frmCommon exists.
            Assert.Matches("id=\"frmCommon\"[\\s\\S]*<script>" + script + "\\(\\);</script>", web.Html);
        }

        private static string NewFormGroup(WebSession web, string name)
        {
            NewButton(web, "FormGroup.aspx", "btnNewGroup", "NewGroupClick");
            // WebSession runs no script, so the add page that NewGroupClick would open in
            // frmCommon is fetched directly.
            web.Get("WorkFlow/FormGroupAdd.aspx");
            web.Post(new Dictionary<string, string> { { Name(web, "txtFormGroupName"), name } }, Name(web, "btnSave"));
            // A successful save answers with script that reloads the parent group page, which is
            // how success shows.
            Assert.Contains("parent.location.href='FormGroup.aspx'", web.Html);
            // The name is unique, so the group is found by it; a failed save gives null, and Made
            // then records nothing.
            string id = (string)WebSession.Scalar("SELECT \"FormGroupID\" FROM \"FormGroup\" WHERE \"FormGroupName\" = $1", name);
            Made("DELETE FROM \"FormGroup\" WHERE \"FormGroupID\" = $1", id);
            return id;
        }

        private static string NewForm(WebSession web, string groupId, string name)
        {
            NewButton(web, "FormGroup.aspx", "btnNewForm", "NewFormClick");
            web.Get("WorkFlow/FormAdd.aspx");
            // The form is placed in the given group through the dropFormGroup value.
            web.Post(new Dictionary<string, string> { { Name(web, "txtFormName"), name }, { Name(web, "dropFormGroup"), groupId } }, Name(web, "btnSave"));
            string id = (string)WebSession.Scalar("SELECT \"FormID\" FROM \"Form\" WHERE \"FormName\" = $1", name);
            Made("DELETE FROM \"Form\" WHERE \"FormID\" = $1", id);
            // FormContent is recorded after Form, so it is deleted first: the list runs newest
            // first.
            Made("DELETE FROM \"FormContent\" WHERE \"FormID\" = $1", id);
            return id;
        }

        private static string ContentID(string formId)
        {
            // The join on CurrentVersion picks the content row of the form's current version, the
            // row the form designer edits.
            return (string)WebSession.Scalar("SELECT c.\"FormContentID\" FROM \"FormContent\" c JOIN \"Form\" f ON f.\"FormID\" = c.\"FormID\" AND c.\"FormVersion\" = f.\"CurrentVersion\" WHERE f.\"FormID\" = $1", formId);
        }

        /// <summary>Posts content as the designers do: into the hidden xmlstr, then the hidden upload button.</summary>
        private static void DesignerSave(WebSession web, string page, string content)
        {
            web.Get(page);
            // The designer host page takes the content in its hidden xmlstr field and saves it
            // when the hidden btnUpload is pressed.
            web.Post(new Dictionary<string, string> { { Name(web, "xmlstr"), content } }, Name(web, "btnUpload"));
        }

        /// <summary>A final form in a new group, with the designer's content saved and set as final.</summary>
        private static string FinalForm(WebSession web, string content = FormXaml)
        {
            string groupId = NewFormGroup(web, Unique("FG"));
            string formId = NewForm(web, groupId, Unique("Form"));
            // The form designer page is addressed by the content id, not the form id, with the
            // same language value 3 that SignIn posts.
            DesignerSave(web, "FormDesignerPage.aspx?id=" + ContentID(formId) + "&lang=3", content);
            web.Get("WorkFlow/FormEdit.aspx?id=" + formId);
            // Save as final posts no fields; the saved draft becomes the final content that
            // workflows use and work items render.
            web.Post(new Dictionary<string, string>(), Name(web, "btnSaveAsFinal"));
            return formId;
        }

        private static string NewWorkFlowGroup(WebSession web, string name)
        {
            NewButton(web, "WorkFlowGroup.aspx", "btnNewGroup", "NewGroupClick");
            web.Get("WorkFlow/WorkFlowGroupAdd.aspx");
            web.Post(new Dictionary<string, string> { { Name(web, "txtWorkFlowGroupName"), name } }, Name(web, "btnSave"));
            string id = (string)WebSession.Scalar("SELECT \"WorkFlowGroupID\" FROM \"WorkFlowGroup\" WHERE \"WorkFlowGroupName\" = $1", name);
            Made("DELETE FROM \"WorkFlowGroup\" WHERE \"WorkFlowGroupID\" = $1", id);
            return id;
        }

        private static string NewWorkFlow(WebSession web, string groupId, string formId, string name, string flowType = "1")
        {
            // The workflow add page needs the form's group as well as the form, so it is read from
            // the form row.
            string formGroupId = (string)WebSession.Scalar("SELECT \"FormGroupID\" FROM \"Form\" WHERE \"FormID\" = $1", formId);
            NewButton(web, "WorkFlowGroup.aspx", "btnNewWorkFlow", "NewWorkFlowClick");
            web.Get("WorkFlow/WorkFlowAdd.aspx");
            // hidFormName carries the form id and its group id joined by a comma, for example
            // "F,G", next to the separate dropFormGroup value.
            web.Post(new Dictionary<string, string> {
                { Name(web, "txtWorkFlowName"), name }, { Name(web, "dropWorkFlowGroup"), groupId },
                { Name(web, "dropFlowType"), flowType }, { Name(web, "dropFormGroup"), formGroupId },
                { Name(web, "hidFormName"), formId + "," + formGroupId } }, Name(web, "btnSave"));
            string id = (string)WebSession.Scalar("SELECT \"WorkFlowID\" FROM \"WorkFlow\" WHERE \"WorkFlowName\" = $1", name);
            Made("DELETE FROM \"WorkFlow\" WHERE \"WorkFlowID\" = $1", id);
            return id;
        }

        private static string Step(string id, string type, string parents, string children, string countersign = "NormalStep")
        {
            // Every step offers the form's two TextBoxes: Amount editable, Reason not. Every step
            // names one user from the listed department, and every step has the same position on
            // the canvas.
            return "<StepPanel xName=\"" + id + "\" ParentStep=\"" + parents + "\" ChildStep=\"" + children + "\" StepType=\"" + type +
                "\" CountersignType=\"" + countersign + "\" StepMemo=\"" + id + "\"" +
                " FormControls=\"[22222222-2222-2222-2222-222222222222,Amount,TextBox,True][33333333-3333-3333-3333-333333333333,Reason,TextBox,False]\"" +
                " EndUserList=\"[Head Office,93b35c21-cbbe-465f-84fe-a06db03d0143,admin,False]\" WorkgroupList=\"\" RoleList=\"\" CLeft=\"50\" CTop=\"50\"/>";
        }

        private static string Flow(params string[] steps)
        {
            // With no steps this gives an empty canvas, which the tests use as replacement content
            // that a published flow must refuse.
            return "<Canvas xName=\"canvasRoot\">" + string.Join("", steps) + "</Canvas>";
        }

        /// <summary>
        /// ParentStep and ChildStep list "[step,link]" pairs, and each link is named on both of its
        /// ends: startStep reaches s2 through l1, and s2 reaches s3 through l2.
        /// </summary>
        private static readonly string GoodFlow = Flow(
            Step("startStep", "StartStep", "", "[s2,l1]"),
            Step("s2", "IntermediateStep", "[startStep,l1]", "[s3,l2]"),
            Step("s3", "EndStep", "[s2,l2]", ""));

        /// <summary>Saves the flow content through the flow designer's host page and presses Save as final.</summary>
        private static string SetFinal(WebSession web, string flowId, string content)
        {
            // The flow designer page is addressed by the flow id itself, unlike the form designer,
            // which takes the content id.
            DesignerSave(web, "FlowDesignerPage.aspx?id=" + flowId + "&lang=3", content);
            web.Get("WorkFlow/WorkFlowEdit.aspx?id=" + flowId);
            // The answer is returned because a refused rule check moves the session to an error
            // page that callers inspect through Location.
            return web.Post(new Dictionary<string, string>(), Name(web, "btnSaveAsFinal"));
        }

        // ---------------------------------------------------------------- form groups

        [Fact]
        public void FormGroupIsAddedListedRenamedAndDeleted()
        {
            var web = Admin();
            string name = Unique("FG");
            // NewFormGroup has already checked the parent reload, so a non-null id means the row
            // exists.
            string id = NewFormGroup(web, name);
            Assert.NotNull(id);
            Assert.Contains(name, web.Get("WorkFlow/FormGroup.aspx"));
            // The group page links each group to its form list by id, which is what the later gets
            // open.
            Assert.Contains("FormList.aspx?id=" + id, web.Html);

            string renamed = Unique("FG");
            web.Get("WorkFlow/FormList.aspx?id=" + id);
            // The form list page of a non-preset group carries the rename box and its own Save.
            web.Post(new Dictionary<string, string> { { Name(web, "txtFormGroupName"), renamed } }, Name(web, "btnSave"));
            // Scalar returns object, so the comparison holds only if the column comes back as a
            // string equal to the new name.
            Assert.Equal(renamed, WebSession.Scalar("SELECT \"FormGroupName\" FROM \"FormGroup\" WHERE \"FormGroupID\" = $1", id));

            web.Get("WorkFlow/FormList.aspx?id=" + id);
            web.Post(new Dictionary<string, string>(), Name(web, "btnDelete"));
            // count(*) is bigint in PostgreSQL, so Npgsql returns a long and the expected value
            // must be 0L, not 0.
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"FormGroup\" WHERE \"FormGroupID\" = $1", id));
        }

        [Fact]
        public void ThePresetUngroupedGroupsAreListedAndKept()
        {
            // The preset group is identified by this fixed id and shown by the site under the name
            // Ungrouped.
            const string preset = "00000000-0000-0000-0000-000000000001";
            var web = Admin();
            // The expected text matches the exact markup of the group link, including its unquoted
            // href and target.
            Assert.Contains("FormList.aspx?id=" + preset + " target='frmCommon'>Ungrouped<", web.Get("WorkFlow/FormGroup.aspx"));
            web.Get("WorkFlow/FormList.aspx?id=" + preset);
            // The preset group's page renders neither a delete button nor a rename box, so it
            // cannot be removed or renamed.
            Assert.DoesNotContain("id=\"btnDelete\"", web.Html);
            Assert.DoesNotContain("id=\"txtFormGroupName\"", web.Html);
            // The same id appears on the workflow side as a type=2 list link and as an option of
            // WorkFlowAdd's group list.
            Assert.Contains("WorkFlowList.aspx?id=" + preset + "&type=2 target='frmCommon'>Ungrouped<", web.Get("WorkFlow/WorkFlowGroup.aspx"));
            Assert.Contains("<option value=\"" + preset + "\">Ungrouped</option>", web.Get("WorkFlow/WorkFlowAdd.aspx"));
        }

        [Fact]
        public void FormGroupWithFormsCannotBeDeleted()
        {
            var web = Admin();
            // The ampersand in the name checks that the page HTML-encodes group names.
            string group = Unique("FG") + " & Co";
            string groupId = NewFormGroup(web, group);
            NewForm(web, groupId, Unique("Form"));
            web.Get("WorkFlow/FormList.aspx?id=" + groupId);
            // Once the group holds a form, its delete button is not rendered at all.
            Assert.DoesNotContain("id=\"btnDelete\"", web.Html);
            // The name must appear encoded as &amp; inside the span that shows it.
            Assert.Contains(">" + group.Replace("&", "&amp;") + "</span>", web.Html);
        }

        // ---------------------------------------------------------------- forms

        [Fact]
        public void FormIsAddedDesignedSavedAsFinalAndRestored()
        {
            var web = Admin();
            string groupId = NewFormGroup(web, Unique("FG"));
            string name = Unique("Form");
            string formId = NewForm(web, groupId, name);
            Assert.NotNull(formId);
            Assert.Contains(name, web.Get("WorkFlow/FormList.aspx?id=" + groupId));
            Assert.Contains("FormEdit.aspx?id=" + formId, web.Html);

            string contentId = ContentID(formId);
            DesignerSave(web, "FormDesignerPage.aspx?id=" + contentId + "&lang=3", FormXaml);
            // The draft column holds the posted text unchanged.
            Assert.Equal(FormXaml, WebSession.Scalar("SELECT \"ContentDraft\" FROM \"FormContent\" WHERE \"FormContentID\" = $1", contentId));
            web.Get("FormDesignerPage.aspx?id=" + contentId + "&lang=3");
            // The designer page embeds the content HTML-encoded, so it is decoded before the
            // search.
            Assert.Contains("spWorkzone", System.Net.WebUtility.HtmlDecode(web.Html));

            web.Get("WorkFlow/FormEdit.aspx?id=" + formId);
            web.Post(new Dictionary<string, string>(), Name(web, "btnSaveAsFinal"));
            // The boxed value must be an int 2, the status after Save as final. The restore below
            // sets it back to 1.
            Assert.Equal(2, WebSession.Scalar("SELECT \"FormStatus\" FROM \"Form\" WHERE \"FormID\" = $1", formId));
            // Going final copies the draft into ContentFinal.
            Assert.Equal(FormXaml, WebSession.Scalar("SELECT \"ContentFinal\" FROM \"FormContent\" WHERE \"FormContentID\" = $1", contentId));

            // A published form refuses the designer's save.
            DesignerSave(web, "FormDesignerPage.aspx?id=" + contentId + "&lang=3", "<Border/>");
            // The draft is still the earlier XAML, so the "<Border/>" post changed nothing.
            Assert.Equal(FormXaml, WebSession.Scalar("SELECT \"ContentDraft\" FROM \"FormContent\" WHERE \"FormContentID\" = $1", contentId));

            web.Get("WorkFlow/FormEdit.aspx?id=" + formId);
            web.Post(new Dictionary<string, string>(), Name(web, "btnRestoreToDraft"));
            Assert.Equal(1, WebSession.Scalar("SELECT \"FormStatus\" FROM \"Form\" WHERE \"FormID\" = $1", formId));
        }

        [Fact]
        public void FormIsRenamedAndDeletedWhenUnused()
        {
            var web = Admin();
            string groupId = NewFormGroup(web, Unique("FG"));
            string formId = NewForm(web, groupId, Unique("Form"));
            string renamed = Unique("Form");
            web.Get("WorkFlow/FormEdit.aspx?id=" + formId);
            // The group is posted again with the new name so the form stays where it is.
            web.Post(new Dictionary<string, string> { { Name(web, "txtFormName"), renamed }, { Name(web, "dropFormGroup"), groupId } }, Name(web, "btnSave"));
            Assert.Equal(renamed, WebSession.Scalar("SELECT \"FormName\" FROM \"Form\" WHERE \"FormID\" = $1", formId));

            web.Get("WorkFlow/FormEdit.aspx?id=" + formId);
            // btnDeleteTrue is the button that removes the form; the test expects the row gone
            // when no workflow uses it.
            web.Post(new Dictionary<string, string>(), Name(web, "btnDeleteTrue"));
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"Form\" WHERE \"FormID\" = $1", formId));
        }

        [Fact]
        public void FormUsedByAWorkflowShowsItsUsageAndHidesDelete()
        {
            var web = Admin();
            // A workflow can only be bound to a form, so a final form is made first.
            string formId = FinalForm(web);
            string groupId = NewWorkFlowGroup(web, Unique("WG"));
            NewWorkFlow(web, groupId, formId, Unique("Flow"));
            web.Get("WorkFlow/FormEdit.aspx?id=" + formId);
            // lblUsageCountValue shows how many workflows use the form; here one.
            Assert.Equal("1", web.Text("lblUsageCountValue"));
            // Unlike a form group with forms, where the button is absent, a used form renders
            // btnDelete hidden by an inline display:none.
            Assert.Matches("id=\"btnDelete\"[^>]*display:none", web.Html);
        }

        // ---------------------------------------------------------------- workflow groups and workflows

        [Fact]
        public void WorkFlowGroupIsAddedAndListed()
        {
            var web = Admin();
            string name = Unique("WG");
            string id = NewWorkFlowGroup(web, name);
            Assert.NotNull(id);
            Assert.Contains(name, web.Get("WorkFlow/WorkFlowGroup.aspx"));
            Assert.Contains("WorkFlowList.aspx?id=" + id, web.Html);
        }

        [Fact]
        public void WorkFlowIsAddedDesignedSetFinalRestoredAndDeleted()
        {
            var web = Admin();
            string formId = FinalForm(web);
            string groupId = NewWorkFlowGroup(web, Unique("WG"));
            string name = Unique("Flow");
            string flowId = NewWorkFlow(web, groupId, formId, name);
            Assert.NotNull(flowId);
            // A new workflow starts with status 1; SetFinal moves it to 2.
            Assert.Equal(1, WebSession.Scalar("SELECT \"WorkFlowStatus\" FROM \"WorkFlow\" WHERE \"WorkFlowID\" = $1", flowId));

            SetFinal(web, flowId, GoodFlow);
            // Content saved through the flow designer page is stored as posted.
            Assert.Equal(GoodFlow, WebSession.Scalar("SELECT \"WorkFlowContent\" FROM \"WorkFlow\" WHERE \"WorkFlowID\" = $1", flowId));
            Assert.Equal(2, WebSession.Scalar("SELECT \"WorkFlowStatus\" FROM \"WorkFlow\" WHERE \"WorkFlowID\" = $1", flowId));

            // Published: the flow designer's save is refused.
            DesignerSave(web, "FlowDesignerPage.aspx?id=" + flowId + "&lang=3", Flow());
            Assert.Equal(GoodFlow, WebSession.Scalar("SELECT \"WorkFlowContent\" FROM \"WorkFlow\" WHERE \"WorkFlowID\" = $1", flowId));

            // Restored to draft it keeps its name, group, type and form.
            web.Get("WorkFlow/WorkFlowEdit.aspx?id=" + flowId);
            web.Post(new Dictionary<string, string>(), Name(web, "btnRestoreToDraft"));
            // concat_ws joins the columns with "|"; for example "1|Flow 0a1b2c3d4e|<group
            // id>|1|<form id>", the type 1 being NewWorkFlow's default.
            Assert.Equal("1|" + name + "|" + groupId + "|1|" + formId, WebSession.Scalar("SELECT concat_ws('|', \"WorkFlowStatus\", \"WorkFlowName\", \"WorkFlowGroupID\", \"WorkFlowType\", \"FormID\") FROM \"WorkFlow\" WHERE \"WorkFlowID\" = $1", flowId));

            web.Get("WorkFlow/WorkFlowEdit.aspx?id=" + flowId);
            web.Post(new Dictionary<string, string>(), Name(web, "btnDeleteTrue"));
            // count(*) comes back as a long, hence 0L.
            Assert.Equal(0L, WebSession.Scalar("SELECT count(*) FROM \"WorkFlow\" WHERE \"WorkFlowID\" = $1", flowId));
        }

        /// <summary>
        /// Each row pairs the error id the rule check is expected to redirect with and a flow
        /// content that breaks the graph or countersign rules, used by the theory below.
        /// </summary>
        public static IEnumerable<object[]> BrokenFlows()
        {
            // No StartStep at all, and s2 names a parent x that is not on the canvas.
            yield return new object[] { 21, Flow(Step("s2", "IntermediateStep", "[x,l]", "[s3,l2]"), Step("s3", "EndStep", "[s2,l2]", "")) };
            // No EndStep, and s2 names a child x that is not on the canvas.
            yield return new object[] { 22, Flow(Step("startStep", "StartStep", "", "[s2,l1]"), Step("s2", "IntermediateStep", "[startStep,l1]", "[x,l]")) };
            // s2 has no children, and the EndStep's only parent is a missing x.
            yield return new object[] { 23, Flow(Step("startStep", "StartStep", "", "[s2,l1]"), Step("s2", "IntermediateStep", "[startStep,l1]", ""), Step("s3", "EndStep", "[x,l]", "")) };
            // s2 has no parent, while startStep links straight to s3.
            yield return new object[] { 24, Flow(Step("startStep", "StartStep", "", "[s3,l1]"), Step("s2", "IntermediateStep", "", "[s3,l2]"), Step("s3", "EndStep", "[startStep,l1][s2,l2]", "")) };
            // A well-formed chain in which the intermediate s2 carries the EndStep countersign
            // type.
            yield return new object[] { 25, Flow(Step("startStep", "StartStep", "", "[s2,l1]"), Step("s2", "IntermediateStep", "[startStep,l1]", "[s3,l2]", "EndStep"), Step("s3", "EndStep", "[s2,l2]", "")) };
            // The start step carries the StartStep countersign type but has a single child.
            yield return new object[] { 26, Flow(Step("startStep", "StartStep", "", "[s2,l1]", "StartStep"), Step("s2", "IntermediateStep", "[startStep,l1]", "[s3,l2]"), Step("s3", "EndStep", "[s2,l2]", "")) };
            // Two steps carry the StartStep countersign type and the end step carries the EndStep
            // countersign type, along a single chain.
            yield return new object[] { 27, Flow(Step("startStep", "StartStep", "", "[s2,l1]", "StartStep"), Step("s2", "IntermediateStep", "[startStep,l1]", "[s3,l2]", "StartStep"), Step("s3", "EndStep", "[s2,l2]", "", "EndStep")) };
            // s2 is detached, with a missing parent and child x, and carries the EndStep
            // countersign type.
            yield return new object[] { 28, Flow(Step("startStep", "StartStep", "", "[s3,l1]", "StartStep"), Step("s2", "IntermediateStep", "[x,l]", "[x,l2]", "EndStep"), Step("s3", "EndStep", "[startStep,l1]", "")) };
        }

        [Theory]
        [MemberData(nameof(BrokenFlows))]
        public void FlowRuleCheckRefusesABrokenFlowWithItsCode(int code, string content)
        {
            var web = Admin();
            string formId = FinalForm(web);
            // Each case gets its own form, group and flow, so the Made list removes all of them
            // after the case.
            string flowId = NewWorkFlow(web, NewWorkFlowGroup(web, Unique("WG")), formId, Unique("Flow"));
            SetFinal(web, flowId, content);
            // The error page's query names the code and, as pid, the flow that was refused.
            Assert.Contains("ErrorPage.aspx?id=" + code + "&pid=" + flowId, web.Location.ToString());
            // A refused flow stays at status 1, a draft.
            Assert.Equal(1, WebSession.Scalar("SELECT \"WorkFlowStatus\" FROM \"WorkFlow\" WHERE \"WorkFlowID\" = $1", flowId));
        }

        // ---------------------------------------------------------------- work items

        /// <summary>A form as the form designer writes it: text blocks and check boxes carry their
        /// Foreground brush, the inputs their field name in Tag.</summary>
        private const string WorkFormXaml =
            "<Border xName=\"borderWorkzoneRoot\" BorderThickness=\"1\" Margin=\"0,0,0,0\">" +
            "<Border.Background><SolidColorBrush Color=\"#FFFFFFFF\"/></Border.Background>" +
            "<StackPanel xName=\"spWorkzone\" Orientation=\"Vertical\" Margin=\"5,5,5,5\">" +
            "<TextBlock xName=\"11111111-1111-1111-1111-111111111111\" Text=\"Expense claim\" FontSize=\"12\" Margin=\"1,1,1,1\">" +
            "<TextBlock.Foreground><SolidColorBrush Color=\"#FF000000\"/></TextBlock.Foreground></TextBlock>" +
            "<TextBox xName=\"" + Amount + "\" Tag=\"Amount\" Width=\"100\" Height=\"20\" Margin=\"1,1,1,1\" Text=\"\"/>" +
            "<TextBox xName=\"" + Reason + "\" Tag=\"Reason\" Width=\"100\" Height=\"20\" Margin=\"1,1,1,1\" Text=\"\"/>" +
            "<ComboBox xName=\"" + Kind + "\" Tag=\"Kind\" Margin=\"1,1,1,1\" Width=\"100\" Height=\"20\">" +
            "<ComboBoxItem Content=\"Travel\" IsSelected=\"true\"/><ComboBoxItem Content=\"Office\"/></ComboBox>" +
            "<CheckBox xName=\"" + Urgent + "\" Tag=\"Urgent\" Margin=\"1,1,1,1\" Content=\"Urgent\" FontSize=\"12\">" +
            "<CheckBox.Foreground><SolidColorBrush Color=\"#FF000000\"/></CheckBox.Foreground></CheckBox>" +
            "</StackPanel></Border>";

        /// <summary>
        /// These ids are the xName of each input in WorkFormXaml. The rendered work form uses them
        /// as element ids and posted names, so tests key values and lookups by them.
        /// </summary>
        private const string Amount = "22222222-2222-2222-2222-222222222222";
        private const string Reason = "33333333-3333-3333-3333-333333333333";
        private const string Kind = "44444444-4444-4444-4444-444444444444";
        private const string Urgent = "55555555-5555-5555-5555-555555555555";

        private static string AdminID()
        {
            // The preset administrator's EndUserID; tests name it as step user and responsible
            // person.
            return (string)WebSession.Scalar("SELECT \"EndUserID\" FROM \"EndUser\" WHERE \"EndUserCode\" = 'admin'");
        }

        /// <summary>A step as the flow designer writes it; <paramref name="editable"/> names the fields
        /// (Amount, Reason, Kind, Urgent) the step may change, <paramref name="users"/> its users' ids.</summary>
        private static string WorkStepPanel(string id, string type, string parents, string children, string editable, params string[] users)
        {
            // editable is searched as a substring, so "Amount Kind Urgent" marks Amount, Kind and
            // Urgent True and Reason False, and an empty string marks all four False.
            Func<string, string, string, string> control = (ctl, name, kind) =>
                "[" + ctl + "," + name + "," + kind + "," + (editable.Contains(name) ? "True" : "False") + "]";
            string endUsers = "";
            // Each user becomes one "[Head Office,<id>,someone,False]" entry. With no users the
            // list is empty, leaving the step to name people by role.
            foreach (string user in users) endUsers += "[Head Office," + user + ",someone,False]";
            return "<StepPanel xName=\"" + id + "\" ParentStep=\"" + parents + "\" ChildStep=\"" + children + "\" StepType=\"" + type +
                "\" CountersignType=\"NormalStep\" StepMemo=\"" + id + " memo\" FormControls=\"" +
                control(Amount, "Amount", "TextBox") + control(Reason, "Reason", "TextBox") + control(Kind, "Kind", "ComboBox") + control(Urgent, "Urgent", "CheckBox") +
                "\" EndUserList=\"" + endUsers + "\" WorkgroupList=\"\" RoleList=\"\" CLeft=\"50\" CTop=\"50\"/>";
        }

        /// <summary>start (Amount, Kind, Urgent) → check (Reason) → approve (end, nothing editable), each
        /// step naming the given user.</summary>
        private static string WorkFlowContent(string user)
        {
            return Flow(
                WorkStepPanel("startStep", "StartStep", "", "[check,l1]", "Amount Kind Urgent", user),
                WorkStepPanel("check", "IntermediateStep", "[startStep,l1]", "[approve,l2]", "Reason", user),
                WorkStepPanel("approve", "EndStep", "[check,l2]", "", "", user));
        }

        /// <summary>A published workflow of the given type (1 fixed, 2 free) over a final work form.</summary>
        private static string PublishedFlow(WebSession web, string content, string flowType = "1")
        {
            // The work form, not the minimal one, is made final, so work items render all four
            // control kinds.
            string formId = FinalForm(web, WorkFormXaml);
            // Each call makes a fresh group and flow; these are recorded in made and removed by
            // Dispose.
            string flowId = NewWorkFlow(web, NewWorkFlowGroup(web, Unique("WG")), formId, Unique("Flow"), flowType);
            SetFinal(web, flowId, content);
            // Checking the status here makes a refused rule check fail at this point, not later in
            // the test.
            Assert.Equal(2, WebSession.Scalar("SELECT \"WorkFlowStatus\" FROM \"WorkFlow\" WHERE \"WorkFlowID\" = $1", flowId));
            return flowId;
        }

        /// <summary>Starts a work item on the flow with the given field values and returns its id.</summary>
        private static string StartWork(WebSession web, string flowId, Dictionary<string, string> values)
        {
            // Opened with only workflowid, WorkEdit shows a blank form for starting a new work
            // item.
            web.Get("WorkFlow/WorkEdit.aspx?workflowid=" + flowId);
            // values are keyed by control id, which is the posted name of each rendered input.
            web.Post(values, Name(web, "btnSave"));
            Assert.Contains("parent.location.href='ApprovalWork.aspx'", web.Html);
            // The flow is new to this test, so it has exactly the one work item just started.
            return (string)WebSession.Scalar("SELECT \"WorkID\" FROM \"Work\" WHERE \"WorkFlowID\" = $1", flowId);
        }

        private static string OpenStep(WebSession web, string flowId, string workId, string stepId)
        {
            // With a work id and a step id the same page opens the existing item at that step.
            return web.Get("WorkFlow/WorkEdit.aspx?id=" + workId + "&workflowid=" + flowId + "&stepid=" + stepId);
        }

        private static void Advance(WebSession web, string flowId, string workId, string stepId, string nextStep, Dictionary<string, string> values = null)
        {
            OpenStep(web, flowId, workId, stepId);
            // The caller's dictionary is copied, so adding the two step fields does not change it.
            var fields = new Dictionary<string, string>(values ?? new Dictionary<string, string>());
            fields["dropStep"] = nextStep;
            // Every step in these flows names the administrator, so the administrator is posted as
            // the next responsible person.
            fields["dropResponsible"] = AdminID();
            // These controls are posted under their plain ids, with no Name lookup.
            web.Post(fields, "btnSubmitNextStep");
            Assert.Contains("parent.location.href='ApprovalWork.aspx'", web.Html);
        }

        private static object StepValue(string workId, string stepId, string column)
        {
            // The column name is spliced into the SQL, while the ids go as parameters.
            return WebSession.Scalar("SELECT \"" + column + "\" FROM \"WorkStep\" WHERE \"WorkID\" = $1 AND \"StepID\" = $2", workId, stepId);
        }

        private static string Input(WebSession web, string id)
        {
            // Unlike WebSession.Name, the id must match exactly, with no container prefix. The
            // whole tag is returned so tests can look for readonly, disabled or a value.
            Match m = Regex.Match(web.Html, "<(?:input|select)[^>]*\\bid=\"" + id + "\"[^>]*>");
            Assert.True(m.Success, id + " is not on the page");
            return m.Value;
        }

        private static string[] Options(WebSession web, string id)
        {
            // Option values are collected in page order. A select with no options gives an empty
            // array.
            Match m = Regex.Match(web.Html, "<select[^>]*\\bid=\"" + id + "\"[^>]*>(.*?)</select>", RegexOptions.Singleline);
            Assert.True(m.Success, id + " is not on the page");
            var values = new List<string>();
            foreach (Match o in Regex.Matches(m.Groups[1].Value, "value=\"([^\"]*)\"")) values.Add(o.Groups[1].Value);
            return values.ToArray();
        }

        /// <summary>Work items are everyone's (the Desktop, the approval lists, the messages): each test
        /// removes the ones it made.</summary>
        private static void RemoveWork(string flowId)
        {
            // Messages and steps go first, because their subqueries find work ids through the Work
            // rows; deleting Work first would leave these rows behind.
            WebSession.Scalar("DELETE FROM \"Message\" WHERE \"ObjectID\" IN (SELECT \"WorkID\" FROM \"Work\" WHERE \"WorkFlowID\" = $1)", flowId);
            WebSession.Scalar("DELETE FROM \"WorkStep\" WHERE \"WorkID\" IN (SELECT \"WorkID\" FROM \"Work\" WHERE \"WorkFlowID\" = $1)", flowId);
            WebSession.Scalar("DELETE FROM \"Work\" WHERE \"WorkFlowID\" = $1", flowId);
        }

        [Fact]
        public void NewWorkStartsAWorkItemThatKeepsTheFormValues()
        {
            var web = Admin();
            string flowId = PublishedFlow(web, WorkFlowContent(AdminID()));
            try
            {
                // NewWork lists workflow groups with links of type=1, and the group's list links
                // each published flow to its start page.
                string groupId = (string)WebSession.Scalar("SELECT \"WorkFlowGroupID\" FROM \"WorkFlow\" WHERE \"WorkFlowID\" = $1", flowId);
                Assert.Contains("WorkFlowList.aspx?id=" + groupId + "&type=1", web.Get("WorkFlow/NewWork.aspx"));
                Assert.Contains("WorkEdit.aspx?workflowid=" + flowId, web.Get("WorkFlow/WorkFlowList.aspx?id=" + groupId + "&type=1"));

                // The form's final content is rendered as inputs.
                web.Get("WorkFlow/WorkEdit.aspx?workflowid=" + flowId);
                Assert.Contains("Expense claim", web.Html);
                // The combo box is rendered as a select whose option values are the ComboBoxItem
                // contents, in order.
                Assert.Equal(new[] { "Travel", "Office" }, Options(web, Kind));
                Assert.Contains("type=\"checkbox\"", Input(web, Urgent));

                // Urgent is posted as "on", as a browser sends a checked box. Reason is not
                // posted.
                string workId = StartWork(web, flowId, new Dictionary<string, string> { { Amount, "150" }, { Kind, "Office" }, { Urgent, "on" } });
                Assert.NotNull(workId);
                string content = (string)WebSession.Scalar("SELECT \"WorkContent\" FROM \"Work\" WHERE \"WorkID\" = $1", workId);
                // Each stored control holds its id, the posted value and a type number, which
                // differs between the text box, combo box and check box.
                Assert.Contains("<control id=\"" + Amount + "\" value=\"150\" type=\"2\" />", content);
                Assert.Contains("<control id=\"" + Kind + "\" value=\"Office\" type=\"1\" />", content);
                // The checked box's "on" is stored as "True".
                Assert.Contains("<control id=\"" + Urgent + "\" value=\"True\" type=\"5\" />", content);
                Assert.Equal(1, WebSession.Scalar("SELECT \"WorkStatus\" FROM \"Work\" WHERE \"WorkID\" = $1", workId));
                // Work numbers carry the "WK-" prefix.
                Assert.StartsWith("WK-", (string)WebSession.Scalar("SELECT \"WorkNo\" FROM \"Work\" WHERE \"WorkID\" = $1", workId));

                // A fixed flow gets one step per StepPanel in graph order: the start in progress with
                // its creator, the rest pending with nobody.
                Assert.Equal(1, StepValue(workId, "startStep", "StepOrder"));
                Assert.Equal(2, StepValue(workId, "check", "StepOrder"));
                Assert.Equal(3, StepValue(workId, "approve", "StepOrder"));
                Assert.Equal(1, StepValue(workId, "startStep", "StepStatus"));
                Assert.Equal(AdminID(), StepValue(workId, "startStep", "Responsible"));
                Assert.Equal(3, StepValue(workId, "check", "StepStatus"));

                // It is in my started work and waits for me; opened again it shows the saved values.
                string workNo = (string)WebSession.Scalar("SELECT \"WorkNo\" FROM \"Work\" WHERE \"WorkID\" = $1", workId);
                Assert.Contains(workNo, web.Get("WorkFlow/MyWork.aspx"));
                // &#39; is the encoded apostrophe: the list row calls WorkEdit('<work id>','<flow
                // id>').
                Assert.Contains("WorkEdit(&#39;" + workId + "&#39;,&#39;" + flowId + "&#39;)", web.Html);
                // The Desktop's link (ApprovalWork.aspx?id=) preselects the item for the page's script to open.
                Assert.Contains("WorkEdit(&#39;" + workId + "&#39;,&#39;" + flowId + "&#39;,&#39;startStep&#39;)", web.Get("WorkFlow/ApprovalWork.aspx?id=" + workId));
                // The preselected item's step and flow ids are written into these inputs for the
                // page's script.
                Assert.Contains("value=\"startStep\"", Input(web, "txtStepID"));
                Assert.Contains("value=\"" + flowId + "\"", Input(web, "txtWorkFlowID"));
                OpenStep(web, flowId, workId, "startStep");
                Assert.Equal("Administrator", web.Text("lblSponsorValue"));
                Assert.Contains("value=\"150\"", Input(web, Amount));
                // The saved combo value comes back as the selected option.
                Assert.Contains("selected=\"selected\" value=\"Office\"", web.Html);
            }
            finally
            {
                RemoveWork(flowId);
            }
        }

        [Fact]
        public void OnlyAUserTheStartStepNamesCanStartTheWork()
        {
            var web = Admin();
            // The start step names only a random, non-existent user id, so the administrator is
            // not among its users.
            string flowId = PublishedFlow(web, WorkFlowContent(Guid.NewGuid().ToString()));
            web.Get("WorkFlow/WorkEdit.aspx?workflowid=" + flowId);
            // The start form is shown without its Save button, and the page says why.
            Assert.DoesNotContain("name=\"btnSave\"", web.Html);
            Assert.Contains("You cannot start this workflow.", web.Html);
        }

        [Fact]
        public void SubmitNextStepHandsTheWorkToTheChosenPersonOfTheNextStep()
        {
            var web = Admin();
            string flowId = PublishedFlow(web, WorkFlowContent(AdminID()));
            try
            {
                string workId = StartWork(web, flowId, new Dictionary<string, string> { { Amount, "150" } });

                // The next steps are the step's children; the people offered are the child's users.
                OpenStep(web, flowId, workId, "startStep");
                // Only check is a child of startStep, and admin is its only user.
                Assert.Equal(new[] { "check" }, Options(web, "dropStep"));
                Assert.Equal(new[] { AdminID() }, Options(web, "dropResponsible"));
                // The close button is not offered at the start step.
                Assert.DoesNotContain("name=\"btnCloseWork\"", web.Html);

                // Amount is changed on the way, and the saved content later shows 175.
                Advance(web, flowId, workId, "startStep", "check", new Dictionary<string, string> { { Amount, "175" } });
                Assert.Equal(2, StepValue(workId, "startStep", "StepStatus"));
                Assert.Equal(1, StepValue(workId, "check", "StepStatus"));
                Assert.Equal(AdminID(), StepValue(workId, "check", "Responsible"));
                Assert.Equal(3, StepValue(workId, "approve", "StepStatus"));
                // The progress grid: the completed step's time consumed; unset times show "--", not 1900.
                OpenStep(web, flowId, workId, "check");
                // The duration reads as "0 Day 0 Hour N Minute(s)", since the step ended moments
                // after it began.
                Assert.Matches(">0 Day 0 Hour \\d+ Minutes?</span>", web.Html);
                Assert.DoesNotContain("1900", web.Html);
                // The work's own status moves from 1 to 2 once a step past the start is in
                // progress.
                Assert.Equal(2, WebSession.Scalar("SELECT \"WorkStatus\" FROM \"Work\" WHERE \"WorkID\" = $1", workId));
                Assert.Contains("value=\"175\"", (string)WebSession.Scalar("SELECT \"WorkContent\" FROM \"Work\" WHERE \"WorkID\" = $1", workId));
                // Exactly one message of type 7 about this work item reaches the administrator,
                // the chosen person.
                Assert.Equal(1L, WebSession.Scalar("SELECT count(*) FROM \"Message\" WHERE \"ObjectID\" = $1 AND \"MessageType\" = 7 AND \"ReceiverID\" = $2", workId, AdminID()));

                // Waiting for me at the next step, and the step I completed is in my approval record.
                Assert.Contains("&#39;" + flowId + "&#39;,&#39;check&#39;)", web.Get("WorkFlow/ApprovalWork.aspx"));
                string workNo = (string)WebSession.Scalar("SELECT \"WorkNo\" FROM \"Work\" WHERE \"WorkID\" = $1", workId);
                web.Get("WorkFlow/ApprovedWork.aspx");
                // The search window runs from yesterday to tomorrow in yyyy/MM/dd form, so the
                // step just completed falls inside it.
                web.Post(new Dictionary<string, string> {
                    { Name(web, "txtStartTime"), DateTime.Now.AddDays(-1).ToString("yyyy/MM/dd") },
                    { Name(web, "txtEndTime"), DateTime.Now.AddDays(1).ToString("yyyy/MM/dd") } }, Name(web, "btnOK"));
                Assert.Contains(workNo, web.Html);
            }
            finally
            {
                RemoveWork(flowId);
            }
        }

        [Fact]
        public void AStepReachesTheMembersOfItsRolesAndNobodyElse()
        {
            var web = Admin();
            // A role the administrator is a member of; LIMIT 1 takes any one if there are several.
            string role = (string)WebSession.Scalar("SELECT \"RoleID\" FROM \"RoleMember\" WHERE \"EndUserID\" = $1 LIMIT 1", AdminID());
            // The check step gets no users, only one RoleList entry whose first field is the role
            // id.
            string byRole = WorkStepPanel("check", "IntermediateStep", "[startStep,l1]", "[approve,l2]", "Reason")
                .Replace("RoleList=\"\"", "RoleList=\"[" + role + ",r1,r2,r3,r4,r5,True,adm,False]\"");
            string flowId = PublishedFlow(web, Flow(
                WorkStepPanel("startStep", "StartStep", "", "[check,l1]", "Amount", AdminID()),
                byRole,
                WorkStepPanel("approve", "EndStep", "[check,l2]", "", "", Guid.NewGuid().ToString())));
            try
            {
                string workId = StartWork(web, flowId, new Dictionary<string, string> { { Amount, "150" } });

                // The check step names no user, only a role: its members are offered.
                OpenStep(web, flowId, workId, "startStep");
                // The role's members fill the list; the assertion expects the administrator alone.
                Assert.Equal(new[] { AdminID() }, Options(web, "dropResponsible"));
                Advance(web, flowId, workId, "startStep", "check");

                // The approve step names only a user who does not exist: nobody is offered, and the
                // work cannot be handed on.
                OpenStep(web, flowId, workId, "check");
                Assert.Empty(Options(web, "dropResponsible"));
                // Posted without dropResponsible, the submit is refused with the page's message,
                // and both step statuses stay as they were.
                web.Post(new Dictionary<string, string> { { "dropStep", "approve" } }, "btnSubmitNextStep");
                Assert.Contains("Please select the next step and its responsible person.", web.Html);
                Assert.Equal(1, StepValue(workId, "check", "StepStatus"));
                Assert.Equal(3, StepValue(workId, "approve", "StepStatus"));
            }
            finally
            {
                RemoveWork(flowId);
            }
        }

        [Fact]
        public void ACountersignStartStaysInProgressUntilEveryParallelStepHasItsPerson()
        {
            var web = Admin();
            string admin = AdminID();
            // The start step is a countersign start with two children, a and b, and the approve
            // step joins them as a countersign end.
            string flowId = PublishedFlow(web, Flow(
                WorkStepPanel("startStep", "StartStep", "", "[a,l1][b,l2]", "Amount", admin).Replace("CountersignType=\"NormalStep\"", "CountersignType=\"StartStep\""),
                WorkStepPanel("a", "IntermediateStep", "[startStep,l1]", "[approve,l3]", "Reason", admin),
                WorkStepPanel("b", "IntermediateStep", "[startStep,l2]", "[approve,l4]", "Reason", admin),
                WorkStepPanel("approve", "EndStep", "[a,l3][b,l4]", "", "", admin).Replace("CountersignType=\"NormalStep\"", "CountersignType=\"EndStep\"")));
            try
            {
                string workId = StartWork(web, flowId, new Dictionary<string, string> { { Amount, "150" } });
                OpenStep(web, flowId, workId, "startStep");
                Assert.Equal(new[] { "a", "b" }, Options(web, "dropStep"));
                Advance(web, flowId, workId, "startStep", "a");
                // After only a is handed out, the start step stays in progress (1) while b is
                // still pending (3).
                Assert.Equal(1, StepValue(workId, "startStep", "StepStatus"));
                Assert.Equal(1, StepValue(workId, "a", "StepStatus"));
                Assert.Equal(3, StepValue(workId, "b", "StepStatus"));

                // The step already handed out cannot be chosen again; the other one can.
                OpenStep(web, flowId, workId, "startStep");
                // On reopening, the dropdown sits on the step already handed out, and submit is
                // disabled.
                Assert.Contains("disabled", Input(web, "btnSubmitNextStep"));
                // Choosing b triggers dropStep's postback, which re-renders the page with submit
                // enabled.
                web.PostBack("dropStep", "", new Dictionary<string, string> { { "dropStep", "b" } });
                Assert.DoesNotContain("disabled", Input(web, "btnSubmitNextStep"));
                web.Post(new Dictionary<string, string> { { "dropStep", "b" }, { "dropResponsible", admin } }, "btnSubmitNextStep");
                // With both parallel steps assigned, the start step completes.
                Assert.Equal(2, StepValue(workId, "startStep", "StepStatus"));
                Assert.Equal(1, StepValue(workId, "b", "StepStatus"));
            }
            finally
            {
                RemoveWork(flowId);
            }
        }

        [Fact]
        public void EachStepMakesTheFieldsItDoesNotListAsEditableReadOnly()
        {
            var web = Admin();
            string flowId = PublishedFlow(web, WorkFlowContent(AdminID()));
            try
            {
                web.Get("WorkFlow/WorkEdit.aspx?workflowid=" + flowId);
                // At the start step, Amount and Kind are editable and Reason is read-only, as
                // startStep's FormControls list.
                Assert.DoesNotContain("readonly", Input(web, Amount));
                Assert.Contains("readonly", Input(web, Reason));
                Assert.DoesNotContain("readonly", Input(web, Kind));

                string workId = StartWork(web, flowId, new Dictionary<string, string> { { Amount, "150" }, { Kind, "Office" } });
                Advance(web, flowId, workId, "startStep", "check");
                OpenStep(web, flowId, workId, "check");
                // At the check step only Reason is editable. The combo box and check box are also
                // disabled, not just read-only.
                Assert.Contains("readonly", Input(web, Amount));
                Assert.DoesNotContain("readonly", Input(web, Reason));
                Assert.Contains("readonly", Input(web, Kind));
                Assert.Contains("disabled", Input(web, Kind));
                Assert.Contains("disabled", Input(web, Urgent));

                // A step I am not the responsible of (still pending with nobody) only shows the work:
                // no buttons, every field read-only.
                OpenStep(web, flowId, workId, "approve");
                // The approve step is pending with nobody, so it is shown without Submit or Save,
                // fields read-only, values kept.
                Assert.DoesNotContain("name=\"btnSubmitNextStep\"", web.Html);
                Assert.DoesNotContain("name=\"btnSave\"", web.Html);
                Assert.Contains("readonly", Input(web, Reason));
                Assert.Contains("value=\"150\"", Input(web, Amount));

                // The browser posts no disabled list: the locked Kind keeps its value when the step is submitted.
                Advance(web, flowId, workId, "check", "approve", new Dictionary<string, string> { { Reason, "Trip" } });
                string content = (string)WebSession.Scalar("SELECT \"WorkContent\" FROM \"Work\" WHERE \"WorkID\" = $1", workId);
                Assert.Contains("<control id=\"" + Kind + "\" value=\"Office\" type=\"1\" />", content);
                Assert.Contains("<control id=\"" + Reason + "\" value=\"Trip\" type=\"2\" />", content);
            }
            finally
            {
                RemoveWork(flowId);
            }
        }

        [Fact]
        public void ReturnSendsTheWorkBackToThePreviousStep()
        {
            var web = Admin();
            string flowId = PublishedFlow(web, WorkFlowContent(AdminID()));
            try
            {
                string workId = StartWork(web, flowId, new Dictionary<string, string> { { Amount, "150" } });
                Advance(web, flowId, workId, "startStep", "check");
                OpenStep(web, flowId, workId, "check");
                // dropStep0 offers the previous step to return to, here only startStep.
                Assert.Equal(new[] { "startStep" }, Options(web, "dropStep0"));
                web.Post(new Dictionary<string, string> { { "dropStep0", "startStep" } }, "btnReturnPreviousStep");
                // The returned step gets status 4, the start step is back in progress, and one
                // message of type 8 is written about the work.
                Assert.Equal(4, StepValue(workId, "check", "StepStatus"));
                Assert.Equal(1, StepValue(workId, "startStep", "StepStatus"));
                Assert.Equal(1L, WebSession.Scalar("SELECT count(*) FROM \"Message\" WHERE \"ObjectID\" = $1 AND \"MessageType\" = 8", workId));
                // The item is again waiting at startStep in the approval list.
                Assert.Contains("&#39;" + flowId + "&#39;,&#39;startStep&#39;)", web.Get("WorkFlow/ApprovalWork.aspx"));
            }
            finally
            {
                RemoveWork(flowId);
            }
        }

        [Fact]
        public void TheEndStepClosesTheWork()
        {
            var web = Admin();
            string flowId = PublishedFlow(web, WorkFlowContent(AdminID()));
            try
            {
                string workId = StartWork(web, flowId, new Dictionary<string, string> { { Amount, "150" } });
                Advance(web, flowId, workId, "startStep", "check");
                Advance(web, flowId, workId, "check", "approve");
                OpenStep(web, flowId, workId, "approve");
                // At the end step the close button replaces Submit next step.
                Assert.DoesNotContain("name=\"btnSubmitNextStep\"", web.Html);
                web.Post(new Dictionary<string, string>(), "btnCloseWork");
                Assert.Contains("parent.location.href='MyWork.aspx'", web.Html);
                // A closed work item has status 0, gets one message of type 9, and leaves the
                // approval list.
                Assert.Equal(0, WebSession.Scalar("SELECT \"WorkStatus\" FROM \"Work\" WHERE \"WorkID\" = $1", workId));
                Assert.Equal(1L, WebSession.Scalar("SELECT count(*) FROM \"Message\" WHERE \"ObjectID\" = $1 AND \"MessageType\" = 9", workId));
                Assert.DoesNotContain(workId, web.Get("WorkFlow/ApprovalWork.aspx"));
            }
            finally
            {
                RemoveWork(flowId);
            }
        }

        [Fact]
        public void AFreeFlowIsSubmittedToAPersonChosenByDepartment()
        {
            var web = Admin();
            // flowType "2" makes a free flow over the same step panels.
            string flowId = PublishedFlow(web, WorkFlowContent(AdminID()), "2");
            try
            {
                string workId = StartWork(web, flowId, new Dictionary<string, string> { { Amount, "150" } });
                // A free flow starts with one step row, not one per StepPanel.
                Assert.Equal(1L, WebSession.Scalar("SELECT count(*) FROM \"WorkStep\" WHERE \"WorkID\" = $1", workId));

                // A free flow's fields are all editable.
                OpenStep(web, flowId, workId, "startStep");
                Assert.DoesNotContain("readonly", Input(web, Reason));
                string department = (string)WebSession.Scalar("SELECT \"DepartmentID\" FROM \"EndUser\" WHERE \"EndUserCode\" = 'admin'");
                // Choosing a department posts back and fills dropResponsible2 with its users, from
                // which the next person is picked.
                web.PostBack("dropDepartment", "", new Dictionary<string, string> { { "dropDepartment", department } });
                Assert.Contains(AdminID(), Options(web, "dropResponsible2"));
                web.Post(new Dictionary<string, string> { { "dropDepartment", department }, { "dropResponsible2", AdminID() } }, "btnSubmit");
                Assert.Equal(2, StepValue(workId, "startStep", "StepStatus"));
                // The person's step is the new row with StepOrder 2, in progress and assigned to
                // the chosen user.
                Assert.Equal(1, WebSession.Scalar("SELECT \"StepStatus\" FROM \"WorkStep\" WHERE \"WorkID\" = $1 AND \"StepOrder\" = 2", workId));
                Assert.Equal(AdminID(), WebSession.Scalar("SELECT \"Responsible\" FROM \"WorkStep\" WHERE \"WorkID\" = $1 AND \"StepOrder\" = 2", workId));
            }
            finally
            {
                RemoveWork(flowId);
            }
        }

        // ---------------------------------------------------------------- the flow designer's service

        /// <summary>Calls FormContentService.svc as the flow designer's client does: SOAP 1.1 over
        /// basicHttpBinding, action urn:FormContentService/{operation}.</summary>
        private static string Soap(string operation, string parameters = "")
        {
            // A separate client with no cookies: the service is called without signing in.
            using (var client = new System.Net.Http.HttpClient { Timeout = TimeSpan.FromMinutes(3) })
            {
                var request = new System.Net.Http.HttpRequestMessage(System.Net.Http.HttpMethod.Post, WebSession.Root + "FormContentService.svc");
                // The action is sent quoted, as the SOAP 1.1 SOAPAction header is written.
                request.Headers.Add("SOAPAction", "\"urn:FormContentService/" + operation + "\"");
                // The operation and parameter elements carry no namespace, and parameters go in as
                // raw XML text.
                request.Content = new System.Net.Http.StringContent(
                    "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><" + operation + ">" + parameters +
                    "</" + operation + "></s:Body></s:Envelope>", System.Text.Encoding.UTF8, "text/xml");
                var response = client.SendAsync(request).Result;
                string body = response.Content.ReadAsStringAsync().Result;
                // A failing status shows the body in the assertion message. A success must carry
                // the operation's Response element.
                Assert.True(response.IsSuccessStatusCode, operation + " answered " + (int)response.StatusCode + ": " + body);
                Assert.Contains("<" + operation + "Response", body);
                return body;
            }
        }

        private static List<string> Controls(string reply)
        {
            var controls = new List<string>();
            // The optional "prefix:" lets the match work whether or not the reply qualifies
            // element names.
            foreach (Match m in Regex.Matches(reply, "<(?:\\w+:)?ControlInfo>(.*?)</(?:\\w+:)?ControlInfo>", RegexOptions.Singleline))
            {
                // A missing child element yields an empty string, since the failed match's group
                // value is empty.
                Func<string, string> field = name => Regex.Match(m.Groups[1].Value, "<(?:\\w+:)?" + name + ">([^<]*)<").Groups[1].Value;
                // Each control becomes "id,name,type,permission", for example "<Amount
                // id>,Amount,TextBox,true".
                controls.Add(field("ControlID") + "," + field("ControlName") + "," + field("ControlType") + "," + field("HasPermission"));
            }
            return controls;
        }

        [Fact]
        public void FormContentServiceListsTheInputControlsOfTheFlowsFinalForm()
        {
            var web = Admin();
            string formId = FinalForm(web, WorkFormXaml);
            string flowId = NewWorkFlow(web, NewWorkFlowGroup(web, Unique("WG")), formId, Unique("Flow"));
            // All four inputs of the work form are listed in form order, with HasPermission true
            // in the reply's lowercase XML form.
            Assert.Equal(new[] {
                Amount + ",Amount,TextBox,true", Reason + ",Reason,TextBox,true",
                Kind + ",Kind,ComboBox,true", Urgent + ",Urgent,CheckBox,true" },
                Controls(Soap("GetControls", "<flowid>" + flowId + "</flowid>")));

            // No flow, no controls.
            Assert.Empty(Controls(Soap("GetControls", "<flowid>" + Guid.NewGuid() + "</flowid>")));
        }

        [Fact]
        public void FormContentServiceAnswersTheUserWorkgroupAndRoleLookUps()
        {
            // GetEndUsers' reply must include the administrator's id. The other three calls are
            // only checked for a successful Response element.
            Assert.Contains(AdminID(), Soap("GetEndUsers"));
            Soap("GetWorkgroups");
            Soap("GetRoles");
            Soap("DoWork");
        }
    }
}
