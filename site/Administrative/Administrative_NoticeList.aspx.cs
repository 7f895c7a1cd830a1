/*
 * Lists notices in a paged GridView that can be filtered by a notice-type drop-down and a keyword
 * box, both of which can be prefilled from the query string. On first load, Page_Load sets the
 * labels, applies permission code 000021, fills the drop-down and binds. The query button and
 * paging set the page index and then call gridviewNoticeBind, which runs the query and switches
 * between the grid and the no-data panel. Per row, RowDataBound wires client scripts and publish
 * styling, and RowCommand opens dialogs or deletes a notice. The txtNoticeID box carries a status
 * token from one request to a later postback, where Page_Load turns it into a script call.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.IO;


public partial class Administrative_NoticeList : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        ClassLibraryPublicMethodByAdministrative clms = new ClassLibraryPublicMethodByAdministrative();
        this.lblNewNotice.Text = Resources.Resource.NewMessage; ;
        this.lblQueryConditions.Text = "<font color='#9c9b9b'>"+Resources.Resource.QueryConditions+"</font>";
        this.lblNoticeType.Text = Resources.Resource.NewType;
        this.lblKeywords.Text = Resources.Resource.keyword;
        this.btnOK.Text = Resources.Resource.Query;
        if (!Page.IsPostBack)
        {
            /**权限gridview since20:17:59 2014-1-23**/
            if (new ClassLibraryPublicMethod().GetPermissions("000021") == false)
            {
                this.gridviewNotice.Enabled = false;
                btnOK.Enabled = false;
            }
            // The keyword query value is URL-decoded and passed through hideen before it fills the
            // search box, so gridviewNoticeBind filters by it on first load.
            txtKeywords.Text = hideen(Server.UrlDecode(Request.QueryString["keyword"]));
            dropNoticeType.Items.Clear();
            dropNoticeType.Items.Add("-" + Resources.Resource.Select + "-");
            DataTable dt = clms.NoticeType();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dropNoticeType.Items.Add(dt.Rows[i]["NoticeTypeName"].ToString());
                // Each item is stored at index i + 1 because index 0 holds the placeholder, so row
                // 0's NoticeTypeID goes to item 1.
                dropNoticeType.Items[i + 1].Value = dt.Rows[i]["NoticeTypeID"].ToString();

            }
            /*选择通知类型*/
            if (Request.QueryString["noticetype"] != null)
            {
                // Setting SelectedValue throws ArgumentOutOfRangeException if the resulting value
                // matches no item, because the list is already filled.
                dropNoticeType.SelectedValue = mtdSetStringForSql(Request.QueryString["noticetype"]);
            }
            else
            {
                // The placeholder was added as text only, so its Value equals its text, and
                // selecting by that text works.
                dropNoticeType.SelectedValue = "-" + Resources.Resource.Select + "-";
            }
            gridviewNoticeBind();//数据绑定
        }
        else {
            // Page_Load runs before postback event handlers, so a token written by the delete
            // branch is only read here on a later postback. Clearing the box afterwards makes each
            // message fire once.
            if (txtNoticeID.Text == "DeleteSuccess")
            {
                ClientScript.RegisterStartupScript(this.GetType(), "", "DeleteSuccess();", true);
            }
            if (txtNoticeID.Text == "DeleteFaield")
            {
                ClientScript.RegisterStartupScript(this.GetType(), "", "DeleteFaield();", true);
            }
            if (txtNoticeID.Text == "NoPermissions")
            {
                ClientScript.RegisterStartupScript(this.GetType(), "", "NoPermissions();", true);
            }
            txtNoticeID.Text = "";
        }

        // This also applies on postbacks that skip binding, where the rows come back from view
        // state.
        if (gridviewNotice.Rows.Count == 0)//判断Gridview是否有数据
        {
            divNodata.Visible = true;
            gridviewNotice.Visible = false;
        }
        else
        {
            divNodata.Visible = false;
            gridviewNotice.Visible = true;
        }
    }

    #region 数据绑定
    public void gridviewNoticeBind()
    {
        ClassLibraryPublicMethodByAdministrative clms = new ClassLibraryPublicMethodByAdministrative();
        string NoticeType;
        // When the placeholder is selected, an empty type is passed instead of the placeholder
        // text.
        if (dropNoticeType.SelectedValue.ToString() == "-" + Resources.Resource.Select + "-")
        {
            NoticeType = "";
        }
        else
        {
            NoticeType = dropNoticeType.SelectedValue.ToString();
        }
        DataSet ds = clms.SelectInformationNotice(NoticeType, txtKeywords.Text);
        gridviewNotice.DataSource = ds;
        gridviewNotice.DataBind();
        divNodata.Visible = gridviewNotice.Rows.Count == 0;
        gridviewNotice.Visible = gridviewNotice.Rows.Count > 0;
    }
    #endregion

    #region 查询
    /// <summary>
    /// The page index is reset to 0 so that a new and possibly shorter result is not shown from a
    /// page index beyond its last page.
    /// </summary>
    protected void btnOK_Click(object sender, EventArgs e)
    {
        gridviewNotice.PageIndex = 0;
        // The query runs on the values returned by mtdSqlSafeString, and the boxes show those
        // values afterwards.
        txtNoticeID.Text = mtdSqlSafeString(txtNoticeID.Text);
        txtKeywords.Text = mtdSqlSafeString(txtKeywords.Text);
        gridviewNoticeBind();
    }

    protected void gridviewNotice_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The grid has no declarative data source, so it must be given the new index and rebound
        // here, or the page would not change.
        gridviewNotice.PageIndex = e.NewPageIndex;
        gridviewNoticeBind();
    }

    protected void gridviewNotice_RowDataBound(object sender, GridViewRowEventArgs e)
    {

        //方FF法FF重FF载FF响FF应FF后FF台FF按FF钮FF事FF件FF
        if (e.Row.RowType == DataControlRowType.Header || e.Row.RowType == DataControlRowType.DataRow)
        {
            // Clearing the Edit flag makes the grid render header and data rows with their normal
            // templates, so the FindControl calls below find their links.
            e.Row.RowState &= ~DataControlRowState.Edit;
        }
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            ((LinkButton)e.Row.FindControl("lbtnNoticeID")).Attributes.Add("onclick", "Close(" + e.Row.RowIndex + ");");

            ((LinkButton)e.Row.FindControl("lbtnEdit")).Attributes.Add("onclick", "Edit();");

            ((Button)e.Row.FindControl("buttonDetails")).Attributes.Add("onclick", "Details();return false;");

            /**权限gridview since20:18:02 2014-1-23**/
            if (new ClassLibraryPublicMethod().GetPermissions("000021") == false)
            {
                ((LinkButton)e.Row.FindControl("lbtnEdit")).Enabled = false;
                ((LinkButton)e.Row.FindControl("lbtnDelete")).Enabled = false;
            }

            //启用发布
            ClassLibraryPublicMethodByAdministrative clms = new ClassLibraryPublicMethodByAdministrative();
            DataSet ds1 = clms.NewsPermission("OA_Notice");
            // Exactly one returned row disables the publish link. With any other count it stays
            // enabled and gets styled below.
            if (ds1.Tables[0].Rows.Count == 1)
            {
                ((LinkButton)e.Row.FindControl("lbtnIsPublish")).Enabled = false;
            }

            DataRowView drv = e.Row.DataItem as DataRowView;
            if (((LinkButton)e.Row.FindControl("lbtnIsPublish")).Enabled == true)
            {
                // An IsPublish value of "0" shows the SelectIsPublish text and calls IsPublish
                // with the row index. A value of "1" calls NotIsPublish instead. Any other value
                // leaves the link unchanged.
                if (drv["IsPublish"].ToString() == "0")
                {
                    ((LinkButton)e.Row.FindControl("lbtnIsPublish")).CssClass = "lbtnNo";
                    string tip = Resources.Resource.SelectIsPublish; ;
                    ((LinkButton)e.Row.FindControl("lbtnIsPublish")).Text = tip;
                    ((LinkButton)e.Row.FindControl("lbtnIsPublish")).Attributes.Add("onclick", "IsPublish(" + e.Row.RowIndex + ")");
                }
                else if (drv["IsPublish"].ToString() == "1")
                {
                    ((LinkButton)e.Row.FindControl("lbtnIsPublish")).CssClass = "lbtnYes";
                    string notip = Resources.Resource.SelectIsPublishl;
                    ((LinkButton)e.Row.FindControl("lbtnIsPublish")).Text = notip;
                    ((LinkButton)e.Row.FindControl("lbtnIsPublish")).Attributes.Add("onclick", "NotIsPublish(" + e.Row.RowIndex + ")");
                }
            }
        }
    }
    #endregion

    #region 附件
    protected void GridViewNotice_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "NoticeID")
        {
            txtNew ss = new txtNew();
            // CommandArgument is split on ':' into positional fields: 0 is the notice ID, 1 the
            // title, 2 the content, 3 the status text and 4 the permissions ID. If a field itself
            // contains ':', the later indices shift.
            ss.lblCorrelationTitleValue.Text = e.CommandArgument.ToString().Split(':')[1];
            ss.lblNewsContextValue.Text = e.CommandArgument.ToString().Split(':')[2];
            // Only the first 10 characters of field 3 are kept. A shorter field makes Substring
            // throw.
            ss.lblStatusValue.Text = e.CommandArgument.ToString().Split(':')[3].ToString().Substring(0, 10);
            ss.txtPermissionsID.Text = e.CommandArgument.ToString().Split(':')[4].ToString().Trim();
            ss.lblRelevantName.Text = Request.QueryString["username"];
            ss.lblCorrelationIDAdd.Text = e.CommandArgument.ToString().Split(':')[0].ToString().Trim();

            ClassLibraryPublicMethodByAdministrative clms = new ClassLibraryPublicMethodByAdministrative();
            DataSet dss = clms.OAAdvInformationSelect(ss.lblCorrelationIDAdd.Text.ToString().Trim());
            // The filelogo column is added at runtime and filled with an icon path for each
            // attachment row.
            dss.Tables[0].Columns.Add("filelogo");
            for (int i = 0; i <= dss.Tables[0].Rows.Count - 1; i++)
            {
                string filepath = dss.Tables[0].Rows[i]["FilePath"].ToString().Trim();
                FileInfo fileInfo = new FileInfo(filepath);
                string extendName = fileInfo.Extension;
                string imgUrl = "../Assets/FileStructure/";
                // FileInfo.Extension includes the dot, and these comparisons are case-sensitive,
                // so ".DOC" falls through to icon_All.gif. For example, "plan.xlsx" gets
                // "../Assets/FileStructure/icon_2013.gif".
                if (extendName == ".doc" || extendName == ".docx")
                {
                    imgUrl = imgUrl += "icon_2003.gif";
                }
                else if (extendName == ".xls" || extendName == ".xlsx")
                {
                    imgUrl = imgUrl += "icon_2013.gif";
                }
                else if (extendName == ".jpg" || extendName == ".jpeg" || extendName == ".png" || extendName == ".bmp" || extendName == ".gif")
                {
                    imgUrl = imgUrl += "image1.gif";
                }
                else if (extendName == ".txt")
                {
                    imgUrl = imgUrl += "txt.gif";
                }
                else
                {
                    imgUrl = imgUrl += "icon_All.gif";
                }

                dss.Tables[0].Rows[i]["filelogo"] = imgUrl;
            }
            ss.gridviewAdd.DataSource = dss;
            ss.gridviewAdd.DataBind();
            ss.ShowDialog();
            // The list is rebound after the dialog returns, so it reflects changes made there.
            gridviewNoticeBind();
        }
        if (e.CommandName == "AddCorrelation")
        {
            AdmAddCorrelation dd = new AdmAddCorrelation();
            dd.lblCorrelationIDAdd.Text = e.CommandArgument.ToString();
            dd.ShowDialog();
            gridviewNoticeBind();
        }
        if (e.CommandName == "ViewHelpMsg")
        {
            Notify bb = new Notify();
            bb.lblCorrelationIDhelp.Text = e.CommandArgument.ToString();
            bb.ShowDialog();
        }

        if (e.CommandName == "delete")
        {
            ClassLibraryPublicMethodByAdministrative clms = new ClassLibraryPublicMethodByAdministrative();
            // Only a return value of 1 counts as success. Any other value stores the failure
            // token, which Page_Load turns into a script call on a later postback.
            if (clms.NoticeDelete(e.CommandArgument.ToString()) == 1)
            {
                txtNoticeID.Text = "DeleteSuccess";
            }
            else
            {
                txtNoticeID.Text = "DeleteFaield";
            }
            gridviewNoticeBind();
        }

    }
    #endregion 
}
