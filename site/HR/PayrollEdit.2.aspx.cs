/*
 * Drives a single-record payroll edit page. On the first request it checks page rights and loads
 * the month's payroll list, using the session month and the staff filter from the query string. It
 * then stores the current record and its wrap-around neighbours in session and fills labels, text
 * boxes and validators for up to 25 salary and 25 chargeback items. Session keys for the record
 * id, month and org-id table carry state between requests, so the page needs them present. Button
 * visibility follows the record's state: delete and audit before approval, unapprove and pay or
 * revoke payment after. The click handlers reload the record by the session id, write changes
 * through the business layer and return the user by a script redirect or dialog that keeps the
 * staff query value.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Lark.Common.Common;
using Lark.BLL;

public partial class HR_PayrollEdit : System.Web.UI.Page
{
    /// <summary>
    /// Page-wide context read once per page instance; it supplies the rights check, message code,
    /// company ids, current user, page title and language lookups that every handler below relies
    /// on.
    /// </summary>
    StandardInfoForPage siPage = StandardInfoForPage.GetStandardInfo();

    /// <summary>
    /// The rights check runs on every request, postbacks included, but the view is built only on
    /// the first request; on postbacks the controls keep their view state for the click handlers.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Without page rights the user is sent back to PayrollAdmin.aspx with the context's
        // message code, and Page_Load stops here.
        if (!siPage.PageRightPass)
        {
            HREasyExcel.MessageBoxShowWithLocation(this, siPage.MessageCode, "PayrollAdmin.aspx");
            return;                               
        }
        if (!this.IsPostBack)
        { 
            // Index 0 of this list is the blank item inserted below; btnSave and btnPay treat
            // SelectedIndex 0 as no payment account chosen.
            dropPaymentAccount.DataSource=new Lark.BLL.HR.BankAccount().getPaymentAccountList();
            dropPaymentAccount.DataTextField="AccountName";
            dropPaymentAccount.DataValueField="ID";
            dropPaymentAccount.DataBind();
            dropPaymentAccount.Items.Insert(0, new ListItem("", ""));

            // Only an empty string counts as a fresh open further down; the cast yields null if
            // the key was never set.
            string id = (string)Session["HR_PayrollEdit_id"];

            DataTable dt = new Lark.BLL.HR.Payroll().GetListForOnMonth((string)Session["HR_PayrollEdit_month"], new HREasyExcel(siPage.CompanyID, siPage.CurrentUser, HttpContext.Current).GetOrgIDList(Request.QueryString["staff"]));//根据要编辑的月份获取列表（此列表已根据现在做编辑的职员放到列表的首行）

            // An empty month list leaves no record to edit, so the user is sent back to the admin
            // page.
            if (dt.Rows.Count == 0)
            {
                HREasyExcel.MessageBoxShowWithLocation(this, "31008", "PayrollAdmin.aspx");
                return;
            }

            ((CustomValidator)FindControlRecursive(this, "valxSalary1")).Visible=false;
            ((CustomValidator)FindControlRecursive(this, "valxSalary2")).Visible = false;
            ((CustomValidator)FindControlRecursive(this, "valxPaymentDate")).Visible = false;
            ((CustomValidator)FindControlRecursive(this, "valxPaymentAccount")).Visible = false;

            if (id == "") id = dt.Rows[0]["ID"].ToString();//表示刚打开这个页面
            Session["HR_PayrollEdit_id"] = id;
            {
                // Finds the current record in the ordered list and stores the ids of its
                // neighbours, wrapping at both ends. With three rows and the current one at index
                // 0, before_index becomes 2 and after_index 1; with a single row both neighbours
                // are the record itself. If the id is not in the list, the neighbour ids already
                // in session stay unchanged.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i]["ID"].ToString() == id)
                    {
                        int before_index = i - 1, after_index = i + 1;

                        if (before_index == -1) before_index = dt.Rows.Count - 1;
                        if (after_index == dt.Rows.Count) after_index = 0;

                        if (before_index >= 0) Session["HR_PayrollEdit_before_id"] = dt.Rows[before_index]["ID"].ToString();
                        else                   Session["HR_PayrollEdit_before_id"] = "";

                        if (after_index < dt.Rows.Count) Session["HR_PayrollEdit_after_id"] = dt.Rows[after_index]["ID"].ToString();
                        else                             Session["HR_PayrollEdit_after_id"] = "";

                        break;//一定要跳出for循环然后执行到下面的代码！！！
                    }
                }
            }

            // Builds an ORDER BY list from the salary panel: each control whose ID has six
            // characters and starts with "Si" adds its third and fourth characters as a Sort
            // column. IDs Si01ab and Si02ab give "Sort01 desc,Sort02 desc" once the trailing comma
            // is trimmed. The prefix test is case-sensitive and the length test excludes
            // seven-character IDs, so lblSI01 and txtSI01 never match.
            System.Collections.IEnumerator en =  ((Panel)FindControlRecursive(this, "panelSalaryItem")).Controls.GetEnumerator();

            string sortQuery = "";

            while (en.MoveNext())
            {
                Control temp = (Control)en.Current;
                if (temp.ID == null) continue;
                if (temp.ID == "") continue;
                if (temp.ID.Length != 6) continue;
                if (temp.ID.Substring(0, 2) == "Si") sortQuery += "Sort" + temp.ID.Substring(2, 2) + " desc,";
            }

            sortQuery = sortQuery.TrimEnd(new char[] { ',' });

            ((Button)FindControlRecursive(this, "btnSave")).Visible = false;
            ((Button)FindControlRecursive(this, "btnAudit")).Visible = false;
            ((Button)FindControlRecursive(this, "btnAntiaudit")).Visible = false;
            ((HtmlInputButton)FindControlRecursive(this, "btnDelete")).Visible = false;
            ((Button)FindControlRecursive(this, "btnPay")).Visible = false;
            ((Button)FindControlRecursive(this, "btnRevocationPayment")).Visible = false;

            // All action buttons start hidden and are shown again at the end according to rights
            // and approval state. GetModel fills this instance's own properties, which the rest of
            // the method reads.
            Lark.BLL.HR.Payroll p = new Lark.BLL.HR.Payroll();
            p.GetModel(id);

            // When neither isnullterms nor orgidlist is in the query string, the filter session
            // values get defaults and a script redirect to this page with isnullterms=0 is
            // written. The response is not ended, so the rest of the method still runs and fills
            // the controls.
            if ((Request.QueryString["isnullterms"] == null) && (Request.QueryString["orgidlist"] == null))
            {
                if ((Session["PayrollEdit"] == null) || (Session["PayrollEditStatus"] == null) || (Session["PayrollEditPayoff"] == null))
                {
                    Session["PayrollEdit"] = Session["HR_PayrollEdit_month"].ToString();
                    Session["PayrollEditStatus"] = "All";
                    Session["PayrollEditPayoff"] = "All";
                }

                // Looks up the org-id list stored in the session table under the record's OrgID;
                // an empty entry falls back to the OrgID itself.
                string orgidlist = ((Hashtable)Session["HR_PayrollAdmin_orgiddt"])[p.OrgID].ToString();
                if (orgidlist == "") orgidlist = p.OrgID;

                Response.Write("<script language='javascript'>location.href='PayrollEdit.aspx?isnullterms=0&staff=" + orgidlist + "';</script>");
            }

            ((Label)FindControlRecursive(this, "lblSalaryEditTitle")).Text = p.Month + "&nbsp;" + new Lark.BLL.HR.Staff().GetModelByModelID(p.StaffID).StaffNo + "&nbsp;" + p.StaffName + "&nbsp;" + siPage.PageTitle;
            ((Label)FindControlRecursive(this, "lblStaffNameValue")).Text = p.StaffName;
            // Hidden fields carry the staff and scheme ids across postbacks; btnSave filters the
            // staff query by hidStaffID.
            hidStaffID.Value = p.StaffID;
            hidSalarySchemeID.Value = p.SalarySchemeID;
            ((Label)FindControlRecursive(this, "lblMonthValue")).Text = p.Month;
            ((Label)FindControlRecursive(this, "lblRealWagesValue")).Text = p.FI01.ToString();
            // FI01 is shown in a label, not a text box; btnSave writes back the label's text, so
            // this value is saved as loaded.
            hidRealWages.Value = p.FI01.ToString();
            hidBankStatementID.Value = p.BankStatementID;

            (FindControlRecursive(this, "validFI01")as RequiredFieldValidator).Visible = false; //职员没有设置支付方式则让此控件隐藏，而使用他的范围验证控件职能
                           (FindControlRecursive(this, "validFI01")as RequiredFieldValidator).Enabled = false; //职员没有设置支付方式则让此控件失效，而使用他的范围验证控件职能
            // The required check on FI01 is switched on only when the staff's PayType is neither
            // "0" nor empty; otherwise it stays hidden and disabled.
            if((new Lark.BLL.HR.Staff().GetModelByModelID(p.StaffID).PayType.ToString()!="0")&&(new Lark.BLL.HR.Staff().GetModelByModelID(p.StaffID).PayType.ToString()!=""))
            {
                
                (FindControlRecursive(this, "validFI01")as RequiredFieldValidator).Visible=true;
                (FindControlRecursive(this, "validFI01")as RequiredFieldValidator).Enabled=true;                
            }


            // Header=0 selects this payroll's salary items and Header=1, further down, its
            // chargeback items, each ordered by the Sort columns gathered from the panel.
            DataTable dt_salary= new Lark.BLL.HR.Salary().GetList(" PayrollID='" + id + "' and Header=0", sortQuery);
            // Title, confirmation message and yes/no words reach client script through hidden
            // fields, in the user's language.
            hidTitle.Value = siPage.PageTitle;
            hidMessage.Value = siPage.Language.GetMessageByMessageCode("31019");
            hidYes.Value = siPage.Language.GetWordByKeyword("Yes");
            hidNo.Value = siPage.Language.GetWordByKeyword("No");

            if (dt_salary.Rows.Count > 0)
            {
                // Walks item numbers 1 to 25 and builds zero-padded codes: 7 gives SI07, 12 gives
                // SI12. The inner loop only checks that label lblSIxx exists in the panel; when it
                // does and a row with that ItemCode exists, the label, text box and validator
                // valueSIxx are filled from it. An item without a row breaks out, so its controls
                // keep their markup values and its validator is not made visible.
                for (int i = 0; i < 25; i++)
                {
                    int num = i + 1;
                    string code = "SI" + (num < 10 ? "0" : "") + num.ToString();
                    string lblcode = "lbl" + code;
                    string txtcode = "txt" + code;

                    foreach (Control oneControl in ((Panel)FindControlRecursive(this, "panelSalaryItem")).Controls)
                    {
                        if (oneControl.ID == null) continue;
                        if (oneControl.ID == "") continue;

                        if (oneControl.ID != lblcode) continue;

                        DataRow[] rows = dt_salary.Select(" ItemCode='" + code + "'");
                        if (rows.Length == 0) break;
                        DataRow dr = rows[0];

                        ((Label)FindControlRecursive(this, lblcode)).Text = dr["ItemName"].ToString();
                        ((TextBox)FindControlRecursive(this, txtcode)).Text = dr["ValueF"].ToString();
                        ((RegularExpressionValidator)FindControlRecursive(this, "value" + code)).Visible = true;//把验证控件的可见性设置为真

                        break;//只要找到就可以跳出if循环
                    }
                }
            }

            // Same sort-list build for the chargeback panel, keyed on the "Ci" prefix.
            en = ((Panel)FindControlRecursive(this, "panelChargebackItem")).Controls.GetEnumerator();

            sortQuery = "";

            while (en.MoveNext())
            {
                Control temp = (Control)en.Current;
                if (temp.ID == null) continue;
                if (temp.ID == "") continue;
                if (temp.ID.Length != 6) continue;
                if (temp.ID.Substring(0, 2) == "Ci") sortQuery += "Sort" + temp.ID.Substring(2, 2) + " desc,";
            }

            sortQuery = sortQuery.TrimEnd(new char[] { ',' });

            dt_salary = new Lark.BLL.HR.Salary().GetList(" PayrollID='" + id + "' and Header=1", sortQuery);

            if (dt_salary.Rows.Count > 0)
            {
                // Same fill as for salary items, using codes CI01 to CI25 and the Header=1 rows.
                for (int i = 0; i < 25; i++)
                {
                    int num = i + 1;
                    string code = "CI" + (num < 10 ? "0" : "") + num.ToString();
                    string lblcode = "lbl" + code;
                    string txtcode = "txt" + code;

                    foreach (Control oneControl in ((Panel)FindControlRecursive(this, "panelChargebackItem")).Controls)
                    {
                        if (oneControl.ID == null) continue;
                        if (oneControl.ID == "") continue;

                        if (oneControl.ID != lblcode) continue;

                        DataRow[] rows = dt_salary.Select(" ItemCode='" + code + "'");
                        if (rows.Length == 0) break;
                        DataRow dr = rows[0];

                        ((Label)FindControlRecursive(this, lblcode)).Text = dr["ItemName"].ToString();
                        ((TextBox)FindControlRecursive(this, txtcode)).Text = dr["ValueF"].ToString();
                        ((RegularExpressionValidator)FindControlRecursive(this, "value" + code)).Visible = true;//把验证控件的可见性设置为真

                        break;//只要找到就可以跳出if循环
                    }
                }
            }

            ((TextBox)FindControlRecursive(this, "txtRemarks")).Text = p.Remark;
            ((Label)FindControlRecursive(this, "lblCreatorValue")).Text = p.Modifier + "&nbsp;&nbsp;&nbsp;&nbsp;" + p.ModifiedOn;

            // ApprovedBy holds the approving user as set by btnAudit; empty means unapproved, and
            // only an approved record gets the audit line with staff number, user and time.
            if (p.ApprovedBy != "")
            {
                string staffNo = new Lark.BLL.HR.Staff().GetStaffNo(p.ApprovedBy, p.CompanyCD);
                
                ((Label)FindControlRecursive(this, "lblAuditValue")).Text = staffNo + "&nbsp;" + p.ApprovedBy + "&nbsp;&nbsp;&nbsp;&nbsp;" + p.ApprovedOn;
            }

            // Buttons reappear only if the current user may operate on this staff member. Save is
            // always shown, Delete and Audit while unapproved, Antiaudit once approved. An
            // approved record then also shows either Pay or RevocationPayment, depending on
            // whether it is already paid.
            if (new HREasyExcel(siPage.CompanyID, siPage.CurrentUser, HttpContext.Current).CanOperateStaff(p.StaffLoginID, "PayrollEdit.aspx"))
            {
                ((Button)FindControlRecursive(this, "btnSave")).Visible = true;
                if (p.ApprovedBy == "") ((HtmlInputButton)FindControlRecursive(this, "btnDelete")).Visible = true;

                if (p.ApprovedBy == "") ((Button)FindControlRecursive(this, "btnAudit")).Visible = true;
                else                    ((Button)FindControlRecursive(this, "btnAntiaudit")).Visible = true;

                if (p.ApprovedBy != "")
                {
                    if (p.Paid) ((Button)FindControlRecursive(this, "btnRevocationPayment")).Visible = true;
                    else        ((Button)FindControlRecursive(this, "btnPay")).Visible = true;
                }
            }
        }
        
    }

    /// <summary>
    /// Server-side check for custom validators; the result is whatever String_Helper.IsNumberic
    /// reports for the submitted text.
    /// </summary>
    protected void isNumber(object sender, ServerValidateEventArgs e)
    {
        e.IsValid = String_Helper.IsNumberic(e.Value);
    }

    /// <summary>
    /// Only marks empty input invalid; any other value leaves IsValid as it arrived.
    /// </summary>
    protected void isEmpty(object sender, ServerValidateEventArgs e)
    {
        if (e.Value == "")
        {
            e.IsValid = false;
        }
    }

    /// <summary>
    /// Refuses to save when BankAccount.isExisted reports true for the record's staff login and
    /// scheme. It checks both the record loaded by session id and the one found by staff and month;
    /// either hit shows message 32023 and reloads this page.
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {               
        // Any exception in the steps below ends in dialog 36054 instead of the success dialog.
        try
        {
            Lark.Model.HR.Payroll temp = new Lark.BLL.HR.Payroll().GetModel(Session["HR_PayrollEdit_id"].ToString());

            if (new Lark.BLL.HR.BankAccount().isExisted(temp.StaffLoginID, temp.SalarySchemeID))
            {
                ((Lark.Common.Users.LanguageHandle)FindControlRecursive(this, "laHandle2")).ReturnKeyHtmlMethod("MessageBoxShow('" + siPage.PageTitle + "','32023'); location.href='PayrollEdit.aspx';");

                return;
            }


            temp = new Lark.BLL.HR.Payroll().GetModelForStaff(temp.StaffID, temp.Month);

            if (new Lark.BLL.HR.BankAccount().isExisted(temp.StaffLoginID, temp.SalarySchemeID))
            {
                ((Lark.Common.Users.LanguageHandle)FindControlRecursive(this, "laHandle2")).ReturnKeyHtmlMethod("MessageBoxShow('" + siPage.PageTitle + "','32023');location.href='PayrollEdit.aspx';");
                
                return;
            }

            // Confirms the staff member is still editable. The query requires Fifth to differ from
            // the current user, Address not to be 'staff_left' and the id to match hidStaffID with
            // quotes doubled, plus the org filter from the staff query value. No matching row
            // sends the user back to the admin page.
            DataTable dtStaff = new Lark.BLL.HR.Staff().GetList("Fifth <> '" + siPage.CurrentUser + "' and Address <> 'staff_left' and ID ='" + hidStaffID.Value.Replace("'", "''") + "'" +
                new HREasyExcel(siPage.CompanyID, siPage.CurrentUser, HttpContext.Current).ConstructWhereForOrgIDList(Request.QueryString["staff"]));


            if ((dtStaff == null) || (dtStaff.Rows.Count == 0))
            {
                Response.Write("<script language='javascript'>alert('"+siPage.Language.GetMessageByMessageCode("30084") +"');location.href='PayrollAdmin.aspx';</script>");
                return;
            }
            
            // Monthly information is rebuilt for the staff number and session month before any
            // item is written.
            new Lark.BLL.HR.AttendanceDay().makePayrollMonthlyInformation(dtStaff.Rows[0]["StaffNo"].ToString(), Session["HR_PayrollEdit_month"].ToString());
            
            Lark.BLL.HR.Payroll p = new Lark.BLL.HR.Payroll();
            p.GetModel(Session["HR_PayrollEdit_id"].ToString());

            // FI01 is taken from the label filled at load and parsed by ChangeToCurrency.
            p.FI01 = String_Helper.ChangeToCurrency(((Label)FindControlRecursive(this, "lblRealWagesValue")).Text);//只是获取数据库中的真实工资FI01值

            int paymentAccountIndex = ((DropDownList)FindControlRecursive(this, "dropPaymentAccount")).SelectedIndex;

            // Index 0 is the blank item: the account is cleared and the payment validators hidden.
            // Any other choice leaves PaymentAccountID as loaded, because this handler does not
            // store the selection.
            if (paymentAccountIndex == 0)
            {
                p.PaymentAccountID = "";
                valxPaymentAccount.Visible = false;
                valxPaymentDate.Visible = false;
            }

            // Each six-character "Si" control is cast to TextBox and upserted under its two-digit
            // code: updated if RecordExistingEx finds it, otherwise inserted with header "0". A
            // non-TextBox control with such an ID throws and lands in the catch.
            IEnumerator en = ((Panel)FindControlRecursive(this, "panelSalaryItem")).Controls.GetEnumerator();

            while (en.MoveNext())
            {
                Control oneControl = (Control)en.Current;
                if (oneControl.ID == null) continue;
                if (oneControl.ID == "") continue;
                if (oneControl.ID.Length != 6) continue;
                if (oneControl.ID.Substring(0, 2) != "Si") continue;

                TextBox t = (TextBox)oneControl;

                Lark.BLL.HR.Salary s = new Lark.BLL.HR.Salary();
                if (s.RecordExistingEx(t.Text, t.ID.Substring(2, 2),siPage.CompanyCD, Session["HR_PayrollEdit_id"].ToString()))
                {
                    s.UpdateByPayrollIDAnditemCode(t.Text, siPage.CompanyCD, siPage.CurrentUser, Session["HR_PayrollEdit_id"].ToString(), t.ID.Substring(2, 2));
                }
                else
                {
                    s.VolidationInsertFormat(t.Text, t.ID.Substring(2, 2), siPage.CompanyCD, siPage.CurrentUser, Session["HR_PayrollEdit_id"].ToString(), "0");
                }
            }

            // Chargeback text boxes go through the same upsert with header "1".
            en = ((Panel)FindControlRecursive(this, "panelChargebackItem")).Controls.GetEnumerator();

            while (en.MoveNext())
            {
                Control oneControl = (Control)en.Current;
                if (oneControl.ID == null) continue;
                if (oneControl.ID == "") continue;
                if (oneControl.ID.Length != 6) continue;
                if (oneControl.ID.Substring(0, 2) != "Ci") continue;

                TextBox t = (TextBox)oneControl;

                Lark.BLL.HR.Salary s = new Lark.BLL.HR.Salary();
                if (s.RecordExistingEx(t.Text, t.ID.Substring(2, 2), siPage.CompanyCD, Session["HR_PayrollEdit_id"].ToString()))
                {
                    s.UpdateByPayrollIDAnditemCode(t.Text, siPage.CompanyCD, siPage.CurrentUser, Session["HR_PayrollEdit_id"].ToString(), t.ID.Substring(2, 2));
                }
                else
                {
                    s.VolidationInsertFormat(t.Text, t.ID.Substring(2, 2), siPage.CompanyCD, siPage.CurrentUser, Session["HR_PayrollEdit_id"].ToString(), "1");
                }
            }

            p.Remark = ((TextBox)FindControlRecursive(this, "txtRemarks")).Text;
            p.Modifier = siPage.CurrentUser;

            // The payroll row is updated only after all items are written. Check's result goes
            // into lblCheckMessage, and dialog 32017 offers a return to this page with the staff
            // value JavaScript-encoded.
            p.Update();

            ((Label)FindControlRecursive(this, "lblCheckMessage")).Text = new Lark.BLL.HR.Payroll().Check(Session["HR_PayrollEdit_id"].ToString());

            ((Lark.Common.Users.LanguageHandle)FindControlRecursive(this, "laHandle2")).ReturnKeyHtmlMethod("OpenDialogForPageOperation('" + siPage.PageTitle + "','32017','PayrollEdit.aspx?staff=" + HttpUtility.JavaScriptStringEncode(Request.QueryString["staff"]) + "');");
        }
        catch
        {
            ((Lark.Common.Users.LanguageHandle)FindControlRecursive(this, "laHandle2")).ReturnKeyHtmlMethod("OpenDialogForPageOperation('" + siPage.PageTitle + "','36054','PayrollEdit.aspx?staff=" + HttpUtility.JavaScriptStringEncode(Request.QueryString["staff"]) + "');");
        }
    }

    /// <summary>
    /// Approval runs the same two bank-account checks as btnSave, then stamps ApprovedBy with the
    /// current user and reloads the page, keeping the staff value.
    /// </summary>
    protected void btnAudit_Click(object sender, EventArgs e)
    {
        Lark.Model.HR.Payroll temp = new Lark.BLL.HR.Payroll().GetModel(Session["HR_PayrollEdit_id"].ToString());

        if (new Lark.BLL.HR.BankAccount().isExisted(temp.StaffLoginID, temp.SalarySchemeID))
        {
            ((Lark.Common.Users.LanguageHandle)FindControlRecursive(this, "laHandle2")).ReturnKeyHtmlMethod("MessageBoxShow('" + siPage.PageTitle + "','32023');location.href='PayrollEdit.aspx';");
            
            return;
        }

        temp = new Lark.BLL.HR.Payroll().GetModelForStaff(temp.StaffID, temp.Month);

        if (new Lark.BLL.HR.BankAccount().isExisted(temp.StaffLoginID, temp.SalarySchemeID))
        {
            ((Lark.Common.Users.LanguageHandle)FindControlRecursive(this, "laHandle2")).ReturnKeyHtmlMethod("MessageBoxShow('" + siPage.PageTitle + "','32023');location.href='PayrollEdit.aspx';");

            return;
        }
        
        Lark.BLL.HR.Payroll p = new Lark.BLL.HR.Payroll();
        p.GetModel(Session["HR_PayrollEdit_id"].ToString());
        p.ApprovedBy = siPage.CurrentUser;       
        p.Update();

        Response.Write("<script language='javascript'>location.href='PayrollEdit.aspx?staff=" + HttpUtility.JavaScriptStringEncode(Request.QueryString["staff"]) + "';</script>");
    }

    /// <summary>
    /// Clears ApprovedBy, which Page_Load reads as unapproved, and reloads the page; no
    /// bank-account check runs here.
    /// </summary>
    protected void btnAntiaudit_Click(object sender, EventArgs e)
    {
        Lark.BLL.HR.Payroll p = new Lark.BLL.HR.Payroll();
        p.GetModel(Session["HR_PayrollEdit_id"].ToString());
        p.ApprovedBy = "";
        p.Update();

        Response.Write("<script language='javascript'>location.href='PayrollEdit.aspx?staff=" + HttpUtility.JavaScriptStringEncode(Request.QueryString["staff"]) + "';</script>");
    }

    /// <summary>
    /// Pay turns both payment validators on, then stops if either reports invalid.
    /// </summary>
    protected void btnPay_Click(object sender, EventArgs e)
    {
        ((CustomValidator)FindControlRecursive(this, "valxPaymentAccount")).Visible= true;
        ((CustomValidator)FindControlRecursive(this, "valxPaymentDate")).Visible = true;  

        if ((!((CustomValidator)FindControlRecursive(this, "valxPaymentAccount")).IsValid) ||
            (!((CustomValidator)FindControlRecursive(this, "valxPaymentDate")).IsValid)
            ) return;

        // The blank first item yields an empty id, which marks the account validator invalid
        // without calling the business layer.
        int paymentAccountIndex = ((DropDownList)FindControlRecursive(this, "dropPaymentAccount")).SelectedIndex;
        string paymentAccountID = paymentAccountIndex == 0 ? "" : ((DropDownList)FindControlRecursive(this, "dropPaymentAccount")).SelectedValue;

        if (paymentAccountID == "")
        {
            ((CustomValidator)FindControlRecursive(this, "valxPaymentAccount")).IsValid = false;
            return;
        }
        
        // FundsTransferInfo gets the record id, account id and raw date text, and its errorCode
        // entry is shown as the dialog's message code.
        Hashtable ht = new Lark.BLL.HR.Payroll().FundsTransferInfo(Session["HR_PayrollEdit_id"].ToString(), paymentAccountID, ((TextBox)FindControlRecursive(this, "txtPaymentDate")).Text);
        
        ((Lark.Common.Users.LanguageHandle)FindControlRecursive(this, "laHandle2")).ReturnKeyHtmlMethod("OpenDialogForPageOperation('" + siPage.PageTitle + "','"+ht["errorCode"].ToString() + "','PayrollEdit.aspx?staff=" + HttpUtility.JavaScriptStringEncode(Request.QueryString["staff"]) + "');");
    }

    /// <summary>
    /// Calls RevocationPay for the session record, with no further check in this handler, and
    /// reloads the page.
    /// </summary>
    protected void btnRevocationPayment_Click(object sender, EventArgs e)
    {
        new Lark.BLL.HR.Payroll().RevocationPay(Session["HR_PayrollEdit_id"].ToString());

        Response.Write("<script language='javascript'>location.href='PayrollEdit.aspx?staff=" + HttpUtility.JavaScriptStringEncode(Request.QueryString["staff"]) + "';</script>");
    }
}
