/*
 * Code-behind for the new-mail composition screen. Page_Load gets the session and closes the
 * window when no staff member is signed in. On first display it fills the To, Cc and Bcc fields
 * with the author's name and department and creates a per-user attachment folder. OnInit styles
 * the buttons and labels. The send and draft buttons both call UpdateMail with a flag and then
 * OpenMailManage, and the delete button removes the attachment folder first. Three RowDataBound
 * handlers turn each grid row's Cc/Bcc link labels into plain text labels filled from ViewState.
 */
using System;
using System.Data;
using System.Configuration;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FenlaNor.BusinessLogic;

/// <summary>
/// 新規作成画面
/// </summary>
public partial class PersonalOffice_MailEdit : PageBase
{
    #region フォームイベント

    /// <summary>
    /// 初期表示のイベント
    /// </summary>
    /// <param name="sender">ページ本体</param>
    protected void Page_Load(object sender, EventArgs e)
    {
        //SessValueクラスをインスタンス化
        sessvalue = FenlaNor.BusinessLogic.Session.Get();

        // A staff ID of 0 means no signed-in staff member, and the window is asked to close.
        // Response.Write does not end the request, so Page_Load returns here.
        if (((SessValue)sessvalue).staffId == 0)
        {
            Response.Write("<script language=javascript>window.close();</script>");
            return;
        }

        //configファイルから添付ファイルディレクトリを取得
        FilePath = ConfigurationManager.AppSettings.Get("Document");
        // Path and FilePath both hold the configured document folder, and the attachment paths
        // below are built from FilePath.
        Path = FilePath;

        //初回表示の場合、以下の処理を実行
        if (!IsPostBack)
        {
            //セッション情報を取得
            SessValue sessdata = FenlaNor.BusinessLogic.Session.Get();

            //作成者表記に使用する職員情報を取得
            Staff staffbiz = new Staff(sessdata);

            //職員IDから作成者職員情報を取得
            DataTable senderstaffdt = staffbiz.GetStaffInformationByStaffId(((SessValue)sessvalue).staffId);

            //職員ビジネスロジックオブジェクトクリア
            staffbiz = null;

            //部署ビジネスロジックをインスタンス化
            Department departBiz = new Department(sessdata);

            //部署コードから部署名を取得
            DataTable departmentdt = departBiz.GetDepartmentNameByDepartmentCode(Int32.Parse(senderstaffdt.Rows[0]["DepartmentCode"].ToString()));

            //部署ビジネスロジックオブジェクトクリア
            departBiz = null;

            //宛名、Cc、Bccの各テキストボックスに作成者情報を格納
            txtAddressee.Text = ((SessValue)sessvalue).staffName;
            // Cc gets only the staff name, while Bcc, hidSender and txtBccMember get
            // "department,name" (for example "Dept,Name"), taken from the first row of the
            // department lookup.
            txtCc.Text = ((SessValue)sessvalue).staffName;
            txtBcc.Text = departmentdt.Rows[0]["DepartmentName"].ToString() + "," + ((SessValue)sessvalue).staffName;

            // The Cc and Bcc check boxes start ticked, matching the fields that were just filled.
            chkCc.Checked = true;
            chkBcc.Checked = true;

            //hidSenderに作成者情報を格納
            hidSender.Value = departmentdt.Rows[0]["DepartmentName"].ToString() + "," + ((SessValue)sessvalue).staffName;

            //作成者情報をtxtToMemberに格納
            txtToMember.Text = ((SessValue)sessvalue).staffName;

            //作成者情報をtxtCcMemberに格納
            txtCcMember.Text = ((SessValue)sessvalue).staffName;

            //作成者情報をtxtBccMemberに格納
            txtBccMember.Text = departmentdt.Rows[0]["DepartmentName"].ToString() + "," + ((SessValue)sessvalue).staffName;

            //添付ファイル用ディレクトリが存在しない場合、ディレクトリを新規作成
            string dir = FilePath + "\\TmpMail\\" + ((SessValue)sessvalue).userId;

            Session["dir"] = dir;
            // CreateDirectory also creates any missing parent folders, such as TmpMail itself.
            if (!System.IO.Directory.Exists(dir))
            {
                System.IO.Directory.CreateDirectory(dir);
            }

            //集計期間コンテンツの初回分を作成する
            SessValue session = FenlaNor.BusinessLogic.Session.Get();
            // The year and month option strings are joined with no separator and kept in
            // hidYearMonth.
            CreateAccountingTerm acountingTerm = new CreateAccountingTerm(session);
            String year = acountingTerm.CreateYearOption();
            String month = acountingTerm.CreateMonthOption();

            hidYearMonth.Text = year + month;
        }
    }

