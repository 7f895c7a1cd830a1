/*
 * Code-behind for a page that shows one staff member's salary record and lets the user save it,
 * audit it or reverse its audit, depending on the operation named in the query string. On first
 * load it unpacks the staff, standard and scheme identifiers into hidden fields and sets which
 * buttons show. It then fills the name, salary, creator and audit labels and the two 25-box input
 * grids from the data layer. Save validates the salary, optionally mails a pay summary, writes the
 * salary row and both grids, then reloads the page in Edit mode. Audit and reverse-audit check the
 * stored state first, then call the auditing controller and refresh the audit label.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;

/// <summary>
/// 页面员工工资信息修改的界面
/// 根据操作类型的不同作出相应的操作，是“修改”还是“查看”
/// 员工工资信息由员工工资标准确定
/// 判断该工资表是否被审核，以此决定能否作原来的修改
/// </summary>
public partial class HR_StaffSalaryEdit : System.Web.UI.Page
{
    /// <summary>
    /// Data object for staff lookups, keyed by hidStaffID; InitialCtrls, btnSave_Click and
    /// refreshPage all use it.
    /// </summary>
    Staff staff = new Staff(null);
    /// <summary>
    /// Assigned at the start of every Page_Load, so it is never null by the time InitialCtrls or a
    /// click handler runs.
    /// </summary>
    MasterObj master = null;

    /// <summary>
    /// Shared by the permission check in InitialCtrls and by doAudit and doAntiaudit for the actual
    /// state change.
    /// </summary>
    AuditingCtrl auditingCtrl = new AuditingCtrl();

    /// <summary>
    /// Column-name prefix: the grid index is appended as text, so index 1 gives "SI01" but index 10
    /// gives "SI010", not "SI10".
    /// </summary>
    string siItem = "SI0";
    /// <summary>
    /// Same prefix scheme for the second grid: index 5 gives "CI05" and index 25 gives "CI025".
    /// </summary>
    string ciItem = "CI0";

    /// <summary>
    /// Rebuilds master on every request, because page fields don't survive between requests;
    /// control setup runs only on the first GET and relies on view state afterwards.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // 初始化类
        master = new MasterObj(Page);

        if (!IsPostBack)
        {
            InitialCtrls();
        }

        // Runs on postbacks too, so the hidden confirm-button captions are always present for
        // client script.
        hidYes.Value = master.getMessage(11, "Yes");
        hidNo.Value = master.getMessage(11, "No");

    }

    #region  初始化界面控件

    /// <summary>
    /// Reads the query string, sets button states from permission and operation type, then loads
    /// the staff row and both item grids; refreshPage at the end overwrites the audit label.
    /// </summary>
    private void InitialCtrls()
    {
        hidTitle.Value = Constant.ConfirmTitle;
        hidMessage.Value = master.getMessage(33);

        // Expects at least four comma-separated values: staff ID, salary standard ID, salary
        // scheme ID and operation type. A missing QueryStr makes Split throw on null, and fewer
        // than four parts makes the index throw. Any extra parts, such as the fifth one added by
        // the save redirect, are ignored.
        string[] queryStr = Request.QueryString["QueryStr"].Split(',');
        hidStaffID.Value = queryStr[0];
        hidSalaryStandardID.Value = queryStr[1];
        hidSalarySchemeID.Value = queryStr[2];
        string operatiionType = queryStr[3];

        // 按权限和审核状态禁用或可用操作按钮。
        bool canAudit = auditingCtrl.CanDoAction(MasterObj.Instance.Account, Constant.SalaryTypeID, hidSalaryID.Value);
        // Permission sets a baseline: a user who may audit gets both audit buttons enabled and
        // Delete disabled. The switch below can override each of these.
        btnAudit.Enabled = canAudit;
        btnAntiaudit.Enabled = canAudit;
        btnDelete.Disabled = canAudit;

        // An operation type that matches no case keeps the permission-based baseline unchanged.
        switch (operatiionType)
        {
            // Edit always turns off both audit buttons and Delete and hides the audit labels,
            // whatever the permission check returned, and enables the two salary validators.
            case "Edit":   // 编辑
                btnReset.Disabled = false;

                btnDelete.Disabled = true;
                valxSalary1.Enabled = true;
                valxSalary2.Enabled = true;
                btnAudit.Enabled = false;
                btnAntiaudit.Enabled = false;
                lblAuditTitle.Visible = false;
                lblAudit.Visible = false;
                lblAuditValue.Visible = false;
                break;
            // Audit and Antiaudit are handled the same way; both hide Save and keep the permission
            // result for the audit buttons.
            case "Audit":   // 审核
                btnSave.Visible = false;
                btnReset.Disabled = true;

                lblStaffSalaryEditTitle.Visible= false;
                break;
            case "Antiaudit":   // 反审核
                btnSave.Visible = false;
                btnReset.Disabled = true;

                lblStaffSalaryEditTitle.Visible= false;
                break;
            // View hides Save and both audit buttons, so only viewing is possible.
            case "View":   // 检视
                btnAudit.Visible = false;
                btnAntiaudit.Visible = false;
                btnSave.Visible = false;
                btnDelete.Disabled = true;
                break;
        }

        #region 填充界面中的空间
        // The staff lookup reads the name, salary and the creator and audit details in one call.
        string[] colNames = new string[] { "STAFFNAME", "SALARYSTANDARDID", "SALARY","CREATORNAME",
                                            "CREATEDATE", "AUDITORNAME", "AUDITINGDATE", "STATE"};
        // When no row comes back, the name and salary labels are cleared, and an empty name later
        // blocks save, audit and reverse-audit.
        DataSet ds = staff.getDateByKey(colNames, hidStaffID.Value);

        if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
        {
            lblStaffNameValue.Text = "";
            lblSalaryValue.Text = "";
        }
        else
        {
            // Only the first row is used if the key matches more than one.
            lblStaffNameValue.Text = ds.Tables[0].Rows[0]["STAFFNAME"].ToString();
            lblSalaryValue.Text = ds.Tables[0].Rows[0]["SALARY"].ToString();
            // The creator and audit labels are only set when a row exists; with no row they keep
            // whatever the markup gave them.
            lblCreatorValue.Text = Utility.CreatorInformation(ds.Tables[0].Rows[0]["CREATORNAME"].ToString(),
                                                              ds.Tables[0].Rows[0]["CREATEDATE"].ToString());
            lblAuditValue.Text = Utility.AuditInformation(ds.Tables[0].Rows[0]["AUDITORNAME"].ToString(),
                                                          ds.Tables[0].Rows[0]["AUDITINGDATE"].ToString(),
                                                          ds.Tables[0].Rows[0]["STATE"].ToString());
        }

        // The grid lookup is keyed by hidSalaryID, not by the staff ID from the query string.
        StaffSalarySI sSI = new StaffSalarySI(null);
        DataSet dsSI = sSI.getDateByKey(hidSalaryID.Value);
        // Reads Tables[0] without the table-count check used above; with no rows the 25 boxes keep
        // their markup values.
        if (dsSI.Tables[0].Rows.Count > 0)
        {
            // Box n reads column siItem + n, e.g. txtSI12 reads "SI012".
            txtSI01.Text = dsSI.Tables[0].Rows[0][siItem + "1"].ToString();
            txtSI02.Text = dsSI.Tables[0].Rows[0][siItem + "2"].ToString();
            txtSI03.Text = dsSI.Tables[0].Rows[0][siItem + "3"].ToString();
            txtSI04.Text = dsSI.Tables[0].Rows[0][siItem + "4"].ToString();
            txtSI05.Text = dsSI.Tables[0].Rows[0][siItem + "5"].ToString();
            txtSI06.Text = dsSI.Tables[0].Rows[0][siItem + "6"].ToString();
            txtSI07.Text = dsSI.Tables[0].Rows[0][siItem + "7"].ToString();
            txtSI08.Text = dsSI.Tables[0].Rows[0][siItem + "8"].ToString();
            txtSI09.Text = dsSI.Tables[0].Rows[0][siItem + "9"].ToString();
            txtSI10.Text = dsSI.Tables[0].Rows[0][siItem + "10"].ToString();
            txtSI11.Text = dsSI.Tables[0].Rows[0][siItem + "11"].ToString();
            txtSI12.Text = dsSI.Tables[0].Rows[0][siItem + "12"].ToString();
            txtSI13.Text = dsSI.Tables[0].Rows[0][siItem + "13"].ToString();
            txtSI14.Text = dsSI.Tables[0].Rows[0][siItem + "14"].ToString();
            txtSI15.Text = dsSI.Tables[0].Rows[0][siItem + "15"].ToString();
            txtSI16.Text = dsSI.Tables[0].Rows[0][siItem + "16"].ToString();
            txtSI17.Text = dsSI.Tables[0].Rows[0][siItem + "17"].ToString();
            txtSI18.Text = dsSI.Tables[0].Rows[0][siItem + "18"].ToString();
            txtSI19.Text = dsSI.Tables[0].Rows[0][siItem + "19"].ToString();
            txtSI20.Text = dsSI.Tables[0].Rows[0][siItem + "20"].ToString();
            txtSI21.Text = dsSI.Tables[0].Rows[0][siItem + "21"].ToString();
            txtSI22.Text = dsSI.Tables[0].Rows[0][siItem + "22"].ToString();
            txtSI23.Text = dsSI.Tables[0].Rows[0][siItem + "23"].ToString();
            txtSI24.Text = dsSI.Tables[0].Rows[0][siItem + "24"].ToString();
            txtSI25.Text = dsSI.Tables[0].Rows[0][siItem + "25"].ToString();
        }

        // The second grid is loaded the same way, from the "CI0" columns.
        StaffSalaryCI sCI = new StaffSalaryCI(null);
        DataSet dsCI = sCI.getDateByKey(hidSalaryID.Value);
        if (dsCI.Tables[0].Rows.Count > 0)
        {
            txtCI01.Text = dsCI.Tables[0].Rows[0][ciItem + "1"].ToString();
            txtCI02.Text = dsCI.Tables[0].Rows[0][ciItem + "2"].ToString();
            txtCI03.Text = dsCI.Tables[0].Rows[0][ciItem + "3"].ToString();
            txtCI04.Text = dsCI.Tables[0].Rows[0][ciItem + "4"].ToString();
            txtCI05.Text = dsCI.Tables[0].Rows[0][ciItem + "5"].ToString();
            txtCI06.Text = dsCI.Tables[0].Rows[0][ciItem + "6"].ToString();
            txtCI07.Text = dsCI.Tables[0].Rows[0][ciItem + "7"].ToString();
            txtCI08.Text = dsCI.Tables[0].Rows[0][ciItem + "8"].ToString();
            txtCI09.Text = dsCI.Tables[0].Rows[0][ciItem + "9"].ToString();
            txtCI10.Text = dsCI.Tables[0].Rows[0][ciItem + "10"].ToString();
            txtCI11.Text = dsCI.Tables[0].Rows[0][ciItem + "11"].ToString();
            txtCI12.Text = dsCI.Tables[0].Rows[0][ciItem + "12"].ToString();
            txtCI13.Text = dsCI.Tables[0].Rows[0][ciItem + "13"].ToString();
            txtCI14.Text = dsCI.Tables[0].Rows[0][ciItem + "14"].ToString();
            txtCI15.Text = dsCI.Tables[0].Rows[0][ciItem + "15"].ToString();
            txtCI16.Text = dsCI.Tables[0].Rows[0][ciItem + "16"].ToString();
            txtCI17.Text = dsCI.Tables[0].Rows[0][ciItem + "17"].ToString();
            txtCI18.Text = dsCI.Tables[0].Rows[0][ciItem + "18"].ToString();
            txtCI19.Text = dsCI.Tables[0].Rows[0][ciItem + "19"].ToString();
            txtCI20.Text = dsCI.Tables[0].Rows[0][ciItem + "20"].ToString();
            txtCI21.Text = dsCI.Tables[0].Rows[0][ciItem + "21"].ToString();
            txtCI22.Text = dsCI.Tables[0].Rows[0][ciItem + "22"].ToString();
            txtCI23.Text = dsCI.Tables[0].Rows[0][ciItem + "23"].ToString();
            txtCI24.Text = dsCI.Tables[0].Rows[0][ciItem + "24"].ToString();
            txtCI25.Text = dsCI.Tables[0].Rows[0][ciItem + "25"].ToString();
        }
        #endregion

        // Runs last so the audit label shows what refreshPage reads, replacing the value set from
        // the first lookup.
        refreshPage();
    }

    #endregion

    #region 按钮响应事件

    /// <summary>
    /// Any exception anywhere in the handler, whether from the mail or the data layer, ends in the
    /// same "save failed" message and no redirect.
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        try
        {
            // Both salary validators run before Page.IsValid is read; they check the salary label
            // through isEmpty and isNumber below.
            valxSalary1.Validate();
            valxSalary2.Validate();

            if (!Page.IsValid)
            {
                return;
            }

            lblCheckMessage.Text = "";
            // An empty name means InitialCtrls found no staff row, so there is nothing to save
            // against.
            if (lblStaffNameValue.Text == "")
            {
                lblCheckMessage.Text = "业务员目前没有有效的工资信息。";
                return;
            }

            MasterObj master = new MasterObj(Page);
            // execute is called only after every AddNew or Update call below has returned.
            FenlaNor.BusinessLogic.DataTransaction myTransaction = new FenlaNor.BusinessLogic.DataTransaction(Constant.ConnectionString);
            string salaryID = hidSalaryID.Value;
            string salaryStandardID = hidSalaryStandardID.Value;

            // The salary row gets a fresh creator and creation time on every save, both for an
            // insert and for an update.
            StaffSalary staffSalary = new StaffSalary(null);
            staffSalary.set(Constant.StaffSalaryTable.STAFFID, hidStaffID.Value);
            staffSalary.set(Constant.StaffSalaryTable.SALARYSTANDARDID, hidSalaryStandardID.Value);
            staffSalary.set(Constant.StaffSalaryTable.SALARYSCHEMEID, hidSalarySchemeID.Value);
            staffSalary.set(Constant.StaffSalaryTable.SALARY, lblSalaryValue.Text);
            staffSalary.set(Constant.StaffSalaryTable.CREATOR, master.Account);
            // Stored as text from DateTime.Now.ToString(), so its format follows the server's
            // current culture.
            staffSalary.set(Constant.StaffSalaryTable.CREATEDATE, DateTime.Now.ToString());

            staffSalary.set(Constant.StaffSalaryTable.AUDITOR);
            staffSalary.set(Constant.StaffSalaryTable.AUDITINGDATE);
            staffSalary.set(Constant.StaffSalaryTable.STATE);

            // Both grid objects carry the standard and scheme IDs so they can be inserted or
            // matched by standard ID below.
            StaffSalarySI staffSalarySI = new StaffSalarySI(null);
            staffSalarySI.set(Constant.StaffSalarySITable.SALARYSTANDARDID, salaryStandardID);
            staffSalarySI.set(Constant.StaffSalarySITable.SALARYSCHEMEID, hidSalarySchemeID.Value);
            // Box n writes column siItem + n, the same names InitialCtrls read from.
            staffSalarySI.set(siItem + "1", txtSI01.Text);
            staffSalarySI.set(siItem + "2", txtSI02.Text);
            staffSalarySI.set(siItem + "3", txtSI03.Text);
            staffSalarySI.set(siItem + "4", txtSI04.Text);
            staffSalarySI.set(siItem + "5", txtSI05.Text);
            staffSalarySI.set(siItem + "6", txtSI06.Text);
            staffSalarySI.set(siItem + "7", txtSI07.Text);
            staffSalarySI.set(siItem + "8", txtSI08.Text);
            staffSalarySI.set(siItem + "9", txtSI09.Text);
            staffSalarySI.set(siItem + "10", txtSI10.Text);
            staffSalarySI.set(siItem + "11", txtSI11.Text);
            staffSalarySI.set(siItem + "12", txtSI12.Text);
            staffSalarySI.set(siItem + "13", txtSI13.Text);
            staffSalarySI.set(siItem + "14", txtSI14.Text);
            staffSalarySI.set(siItem + "15", txtSI15.Text);
            staffSalarySI.set(siItem + "16", txtSI16.Text);
            staffSalarySI.set(siItem + "17", txtSI17.Text);
            staffSalarySI.set(siItem + "18", txtSI18.Text);
            staffSalarySI.set(siItem + "19", txtSI19.Text);
            staffSalarySI.set(siItem + "20", txtSI20.Text);
            staffSalarySI.set(siItem + "21", txtSI21.Text);
            staffSalarySI.set(siItem + "22", txtSI22.Text);
            staffSalarySI.set(siItem + "23", txtSI23.Text);
            staffSalarySI.set(siItem + "24", txtSI24.Text);
            staffSalarySI.set(siItem + "25", txtSI25.Text);

            // Built the same way as the first grid, from the CI boxes.
            StaffSalaryCI staffSalaryCI = new StaffSalaryCI(null);
            staffSalaryCI.set(Constant.StaffSalaryCITable.SALARYSTANDARDID, salaryStandardID);
            staffSalaryCI.set(Constant.StaffSalaryCITable.SALARYSCHEMEID, hidSalarySchemeID.Value);
            staffSalaryCI.set(ciItem + "1", txtCI01.Text);
            staffSalaryCI.set(ciItem + "2", txtCI02.Text);
            staffSalaryCI.set(ciItem + "3", txtCI03.Text);
            staffSalaryCI.set(ciItem + "4", txtCI04.Text);
            staffSalaryCI.set(ciItem + "5", txtCI05.Text);
            staffSalaryCI.set(ciItem + "6", txtCI06.Text);
            staffSalaryCI.set(ciItem + "7", txtCI07.Text);
            staffSalaryCI.set(ciItem + "8", txtCI08.Text);
            staffSalaryCI.set(ciItem + "9", txtCI09.Text);
            staffSalaryCI.set(ciItem + "10", txtCI10.Text);
            staffSalaryCI.set(ciItem + "11", txtCI11.Text);
            staffSalaryCI.set(ciItem + "12", txtCI12.Text);
            staffSalaryCI.set(ciItem + "13", txtCI13.Text);
            staffSalaryCI.set(ciItem + "14", txtCI14.Text);
            staffSalaryCI.set(ciItem + "15", txtCI15.Text);
            staffSalaryCI.set(ciItem + "16", txtCI16.Text);
            staffSalaryCI.set(ciItem + "17", txtCI17.Text);
            staffSalaryCI.set(ciItem + "18", txtCI18.Text);
            staffSalaryCI.set(ciItem + "19", txtCI19.Text);
            staffSalaryCI.set(ciItem + "20", txtCI20.Text);
            staffSalaryCI.set(ciItem + "21", txtCI21.Text);
            staffSalaryCI.set(ciItem + "22", txtCI22.Text);
            staffSalaryCI.set(ciItem + "23", txtCI23.Text);
            staffSalaryCI.set(ciItem + "24", txtCI24.Text);
            staffSalaryCI.set(ciItem + "25", txtCI25.Text);

            string[] strItem;
            DataSet ds;

            // A salary ID of "-1" marks a salary row that doesn't exist yet; only then is the pay
            // summary mailed. The mail goes out before the rows are written, so a later save
            // failure still leaves it sent.
            if (salaryID == "-1")
            {
                EmailBO email = new EmailBO();

                // SalaryItems
                strItem = new string[] { "ProjectName", "SalaryItem", "Amount" };

                // Summary rows are read by staff ID; each becomes three setBody calls with indexes
                // 0, 1 and 2, matching the three header cells.
                ds = staffSalary.getDataBy(Constant.StaffSI.SIID, null, hidStaffID.Value, strItem);

                email.setHead("薪金项目");
                email.setBody("项目名称", 0);
                email.setBody("薪金", 1);
                email.setBody("数量", 2);

                // A null or empty result leaves the section with only its header.
                if (null != ds && ds.Tables[0].Rows.Count != 0)
                {
                    for (int index = 0; index < ds.Tables[0].Rows.Count; index++)
                    {
                        email.setBody(ds.Tables[0].Rows[index]["ProjectName"].ToString(), 0);
                        email.setBody(ds.Tables[0].Rows[index]["SalaryItem"].ToString(), 1);
                        // A stored amount of exactly "0" prints blank; since the check compares
                        // strings, "0.00" is still printed.
                        email.setBody(ds.Tables[0].Rows[index]["Amount"].ToString() == "0" ? "" : ds.Tables[0].Rows[index]["Amount"].ToString(), 2);
                    }
                }

                // ChargebackItems
                strItem = new string[] { "ProjectName", "ChargebackItem", "Amount" };

                // The second section is built the same way from a second lookup, under its own
                // heading row.
                ds = staffSalary.getDataBy(Constant.StaffCI.CIID, null, hidStaffID.Value, strItem);

                // The heading row keeps the 0, 1, 2 index order with blank outer cells.
                email.setBody(" ", 0);
                email.setBody("薪金扣除", 1);
                email.setBody(" ", 2);

                if (null != ds && ds.Tables[0].Rows.Count != 0)
                {
                    for (int index = 0; index < ds.Tables[0].Rows.Count; index++)
                    {
                        email.setBody(ds.Tables[0].Rows[index]["ProjectName"].ToString(), 0);
                        email.setBody(ds.Tables[0].Rows[index]["ChargebackItem"].ToString(), 1);
                        email.setBody(ds.Tables[0].Rows[index]["Amount"].ToString() == "0" ? "" : ds.Tables[0].Rows[index]["Amount"].ToString(), 2);
                    }
                }

                // ActualSalary
                email.setBody(" ", 0);
                // A blank row separates the item sections from the final line, which pairs the
                // label with the salary label's text.
                email.setBody(" ", 1);
                email.setBody(" ", 2);

                email.setBody("实发", 0);
                email.setBody(lblSalaryValue.Text, 1);
                email.setBody(" ", 2);

                // Set email content
                email.setFoot("仅供参考");
                // The collected header, rows and footer are rendered through a template file; the
                // resulting string becomes the HTML body.
                string strContent = email.getEmailBodyBy("EmailTemplate.htm", "Italy");

                // Reuses the ds variable for the address lookup; if no row comes back, Rows[0]
                // throws and the catch shows the save-failed message.
                ds = staff.getDateByKey(new string[] { "Email" }, hidStaffID.Value);

                System.Net.Mail.MailMessage msg = new System.Net.Mail.MailMessage();

                msg.To.Add(ds.Tables[0].Rows[0]["Email"].ToString());
                // The year and month are appended without padding, so month 3 gives "3", not "03".
                msg.Subject = "您" + DateTime.Now.Year.ToString() + "年" + DateTime.Now.Month.ToString() + "月份的薪金流水表";
                msg.Body = strContent;
                msg.IsBodyHtml = true;
                EmailBO.Send(msg);
            }

            // 保存员工的基本工资信息
            // 无记录插入新记录，已有记录更新原有记录
            if ("-1" == salaryID)   // insert
            {
                // Inserts a new salary row from the values set above.
                staffSalary.AddNew();
            }
            else  // update
            {
                // Otherwise updates the existing row matched by its salary ID.
                staffSalary.Update(Constant.StaffSalaryTable.SALARYID, salaryID);
            }

            // Chosen separately from the salary row: salary ID "-1" with standard "7" inserts the
            // salary row but updates both grids under standard "7".
            if ("-1" == salaryStandardID)   // insert
            {
                staffSalarySI.AddNew();
                staffSalaryCI.AddNew();
            }
            else  // update
            {
                // Both grids are updated by the same standard ID, so they stay paired.
                staffSalarySI.Update(Constant.StaffSalarySITable.SALARYSTANDARDID, salaryStandardID);
                staffSalaryCI.Update(Constant.StaffSalaryCITable.SALARYSTANDARDID, salaryStandardID);
            }
            // Runs after all inserts and updates, on the connection named in Constant.
            myTransaction.execute();

            // The reload URL repeats the staff, standard and scheme IDs and forces Edit mode;
            // InitialCtrls reads only the first four parts, so "ProfileRecord" is ignored there.
            String queryString = hidStaffID.Value;
            queryString += "," + salaryStandardID;
            queryString += "," + hidSalarySchemeID.Value;
            queryString += "," + "Edit";
            queryString += "," + "ProfileRecord";
            String url = "StaffSalaryEdit.aspx?QueryStr=" + queryString;
            // JavaScriptStringEncode escapes the URL so it can sit safely inside the single-quoted
            // script string. The script sets the dialog's return value before navigating.
            Page.ClientScript.RegisterStartupScript(GetType(), Constant.MessageboxKey, "<script language='javascript'> window.returnValue = 'Yes'; window.location.href='" + HttpUtility.JavaScriptStringEncode(url) + "'; </script>");
        }
        catch
        {
            // Shared message for every failure in the try block, from any source.
            lblCheckMessage.Text = "保存失败，请重试。";
            return;
        }
    }

    /// <summary>
    /// Builds a transaction, hands it to doAudit, then executes it; any exception, such as a
    /// non-numeric state, ends the handler silently.
    /// </summary>
    protected void btnAudit_Click(object sender, EventArgs e)
    {
        // Same empty-name guard as Save, since there is no record to audit without a staff row.
        if (lblStaffNameValue.Text == "")
        {
            lblCheckMessage.Text = "业务员目前没有有效的工资信息。";
            return;
        }

        try
        {
            FenlaNor.BusinessLogic.DataTransaction myTransaction = new FenlaNor.BusinessLogic.DataTransaction(Constant.ConnectionString);

            // doAudit shows its own prompt when the state is wrong or the controller refuses.
            myTransaction = doAudit(myTransaction);

            myTransaction.execute();
        }
        catch
        {
            // No message is set here, so a failure leaves the page unchanged.
            return;
        }
    }

    /// <summary>
    /// Mirrors btnAudit_Click but goes through doAntiaudit.
    /// </summary>
    protected void btnAntiaudit_Click(object sender, EventArgs e)
    {
        if (lblStaffNameValue.Text == "")
        {
            lblCheckMessage.Text = "业务员目前没有有效的工资信息。";
            return;
        }

        try
        {
            FenlaNor.BusinessLogic.DataTransaction myTransaction = new FenlaNor.BusinessLogic.DataTransaction(Constant.ConnectionString);

            // As with auditing, prompts for wrong state or refusal come from doAntiaudit.
            myTransaction = doAntiaudit(myTransaction);

            myTransaction.execute();
        }
        catch
        {
            return;
        }
    }
    #endregion

    #region 审核

    /// <summary>
    /// 审核一条具体的记录
    /// </summary>
    private FenlaNor.BusinessLogic.DataTransaction doAudit(FenlaNor.BusinessLogic.DataTransaction myTransaction)
    {
        // 获取审核状态
        StaffSalary staffSalary = new StaffSalary(null);
        // The state is read by salary ID; if the row is missing, Rows[0] throws, and int.Parse
        // throws on an empty or non-numeric value. Both reach the caller's catch.
        DataSet auditDS = staffSalary.getDateByKey(new string[] { Constant.StaffSalaryTable.STATE }, hidSalaryID.Value);
        // The stored state is parsed and compared as an integer with the enum value.
        string auditState = auditDS.Tables[0].Rows[0][Constant.StaffSalaryTable.STATE].ToString();

        // 执行审核
        if ((int)FenlaNor.Enums.AEnum.AuditState.NONE == int.Parse(auditState))
        {
            // Only a record still in the NONE state is passed to the controller, along with a new
            // mail object.
            if (!auditingCtrl.DoAudit(MasterObj.Instance.Account, Constant.SalaryTypeID, hidSalaryID.Value, new EmailBO()))
            {
                // A refused audit shows a prompt and skips the label refresh.
                Page.ClientScript.RegisterStartupScript(GetType(), Constant.MessageboxKey, "window.showModalDialog('../Prompt.aspx?MsgInf=9', '', 'dialogWidth:300px;dialogHeight:150px;status:0');", true);
                return myTransaction;
            }

            // Refreshes only the audit label, reading by staff ID through refreshPage.
            refreshPage();
        }
        else
        {
            // Any state other than NONE gets a different prompt, and nothing is changed.
            Page.ClientScript.RegisterStartupScript(GetType(), Constant.MessageboxKey, "window.showModalDialog('../Prompt.aspx?MsgInf=1', '', 'dialogWidth:300px;dialogHeight:150px;status:0');", true);
            return myTransaction;
        }

        return myTransaction;
    }

    #endregion

    #region 销审

    /// <summary>
    /// 反审核一条具体的记录
    /// </summary>
    private FenlaNor.BusinessLogic.DataTransaction doAntiaudit(FenlaNor.BusinessLogic.DataTransaction myTransaction)
    {
        // 获取审核状态
        StaffSalary staffSalary = new StaffSalary(null);
        // Same state lookup as doAudit, with the same exceptions on a missing or non-numeric
        // state.
        DataSet auditDS = staffSalary.getDateByKey(new string[] { Constant.StaffSalaryTable.STATE }, hidSalaryID.Value);
        string auditState = auditDS.Tables[0].Rows[0][Constant.StaffSalaryTable.STATE].ToString();

        // 执行反审核
        if ((int)FenlaNor.Enums.AEnum.AuditState.AUDITED == int.Parse(auditState))
        {
            // Runs only when the stored state equals AUDITED; unlike DoAudit, no mail object is
            // passed.
            if (!auditingCtrl.DoAntiaudit(MasterObj.Instance.Account, Constant.SalaryTypeID, hidSalaryID.Value))
            {
                Page.ClientScript.RegisterStartupScript(GetType(), Constant.MessageboxKey, "window.showModalDialog('../Prompt.aspx?MsgInf=12', '', 'dialogWidth:300px;dialogHeight:150px;status:0');", true);
                return myTransaction;
            }

            // After a successful reverse audit, the label is re-read the same way as after an
            // audit.
            refreshPage();
        }
        else
        {
            // A record that isn't audited gets its own prompt and is left as it is.
            Page.ClientScript.RegisterStartupScript(GetType(), Constant.MessageboxKey, "window.showModalDialog('../Prompt.aspx?MsgInf=2', '', 'dialogWidth:300px;dialogHeight:150px;status:0');", true);
            return myTransaction;
        }

        return myTransaction;
    }

    #endregion

    /// <summary>
    /// Re-reads only the auditor, audit date and state for the current staff ID and rewrites the
    /// audit label; used at the end of InitialCtrls and after a successful audit or reverse audit.
    /// </summary>
    private void refreshPage()
    {
        string[] colNames = new string[] { Constant.StaffSalaryTable.AUDITORNAME,
                                            Constant.StaffSalaryTable.AUDITINGDATE, 
                                            Constant.StaffSalaryTable.STATE};
        DataSet ds = staff.getDateByKey(colNames, hidStaffID.Value);
        // With no table or row, it returns early and leaves the label as it was.
        if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
        {
            return;
        }
        // Utility.AuditInformation combines the three columns into the label text.
        lblAuditValue.Text = Utility.AuditInformation(ds.Tables[0].Rows[0][Constant.StaffSalaryTable.AUDITORNAME].ToString(),
                                                      ds.Tables[0].Rows[0][Constant.StaffSalaryTable.AUDITINGDATE].ToString(),
                                                      ds.Tables[0].Rows[0][Constant.StaffSalaryTable.STATE].ToString());
    }
    #region 员工工资数据的验证

    /// <summary>
    /// Server validation handler: it fails when the salary label is empty.
    /// </summary>
    protected void isEmpty(object source, ServerValidateEventArgs args)
    {
        args.IsValid = (lblSalaryValue.Text != "");
    }

    /// <summary>
    /// Valid only when Utility.GetNumberSqlExpression returns a non-empty result for the salary
    /// label text.
    /// </summary>
    protected void isNumber(object source, ServerValidateEventArgs args)
    {
        args.IsValid = (Utility.GetNumberSqlExpression(lblSalaryValue.Text) != "");
    }

    #endregion
}
