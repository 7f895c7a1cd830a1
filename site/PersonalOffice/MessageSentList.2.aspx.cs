/*
 * Lists messages for the user in Session["oaUserID"] in a paged grid, with localized labels and
 * both per-row and bulk removal. Page_Load fills the labels only on the first request. Every
 * handler that changes data or paging then calls ProcessMessageSent, which re-queries, re-binds
 * the grid and shows the no-data panel when the first result table is empty. Rows whose IsRead
 * value is not "1" are shown in bold.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;

public partial class PersonalOffice_MessageSentList : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            int langID;
            // A missing session value or non-numeric text throws, and the catch falls back to
            // language 3.
            try
            {
                langID = int.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                langID = 3;
            }

            UIMessageManager umm = UIMessageManager.getInstance();

            lblMessageReceived.Text = umm.get(langID, "common.mail.MessageReceived");
            lblMessageSent.Text = umm.get(langID, "common.mail.MessageSent");
            lblSendMessage.Text = umm.get(langID, "common.mail.SendMessage");

            btnDelete.Text = umm.get(langID, "common.button.Delete");

            lblDataNotFound.Text = umm.get(langID, "common.message.NoData");

            ProcessMessageSent();
        }
    }

    protected void gridviewMessageList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Only data rows not in edit state are styled; header, footer, pager and editing rows are
        // skipped.
        if((e.Row.RowState & DataControlRowState.Edit) == 0 && e.Row.RowType == DataControlRowType.DataRow)
        {
            HyperLink link = (HyperLink)e.Row.FindControl("lnkMessageSent");

            // Any IsRead value other than "1", such as "0", leaves the link bold.
            if (DataBinder.GetDataItemPropertyValue(e.Row.DataItem, "IsRead").ToString() == "1")
            {
                link.Font.Bold = false;
            }
            else
            {
                link.Font.Bold = true;
            }
        }
    }

    protected void GridViewMessageList_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // Only the "Remove" command sends the row's message ID to ProcessMessageModify, but every
        // command still ends with a re-bind.
        switch (e.CommandName)
        {
            case "Remove":
                Messages msg = new Messages();
                msg.MessageID = e.CommandArgument.ToString();

                ProcessMessageModify ptm = new ProcessMessageModify();
                ptm.Message = msg;
                ptm.Invoke();
                
                break;
        }

        ProcessMessageSent();
    }

    protected void gridviewMessageList_PageIndexChanging(Object sender, GridViewPageEventArgs e)
    {
        // PageIndex must be set before re-binding, or the grid would bind the old page.
        gridviewMessageList.PageIndex = e.NewPageIndex;

        ProcessMessageSent();
    }

    protected void btnDelete_Click(object sender, EventArgs e)
    {
        // Rows holds only the current page, and DataKeys[i] is the key of Rows[i], so each checked
        // box maps to its own message ID.
        for (int i = 0; i < gridviewMessageList.Rows.Count; i++)
        {
            GridViewRow gr = gridviewMessageList.Rows[i];
            CheckBox cb = (CheckBox)gr.FindControl("cboxSelect");
            if (cb != null && cb.Checked)
            {
                Messages msg = new Messages();
                msg.MessageID = gridviewMessageList.DataKeys[i].Value.ToString();

                ProcessMessageModify ptm = new ProcessMessageModify();
                ptm.Message = msg;
                ptm.Invoke();
            }
        }

        ProcessMessageSent();
    }

    protected void ProcessMessageSent()
    {
        MessageRecipients msgrsRequest = new MessageRecipients();
        // The session must hold oaUserID, and the query is limited to that owner.
        msgrsRequest.OwnerID = Session["oaUserID"].ToString();

        ProcessMessageFind pmSent = new ProcessMessageFind();
        pmSent.MessageRecipients = msgrsRequest;
        pmSent.Invoke();

        gridviewMessageList.DataSource = pmSent.ResultSet;
        gridviewMessageList.DataBind();

        // The no-data panel follows the first table's row count; for example, 0 rows shows it and
        // 1 or more hides it.
        if (pmSent.ResultSet.Tables[0].Rows.Count == 0)
        {
            divNodata.Style["display"] = "block";
        }
        else
        {
            divNodata.Style["display"] = "none";
        }
    }

    /// <summary>
    /// Typed accessors that cast the context's profile and application instance.
    /// </summary>
    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return ((System.Web.Profile.DefaultProfile)(this.Context.Profile)); }
    }
    protected ASP.global_asax ApplicationInstance
    {
        get { return ((ASP.global_asax)(this.Context.ApplicationInstance)); }
    }
}
