/*
 * Shows the signed-in user's received messages in a paged grid with localized labels, and lets the
 * user delete them or mark them read. Page_Load and the page-change handler each query messages
 * for the session user, rebuild the grid columns in code, bind the result keyed by MessageID and
 * then fill the pager. The Delete and Set Read handlers collect the IDs of ticked rows, run a
 * batch operation and redirect back to the page. Row binding hides the first three data columns
 * and wires a click script that reads their cell text, so column order is fixed.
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
using System.Web.UI.WebControls.WebParts;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;

public partial class PersonalOffice_MessageReceivedList : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        int iLangResourceID;
        try
        {
            // Any failure here, such as a missing session value, non-numeric text or a value
            // outside the short range, falls back to language resource 3.
            iLangResourceID = short.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            iLangResourceID = 3;
        }

        UIMessageManager uiMsg = UIMessageManager.getInstance();

        FenlaNor.Common.Setting setting = new FenlaNor.Common.Setting();
        setting.EndUserID = Session["oaUserID"].ToString();
        FenlaNor.BusinessLogic.ProcessSettingFind psSetting = new FenlaNor.BusinessLogic.ProcessSettingFind();
        psSetting.Setting = setting;
        // The user's setting is looked up only to size the grid pages, so the page size follows
        // the user's MailNumberPerPage.
        psSetting.GetValidSetting();
        gridviewMessageList.PageSize = psSetting.Setting.MailNumberPerPage;

        lblMessageReceived.Text = uiMsg.get(iLangResourceID, "common.affair.MessageReceived");
        lblMessageSent.Text = uiMsg.get(iLangResourceID, "common.affair.MessageSent");
        lblSendMessage.Text = uiMsg.get(iLangResourceID, "common.affair.SendMessage");
        btnDelete.Text = uiMsg.get(iLangResourceID, "common.button.Delete");
        btnSetRead.Text = uiMsg.get(iLangResourceID, "common.button.SetRead");
        chkShowAll.Text = " " + uiMsg.get(iLangResourceID, "common.button.ShowAll");

        //Set Right
        if (Session["PORight"] == null || int.Parse(Session["PORight"].ToString()) == 0)
        {
            tag2.Visible = false;
            tag3.Visible = false;
        }
        else
        {
            // The binary string is parsed in base 2 into a mask with a single bit set; if that bit
            // is clear in PORight, both tags are hidden just as when the right is missing or zero.
            if ((int.Parse(Session["PORight"].ToString()) & System.Convert.ToInt32("001000000000000000000000000000", 2)) == 0)
            {
                tag2.Visible = false;
                tag3.Visible = false;
            }
        }

        Message message = new Message();
        message.ReceiverID = Session["oaUserID"].ToString();
        // There is no IsPostBack check, so this query and bind run on every request, and the
        // checkbox's posted state is carried to the finder through IsRead.
        message.IsRead = chkShowAll.Checked;
        FenlaNor.BusinessLogic.ProcessMessagesFindByReceiver pmfs = new FenlaNor.BusinessLogic.ProcessMessagesFindByReceiver();
        pmfs.Message = message;
        pmfs.Invoke();

        if (pmfs.IsFound)
        {
            // Columns are rebuilt before DataBind because the bound and template fields must exist
            // when rows are created.
            GridViewInit(uiMsg, iLangResourceID);
            gridviewMessageList.DataSource = pmfs.ResultSet;
            // Keying on MessageID lets the delete, set-read and row-click code read each row's ID
            // through DataKeys by row index.
            gridviewMessageList.DataKeyNames = new string[] { "MessageID" };
            gridviewMessageList.DataBind();
            // The total row count comes from the first table of the result set and drives the
            // pager labels.
            SetPager(iLangResourceID, gridviewMessageList, pmfs.ResultSet.Tables[0].Rows.Count);
            divNodata.Visible = false;
        }
        else
        {
            lblDataNotFound.Text = uiMsg.get(iLangResourceID, "common.message.NoDataFound");
        }
    }

    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {

        // Clearing first keeps columns from doubling when a postback runs both Page_Load and the
        // page-change handler, since each calls this method.
        gridviewMessageList.Columns.Clear();

        // The first three columns carry IsRead, MessageType and ObjectID. Row binding hides them
        // by CSS, and the row click script reads cells 1 and 2, so they must stay at indices 0 to
        // 2.
        BoundField bfIsRead = new BoundField();
        bfIsRead.DataField = "IsRead";

        BoundField bfMessageType = new BoundField();
        bfMessageType.DataField = "MessageType";

        BoundField bfObjectID = new BoundField();
        bfObjectID.DataField = "ObjectID";

        // The delete and set-read handlers look up a control named chkMessage in each data row, so
        // the body template must supply a CheckBox with that ID.
        TemplateField tfChkMessage = new TemplateField();
        tfChkMessage.HeaderTemplate = new GridViewItemTemplate("MessageChkHeader", lang);
        tfChkMessage.ItemTemplate = new GridViewItemTemplate("MessageChkBody", lang);
        tfChkMessage.HeaderStyle.Width = 20;
        tfChkMessage.ItemStyle.Width = 20;
        tfChkMessage.ItemStyle.CssClass = "pl5";

        TemplateField tfChkRead = new TemplateField();
        tfChkRead.HeaderTemplate = new GridViewItemTemplate("MailReadHeader", lang);
        tfChkRead.ItemTemplate = new GridViewItemTemplate("MailReadBody", lang);
        tfChkRead.HeaderStyle.Width = 5;
        tfChkRead.ItemStyle.Width = 5;

        TemplateField tfMessageType = new TemplateField();
        tfMessageType.HeaderText = uiMsg.get(lang, "common.affair.MessageType");
        tfMessageType.ItemTemplate = new GridViewItemTemplate("MessageType", lang);
        tfMessageType.HeaderStyle.Width = 100;
        tfMessageType.ItemStyle.Width = 100;

        TemplateField tfSender = new TemplateField();
        tfSender.HeaderText = uiMsg.get(lang, "common.affair.Sender");
        tfSender.ItemTemplate = new GridViewItemTemplate("Sender", lang);

        // Content lands at index 7, counting the three hidden fields, two checkbox columns, type
        // and sender ahead of it; row binding attaches the click handler to cell 7, so inserting a
        // column before it moves the clickable cell.
        TemplateField tfMessageContent = new TemplateField();
        tfMessageContent.HeaderText = uiMsg.get(lang, "common.affair.MessageContent");
        tfMessageContent.ItemTemplate = new GridViewItemTemplate("MessageContent", lang);

        BoundField bfDeliveryTime = new BoundField();
        bfDeliveryTime.HeaderText = uiMsg.get(lang, "common.affair.DeliveryTime");
        bfDeliveryTime.DataField = "CreateTime";
        bfDeliveryTime.HeaderStyle.Width = 150;
        bfDeliveryTime.ItemStyle.Width = 150;

        gridviewMessageList.Columns.Add(bfIsRead);
        gridviewMessageList.Columns.Add(bfMessageType);
        gridviewMessageList.Columns.Add(bfObjectID);
        gridviewMessageList.Columns.Add(tfChkMessage);
        gridviewMessageList.Columns.Add(tfChkRead);
        gridviewMessageList.Columns.Add(tfMessageType);
        gridviewMessageList.Columns.Add(tfSender);
        gridviewMessageList.Columns.Add(tfMessageContent);
        gridviewMessageList.Columns.Add(bfDeliveryTime);
    }

    protected void btnchkShowAll_CheckedChanged(object sender, EventArgs e)
    {

    }

    protected void btnDelete_Click(object sender, EventArgs e)
    {
        if (IsValid)
        {
            // For example, with the first and third rows ticked and holding IDs 15 and 42, the
            // loop builds "15,42," and the trim below turns it into "15,42".
            string msgIDs = "";
            for (int i = 0; i < gridviewMessageList.Rows.Count; i++)
            {
                CheckBox chk = (CheckBox)gridviewMessageList.Rows[i].FindControl("chkMessage");
                if (chk.Checked == true)
                {
                    msgIDs += gridviewMessageList.DataKeys[i].Value + ",";

                }
            }

            // With nothing ticked no batch call is made, but the redirect below still runs.
            if (!string.IsNullOrEmpty(msgIDs))
            {
                if (msgIDs.LastIndexOf(",") == msgIDs.Length - 1)
                {
                    msgIDs = msgIDs.Substring(0, msgIDs.Length - 1);
                }

                ProcessMessageBatchDelete pmd = new ProcessMessageBatchDelete();
                pmd.MessageIDs = msgIDs;
                // DeleteObject is passed as 2 with the ID list to the batch delete.
                pmd.DeleteObject = 2;

                pmd.Invoke();
            }

            // The redirect reloads the list with fresh data and writes the Show All state into the
            // query string as chk=1 or chk=0.
            if (chkShowAll.Checked == true)
            {
                Response.Redirect("MessageReceivedList.aspx?chk=1");
            }
            else
            {
                Response.Redirect("MessageReceivedList.aspx?chk=0");
            }
        }
    }

    protected void btnSetRead_Click(object sender, EventArgs e)
    {
        if (IsValid)
        {
            // The ID list is built and trimmed exactly as in the delete handler.
            string msgIDs = "";
            for (int i = 0; i < gridviewMessageList.Rows.Count; i++)
            {
                CheckBox chk = (CheckBox)gridviewMessageList.Rows[i].FindControl("chkMessage");
                if (chk.Checked == true)
                {
                    msgIDs += gridviewMessageList.DataKeys[i].Value + ",";

                }
            }

            if (!string.IsNullOrEmpty(msgIDs))
            {
                if (msgIDs.LastIndexOf(",") == msgIDs.Length - 1)
                {
                    msgIDs = msgIDs.Substring(0, msgIDs.Length - 1);
                }

                // The Message object here only carries the values to apply to every listed ID:
                // read, stamped with the server's local time.
                Message message = new Message();
                message.IsRead = true;
                message.ReadTime = DateTime.Now;

                ProcessMessageBatchRead pmr = new ProcessMessageBatchRead();
                pmr.MessageIDs = msgIDs;
                pmr.Message = message;

                pmr.Invoke();
            }

            if (chkShowAll.Checked == true)
            {
                Response.Redirect("MessageReceivedList.aspx?chk=1");
            }
            else
            {
                Response.Redirect("MessageReceivedList.aspx?chk=0");
            }
        }
    }

    protected void gridviewMessageList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // This runs for every row, including the header, so setting the hidden class each time is
        // harmless. CSS hiding, unlike Visible = false, still renders the cells, which keeps the
        // text of cells 1 and 2 available below.
        gridviewMessageList.Columns[0].HeaderStyle.CssClass = "hidden";
        gridviewMessageList.Columns[0].ItemStyle.CssClass = "hidden";
        gridviewMessageList.Columns[0].FooterStyle.CssClass = "hidden";

        gridviewMessageList.Columns[1].HeaderStyle.CssClass = "hidden";
        gridviewMessageList.Columns[1].ItemStyle.CssClass = "hidden";
        gridviewMessageList.Columns[1].FooterStyle.CssClass = "hidden";

        gridviewMessageList.Columns[2].HeaderStyle.CssClass = "hidden";
        gridviewMessageList.Columns[2].ItemStyle.CssClass = "hidden";
        gridviewMessageList.Columns[2].FooterStyle.CssClass = "hidden";

        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // The previous background colour is saved in the page-level script variable c on hover
            // and restored on mouse-out.
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");

            // Clicking the content cell calls the client MessageView function with the row's
            // MessageID, the MessageType cell text and the ObjectID cell text.
            e.Row.Cells[7].Attributes.Add("onclick",
                "javascript:MessageView('" + gridviewMessageList.DataKeys[e.Row.RowIndex].Value +
                "','" + e.Row.Cells[1].Text +
                "','" + e.Row.Cells[2].Text + "')");
        }
    }

    private void SetPager(int lang, GridView gv, int iRowCount)
    {
        // Any exception is swallowed and the pager controls are left as they are. This includes
        // the case where the grid shows no bottom pager row, for example when all rows fit on one
        // page and BottomPagerRow is null.
        try
        {
            Label lblTotalRecords = gv.BottomPagerRow.FindControl("lblTotalRecords") as Label;
            Label lblPage = gv.BottomPagerRow.FindControl("lblPage") as Label;
            LinkButton lbtnFirst = gv.BottomPagerRow.FindControl("lbtnFirst") as LinkButton;
            LinkButton lbtnPrev = gv.BottomPagerRow.FindControl("lbtnPrev") as LinkButton;
            LinkButton lbtnNext = gv.BottomPagerRow.FindControl("lbtnNext") as LinkButton;
            LinkButton lbtnLast = gv.BottomPagerRow.FindControl("lbtnLast") as LinkButton;
            Button btnGo = gv.BottomPagerRow.FindControl("btnGo") as Button;
            Label lblJump = gv.BottomPagerRow.FindControl("lblJump") as Label;
            Functions.GridViewPager(lang, gv, lblTotalRecords, lblPage, lbtnFirst, lbtnPrev, lbtnNext, lbtnLast, lblJump, btnGo, iRowCount);
        }
        catch
        { }
    }

    protected void gridviewMessageList_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The new index must be set before the rebind below so DataBind renders the requested
        // page.
        gridviewMessageList.PageIndex = e.NewPageIndex;

        int iLangResourceID;
        try
        {
            iLangResourceID = short.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            iLangResourceID = 3;
        }

        UIMessageManager uiMsg = UIMessageManager.getInstance();

        // The query repeats Page_Load's so the rebind uses current data and the current Show All
        // state.
        Message message = new Message();
        message.ReceiverID = Session["oaUserID"].ToString();
        message.IsRead = chkShowAll.Checked;
        FenlaNor.BusinessLogic.ProcessMessagesFindByReceiver pmfs = new FenlaNor.BusinessLogic.ProcessMessagesFindByReceiver();
        pmfs.Message = message;
        pmfs.Invoke();

        if (pmfs.IsFound)
        {
            GridViewInit(uiMsg, iLangResourceID);
            gridviewMessageList.DataSource = pmfs.ResultSet;
            gridviewMessageList.DataKeyNames = new string[] { "MessageID" };
            gridviewMessageList.DataBind();
            TextBox inPageNum = (TextBox)gridviewMessageList.BottomPagerRow.FindControl("inPageNum");
            // The page box shows the one-based page number, so PageIndex 2 displays "3".
            inPageNum.Text = (gridviewMessageList.PageIndex + 1).ToString();
            SetPager(iLangResourceID, gridviewMessageList, pmfs.ResultSet.Tables[0].Rows.Count);
            divNodata.Visible = false;
        }
        else
        {
            lblDataNotFound.Text = uiMsg.get(iLangResourceID, "common.message.NoDataFound");
        }
    }

    protected void GridViewMessageList_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "go")
        {
            try
            {
                TextBox inPageNum = (TextBox)gridviewMessageList.BottomPagerRow.FindControl("inPageNum");
                // The typed page number is one-based and is turned into a zero-based index below,
                // so typing 3 asks for PageIndex 2.
                Int32 iPageIndex = Int32.Parse(inPageNum.Text);

                // The page-change handler is called directly with a null sender, as it does not
                // use the sender.
                GridViewPageEventArgs pageArgs = new GridViewPageEventArgs(iPageIndex - 1);
                gridviewMessageList_PageIndexChanging(null, pageArgs);
            }
            catch
            {
                // Non-numeric input such as "abc" throws FormatException, and typing 0 gives index
                // -1, which the PageIndex setter rejects. In both cases the grid falls back to the
                // first page, and any error there is swallowed as well.
                try
                {
                    GridViewPageEventArgs pageArgs = new GridViewPageEventArgs(0);
                    gridviewMessageList_PageIndexChanging(null, pageArgs);
                }
                catch { }
            }
        }

    }


}
