/*
 * Lists the messages the session user has sent in a paged GridView whose columns are built in
 * code, and deletes the rows the user checks. Page_Load reads the language and user ID from
 * session, applies the user's page size, localizes the labels, queries messages by sender and
 * binds them. The paging handler runs the same query and bind with a new page index. The "go" row
 * command turns a typed page number into an index and calls the paging handler. Delete joins the
 * checked rows' keys, runs a batch delete and redirects back to this page.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using FenlaNor.Common;
using FenlaNor.BusinessLogic;
using FenlaNor.Operational;

public partial class PersonalOffice_MessageSentList : System.Web.UI.Page
{
    /// <summary>
    /// Rebuilds every grid column from scratch, with headers from UIMessageManager in the given
    /// language; it runs before each DataBind, in both Page_Load and the paging handler.
    /// </summary>
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        // Clearing first keeps a second call in the same request from appending a duplicate set of
        // columns.
        gridviewMessageList.Columns.Clear();

        // Column 0 binds the IsRead field; gridviewMessageList_RowDataBound hides it with the
        // "hidden" CSS class, so it is in the grid but not shown.
        BoundField chkBoundField = new BoundField();
        chkBoundField.DataField = "IsRead";

        TemplateField chkHeader = new TemplateField();
        chkHeader.HeaderTemplate = new GridViewItemTemplate("MessageChkHeader", lang);
        chkHeader.ItemTemplate = new GridViewItemTemplate("MessageChkBody", lang);
        chkHeader.HeaderStyle.Width = 20;
        chkHeader.ItemStyle.Width = 20;
        chkHeader.ItemStyle.CssClass = "pl5";

        TemplateField MailReadHeader = new TemplateField();
        MailReadHeader.HeaderTemplate = new GridViewItemTemplate("MailReadHeader", lang);
        MailReadHeader.ItemTemplate = new GridViewItemTemplate("MailReadBody", lang);
        MailReadHeader.HeaderStyle.Width = 5;
        MailReadHeader.ItemStyle.Width = 5;

        TemplateField MessageTypeBF = new TemplateField();
        MessageTypeBF.HeaderText = uiMsg.get(lang, "common.affair.MessageType");
        MessageTypeBF.ItemTemplate = new GridViewItemTemplate("MessageType", lang);
        MessageTypeBF.HeaderStyle.Width = 100;
        MessageTypeBF.ItemStyle.Width = 100;

        BoundField ReceiverNameBf = new BoundField();
        ReceiverNameBf.HeaderText = uiMsg.get(lang, "common.affair.Recipient");
        ReceiverNameBf.DataField = "ReceiverName";

        TemplateField messageSubjectBf = new TemplateField();
        messageSubjectBf.HeaderText = uiMsg.get(lang, "common.affair.MessageContent");
        messageSubjectBf.ItemTemplate = new GridViewItemTemplate("MessageContent", lang);

        BoundField DeliveryTimeBf = new BoundField();
        DeliveryTimeBf.HeaderText = uiMsg.get(lang, "common.affair.DeliveryTime");
        DeliveryTimeBf.DataField = "CreateTime";
        DeliveryTimeBf.HeaderStyle.Width = 150;
        DeliveryTimeBf.ItemStyle.Width = 150;


        // The order of these adds fixes the cell indexes used elsewhere: 0 IsRead, 1 checkbox, 2
        // read marker, 3 type, 4 recipient, 5 content, 6 time, so Cells[5] in RowDataBound is the
        // content cell.
        gridviewMessageList.Columns.Add(chkBoundField);
        gridviewMessageList.Columns.Add(chkHeader);
        gridviewMessageList.Columns.Add(MailReadHeader);
        gridviewMessageList.Columns.Add(MessageTypeBF);
        gridviewMessageList.Columns.Add(ReceiverNameBf);
        gridviewMessageList.Columns.Add(messageSubjectBf);
        gridviewMessageList.Columns.Add(DeliveryTimeBf);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        int lang;
        // A missing session value throws on ToString and a non-numeric one throws in Parse; both
        // fall back to language 3.
        try
        {
            lang = Int16.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            lang = 3;
        }

        UIMessageManager uiMsg = UIMessageManager.getInstance();
        FenlaNor.Common.Setting setting = new FenlaNor.Common.Setting();
        setting.EndUserID = Session["oaUserID"].ToString();
        FenlaNor.BusinessLogic.ProcessSettingFind processSettingFind = new FenlaNor.BusinessLogic.ProcessSettingFind();
        processSettingFind.Setting = setting;
        // GetValidSetting fills processSettingFind.Setting for this user, and its
        // MailNumberPerPage becomes the grid's page size.
        processSettingFind.GetValidSetting();
        gridviewMessageList.PageSize = processSettingFind.Setting.MailNumberPerPage; //显示每页的条数

        lblMessageReceived.Text = uiMsg.get(lang, "common.affair.MessageReceived");
        lblMessageSent.Text = uiMsg.get(lang, "common.affair.MessageSent");
        lblSendMessage.Text = uiMsg.get(lang, "common.affair.SendMessage");

        btnDelete.Text = uiMsg.get(lang, "common.button.Delete");

        FenlaNor.Common.Message message = new FenlaNor.Common.Message();
        message.SenderID = Session["oaUserID"].ToString();

        ProcessMessagesFindBySender processMessagesFindBySender = new ProcessMessagesFindBySender();
        processMessagesFindBySender.Message = message;
        processMessagesFindBySender.Invoke();
        // When nothing is found the grid keeps no columns or data and divNodata stays visible with
        // the localized "no data" text.
        if (processMessagesFindBySender.IsFound)
        {
            GridViewInit(uiMsg, lang);
            this.gridviewMessageList.DataSource = processMessagesFindBySender.ResultSet;
            // MessageID is the data key that RowDataBound puts into the click script and
            // btnDelete_Click collects for deletion.
            this.gridviewMessageList.DataKeyNames = new string[] { "MessageID" };
            this.gridviewMessageList.DataBind();
            // The full row count of the first table is passed so the pager can show total records,
            // not just this page's rows.
            this.SetPager(lang, this.gridviewMessageList, processMessagesFindBySender.ResultSet.Tables[0].Rows.Count);

            divNodata.Visible = false;
        }
        else
        {
            lblDataNotFound.Text = uiMsg.get(lang, "common.message.NoDataFound");
        }
    }
    protected void gridviewMessageList_RowDataBound(object sender, GridViewRowEventArgs e)
    {

        // Runs for every row, header and footer included, and re-marks column 0 hidden each time.
        gridviewMessageList.Columns[0].HeaderStyle.CssClass = "hidden";
        gridviewMessageList.Columns[0].ItemStyle.CssClass = "hidden";
        gridviewMessageList.Columns[0].FooterStyle.CssClass = "hidden";

        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // The row's current background is saved in the script variable c, and onmouseout
            // restores it.
            e.Row.Attributes.Add("onmouseover",
                 "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");

            e.Row.Attributes.Add("onmouseout",
                 "this.style.backgroundColor=c");

            // Only the content cell is clickable; it calls the client function MessageView with
            // this row's MessageID.
            e.Row.Cells[5].Attributes.Add(
                    "onclick", "javascript:MessageView('" +
                    gridviewMessageList.DataKeys[e.Row.RowIndex].Value + "')"
                );

        }
    }
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        if (this.IsValid)
        {
            string messageIDs = "";
            // Each row's chkMessage checkbox comes from the "MessageChkBody" item template.
            for (int i = 0; i < gridviewMessageList.Rows.Count; i++)
            {
                CheckBox chkMessage = (CheckBox)this.gridviewMessageList.Rows[i].FindControl("chkMessage");
                if (chkMessage.Checked)
                {
                    messageIDs += gridviewMessageList.DataKeys[i].Value + ",";
                }
            }
            // If no box is checked, nothing is deleted, but the page still redirects.
            if (!string.IsNullOrEmpty(messageIDs))
            {
                // Strips the trailing comma the loop leaves: for two checked rows with keys 12 and
                // 15, "12,15," becomes "12,15".
                if (messageIDs.LastIndexOf(',') == messageIDs.Length - 1)
                {
                    messageIDs = messageIDs.Substring(0, messageIDs.Length - 1);
                }
                ProcessMessageBatchDelete processMessageBatchDelete = new ProcessMessageBatchDelete();
                processMessageBatchDelete.MessageIDs = messageIDs;
                processMessageBatchDelete.DeleteObject = 1;
                processMessageBatchDelete.Invoke();
            }
            // The redirect reloads the page as a fresh GET, so the list is queried again without
            // the deleted rows.
            Response.Redirect("MessageSentList.aspx");
        }
    }
    /// <summary>
    /// Finds the pager template's labels and buttons in the bottom pager row and passes them to
    /// Functions.GridViewPager with the total row count.
    /// </summary>
    private void SetPager(int lang, GridView gv, int iRowCount)
    {
        // If the pager row or a lookup throws, the empty catch leaves the pager unset and the page
        // still renders.
        try
        {
            Label lblTotalRecords = gv.BottomPagerRow.FindControl("lblTotalRecords") as Label;
            Label lblPage = gv.BottomPagerRow.FindControl("lblPage") as Label;
            LinkButton lbtnFirst = gv.BottomPagerRow.FindControl("lbtnFirst") as LinkButton;
            LinkButton lbtnPrev = gv.BottomPagerRow.FindControl("lbtnPrev") as LinkButton;
            LinkButton lbtnNext = gv.BottomPagerRow.FindControl("lbtnNext") as LinkButton;
            LinkButton lbtnLast = gv.BottomPagerRow.FindControl("lbtnLast") as LinkButton;
            Button btnGo = gv.BottomPagerRow.FindControl("btnGo") as Button;              //页数跳转按钮
            Label lblJump = gv.BottomPagerRow.FindControl("lblJump") as Label;              //页数跳转label
            Functions.GridViewPager(lang, gv, lblTotalRecords, lblPage, lbtnFirst, lbtnPrev, lbtnNext, lbtnLast, lblJump, btnGo, iRowCount);
        }
        catch
        {
        }

    }
    /// <summary>
    /// Also called directly by GridViewMessageList_RowCommand with a null sender, which this method
    /// never reads.
    /// </summary>
    protected void gridviewMessageList_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The index is set before DataBind so the bind shows the requested page.
        gridviewMessageList.PageIndex = e.NewPageIndex;

        int lang;
        try
        {
            lang = Int16.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            lang = 3;
        }

        UIMessageManager uiMsg = UIMessageManager.getInstance();
        FenlaNor.Common.Message message = new FenlaNor.Common.Message();
        message.SenderID = Session["oaUserID"].ToString();

        ProcessMessagesFindBySender processMessagesFindBySender = new ProcessMessagesFindBySender();
        processMessagesFindBySender.Message = message;
        processMessagesFindBySender.Invoke();
        if (processMessagesFindBySender.IsFound)
        {
            GridViewInit(uiMsg, lang);
            this.gridviewMessageList.DataSource = processMessagesFindBySender.ResultSet;
            this.gridviewMessageList.DataKeyNames = new string[] { "MessageID" };
            this.gridviewMessageList.DataBind();
            TextBox inPageNum = (TextBox)this.gridviewMessageList.BottomPagerRow.FindControl("inPageNum");
            // The box shows the one-based page: PageIndex 2 displays "3".
            inPageNum.Text = (gridviewMessageList.PageIndex + 1).ToString();
            this.SetPager(lang, this.gridviewMessageList, processMessagesFindBySender.ResultSet.Tables[0].Rows.Count);
            divNodata.Visible = false;
        }
        else
        {
            lblDataNotFound.Text = uiMsg.get(lang, "common.message.NoDataFound");
        }
    }
    /// <summary>
    /// Handles the pager's jump button, whose command name is "go"; other commands are ignored.
    /// </summary>
    protected void GridViewMessageList_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        try
        {
            if (e.CommandName == "go")
            {
                TextBox inPageNum = (TextBox)this.gridviewMessageList.BottomPagerRow.FindControl("inPageNum");
                // The typed number is one-based, so an entry of 3 asks for page index 2.
                int i = int.Parse(inPageNum.Text);
                GridViewPageEventArgs eventArgs = new GridViewPageEventArgs(i - 1);
                gridviewMessageList_PageIndexChanging(null, eventArgs);
            }

        }
        catch
        {
            try
            {
                GridViewPageEventArgs eventArgs = new GridViewPageEventArgs(0);
                gridviewMessageList_PageIndexChanging(null, eventArgs);
            }
            catch
            {
            }
        }
    }

}