    /// <summary>
    /// Unload runs on every request, including the early-return case with no staff member.
    /// sessvalue is fetched again in each Page_Load, so disposing it here is tied to this one
    /// request.
    /// </summary>
    protected void Page_Unload(object sender, EventArgs e)
    {
        ((SessValue)sessvalue).Dispose();
    }

    /// <summary>
    /// Widens the addressee area to 700px and swaps the visible box from txtAddressee to
    /// txtToMember. OpenStaffTree does the reverse.
    /// </summary>
    protected void OpenDepartTree()
    {
        divAddressee.Style[HtmlTextWriterStyle.Width] = "700px";

        txtAddressee.Style[HtmlTextWriterStyle.Display] = "none";
        txtToMember.Style[HtmlTextWriterStyle.Display] = "block";
    }

    /// <summary>
    /// Narrows the addressee area to 350px and shows txtAddressee in place of txtToMember.
    /// </summary>
    protected void OpenStaffTree()
    {
        divAddressee.Style[HtmlTextWriterStyle.Width] = "350px";

        txtToMember.Style[HtmlTextWriterStyle.Display] = "none";
        txtAddressee.Style[HtmlTextWriterStyle.Display] = "block";
    }

    #endregion

    #region cssから設定されるコントロールのスタイルをソースコードに変更するメソッド

    /// <summary>
    /// 初期表示処理イベント
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        //継承元の処理を実行
        base.OnInit(e);

        //更新系ボタンのスタイルを設定
        btnDelete.Attributes.Add("class", "regular");
        btnSaveDraft.Attributes.Add("class", "regular");
        btnSend.Attributes.Add("class", "send");
        // display:none hides the button but keeps it in the rendered page. Visible=false would not
        // render it at all.
        btnSendTrue.Style.Value = "display: none";

        lnkAddressee.Style.Value = HtmlTextWriterStyle.FontSize + ":" + HtmlTextWriterStyle.FontSize + "px";
        lnkAddressee.Style.Value = HtmlTextWriterStyle.TextDecoration + ":" + "underline" + ";";
        lnkAddressee.Style.Value = HtmlTextWriterStyle.BackgroundColor + ":" + "#FFF" + ";";
        lnkAddressee.Style.Value = HtmlTextWriterStyle.Color + ":" + "#5555DD" + ";";
        lnkAddressee.Style.Value = HtmlTextWriterStyle.Border + ":" + "0px" + ";";
        lnkAddressee.Style.Value = HtmlTextWriterStyle.Cursor + ":" + "pointer" + ";";

