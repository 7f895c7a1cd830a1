/*
 * Serves a payroll page that lets a user look up monthly salary records in a paged grid and
 * download the month's payroll as an HTML table that a spreadsheet program can open. Page_Load
 * localises the labels, sets the default month and hides tabs and buttons according to bits in the
 * HRRight session value. btnOK_Click and the paging handlers each run a fresh salary search from
 * the staff and month boxes, rebuild the grid columns through GridViewInit, bind, and then fill
 * the pager through SetPager. btnExport_Click hands the markup built by getExcelContent to
 * CommonTool.ExportToExcel. Every handler reads the language from the oaCurrentLanguage session
 * value and falls back to 3 when it is absent or unreadable.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;
using System.Text;
using System.Reflection;
public partial class HR_Payroll : System.Web.UI.Page
{
    /// <summary>
    /// Does all its work only on the first request; on postbacks the labels, month box and control
    /// visibility are left to what ASP.NET carries across requests, so a month the user picked is
    /// not reset.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int CurrentLang;
            try
            {
                // Parses the language id as a short and widens it to int; a missing session entry
                // throws NullReferenceException and a non-numeric one FormatException, and both
                // land in the catch, which picks 3.
                CurrentLang = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                CurrentLang = 3;
            }
            UIMessageManager objUIMsg = UIMessageManager.getInstance();
            // Loads the settings of the user in oaUserID so the grid pages by that user's
            // records-per-page value; it is set here, before any search, so the first bind already
            // uses it.
            Setting objSetting = new Setting();
            objSetting.EndUserID = Session["oaUserID"].ToString();
            ProcessSettingFind objProcessSettingFind = new ProcessSettingFind();
            objProcessSettingFind.Setting = objSetting;
            objProcessSettingFind.GetValidSetting();
            gridviewStaffSalaryies.PageSize = objProcessSettingFind.Setting.RecordNumberPerPage;
            #region language
            lblPayroll.Text = objUIMsg.get(CurrentLang, "common.HR.Payroll");
            lblStaffSalaries.Text = objUIMsg.get(CurrentLang, "common.HR.SalaryStandard");
            lblSalaryScheme.Text = objUIMsg.get(CurrentLang, "common.HR.SalaryScheme");
            lblSalaryItems.Text = objUIMsg.get(CurrentLang, "common.HR.SalaryItems");
            tpSalaryList.HeaderText = objUIMsg.get(CurrentLang, "common.HR.SalaryList");
            tpSalaryInfo.HeaderText = objUIMsg.get(CurrentLang, "common.HR.SalaryInformation");
            lblQueryConditions.Text = objUIMsg.get(CurrentLang, "common.label.QueryConditions");
            // Only the staff label gets the localised colon appended, since it sits in front of
            // the staff text box.
            lblStaff.Text = objUIMsg.get(CurrentLang, "common.HR.Staff") + objUIMsg.get(CurrentLang, "common.label.Colon");
            lblMonth.Text = objUIMsg.get(CurrentLang, "common.HR.Month");
            btnOK.Text = objUIMsg.get(CurrentLang, "common.button.OK");
            btnExport.Text= objUIMsg.get(CurrentLang, "common.button.Export");
            // The month box is read-only in the browser, so the month is chosen through
            // CalendarExtender1, which keeps the text in the yyyy-MM shape that the searches
            // append -01 to before DateTime.Parse.
            txtMonth.Attributes.Add("readonly", "true");
            // Defaults to the month before the current one, in yyyy-MM form, the same shape the
            // salary searches and the export file name use.
            txtMonth.Text = DateTime.Now.AddMonths(-1).ToString("yyyy-MM");
            CalendarExtender1.Format = "yyyy/MM/dd";
            // The later assignment replaces the earlier one, so the picker writes year and month
            // only.
            CalendarExtender1.Format = "yyyy-MM";
            lblDataNotFound.Text = objUIMsg.get(CurrentLang, "common.message.NoDataFound");
            // The no-data message stays hidden until a search comes back empty.
            divNodata.Visible = false;
            #endregion
            #region permission
            // A missing or zero HRRight value hides the three other tabs and both action buttons
            // outright; the short-circuit || keeps int.Parse from running on a null session entry.
            if (Session["HRRight"] == null || int.Parse(Session["HRRight"].ToString()) == 0)
            {
                tag2.Visible = false;
                tag3.Visible = false;
                tag4.Visible = false;
                btnOK.Visible = false;
                btnExport.Visible = false;
            }
            else
            {
                // Each binary string is parsed in base 2 into a single-bit mask and ANDed with
                // HRRight, and a zero result means that bit is clear. tag2 stays visible when
                // either of these two bits is set.
                if ((int.Parse(Session["HRRight"].ToString()) & Convert.ToInt32("000100000000000000000000000000", 2)) == 0
                    && (int.Parse(Session["HRRight"].ToString()) & Convert.ToInt32("000010000000000000000000000000", 2)) == 0)
                {
                    tag2.Visible = false;
                }
                // tag3 and tag4 each depend on one bit of their own.
                if ((int.Parse(Session["HRRight"].ToString()) & Convert.ToInt32("000001000000000000000000000000", 2)) == 0)
                {
                    tag3.Visible = false;
                }
                if ((int.Parse(Session["HRRight"].ToString()) & Convert.ToInt32("000000100000000000000000000000", 2)) == 0)
                {
                    tag4.Visible = false;
                }
                // OK and Export share one rule: they stay visible if any of these three bits is
                // set and are hidden only when all three are clear.
                if ((int.Parse(Session["HRRight"].ToString()) & Convert.ToInt32("000000010000000000000000000000", 2)) == 0
                   && (int.Parse(Session["HRRight"].ToString()) & Convert.ToInt32("000000001000000000000000000000", 2)) == 0
                    && (int.Parse(Session["HRRight"].ToString()) & Convert.ToInt32("000000000100000000000000000000", 2)) == 0)
                {
                    btnOK.Visible = false;
                    btnExport.Visible = false;
                }
            }
            #endregion
        }
    }
    /// <summary>
    /// Builds the whole export as one HTML string: a title row, a header row, then one row per
    /// salary record of the chosen month, grouped by department. The item columns in both the
    /// header and the body come from the SalarySchemeMerger flags: the header by matching each
    /// salary item code to a merger property of the same name, the body by testing SI01 to SI25 and
    /// then CI01 to CI25 in that fixed order.
    /// </summary>
    private String getExcelContent()
    {
        int CurrentLang;
        try
        {
            CurrentLang = short.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            CurrentLang = 3;
        }
        UIMessageManager objUIMsg = UIMessageManager.getInstance();
        //SalarySchemeMerger
        int iSalarySchemeMerger = 0; 
        ProcessSalarySchemesFind objProcessSalarySchemesFind = new ProcessSalarySchemesFind();
        // MergerAll fills SalarySchemeMerger and the CICount and SICount totals; the counts size
        // the title cell, and the merger flags decide which item columns appear later in the
        // header and the body.
        objProcessSalarySchemesFind.MergerAll();
        if (objProcessSalarySchemesFind.IsFound)
        {
            // Worked example: with SICount 5 and CICount 2 the title spans 5 + 2 + 7 = 14 columns,
            // the 7 being department, employee, scheme, real wage, audit status, payment status
            // and remark. When nothing is found the count stays 0 and the title spans only those
            // 7.
            iSalarySchemeMerger = objProcessSalarySchemesFind.CICount + objProcessSalarySchemesFind.SICount;
        }
        StringBuilder sb = new StringBuilder();
        // The meta tag marks the content as a spreadsheet type in UTF-8, so non-ASCII names in the
        // headers and cells are read correctly when the file is opened.
        sb.Append("<meta http-equiv=\"content-type\" content=\"application/ms-excel; charset=UTF-8\"/>");
        sb.Append("<table borderColor='black' border='1' >");
        sb.Append("<thead><tr><th colSpan='" + (iSalarySchemeMerger + 7).ToString() + "' bgColor='#ccfefe'>");
        #region company and title
        ProcessCompanysFind objProcessCompanysFind = new ProcessCompanysFind();
        Company objCompany = new Company();
        // Searches for the company flagged as master; its HTML-encoded name prefixes the title
        // only when one is found, otherwise the title starts with the localised payroll word.
        objCompany.IsMaster = new bool?(true);
        objProcessCompanysFind.Company = objCompany;
        objProcessCompanysFind.Invoke();
        if (objProcessCompanysFind.IsFound)
        {
            sb.Append(HttpUtility.HtmlEncode(objProcessCompanysFind.Company.CompanyName) + "-");
        }
        // The month text comes from a form field, so it is HTML-encoded before going into the
        // markup.
        sb.Append(objUIMsg.get(CurrentLang, "common.HR.Payroll") + "-" + HttpUtility.HtmlEncode(txtMonth.Text));
        sb.Append("</th></tr>");
        #endregion

        #region head
        sb.Append("<tr><th bgColor='#ccfefe'>" + objUIMsg.get(CurrentLang, "common.administration.Department"));
        sb.Append("</th><th bgColor='#ccfefe'>" + objUIMsg.get(CurrentLang, "common.HR.EmployeeName"));
        sb.Append("</th><th bgColor='#ccfefe'>" + objUIMsg.get(CurrentLang, "common.HR.SalaryScheme"));
        sb.Append("</th>");
        ProcessSalaryItemsFind objProcessSalaryItemsFind = new ProcessSalaryItemsFind();
        objProcessSalaryItemsFind.Invoke();
        if (objProcessSalaryItemsFind.IsFound)
        {
            // For each salary item row, looks for a SalarySchemeMerger property whose name equals
            // SalaryItemCode; a matching property whose value reads as true adds one header cell.
            // An item with no matching property or a false flag adds nothing, so the header lists
            // only enabled items, in the order of this result set.
            foreach (DataRow dr in objProcessSalaryItemsFind.ResultSet.Tables[0].Rows)
            {
                PropertyInfo[] propInfos = objProcessSalarySchemesFind.SalarySchemeMerger.GetType().GetProperties();
                foreach (PropertyInfo pi in propInfos)
                {
                    if (pi.Name == dr["SalaryItemCode"].ToString())
                    {
                        // The property value is turned into text and parsed, so it must render as
                        // True or False for Boolean.Parse to succeed.
                        if (Boolean.Parse(pi.GetValue(objProcessSalarySchemesFind.SalarySchemeMerger, null).ToString()))
                        {
                            String sItemName = String.Empty;
                            // Picks the item-name column for the language; a language not listed
                            // leaves sItemName empty, and an empty header cell is still written,
                            // so the column count is unchanged.
                            switch (CurrentLang)
                            {
                                case (int)LanguageID.English:
                                    sItemName = dr["SalaryItemName1"].ToString();
                                    break;
                                case (int)LanguageID.TraditionalChinese:
                                    sItemName = dr["SalaryItemName2"].ToString();
                                    break;
                                case (int)LanguageID.SimpleChinese:
                                    sItemName = dr["SalaryItemName3"].ToString();
                                    break;
                                case (int)LanguageID.SimpleChineseA:
                                    sItemName = dr["SalaryItemName4"].ToString();
                                    break;
                                case (int)LanguageID.TraditionalChineseA:
                                    sItemName = dr["SalaryItemName5"].ToString();
                                    break;
                            }
                            sb.Append("<th bgColor='#ccfefe'>" + HttpUtility.HtmlEncode(sItemName) + "</th>");
                            // Stops scanning properties once the item's header is written; only
                            // the inner loop ends, and the next item row is still processed.
                            break;
                        }
                    }
                }

            }
        }
        // These four trailing headers, with the three leading ones, are the 7 fixed columns
        // counted in the title's colspan.
        sb.Append("<th bgColor='#ccfefe'>" + objUIMsg.get(CurrentLang, "common.HR.RealWage"));
        sb.Append("</th><th bgColor='#ccfefe'>" + objUIMsg.get(CurrentLang, "common.CRM.AuditStatus"));
        sb.Append("</th><th bgColor='#ccfefe'>" + objUIMsg.get(CurrentLang, "common.HR.PaymentStatus"));
        sb.Append("</th><th bgColor='#ccfefe'>" + objUIMsg.get(CurrentLang, "common.administration.Remark"));
        sb.Append("</th></tr></thead>");
        #endregion
        sb.Append("<tbody>");
        #region  body
        Setting objSetting = new Setting();
        objSetting.EndUserID = Session["oaUserID"].ToString();
        ProcessSettingFind objProcessSettingFind = new ProcessSettingFind();
        objProcessSettingFind.Setting = objSetting;
        objProcessSettingFind.GetValidSetting();
        // NameMode is passed below to Functions.GetComplexName, together with the employee and
        // foreign name columns, to form the displayed name.
        bool nameMode = objProcessSettingFind.Setting.NameMode;

        Salary objSalary = new Salary();
        // The export search sets only the month, so it is not narrowed by the staff box that the
        // grid search uses, and it runs through ProcessSalarysFind2 rather than the grid's search.
        objSalary.SalaryMonth = txtMonth.Text;
        ProcessSalarysFind2 objProcessSalarysFind2 = new ProcessSalarysFind2();
        objProcessSalarysFind2.Salary = objSalary;
        objProcessSalarysFind2.Invoke();
        if (objProcessSalarysFind2.IsFound)
        {
            // A drop-down that is never shown, filled by Functions.DropDepartmentInit, supplies
            // the department order: rows are written department by department in list order, each
            // pass scanning all result rows for a matching DepartmentID. A row whose DepartmentID
            // matches no item value is left out of the export, and a value listed twice writes its
            // rows twice. With d items and r rows the scan makes d × r comparisons.
            DropDownList ddlDepartment = new DropDownList();
            Functions.DropDepartmentInit(ddlDepartment);
            foreach (ListItem item in ddlDepartment.Items)
            {
                foreach (DataRow dr in objProcessSalarysFind2.ResultSet.Tables[0].Rows)
                {
                    if (dr["DepartmentID"].ToString() == item.Value)
                    {
                        // The first three cells are shaded to set the identifying columns apart,
                        // and their department, name and scheme texts are HTML-encoded.
                        sb.Append("<tr><td bgcolor='#FF99CC'>" + HttpUtility.HtmlEncode(dr["DepartmentName"].ToString()) + "</td>");
                        sb.Append("<td bgcolor='#FF99CC'>" + HttpUtility.HtmlEncode(Functions.GetComplexName(dr["EmployeeName"].ToString(),dr["ForeignName"].ToString(), nameMode)) + "</td>");
                        sb.Append("<td bgcolor='#FF99CC'>" + HttpUtility.HtmlEncode(dr["SalarySchemeName"].ToString()) + "</td>");
                        // Income columns SI01 to SI25 are written in this fixed order whenever
                        // their merger flag is true, each value taken as the row's column text.
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.SI01)
                        {
                            sb.Append("<td>" + dr["SI01"].ToString() + "</td>");
                        }
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.SI02)
                        {
                            sb.Append("<td>" + dr["SI02"].ToString() + "</td>");
                        }
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.SI03)
                        {
                            sb.Append("<td>" + dr["SI03"].ToString() + "</td>");
                        }
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.SI04)
                        {
                            sb.Append("<td>" + dr["SI04"].ToString() + "</td>");
                        }
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.SI05)
                        {
                            sb.Append("<td>" + dr["SI05"].ToString() + "</td>");
                        }
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.SI06)
                        {
                            sb.Append("<td>" + dr["SI06"].ToString() + "</td>");
                        }
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.SI07)
                        {
                            sb.Append("<td>" + dr["SI07"].ToString() + "</td>");
                        }
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.SI08)
                        {
                            sb.Append("<td>" + dr["SI08"].ToString() + "</td>");
                        }
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.SI09)
                        {
                            sb.Append("<td>" + dr["SI09"].ToString() + "</td>");
                        }
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.SI10)
                        {
                            sb.Append("<td>" + dr["SI10"].ToString() + "</td>");
                        }
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.SI11)
                        {
                            sb.Append("<td>" + dr["SI11"].ToString() + "</td>");
                        }
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.SI12)
                        {
                            sb.Append("<td>" + dr["SI12"].ToString() + "</td>");
                        }
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.SI13)
                        {
                            sb.Append("<td>" + dr["SI13"].ToString() + "</td>");
                        }
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.SI14)
                        {
                            sb.Append("<td>" + dr["SI14"].ToString() + "</td>");
                        }
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.SI15)
                        {
                            sb.Append("<td>" + dr["SI15"].ToString() + "</td>");
                        }
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.SI16)
                        {
                            sb.Append("<td>" + dr["SI16"].ToString() + "</td>");
                        }
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.SI17)
                        {
                            sb.Append("<td>" + dr["SI17"].ToString() + "</td>");
                        }
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.SI18)
                        {
                            sb.Append("<td>" + dr["SI18"].ToString() + "</td>");
                        }
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.SI19)
                        {
                            sb.Append("<td>" + dr["SI19"].ToString() + "</td>");
                        }
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.SI20)
                        {
                            sb.Append("<td>" + dr["SI20"].ToString() + "</td>");
                        }
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.SI21)
                        {
                            sb.Append("<td>" + dr["SI21"].ToString() + "</td>");
                        }
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.SI22)
                        {
                            sb.Append("<td>" + dr["SI22"].ToString() + "</td>");
                        }
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.SI23)
                        {
                            sb.Append("<td>" + dr["SI23"].ToString() + "</td>");
                        }
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.SI24)
                        {
                            sb.Append("<td>" + dr["SI24"].ToString() + "</td>");
                        }
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.SI25)
                        {
                            sb.Append("<td>" + dr["SI25"].ToString() + "</td>");
                        }
                        // Deduction columns CI01 to CI25 follow the same rule, but the value is
                        // written with a leading minus sign, so a stored 50 appears as -50 in the
                        // sheet.
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.CI01)
                        {
                            sb.Append("<td>-" + dr["CI01"].ToString() + "</td>");
                        }
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.CI02)
                        {
                            sb.Append("<td>-" + dr["CI02"].ToString() + "</td>");
                        }
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.CI03)
                        {
                            sb.Append("<td>-" + dr["CI03"].ToString() + "</td>");
                        }
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.CI04)
                        {
                            sb.Append("<td>-" + dr["CI04"].ToString() + "</td>");
                        }
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.CI05)
                        {
                            sb.Append("<td>-" + dr["CI05"].ToString() + "</td>");
                        }
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.CI06)
                        {
                            sb.Append("<td>-" + dr["CI06"].ToString() + "</td>");
                        }
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.CI07)
                        {
                            sb.Append("<td>-" + dr["CI07"].ToString() + "</td>");
                        }
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.CI08)
                        {
                            sb.Append("<td>-" + dr["CI08"].ToString() + "</td>");
                        }
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.CI09)
                        {
                            sb.Append("<td>-" + dr["CI09"].ToString() + "</td>");
                        }
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.CI10)
                        {
                            sb.Append("<td>-" + dr["CI10"].ToString() + "</td>");
                        }
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.CI11)
                        {
                            sb.Append("<td>-" + dr["CI11"].ToString() + "</td>");
                        }
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.CI12)
                        {
                            sb.Append("<td>-" + dr["CI12"].ToString() + "</td>");
                        }
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.CI13)
                        {
                            sb.Append("<td>-" + dr["CI13"].ToString() + "</td>");
                        }
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.CI14)
                        {
                            sb.Append("<td>-" + dr["CI14"].ToString() + "</td>");
                        }
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.CI15)
                        {
                            sb.Append("<td>-" + dr["CI15"].ToString() + "</td>");
                        }
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.CI16)
                        {
                            sb.Append("<td>-" + dr["CI16"].ToString() + "</td>");
                        }
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.CI17)
                        {
                            sb.Append("<td>-" + dr["CI17"].ToString() + "</td>");
                        }
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.CI18)
                        {
                            sb.Append("<td>-" + dr["CI18"].ToString() + "</td>");
                        }
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.CI19)
                        {
                            sb.Append("<td>-" + dr["CI19"].ToString() + "</td>");
                        }
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.CI20)
                        {
                            sb.Append("<td>-" + dr["CI20"].ToString() + "</td>");
                        }
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.CI21)
                        {
                            sb.Append("<td>-" + dr["CI21"].ToString() + "</td>");
                        }
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.CI22)
                        {
                            sb.Append("<td>-" + dr["CI22"].ToString() + "</td>");
                        }
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.CI23)
                        {
                            sb.Append("<td>-" + dr["CI23"].ToString() + "</td>");
                        }
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.CI24)
                        {
                            sb.Append("<td>-" + dr["CI24"].ToString() + "</td>");
                        }
                        if (objProcessSalarySchemesFind.SalarySchemeMerger.CI25)
                        {
                            sb.Append("<td>-" + dr["CI25"].ToString() + "</td>");
                        }
                        // The real wage cell gets its own background so the net amount stands out
                        // from the item columns.
                        sb.Append("<td bgcolor='lightskyblue'>" + dr["RealWages"].ToString() + "</td>");
                        // The status columns are read as text and parsed, so a boolean column
                        // gives True or False; an empty value such as DBNull would make
                        // Boolean.Parse throw. A false status gets a pink background to stand out.
                        if (Boolean.Parse(dr["AuditStatus"].ToString()))
                        {
                            sb.Append("<td>" + objUIMsg.get(CurrentLang, "common.CRM.Audited") + "</td>");
                        }
                        else
                        {
                            sb.Append("<td bgcolor='#FFE1FF'>" + objUIMsg.get(CurrentLang, "common.CRM.Unaudited") + "</td>");
                        }
                        if (Boolean.Parse(dr["PaymentStatus"].ToString()))
                        {
                            sb.Append("<td>" + objUIMsg.get(CurrentLang, "common.HR.HasPaid") + "</td>");
                        }
                        else
                        {
                            sb.Append("<td bgcolor='#FFE1FF'>" + objUIMsg.get(CurrentLang, "common.HR.Unpaid") + "</td>");
                        }
                        // Remark is free text, so it is HTML-encoded like the other text cells.
                        sb.Append("<td>" + HttpUtility.HtmlEncode(dr["Remark"].ToString()) + "</td>");
                        sb.Append("</tr>");
                    }
                }
            }
        }
        // The table is closed even when no salary rows are found, which gives a file holding only
        // the title and header rows.
        sb.Append("</tbody></table>");
        return sb.ToString();

        #endregion
    }
    /// <summary>
    /// The file name carries the selected month, so a month text of the form yyyy-MM gives
    /// Payroll-yyyy-MM.xls.
    /// </summary>
    protected void btnExport_Click(object sender, EventArgs e)
    {
        string content = getExcelContent();
        string name = "Payroll-" + txtMonth.Text + ".xls";
        CommonTool.ExportToExcel(name, content);
    }
    /// <summary>
    /// Runs the grid search from the trimmed staff box and the month box; on a hit it resets to the
    /// first page, because a new query may have fewer pages than the current index.
    /// </summary>
    protected void btnOK_Click(object sender, EventArgs e)
    {
        int CurrentLang;
        try
        {
            CurrentLang = short.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            CurrentLang = 3;
        }
        UIMessageManager objUIMsg = UIMessageManager.getInstance();
        Salary objSalary = new Salary();
        objSalary.StaffID = txtStaff.Text.Trim();
        objSalary.SalaryMonth = txtMonth.Text;
        ProcessSalarysFind objProcessSalarysFind = new ProcessSalarysFind();
        objProcessSalarysFind.Salary = objSalary;
        // SalaryDate becomes the first day of the month after the selected one: the yyyy-MM text
        // plus -01 is parsed as the first of that month and then moved on by one month.
        // DateTime.Parse throws if the month box does not hold a parseable yyyy-MM value.
        objProcessSalarysFind.SalaryDate = DateTime.Parse(txtMonth.Text+"-01");
        objProcessSalarysFind.SalaryDate = objProcessSalarysFind.SalaryDate.AddMonths(1);
        objProcessSalarysFind.Invoke();
        if (objProcessSalarysFind.IsFound)
        {
            divNodata.Visible = false;
            gridviewStaffSalaryies.PageIndex = 0;
            // Columns are rebuilt before DataSource and DataBind, so the column set exists when
            // the rows are created.
            GridViewInit(objUIMsg, CurrentLang);
            gridviewStaffSalaryies.DataSource = objProcessSalarysFind.ResultSet;
            
            gridviewStaffSalaryies.DataKeyNames = new string[] { "SalaryID" };//主键
            gridviewStaffSalaryies.DataBind();
            // Runs after DataBind because the pager row exists only once the grid is bound; the
            // total row count lets the pager show the record total.
            SetPager(CurrentLang, gridviewStaffSalaryies, objProcessSalarysFind.ResultSet.Tables[0].Rows.Count);
        }
        else
        {
            gridviewStaffSalaryies.DataBind();
            // On an empty result the grid is bound without a new source and the no-data message is
            // shown.
            divNodata.Visible = true;
        }
    }

    /// <summary>
    /// Rebuilds the grid's columns from scratch on every search; clearing first stops repeated
    /// binds from appending duplicates. The add order is shared with
    /// gridviewStaffSalaryies_RowDataBound, which hides index 0 (StaffID) and reads StaffID from
    /// cell 0 and SalaryMonth from cell 2, so reordering the columns changes what SalaryEdit
    /// receives.
    /// </summary>
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        gridviewStaffSalaryies.Columns.Clear();
        // StaffID has no header text because RowDataBound hides the column by CSS; it is kept so
        // its cell text can be passed to SalaryEdit.
        BoundField staffID = new BoundField();
        staffID.DataField = "StaffID";
        TemplateField SalaryStatus = new TemplateField();
        SalaryStatus.HeaderText = uiMsg.get(lang, "common.label.DocumentStatess");
        // Template columns hand a field name and the language to GridViewItemTemplate, which
        // renders the cell for that field.
        SalaryStatus.ItemTemplate = new GridViewItemTemplate("SalaryStatus", lang);

        BoundField month = new BoundField();
        month.HeaderText = uiMsg.get(lang, "common.HR.Months");
        month.DataField = "SalaryMonth";
        BoundField employeeName = new BoundField();
        employeeName.HeaderText = uiMsg.get(lang, "common.HR.Staff");
        employeeName.DataField = "EmployeeName";
        BoundField realWage = new BoundField();
        realWage.HeaderText = uiMsg.get(lang, "common.HR.RealWage");
        realWage.DataField = "RealWages";
        TemplateField auditStatus = new TemplateField();
        auditStatus.HeaderText = uiMsg.get(lang, "common.CRM.AuditStatus");
        auditStatus.ItemTemplate = new GridViewItemTemplate("AuditStatus", lang);

        TemplateField paymentStatus = new TemplateField();
        paymentStatus.HeaderText = uiMsg.get(lang, "common.HR.PaymentStatus");
        paymentStatus.ItemTemplate = new GridViewItemTemplate("PaymentStatus", lang);

        BoundField createBy = new BoundField();
        createBy.HeaderText = uiMsg.get(lang, "common.CRM.PreparedBy");
        createBy.DataField = "CreatorName";
        TemplateField createTime = new TemplateField();
        createTime.HeaderText = uiMsg.get(lang, "common.label.CreateTimes");
        createTime.ItemTemplate = new GridViewItemTemplate("CreateTime", lang);

        this.gridviewStaffSalaryies.Columns.Add(staffID);
        this.gridviewStaffSalaryies.Columns.Add(SalaryStatus);
        this.gridviewStaffSalaryies.Columns.Add(month);
        this.gridviewStaffSalaryies.Columns.Add(employeeName);
        this.gridviewStaffSalaryies.Columns.Add(realWage);
        this.gridviewStaffSalaryies.Columns.Add(auditStatus);
        this.gridviewStaffSalaryies.Columns.Add(paymentStatus);
        this.gridviewStaffSalaryies.Columns.Add(createBy);
        this.gridviewStaffSalaryies.Columns.Add(createTime);
    }
    /// <summary>
    /// Runs for every row, including header and footer, so the hidden-column styles are set again
    /// each time; only data rows get the script handlers.
    /// </summary>
    protected void gridviewStaffSalaryies_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        gridviewStaffSalaryies.Columns[0].HeaderStyle.CssClass = "hidden";
        gridviewStaffSalaryies.Columns[0].ItemStyle.CssClass = "hidden";
        gridviewStaffSalaryies.Columns[0].FooterStyle.CssClass = "hidden";

        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // onmouseover stores the current colour in the page-level script variable c and
            // onmouseout restores it, so the highlight relies on the two events coming in pairs.
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            // DataKeys is indexed by RowIndex, which counts the data rows on the current page, and
            // holds SalaryID because DataKeyNames is set before binding. The click calls
            // SalaryEdit with the SalaryID, the StaffID text from cell 0 and the month text from
            // cell 2.
            e.Row.Attributes.Add("onclick", "javascript:SalaryEdit('" + gridviewStaffSalaryies.DataKeys[e.Row.RowIndex].Value
                + "','" + e.Row.Cells[0].Text + "','" + e.Row.Cells[2].Text + "')");
        }

    }

    /// <summary>
    /// Finds the pager controls in the bottom pager row and passes them with the total row count to
    /// Functions.GridViewPager. When the grid has no bottom pager row, BottomPagerRow is null, the
    /// first FindControl throws, and the empty catch swallows it, so the pager is left as it was.
    /// </summary>
    private void SetPager(int lang, GridView gv, int iRowCount)
    {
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
        catch { }

    }
    /// <summary>
    /// Sets the new page index first, then repeats the same search as btnOK_Click and binds again,
    /// since the result set is fetched afresh rather than kept; the index must be set before
    /// DataBind so the requested page is rendered.
    /// </summary>
    protected void gridviewStaffSalaryies_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        gridviewStaffSalaryies.PageIndex = e.NewPageIndex;

        int CurrentLang;
        try
        {
            CurrentLang = short.Parse(Session["oaCurrentLanguage"].ToString());
        }
        catch
        {
            CurrentLang = 3;
        }
        UIMessageManager objUIMsg = UIMessageManager.getInstance();
        Salary objSalary = new Salary();
        objSalary.StaffID = txtStaff.Text.Trim();
        objSalary.SalaryMonth = txtMonth.Text;
        ProcessSalarysFind objProcessSalarysFind = new ProcessSalarysFind();
        objProcessSalarysFind.Salary = objSalary;
        objProcessSalarysFind.SalaryDate = DateTime.Parse(txtMonth.Text + "-01");
        objProcessSalarysFind.SalaryDate = objProcessSalarysFind.SalaryDate.AddMonths(1);
        objProcessSalarysFind.Invoke();
        if (objProcessSalarysFind.IsFound)
        {
            GridViewInit(objUIMsg, CurrentLang);
            gridviewStaffSalaryies.DataSource = objProcessSalarysFind.ResultSet;
            gridviewStaffSalaryies.DataKeyNames = new[] { "SalaryID" };//主键
            gridviewStaffSalaryies.DataBind();

            if (gridviewStaffSalaryies.BottomPagerRow != null)
            {
                // The jump box inPageNum shows the 1-based page number, so PageIndex 2 shows 3;
                // the null check covers grids that have no pager row.
                TextBox txtNewPageIndex = (TextBox)gridviewStaffSalaryies.BottomPagerRow.FindControl("inPageNum");
                txtNewPageIndex.Text = (gridviewStaffSalaryies.PageIndex + 1).ToString();
            }

            SetPager(CurrentLang, gridviewStaffSalaryies, objProcessSalarysFind.ResultSet.Tables[0].Rows.Count);
            divNodata.Visible = false;

        }
        else
        {
            // With no result only the message text is set again; the grid and the visibility of
            // divNodata are left as they were.
            lblDataNotFound.Text = objUIMsg.get(CurrentLang, "common.message.NoDataFound");
        }
    }
    /// <summary>
    /// Handles the pager's go command: the typed number is 1-based and becomes a zero-based index,
    /// so typing 4 requests index 3. If the box is missing, the text is not a number or the paging
    /// call throws, the outer catch retries with page index 0, and a failure there is swallowed.
    /// </summary>
    protected void GridViewStaffSalaryies_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "go")
        {
            try
            {
                TextBox txtNewPageIndex = (TextBox)gridviewStaffSalaryies.BottomPagerRow.FindControl("inPageNum");
                int iNewPageIndex = int.Parse(txtNewPageIndex.Text);
                GridViewPageEventArgs ex = new GridViewPageEventArgs(iNewPageIndex - 1);
                // Calls the paging handler directly with a null sender, which that handler never
                // reads.
                gridviewStaffSalaryies_PageIndexChanging(null, ex);
            }
            catch
            {
                try
                {
                    GridViewPageEventArgs ex = new GridViewPageEventArgs(0);
                    gridviewStaffSalaryies_PageIndexChanging(null, ex);
                }
                catch { }
            }
        }
    }
}