        lblAddCc.ForeColor = System.Drawing.Color.FromArgb(10066329);
        lblHidCc.ForeColor = System.Drawing.Color.FromArgb(10066329);
        lblAddBcc.ForeColor = System.Drawing.Color.FromArgb(10066329);
        lblHidBcc.ForeColor = System.Drawing.Color.FromArgb(10066329);
    }
    #endregion

    #region ボタンイベント
    /// <summary>
    /// 送信ボタンクリックのイベント
    /// </summary>
    /// <param name="sender">ページ本体</param>
    protected void btnSendTrue_Click(object sender, EventArgs e)
    {
        //ボタン重複押下防止
        btnSendTrue.Enabled = false;

        // The send path passes 1 to UpdateMail, and the draft path passes 0. Both then go to
        // OpenMailManage.
        UpdateMail(1);
        OpenMailManage();

        // The button is re-enabled only after UpdateMail and OpenMailManage have returned.
        btnSendTrue.Enabled = true;
    }
    /// <summary>
    /// 下書きに保存ボタンクリックのイベント
    /// </summary>
    /// <param name="sender">ページ本体</param>
    protected void btnSaveDraft_Click(object sender, EventArgs e)
    {
        // Keeps focus on the clicked button after the partial postback handled by ScriptManager1.
        ScriptManager1.SetFocus(sender as Button);

        UpdateMail(0);
        OpenMailManage();
    }
    /// <summary>
    /// 削除ボタンクリックのイベント
    /// </summary>
    /// <param name="sender">ページ本体</param>
    protected void btnDelete_Click(object sender, EventArgs e)
    {
        ScriptManager1.SetFocus(sender as Button);

        //添付ファイル用ディレクトリを削除
        string dir = FilePath + "\\TmpMail\\" + ((SessValue)sessvalue).userId;

        // FilePath is valid here because Page_Load sets it on every request, and Page_Load runs
        // before postback click events.
        DeleteFileDirectory(dir);

        OpenMailManage();
    }

    /// <summary>
    /// Header and footer rows are skipped. For each data row, every ViewState entry is checked: the
    /// "Cc" key fills the Cc text label, and any other key fills the Bcc one. Example: with
    /// ViewState {"Cc": "x"}, lblgridviewTextCc shows "x" and lblgridviewLinkCc is hidden.
    /// </summary>
    protected void gridviewWorkgroup_RowDataBound(object sender, GridViewRowEventArgs e)
    {

        if (e.Row.RowType != DataControlRowType.DataRow)
        {
            return;
        }

        Control gridContChange;
        // Every ViewState entry that is not "Cc" falls into the Bcc branch, so when several exist,
        // the last one visited sets the label text.
        foreach (DictionaryEntry Item in ViewState)
        {
            if (Item.Key.ToString() == "Cc")
            {
                gridContChange = e.Row.FindControl("lblgridviewTextCc");

                // A row without the label stops the whole loop, so later ViewState entries are not
                // applied to that row.
                if (((Label)gridContChange) == null)
                {
                    break;
                }

                gridContChange.Visible = true;
                ((Label)gridContChange).Text = Convert.ToString(((StateItem)Item.Value).Value);
                // The link label is hidden only after its text counterpart has been found and
                // shown.
                e.Row.FindControl("lblgridviewLinkCc").Visible = false;
            }
            else
            {
                gridContChange = e.Row.FindControl("lblgridviewTextBcc");

                if (((Label)gridContChange) == null)
                {
                    break;
                }

                gridContChange.Visible = true;
                ((Label)gridContChange).Text = Convert.ToString(((StateItem)Item.Value).Value);
                e.Row.FindControl("lblgridviewLinkBcc").Visible = false;
            }
        }
    }

    /// <summary>
    /// Same logic as gridviewWorkgroup_RowDataBound, applied to the controls ending in "2".
    /// </summary>
    protected void gridviewWorkgroup2_RowDataBound(object sender, GridViewRowEventArgs e)
    {

        if (e.Row.RowType != DataControlRowType.DataRow)
        {
            return;
        }

        Control gridContChange;
        foreach (DictionaryEntry Item in ViewState)
        {
            if (Item.Key.ToString() == "Cc")
            {
                gridContChange = e.Row.FindControl("lblgridviewTextCc2");

                // As in the first grid, a missing label ends the loop for this row.
                if (((Label)gridContChange) == null)
                {
                    break;
                }

                gridContChange.Visible = true;
                ((Label)gridContChange).Text = Convert.ToString(((StateItem)Item.Value).Value);
                e.Row.FindControl("lblgridviewLinkCc2").Visible = false;
            }
            else
            {
                gridContChange = e.Row.FindControl("lblgridviewTextBcc2");

                if (((Label)gridContChange) == null)
                {
                    break;
                }

                gridContChange.Visible = true;
                ((Label)gridContChange).Text = Convert.ToString(((StateItem)Item.Value).Value);
                e.Row.FindControl("lblgridviewLinkBcc2").Visible = false;
            }
        }
    }

    /// <summary>
    /// Same logic again, applied to the controls ending in "3".
    /// </summary>
    protected void gridviewWorkgroup3_RowDataBound(object sender, GridViewRowEventArgs e)
    {

        if (e.Row.RowType != DataControlRowType.DataRow)
        {
            return;
        }

        Control gridContChange;
        foreach (DictionaryEntry Item in ViewState)
        {
            if (Item.Key.ToString() == "Cc")
            {
                gridContChange = e.Row.FindControl("lblgridviewTextCc3");

                // As in the first grid, a missing label ends the loop for this row.
                if (((Label)gridContChange) == null)
                {
                    break;
                }

                gridContChange.Visible = true;
                ((Label)gridContChange).Text = Convert.ToString(((StateItem)Item.Value).Value);
                e.Row.FindControl("lblgridviewLinkCc3").Visible = false;
            }
            else
            {
                gridContChange = e.Row.FindControl("lblgridviewTextBcc3");

                if (((Label)gridContChange) == null)
                {
                    break;
                }

                gridContChange.Visible = true;
                ((Label)gridContChange).Text = Convert.ToString(((StateItem)Item.Value).Value);
                e.Row.FindControl("lblgridviewLinkBcc3").Visible = false;
            }
        }
    }
    #endregion
}
