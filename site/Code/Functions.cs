/*
 * Static helpers for ASP.NET Web Forms pages. They fill drop-down lists, combo boxes and a
 * department/user TreeView from business-logic finder objects, set localized pager labels, mask
 * and check strings, normalise dates and keep a per-request progress counter. Each finder follows
 * the same steps: set its criteria object and options, call Invoke(), then read its parallel
 * result lists or ResultSet.Tables[0] only when IsFound is true. CreateDepartmentUserTree gathers
 * departments, users and role membership, then hands them to the recursive UserTreeInit.
 * SetProcessBar, Increase and AddProgressBar share one HttpContext.Current.Items entry and are
 * meant to run in that order within one request.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlTypes;

using FenlaNor.Common;
using FenlaNor.BusinessLogic;
using FenlaNor.Operational;
using AjaxControlToolkit;
using System.Data;

/// <summary>
/// Every member is static and the class keeps no fields, so the public constructor builds an object
/// with no state and callers use the methods through the type name.
/// </summary>
public class Functions
{
    public Functions()
    {
    }

    /// <summary>
    /// 根据指定的数据类型，填充指定的下拉列表框
    /// </summary>
    /// <param name="combo">下拉列表框</param>
    /// <param name="DataType">数据类型</param>
    /// <param name="lang">语种</param>
    public static void DropControlInitWithID(AjaxControlToolkit.ComboBox combo, int DataType, int lang)
    {
        // Asks the data dictionary for every entry of DataType in language lang; the results come
        // back as parallel lists (DataIDList, DataValueList, DataDefaultList) that share index i.
        ProcessDataDictionaryFind processFind = new ProcessDataDictionaryFind();
        DataDictionary dict = new DataDictionary();
        dict.DataType = DataType;
        processFind.DataDictionary = dict;
        processFind.LanguageSerial = lang;
        processFind.Invoke();
        if (processFind.IsFound)
        {
            // The loop is bounded by DataIDList.Count, so DataValueList and DataDefaultList must
            // be at least as long. The combo is not cleared first, so calling this twice on one
            // control adds every entry twice.
            for (int i = 0; i < processFind.DataIDList.Count; i++)
            {
                // In this ComboBox overload both the text and the value are the display value, so
                // a posted selection gives back the text rather than the dictionary ID. The
                // DropDownList overload below uses the ID as the value.
                System.Web.UI.WebControls.ListItem temp = new System.Web.UI.WebControls.ListItem(processFind.DataValueList[i].ToString(), processFind.DataValueList[i].ToString());
                // bool.Parse accepts only "True" or "False" (case-insensitive, spaces trimmed) and
                // throws FormatException on anything else, DBNull text included.
                if (bool.Parse(processFind.DataDefaultList[i].ToString()))
                {
                    // Clearing before each default keeps just one item selected: if entries 2 and
                    // 5 are both marked default, entry 5 ends up as the selection. An item already
                    // selected before the call is cleared too.
                    combo.ClearSelection();
                    temp.Selected = true;
                }
                combo.Items.Add(temp);
            }
        }
    }

    /// <summary>
    /// Selects the item whose Value equals value. When no item matches, the current selection is
    /// left as it was and nothing is thrown.
    /// </summary>
    public static void DropControlLocation(DropDownList control, string value)
    {
        System.Web.UI.WebControls.ListItem listitem = control.Items.FindByValue(value);
        if (listitem != null)
        {
            control.ClearSelection();
            listitem.Selected = true;
        }
    }

    /// <summary>
    /// 根据指定的数据类型，填充指定的下拉列表框
    /// </summary>
    /// <param name="control">下拉列表框</param>
    /// <param name="DataType">数据类型</param>
    /// <param name="lang">语种</param>
    public static void DropControlInitWithID(DropDownList control, int DataType, int lang)
    {
        // Same lookup as the ComboBox overload, but each item's value is the dictionary ID. Pages
        // that post back the selection get the ID, not the display text.
        ProcessDataDictionaryFind processFind = new ProcessDataDictionaryFind();
        DataDictionary dict = new DataDictionary();
        dict.DataType = DataType;
        processFind.DataDictionary = dict;
        processFind.LanguageSerial = lang;
        processFind.Invoke();
        if (processFind.IsFound)
        {
            // Items are appended to whatever the list already holds; callers that rebind must
            // clear Items themselves.
            for (int i = 0; i < processFind.DataIDList.Count; i++)
            {
                System.Web.UI.WebControls.ListItem temp = new System.Web.UI.WebControls.ListItem(processFind.DataValueList[i].ToString(), processFind.DataIDList[i].ToString());
                if (bool.Parse(processFind.DataDefaultList[i].ToString()))
                {
                    control.ClearSelection();
                    temp.Selected = true;
                }
                control.Items.Add(temp);
            }
        }
    }

    public static void DropControlInitWithSubDictionaryID(DropDownList control, string id, int lang)
    {
        // Unlike the DataType overloads, this one empties the list first, so calling it again
        // after a parent selection changes replaces the choices instead of adding to them.
        control.Items.Clear();
        SubDictionary subdict = new SubDictionary();
        subdict.DataDictionaryID = id;
        ProcessSubDictionarysFind processFind = new ProcessSubDictionarysFind();
        processFind.SubDictionary = subdict;
        processFind.LanguageSerial = lang;
        processFind.Invoke();
        if (processFind.IsFound)
        {
            for (int i = 0; i < processFind.DataIDList.Count; i++)
            {
                // Entries whose system code is exactly "SAL" are left out of the list. Every other
                // entry is added, including defaults, in the order the finder returns them.
                if (processFind.DataSystemCodeList[i].ToString() != "SAL")
                {
                    ListItem temp = new ListItem(processFind.DataValueList[i].ToString(), processFind.DataIDList[i].ToString());
                    // As in the other overloads, each default entry clears earlier selections, so
                    // the last default in the result order stays selected.
                    if (bool.Parse(processFind.DataDefaultList[i].ToString()))
                    {
                        control.ClearSelection();
                        temp.Selected = true;
                    }
                    control.Items.Add(temp);
                }
            }
        }
    }


    /// <summary>
    /// 根据指定的数据类型，填充指定的下拉列表框
    /// </summary>
    /// <param name="control">下拉列表框</param>
    /// <param name="DataType">数据类型</param>
    /// <param name="lang">语种</param>
    public static void DropControlInitWithText(AjaxControlToolkit.ComboBox control, int DataType, int lang)
    {
        // Text-only variant: it adds every entry with the display value as both text and value and
        // ignores the default flags, so the combo's own selection is left untouched.
        ProcessDataDictionaryFind processFind = new ProcessDataDictionaryFind();
        DataDictionary dict = new DataDictionary();
        dict.DataType = DataType;
        processFind.DataDictionary = dict;
        processFind.LanguageSerial = lang;
        processFind.Invoke();
        if (processFind.IsFound)
        {
            for (int i = 0; i < processFind.DataIDList.Count; i++)
            {
                ListItem temp = new ListItem(processFind.DataValueList[i].ToString(), processFind.DataValueList[i].ToString());
                control.Items.Add(temp);
            }
        }
    }

    /// <summary>
    /// 根据指定的父单位,填充指定的下拉列表框
    /// </summary>
    /// <param name="control">下拉列表框</param>
    /// <param name="currentdepartmentid">父单位</param>
    public static void DropDepartmentInit(DropDownList control, string currentdepartmentid)
    {
        // Loads the whole department table, then has TreeProcessor flatten it into two lists,
        // starting below currentdepartmentid. The column names passed in are the parent, id and
        // name columns of that table.
        ProcessDepartmentFindAll processFind = new ProcessDepartmentFindAll();
        processFind.Invoke();
        DataSet ds = processFind.ResultSet;

        // These two lists are handed to the processor and filled by BuildTreeLineTable; the code
        // reads them back through NodeIDList and NodeNameList.
        ArrayList arNodeID = new ArrayList();
        ArrayList arNodeName = new ArrayList();
        TreeProcessor processer = new TreeProcessor();
        processer.ObjectSet = ds;
        processer.NodeIDList = arNodeID;
        processer.NodeNameList = arNodeName;
        processer.BuildTreeLineTable("ParentID", "DepartmentID", "DepartmentName", currentdepartmentid);
        // Only the selection is cleared here, not Items, so repeated calls append another copy of
        // the department list.
        control.ClearSelection();

        // Items are added only when the ID and name lists have the same length; if they differ,
        // the control gets no new items and no error is raised.
        if (processer.NodeIDList.Count == processer.NodeNameList.Count)
        {
            for (int i = 0; i < processer.NodeIDList.Count; i++)
            {
                ListItem temp = new ListItem(processer.NodeNameList[i].ToString(), processer.NodeIDList[i].ToString());
                control.Items.Add(temp);
            }
        }
    }

    public static void DropDepartmentInit(DropDownList control)
    {
        // Passes the same GUID string that UserTreeInit compares ParentID against when it picks
        // its root department.
        DropDepartmentInit(control, "00000000-0000-0000-0000-000000000000");
    }

    /// <summary>
    /// 根据指定的单位ID，填充指定的员工列表框
    /// </summary>
    /// <param name="dropEndUser">用户列表</param>
    /// <param name="DepartmentID">指定的单位ID</param>
    /// <param name="EndUserStatus">员工状态</param>
    /// <param name="bNameMode">中文名+英文名模式</param>
    public static void DropEndUserInitByDepartment(DropDownList dropEndUser, string DepartmentID, int EndUserStatus, bool bNameMode)
    {
        // The list is emptied before the ID check, so an empty or null DepartmentID leaves the
        // control with no items at all.
        dropEndUser.Items.Clear();
        if (!string.IsNullOrEmpty(DepartmentID))
        {
            Department department = new Department();
            department.DepartmentID = DepartmentID;

            EndUser endUser = new EndUser();
            endUser.Department = department;
            // Users are filtered both by department and by the given status value, which is passed
            // through to the finder unchanged.
            endUser.EndUserStatus = EndUserStatus;
            ProcessEndUserFind processFind = new ProcessEndUserFind();
            processFind.EndUser = endUser;
            processFind.Invoke();

            if (processFind.IsFound)
            {
                foreach (System.Data.DataRow dr in processFind.ResultSet.Tables[0].Rows)
                {
                    // Each item's text comes from GetComplexName, for example "A(B)" for name A
                    // and foreign name B when bNameMode is true. The value is the EndUserID.
                    dropEndUser.Items.Add(new ListItem(GetComplexName(dr["EndUserName"].ToString(), dr["ForeignName"].ToString(), bNameMode), dr["EndUserID"].ToString()));
                }
            }
        }
    }

    public static void DropStaffInitByDepartment(DropDownList control, string strDepartmentID)
    {
        // Clears the list, then searches staff of strDepartmentID with fixed criteria: status 1,
        // gender 2 and empty text filters. Only the department varies between calls.
        control.Items.Clear();
        Staff staff = new Staff();
        staff.EmployeeStatus = 1;
        staff.EmployeeName = "";
        staff.DepartmentID = strDepartmentID;
        staff.Gender = 2;
        staff.Education = "";
        staff.PoliticalAffiliation = "";
        staff.SalarySchemeID = "";

        ProcessStaffsFind processFind = new ProcessStaffsFind();
        // SqlDateTime.MinValue is the earliest date SQL Server accepts and serves as a placeholder here.
        processFind.StartTime = (DateTime)SqlDateTime.MinValue;
        processFind.EndTime = (DateTime)SqlDateTime.MinValue;
        // The finder's Timestamp option is fixed at 3 for this lookup; the start and end times
        // above are set to the same minimum value.
        processFind.Timestamp = 3;
        processFind.Staff = staff;
        processFind.Invoke();

        if (processFind.IsFound)
        {
            foreach (System.Data.DataRow dr in processFind.ResultSet.Tables[0].Rows)
            {
                // Items show the employee name and carry StaffID as their value; rows come in
                // ResultSet order.
                control.Items.Add(new ListItem(dr["EmployeeName"].ToString(), dr["StaffID"].ToString()));
            }
        }
    }

    public static void DropAccountInit(DropDownList control, string parentid, bool hid, bool EnablePrivateAccount)
    {
        // Clears the list, then loads accounts with status 1 under parentid. EnablePrivateAccount
        // is forwarded to the finder as is.
        control.Items.Clear();
        BankAccount bankAccount = new BankAccount();
        bankAccount.AccountStatus = 1;
        bankAccount.ParentID = parentid;
        ProcessBankAccountsFind processFind = new ProcessBankAccountsFind();
        processFind.EnablePrivateAccount = EnablePrivateAccount;
        processFind.BankAccount = bankAccount;
        processFind.Invoke();

        if (processFind.IsFound)
        {
            foreach (System.Data.DataRow dr in processFind.ResultSet.Tables[0].Rows)
            {
                // With hid set, bank, account number and customer name are each masked on their
                // own by HidePartString. A 19-character account number, for example, keeps its
                // first and last four characters with "***" between them.
                if (hid)
                {
                    control.Items.Add(new System.Web.UI.WebControls.ListItem(HidePartString(dr["DepositBank"].ToString()) + " " + HidePartString(dr["AccountNumber"].ToString()) + " " + HidePartString(dr["CustomerName"].ToString()), dr["BankAccountID"].ToString()));
                }
                else
                {
                    // Without hid, the three fields are joined in full with single spaces. The
                    // value is always BankAccountID, so masking changes only what is shown.
                    control.Items.Add(new System.Web.UI.WebControls.ListItem(dr["DepositBank"].ToString() + " " + dr["AccountNumber"].ToString() + " " + dr["CustomerName"].ToString(), dr["BankAccountID"].ToString()));
                }
            }
        }
    }

    public static void DropAccountInit(DropDownList control, string parentid, bool EnablePrivateAccount)
    {
        // Shorthand that always shows account details unmasked.
        DropAccountInit(control, parentid, false, EnablePrivateAccount);
    }

    public static void DropOriginalDocumentInit(DropDownList control, int lang)
    {
        // Builds a fixed list of four document kinds with the one-letter values I, C, R and N.
        // Their texts are looked up per language.
        UIMessageManager uiPageTitles = UIMessageManager.getInstance();
        control.Items.Clear();

        System.Web.UI.WebControls.ListItem Invoice = new System.Web.UI.WebControls.ListItem(uiPageTitles.get(lang, "common.CRM.Invoice"), "I");
        // The invoice item is marked selected; the control was cleared just before, so no earlier
        // selection remains.
        Invoice.Selected = true;
        control.Items.Add(Invoice);
        control.Items.Add(new System.Web.UI.WebControls.ListItem(uiPageTitles.get(lang, "common.CRM.ChiefReceipt"), "C"));
        control.Items.Add(new System.Web.UI.WebControls.ListItem(uiPageTitles.get(lang, "common.CRM.Receipts"), "R"));
        control.Items.Add(new System.Web.UI.WebControls.ListItem(uiPageTitles.get(lang, "common.CRM.NULL"), "N"));
    }

    public static void DropRoleInit(DropDownList control, int lang)
    {
        // Loads every role and shows one name column per item, chosen by language.
        control.Items.Clear();
        ProcessRolesFind process = new ProcessRolesFind();

        process.Invoke();
        if (process.IsFound)
        {
            foreach (System.Data.DataRow dr in process.ResultSet.Tables[0].Rows)
            {
                string strRoleName = "";
                // lang 1 to 5 picks the matching RoleName1 to RoleName5 column; any other value
                // falls back to RoleName3.
                switch (lang)
                {
                    case 1:
                        strRoleName = dr["RoleName1"].ToString();
                        break;
                    case 2:
                        strRoleName = dr["RoleName2"].ToString();
                        break;
                    case 3:
                        strRoleName = dr["RoleName3"].ToString();
                        break;
                    case 4:
                        strRoleName = dr["RoleName4"].ToString();
                        break;
                    case 5:
                        strRoleName = dr["RoleName5"].ToString();
                        break;
                    default:
                        strRoleName = dr["RoleName3"].ToString();
                        break;
                }
                ListItem li = new ListItem(strRoleName, dr["RoleID"].ToString());
                // Roles whose RoleType is "gen" are marked selected as they are added; no earlier
                // selection is cleared here.
                if (dr["RoleType"].ToString() == "gen")
                {
                    li.Selected = true;
                }
                control.Items.Add(li);
            }
        }
    }

    /// <summary>
    /// Builds a single "/"-separated string of the names of every role the user belongs to, in the
    /// chosen language.
    /// </summary>
    public static string GetUserAllRoles(string strEndUserID, int lang)
    {
        RoleMember rolemember = new RoleMember();
        rolemember.EndUserID = strEndUserID;
        ProcessRolesFindByEndUserID processFind = new ProcessRolesFindByEndUserID();
        processFind.RoleMember = rolemember;
        processFind.Invoke();
        string strRoleName = string.Empty;
        if (processFind.IsFound)
        {
            foreach (System.Data.DataRow dr in processFind.ResultSet.Tables[0].Rows)
            {
                // Same column rule as DropRoleInit: lang 1 to 5 picks RoleName1 to RoleName5, and
                // anything else uses RoleName3. A "/" follows every name.
                switch (lang)
                {
                    case 1:
                        strRoleName += dr["RoleName1"].ToString() + "/";
                        break;
                    case 2:
                        strRoleName += dr["RoleName2"].ToString() + "/";
                        break;
                    case 3:
                        strRoleName += dr["RoleName3"].ToString() + "/";
                        break;
                    case 4:
                        strRoleName += dr["RoleName4"].ToString() + "/";
                        break;
                    case 5:
                        strRoleName += dr["RoleName5"].ToString() + "/";
                        break;
                    default:
                        strRoleName += dr["RoleName3"].ToString() + "/";
                        break;
                }
            }

        }
        if (!string.IsNullOrEmpty(strRoleName))
        {
            // Drops the trailing separator: roles X and Y build "X/Y/", which becomes "X/Y". With
            // no roles found the result stays an empty string.
            strRoleName = strRoleName.Substring(0, strRoleName.Length - 1);
        }
        return strRoleName;
    }

    public static string CustomAttributeFindByCode(string systemcode, int lang)
    {
        // Looks up one custom attribute by system code and returns its label in the chosen
        // language.
        CustomAttribute attribute = new CustomAttribute();
        attribute.SystemCode = systemcode;

        ProcessCustomAttributeFind processFind = new ProcessCustomAttributeFind();
        processFind.CustomAttribute = attribute;
        processFind.Invoke();
        if (processFind.IsFound)
        {
            string tbBasicSalaryField = "";
            // lang 1 to 5 reads DataValue1 to DataValue5 of the attribute the finder holds after
            // Invoke. Any other lang hits the empty default and returns "".
            switch (lang)
            {
                case 1:
                    tbBasicSalaryField = processFind.CustomAttribute.DataValue1;
                    break;
                case 2:
                    tbBasicSalaryField = processFind.CustomAttribute.DataValue2;
                    break;
                case 3:
                    tbBasicSalaryField = processFind.CustomAttribute.DataValue3;
                    break;
                case 4:
                    tbBasicSalaryField = processFind.CustomAttribute.DataValue4;
                    break;
                case 5:
                    tbBasicSalaryField = processFind.CustomAttribute.DataValue5;
                    break;
                default:
                    break;
            }
            return tbBasicSalaryField;
        }
        else
        {
            // A missing attribute also gives "", so callers cannot tell "not found" from
            // "unsupported language".
            return "";
        }
    }

    public static void CustomAttributeDisplay(int moduleID, int lang, TextBox txtCustom1)
    {
        // Fetches the custom attributes of moduleID and shows or hides numbered label/textbox
        // pairs on the form to match.
        ProcessCustomAttributeFind processFind = new ProcessCustomAttributeFind();
        CustomAttribute ca = new CustomAttribute();
        ca.ModuleID = moduleID;
        processFind.CustomAttribute = ca;
        processFind.LanguageSerial = lang;
        processFind.Invoke();

        if (processFind.IsFound)
        {
            int i = 0;
            for (i = 0; i < processFind.DataIDList.Count; i++)
            {
                // Index i maps to controls lblCustom(i+1) and txtCustom(i+1): the first attribute
                // drives lblCustom1 and txtCustom1, the second lblCustom2 and txtCustom2, and so
                // on.
                string strLabelID = "lblCustom" + (i + 1).ToString();
                string strTextboxID = "txtCustom" + (i + 1).ToString();
                // FindControl is called on txtCustom1, so it searches that control's naming
                // container. Every pair must sit in the same container as txtCustom1 and exist for
                // each returned attribute, or lblTemp and txbTemp are null.
                Label lblTemp = (Label)txtCustom1.FindControl(strLabelID);
                TextBox txbTemp = (TextBox)txtCustom1.FindControl(strTextboxID);
                // An enabled attribute makes both controls visible and puts its localized name in
                // the label. A disabled one hides both and leaves the label text unchanged.
                if (bool.Parse(processFind.EnableList[i].ToString()))
                {
                    lblTemp.Visible = true;
                    txbTemp.Visible = true;
                    lblTemp.Text = processFind.DataValueList[i].ToString();
                }
                else
                {
                    lblTemp.Visible = false;
                    txbTemp.Visible = false;
                }
            }
        }
    }

    /// <summary>
    /// 替换环境设置中的组织架构字段
    /// </summary>
    /// <param name="str">需替换的字符串</param>
    /// <param name="lang">当前语言</param>
    public static string ReplaceKeywords(string str, int lang)
    {
        // Each placeholder becomes a localized word. {1} to {8} become a field caption followed by
        // the localized colon, {01} a semicolon and {02} a full stop. str must not be null.
        UIMessageManager uiMessageManager = UIMessageManager.getInstance();

        // Every Replace runs on the output of the one before it, so if a localized text itself
        // held a later placeholder such as {02}, that text would be replaced as well. "{1}" never
        // matches inside "{01}", so the two forms do not collide.
        str = str.Replace("{1}", uiMessageManager.get(lang, "common.mail.Sender") + uiMessageManager.get(lang, "common.label.Colon"));
        str = str.Replace("{2}", uiMessageManager.get(lang, "common.mail.Topic") + uiMessageManager.get(lang, "common.label.Colon"));
        str = str.Replace("{3}", uiMessageManager.get(lang, "common.label.Operator") + uiMessageManager.get(lang, "common.label.Colon"));
        str = str.Replace("{4}", uiMessageManager.get(lang, "common.affair.AffairName") + uiMessageManager.get(lang, "common.label.Colon"));
        str = str.Replace("{5}", uiMessageManager.get(lang, "common.affair.Reviewer") + uiMessageManager.get(lang, "common.label.Colon"));
        str = str.Replace("{6}", uiMessageManager.get(lang, "common.HR.ProjectName") + uiMessageManager.get(lang, "common.label.Colon"));
        str = str.Replace("{7}", uiMessageManager.get(lang, "common.workflow.WorkFlowName") + uiMessageManager.get(lang, "common.label.Colon"));
        str = str.Replace("{8}", uiMessageManager.get(lang, "common.workflow.Sponsor") + uiMessageManager.get(lang, "common.label.Colon"));
        str = str.Replace("{01}", uiMessageManager.get(lang, "common.label.Semicolon"));
        str = str.Replace("{02}", uiMessageManager.get(lang, "common.label.FullStop"));

        return str;
    }

    /// <summary>
    /// Masks the middle of a string and keeps a few characters at each end. Strings of length 0 or
    /// 1 come back unchanged, and null throws.
    /// </summary>
    public static string HidePartString(string str)
    {
        if (str.Length >= 2)
        {
            if (str.Length == 2)
            {
                // Length 2: "ab" becomes "a*", so only the last character is hidden.
                str = str.Substring(0, 1) + "*";
            }
            else if (str.Length <= 4)
            {
                // Length 3 or 4: first and last characters stay with one star between them, so
                // "abcd" becomes "a*d" and "abc" becomes "a*c".
                str = str.Substring(0, 1) + "*" + str.Substring(str.Length - 1, 1);
            }
            else if (str.Length <= 8)
            {
                // Length 5 to 8: two characters at each end with "**" between them, so "abcdefgh"
                // becomes "ab**gh" and "abcde" becomes "ab**de".
                str = str.Substring(0, 2) + "**" + str.Substring(str.Length - 2, 2);
            }
            else if (str.Length <= 12)
            {
                // Length 9 to 12: three characters at each end around "***", so a 10-character
                // "abcdefghij" becomes "abc***hij".
                str = str.Substring(0, 3) + "***" + str.Substring(str.Length - 3, 3);
            }
            else
            {
                // Length 13 or more: four characters at each end around "***". The mask width
                // stays fixed, so the output no longer shows how long the input was.
                str = str.Substring(0, 4) + "***" + str.Substring(str.Length - 4, 4);
            }
        }
        return str;
    }

    /// <summary>
    /// Whether the user may read a mail: its creator always, one of its recipients once it is sent.
    /// </summary>
    public static bool IsMailAccessible(Mail found, string userID)
    {
        // Creator IDs are compared with ordinal, case-insensitive equality, so IDs that differ
        // only in letter case still match.
        if (String.Equals(found.Creator, userID, StringComparison.OrdinalIgnoreCase))
            return true;
        // A draft is readable only by its creator; recipients are not even looked up.
        if (found.IsDraft)
            return false;
        // Loads the mail's recipient rows; the user gets access if any row's ObjectID equals
        // userID, ignoring case.
        ProcessRecipientsFind rProcess = new ProcessRecipientsFind();
        rProcess.Mail = found;
        rProcess.Invoke();
        if (rProcess.IsFound)
        {
            foreach (DataRow row in rProcess.ResultSet.Tables[0].Rows)
            {
                if (String.Equals(row["ObjectID"].ToString(), userID, StringComparison.OrdinalIgnoreCase))
                    return true;
            }
        }
        // Also returned when the recipient lookup finds no rows at all.
        return false;
    }

    public static bool CheckMonthSettlementLimit(DateTime dt)
    {
        // Returns false when dt falls in a month already covered by the latest monthly settlement;
        // otherwise it returns true.
        ProcessMonthlySettlementFindLatest processFind = new ProcessMonthlySettlementFindLatest();
        processFind.Invoke();
        if (processFind.IsFound == true)
        {
            // TargetMonth is read as "year-month" split on '-'. It needs at least one '-' and
            // numeric first two parts, or int.Parse or the index throws.
            string[] str = processFind.MonthlySettlement.TargetMonth.Split('-');
            DateTime lastTime = new DateTime(int.Parse(str[0]), int.Parse(str[1]), 1, 0, 0, 0);
            // The limit is midnight on the first day of the month after the settled one. AddMonths
            // carries a settled December into January of the next year.
            lastTime = lastTime.AddMonths(1);
            // Any dt before that limit is locked. For example, with month 5 settled, the last
            // moment of month 5 returns false and the first of month 6 returns true.
            if (dt < lastTime)
            {
                return false;
            }
            return true;
        }
        else
        {
            // With no settlement on record, every date is allowed.
            return true;
        }
    }

    public static void GridViewPager(int lang, GridView gv, Label lblTotalRecords, Label lblPage, LinkButton lbtnFirst, LinkButton lbtnPrev, LinkButton lbtnNext, LinkButton lbtnLast, Label lblJump, Button btnGo, int iRowCount)
    {
        UIMessageManager uiPageTitles = UIMessageManager.getInstance();
        // PageIndex starts at 0, so the first page is shown as 1. PageCount comes from the grid,
        // while the total record count is passed in by the caller.
        int currentpage = gv.PageIndex + 1;
        int pagecount = gv.PageCount;
        // The page label is built inline for languages 1 to 5; with lang 3, PageIndex 0 and 4
        // pages it reads "Page 1 of 4". For any other lang, lblPage keeps its previous text.
        switch (lang)
        {
            case 1:
                lblPage.Text = "" + "第" + currentpage.ToString() + "页/共" + pagecount.ToString() + "页";
                break;
            case 2:
                lblPage.Text = "" + "第" + currentpage.ToString() + "頁/共" + pagecount.ToString() + "頁";
                break;
            case 3:
                lblPage.Text = "" + "Page " + currentpage.ToString() + " of " + pagecount.ToString();
                break;
            case 4:
                lblPage.Text = "" + "ページ" + currentpage.ToString() + "/合計" + pagecount.ToString();
                break;
            case 5:
                lblPage.Text = "" + "페이지 " + currentpage.ToString() + " /전체 " + pagecount.ToString();
                break;
        }
        // The remaining captions come from the message manager for the same language, so they
        // follow lang even when the page label was not set.
        lbtnFirst.Text = uiPageTitles.get(lang, "common.label.FirstPage");
        lbtnPrev.Text = uiPageTitles.get(lang, "common.label.PreviousPage");
        lbtnNext.Text = uiPageTitles.get(lang, "common.label.NextPage");
        lbtnLast.Text = uiPageTitles.get(lang, "common.label.LastPage");
        btnGo.Text = uiPageTitles.get(lang, "common.button.Go");
        lblJump.Text = uiPageTitles.get(lang, "common.label.JumpTo") + uiPageTitles.get(lang, "common.label.Colon");
        // The total reads caption, colon and then iRowCount, for example "<caption><colon>42" when
        // 42 is passed.
        lblTotalRecords.Text = uiPageTitles.get(lang, "common.label.TotalRecords") + uiPageTitles.get(lang, "common.label.Colon") + iRowCount.ToString();
    }

    public static void GridViewPager(int lang, GridView gv, Label lblTotalRecords, LinkButton lbtnPrev, LinkButton lbtnNext, int iRowCount)
    {
        // Shorter form for pagers with just previous/next links: it sets those two captions and
        // the total count only, with no page number label.
        UIMessageManager uiPageTitles = UIMessageManager.getInstance();
        lbtnPrev.Text = uiPageTitles.get(lang, "common.label.PreviousPage");
        lbtnNext.Text = uiPageTitles.get(lang, "common.label.NextPage");
        lblTotalRecords.Text = uiPageTitles.get(lang, "common.label.TotalRecords") + uiPageTitles.get(lang, "common.label.Colon") + iRowCount.ToString();
    }

    /// <summary>
    /// Builds a display name. In name mode with a non-empty foreign name the result is
    /// "Name(Foreign)", for example "A(B)"; otherwise it is the plain name.
    /// </summary>
    public static string GetComplexName(string strName, string strForeignName, bool bNameMode)
    {
        string strComplexName = string.Empty;
        if (bNameMode)
        {
            if (string.IsNullOrEmpty(strForeignName))
            {
                strComplexName = strName;
            }
            else
            {
                strComplexName = strName + "(" + strForeignName + ")";
            }
        }
        else
        {
            // With bNameMode false the foreign name is ignored; a null strName throws here,
            // whereas in name mode it would be returned as is.
            strComplexName = strName.ToString();
        }
        return strComplexName;
    }

    /// <summary>
    /// 生成组织架构树型结构图
    /// </summary>
    /// <param name="tvwDepartment">树型结构列表</param>
    /// <param name="iNameMode">姓名模式</param>
    /// <param name="strTarget">页面链接来源</param>
    /// <param name="bShowLeave">是否显示离职人员</param>
    /// <param name="lang">语言</param>
    public static void CreateDepartmentUserTree(TreeView tvwDepartment, bool iNameMode, string strTarget, bool bShowLeave, int lang)
    {
        UIMessageManager uiMessageManager = UIMessageManager.getInstance();

        // Reads all departments and all users once, then reuses both DataSets for the whole tree
        // instead of querying per node.
        ProcessDepartmentFindAll processFind = new ProcessDepartmentFindAll();
        processFind.Invoke();
        DataSet dsDepartment = processFind.ResultSet;

        ProcessEndUserFindAll processfindUser = new ProcessEndUserFindAll();
        processfindUser.Invoke();
        DataSet dsUser = processfindUser.ResultSet;

        string strRoleAdmin = string.Empty;
        string strRoleManager = string.Empty;
        // Finds the role IDs whose RoleType is "adm" and "dma". If several roles share a type, the
        // last row read wins.
        ProcessRolesFind processFindRole = new ProcessRolesFind();
        processFindRole.Invoke();
        if (processFindRole.IsFound)
        {
            foreach (System.Data.DataRow row in processFindRole.ResultSet.Tables[0].Rows)
            {
                if (row["RoleType"].ToString() == "adm")
                {
                    strRoleAdmin = row["RoleID"].ToString();
                }
                else if (row["RoleType"].ToString() == "dma")
                {
                    strRoleManager = row["RoleID"].ToString();
                }
            }
        }

        // Only EndUserID is filled on these placeholder users; UserTreeInit compares that field
        // alone to choose admin icons.
        ObservableCollection<EndUser> roleadminlist = new ObservableCollection<EndUser>();
        if (!string.IsNullOrEmpty(strRoleAdmin))
        {
            RoleMember rolesmember = new RoleMember();
            rolesmember.RoleID = strRoleAdmin;
            ProcessRoleMembersFind processRoleMemberFind = new ProcessRoleMembersFind();
            processRoleMemberFind.RoleMember = rolesmember;
            processRoleMemberFind.Invoke();
            if (processRoleMemberFind.IsFound)
            {
                foreach (System.Data.DataRow dr in processRoleMemberFind.ResultSet.Tables[0].Rows)
                {
                    EndUser enduser = new EndUser();
                    enduser.EndUserID = dr["EndUserID"].ToString();
                    roleadminlist.Add(enduser);
                }
            }
        }

        // Same collection build for the second role type; if no such role exists, the list stays
        // empty and no user gets the "2" icon variants.
        ObservableCollection<EndUser> rolemanagerlist = new ObservableCollection<EndUser>();
        if (!string.IsNullOrEmpty(strRoleManager))
        {
            RoleMember rolesmember = new RoleMember();
            rolesmember.RoleID = strRoleManager;
            ProcessRoleMembersFind ProcessRoleMembersFind = new ProcessRoleMembersFind();
            ProcessRoleMembersFind.RoleMember = rolesmember;
            ProcessRoleMembersFind.Invoke();
            if (ProcessRoleMembersFind.IsFound)
            {
                foreach (System.Data.DataRow dr in ProcessRoleMembersFind.ResultSet.Tables[0].Rows)
                {
                    EndUser enduser = new EndUser();
                    enduser.EndUserID = dr["EndUserID"].ToString();
                    rolemanagerlist.Add(enduser);
                }
            }
        }

        // node is null here, which works only because UserTreeInit takes its root branch when the
        // tree has no nodes. The tree must therefore be empty when this is called.
        UserTreeInit(tvwDepartment, dsDepartment, dsUser, null, roleadminlist, rolemanagerlist, iNameMode, strTarget);
        if (bShowLeave)
        {
            // Leavers get their own top-level node with value "0", placed after the department
            // tree. UserTreeInit skips users with the Leave status, so each user appears in one
            // place only.
            TreeNode treeDummyNode = new TreeNode("[" + uiMessageManager.get(lang, "common.administration.StaffDeparture") + "]", "0");
            treeDummyNode.ImageUrl = "..\\Images\\Main\\group.png";
            tvwDepartment.Nodes.Add(treeDummyNode);
            if (processfindUser.IsEndUserFound)
            {
                foreach (System.Data.DataRow druser in dsUser.Tables[0].Rows)
                {
                    // Compares the status column's text with the Leave enum's numeric value as a
                    // string.
                    if (druser["EndUserStatus"].ToString() == ((int)EndUser.ChangeType.Leave).ToString())
                    {
                        TreeNode temp = new TreeNode(HttpUtility.HtmlEncode(Functions.GetComplexName(druser["EndUserName"].ToString(), druser["ForeignName"].ToString(), iNameMode)), druser["EndUserID"].ToString());
                        // For the picker targets the node's NavigateUrl holds the bare EndUserID
                        // rather than a page link, and clicking does nothing. Affair additionally
                        // shows a checkbox on each user.
                        if (strTarget == "SendMessage" || strTarget == "Role" || strTarget == "Mail" || strTarget == "Meeting" || strTarget == "Workgroup")
                        {
                            temp.NavigateUrl = druser["EndUserID"].ToString();
                            temp.SelectAction = TreeNodeSelectAction.None;
                        }
                        else if (strTarget == "frmDepartment")
                        {
                            // frmDepartment and frmLeft make the node a real link opened in the
                            // named frame. The leaver links under frmLeft carry e=0.
                            temp.NavigateUrl = "UserInfo.aspx?id=" + druser["EndUserID"].ToString();
                            temp.Target = "frmDepartment";
                        }
                        else if (strTarget == "Affair")
                        {
                            temp.NavigateUrl = druser["EndUserID"].ToString();
                            temp.SelectAction = TreeNodeSelectAction.None;
                            temp.ShowCheckBox = true;
                        }
                        else if (strTarget == "frmLeft")
                        {
                            temp.NavigateUrl = "Administration/UserInfo.aspx?id=" + druser["EndUserID"].ToString() + "&e=0";
                            temp.Target = "desktopFrame";
                        }
                        // Gender 1 gets the boy icon and every other value gets the girl icon.
                        // int.Parse throws if the column is empty or not a number.
                        if (int.Parse(druser["Gender"].ToString()) == 1)
                        {
                            // Only frmLeft uses image paths without the leading "..\", unlike all
                            // other targets. The same split runs through UserTreeInit.
                            if (strTarget == "frmLeft")
                            {
                                temp.ImageUrl = "Images\\Main\\boy_leave.png";
                            }
                            else
                            {
                                temp.ImageUrl = "..\\Images\\Main\\boy_leave.png";
                            }
                        }
                        else
                        {
                            if (strTarget == "frmLeft")
                            {
                                temp.ImageUrl = "Images\\Main\\girl_leave.png";
                            }
                            else
                            {
                                temp.ImageUrl = "..\\Images\\Main\\girl_leave.png";
                            }
                        }
                        treeDummyNode.ChildNodes.Add(temp);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 初始化组织架构树
    /// </summary>
    /// <param name="tvwDepartment">组织架构树型结构列表</param>
    /// <param name="dsDepartment">组织架构数据表</param>
    /// <param name="dsEnduser">用户名数据表</param>
    /// <param name="node">节点</param>
    /// <param name="roleadminlist">角色_系统管理员成员</param>
    /// <param name="rolemanagerlist">角色_项目经理成员</param>
    /// <param name="iNameMode">姓名模式</param>
    /// <param name="strTarget">页面链接来源</param>
    public static void UserTreeInit(TreeView tvwDepartment, DataSet dsDepartment, DataSet dsEnduser, TreeNode node, ObservableCollection<EndUser> roleadminlist, ObservableCollection<EndUser> rolemanagerlist, bool iNameMode, string strTarget)
    {
        // Works in two modes. On an empty tree it adds one root department and its users, then
        // recurses. Otherwise it adds the child departments of node and recurses into each one.
        if (tvwDepartment.Nodes.Count == 0)
        {
            foreach (System.Data.DataRow dr in dsDepartment.Tables[0].Rows)
            {
                // A root is a department whose ParentID equals the all-zero GUID string. Only the
                // first such row is used, because of the break after the recursive call.
                if (dr["ParentID"].ToString() == "00000000-0000-0000-0000-000000000000")
                {
                    // Department names are HTML-encoded and wrapped in square brackets, which sets
                    // them apart from user nodes. The node value is the DepartmentID that the
                    // child lookup matches against.
                    TreeNode temp = new TreeNode("[" + HttpUtility.HtmlEncode(dr["DepartmentName"].ToString()) + "]", dr["DepartmentID"].ToString());
                    temp.ImageUrl = "..\\Images\\Main\\home.png";
                    // For the picker targets and Affair, department nodes cannot be selected, and
                    // Affair shows no checkbox on them. For frmDepartment, clicking opens the
                    // add-user page for that department.
                    if (strTarget == "SendMessage" || strTarget == "Role" || strTarget == "Mail" || strTarget == "Meeting" || strTarget == "Workgroup")
                    {
                        temp.SelectAction = TreeNodeSelectAction.None;
                    }
                    else if (strTarget == "frmDepartment")
                    {
                        temp.NavigateUrl = "UserAdd.aspx?id=" + dr["DepartmentID"].ToString();
                        temp.Target = "frmDepartment";
                    }
                    else if (strTarget == "Affair")
                    {
                        temp.SelectAction = TreeNodeSelectAction.None;
                        temp.ShowCheckBox = false;
                    }
                    else if (strTarget == "frmLeft")
                    {
                        // The root node under frmLeft only gets a different image path and no
                        // link.
                        temp.ImageUrl = "Images\\Main\\home.png";
                    }
                    tvwDepartment.Nodes.Add(temp);
                    // Every department scans the full user table, so the cost grows with
                    // departments times users. A user row is placed under the department whose ID
                    // matches its DepartmentID column.
                    foreach (System.Data.DataRow druser in dsEnduser.Tables[0].Rows)
                    {
                        if (druser["DepartmentID"].ToString() == dr["DepartmentID"].ToString())
                        {
                            // Users with the Leave status are skipped here;
                            // CreateDepartmentUserTree can list them under its separate node.
                            if (druser["EndUserStatus"].ToString() != ((int)EndUser.ChangeType.Leave).ToString())
                            {
                                TreeNode tempuser = new TreeNode(HttpUtility.HtmlEncode(GetComplexName(druser["EndUserName"].ToString(), druser["ForeignName"].ToString(), iNameMode)), druser["EndUserID"].ToString());
                                if (strTarget == "SendMessage" || strTarget == "Role" || strTarget == "Mail" || strTarget == "Meeting" || strTarget == "Workgroup")
                                {
                                    tempuser.NavigateUrl = druser["EndUserID"].ToString();
                                    tempuser.SelectAction = TreeNodeSelectAction.None;
                                }
                                else if (strTarget == "frmDepartment")
                                {
                                    tempuser.NavigateUrl = "UserInfo.aspx?id=" + druser["EndUserID"].ToString();
                                    tempuser.Target = "frmDepartment";
                                }
                                else if (strTarget == "Affair")
                                {
                                    tempuser.NavigateUrl = druser["EndUserID"].ToString();
                                    tempuser.SelectAction = TreeNodeSelectAction.None;
                                    tempuser.ShowCheckBox = true;
                                }
                                else if (strTarget == "frmLeft")
                                {
                                    tempuser.NavigateUrl = "Administration/UserInfo.aspx?id=" + druser["EndUserID"].ToString() + "&e=0";
                                    tempuser.Target = "desktopFrame";
                                }
                                // A status text of exactly "3" gets the leave icons chosen by
                                // gender; all other statuses fall through to the role-based icons.
                                if (druser["EndUserStatus"].ToString() == "3")
                                {
                                    if (int.Parse(druser["Gender"].ToString()) == 1)
                                    {
                                        if (strTarget == "frmLeft")
                                        {
                                            tempuser.ImageUrl = "Images\\Main\\boy_leave.png";
                                        }
                                        else
                                        {
                                            tempuser.ImageUrl = "..\\Images\\Main\\boy_leave.png";
                                        }
                                    }
                                    else
                                    {
                                        if (strTarget == "frmLeft")
                                        {
                                            tempuser.ImageUrl = "Images\\Main\\girl_leave.png";
                                        }
                                        else
                                        {
                                            tempuser.ImageUrl = "..\\Images\\Main\\girl_leave.png";
                                        }
                                    }
                                }
                                else
                                {
                                    // Counts how often the user appears in each membership list;
                                    // any count above zero counts as a member.
                                    int iRoleAdmin = roleadminlist.Where(n => n.EndUserID == druser["EndUserID"].ToString()).Count();
                                    int iRoleManager = rolemanagerlist.Where(n => n.EndUserID == druser["EndUserID"].ToString()).Count();
                                    // Icon choice: admin and manager gets admin2, admin alone gets
                                    // admin, and otherwise gender 1 gets boy2 or boy and any other
                                    // gender gets girl2 or girl, with the "2" form meaning
                                    // manager. Admin membership takes priority over gender.
                                    if (iRoleAdmin > 0)
                                    {
                                        if (iRoleManager > 0)
                                        {
                                            if (strTarget == "frmLeft")
                                            {
                                                tempuser.ImageUrl = "Images\\Main\\admin2.png";
                                            }
                                            else
                                            {
                                                tempuser.ImageUrl = "..\\Images\\Main\\admin2.png";
                                            }
                                        }
                                        else
                                        {
                                            if (strTarget == "frmLeft")
                                            {
                                                tempuser.ImageUrl = "Images\\Main\\admin.png";
                                            }
                                            else
                                            {
                                                tempuser.ImageUrl = "..\\Images\\Main\\admin.png";
                                            }
                                        }
                                    }
                                    else if (int.Parse(druser["Gender"].ToString()) == 1)
                                    {
                                        if (iRoleManager > 0)
                                        {
                                            if (strTarget == "frmLeft")
                                            {
                                                tempuser.ImageUrl = "Images\\Main\\boy2.png";
                                            }
                                            else
                                            {
                                                tempuser.ImageUrl = "..\\Images\\Main\\boy2.png";
                                            }
                                        }
                                        else
                                        {
                                            if (strTarget == "frmLeft")
                                            {
                                                tempuser.ImageUrl = "Images\\Main\\boy.png";
                                            }
                                            else
                                            {
                                                tempuser.ImageUrl = "..\\Images\\Main\\boy.png";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (iRoleManager > 0)
                                        {
                                            if (strTarget == "frmLeft")
                                            {
                                                tempuser.ImageUrl = "Images\\Main\\girl2.png";
                                            }
                                            else
                                            {
                                                tempuser.ImageUrl = "..\\Images\\Main\\girl2.png";
                                            }
                                        }
                                        else
                                        {
                                            if (strTarget == "frmLeft")
                                            {
                                                tempuser.ImageUrl = "Images\\Main\\girl.png";
                                            }
                                            else
                                            {
                                                tempuser.ImageUrl = "..\\Images\\Main\\girl.png";
                                            }
                                        }
                                    }
                                }
                                // The user node goes under its department node only after its link
                                // and icon are set.
                                temp.ChildNodes.Add(tempuser);
                            }
                        }
                    }
                    // Recurses with the new root as node, so the tree has nodes from now on and
                    // later calls use the child branch.
                    UserTreeInit(tvwDepartment, dsDepartment, dsEnduser, temp, roleadminlist, rolemanagerlist, iNameMode, strTarget);
                    break;
                }
            }
        }
        else
        {
            foreach (System.Data.DataRow dr in dsDepartment.Tables[0].Rows)
            {
                // Children are departments whose ParentID equals node.Value, the DepartmentID
                // stored when the parent node was made. A ParentID cycle in the data would make
                // the recursion never end.
                if (dr["ParentID"].ToString() == node.Value)
                {
                    TreeNode temp = new TreeNode("[" + HttpUtility.HtmlEncode(dr["DepartmentName"].ToString()) + "]", dr["DepartmentID"].ToString());
                    // Sub-departments use the group icon, whereas the root uses the home icon.
                    temp.ImageUrl = "..\\Images\\Main\\group.png";
                    if (strTarget == "SendMessage" || strTarget == "Role" || strTarget == "Mail" || strTarget == "Meeting" || strTarget == "Workgroup")
                    {
                        temp.SelectAction = TreeNodeSelectAction.None;
                    }
                    else if (strTarget == "frmDepartment")
                    {
                        temp.NavigateUrl = "UserAdd.aspx?id=" + dr["DepartmentID"].ToString();
                        temp.Target = "frmDepartment";
                    }
                    else if (strTarget == "Affair")
                    {
                        temp.SelectAction = TreeNodeSelectAction.None;
                        temp.ShowCheckBox = false;
                    }
                    else if (strTarget == "frmLeft")
                    {
                        // Under frmLeft a sub-department click expands or collapses the node
                        // instead of posting back.
                        temp.ImageUrl = "Images\\Main\\group.png";
                        temp.SelectAction = TreeNodeSelectAction.Expand;
                    }
                    node.ChildNodes.Add(temp);
                    foreach (System.Data.DataRow druser in dsEnduser.Tables[0].Rows)
                    {
                        if (druser["DepartmentID"].ToString() == dr["DepartmentID"].ToString())
                        {
                            if (druser["EndUserStatus"].ToString() != ((int)EndUser.ChangeType.Leave).ToString())
                            {
                                TreeNode tempuser = new TreeNode(HttpUtility.HtmlEncode(GetComplexName(druser["EndUserName"].ToString(), druser["ForeignName"].ToString(), iNameMode)), druser["EndUserID"].ToString());
                                if (strTarget == "SendMessage" || strTarget == "Role" || strTarget == "Mail" || strTarget == "Meeting" || strTarget == "Workgroup")
                                {
                                    tempuser.NavigateUrl = druser["EndUserID"].ToString();
                                    tempuser.SelectAction = TreeNodeSelectAction.None;
                                }
                                else if (strTarget == "frmDepartment")
                                {
                                    tempuser.NavigateUrl = "UserInfo.aspx?id=" + druser["EndUserID"].ToString();
                                    tempuser.Target = "frmDepartment";
                                }
                                else if (strTarget == "Affair")
                                {
                                    tempuser.NavigateUrl = druser["EndUserID"].ToString();
                                    tempuser.SelectAction = TreeNodeSelectAction.None;
                                    tempuser.ShowCheckBox = true;
                                }
                                else if (strTarget == "frmLeft")
                                {
                                    // Users under sub-departments link with e=1, while users under
                                    // the root department and leavers link with e=0.
                                    tempuser.NavigateUrl = "Administration/UserInfo.aspx?id=" + druser["EndUserID"].ToString() + "&e=1";
                                    tempuser.Target = "desktopFrame";
                                }
                                if (druser["EndUserStatus"].ToString() == "3")
                                {
                                    if (int.Parse(druser["Gender"].ToString()) == 1)
                                    {
                                        if (strTarget == "frmLeft")
                                        {
                                            tempuser.ImageUrl = "Images\\Main\\boy_leave.png";
                                        }
                                        else
                                        {
                                            tempuser.ImageUrl = "..\\Images\\Main\\boy_leave.png";
                                        }
                                    }
                                    else
                                    {
                                        if (strTarget == "frmLeft")
                                        {
                                            tempuser.ImageUrl = "Images\\Main\\girl_leave.png";
                                        }
                                        else
                                        {
                                            tempuser.ImageUrl = "..\\Images\\Main\\girl_leave.png";
                                        }
                                    }
                                }
                                else
                                {
                                    int iRoleAdmin = roleadminlist.Where(n => n.EndUserID == druser["EndUserID"].ToString()).Count();
                                    int iRoleManager = rolemanagerlist.Where(n => n.EndUserID == druser["EndUserID"].ToString()).Count();
                                    if (iRoleAdmin > 0)
                                    {
                                        if (iRoleManager > 0)
                                        {
                                            if (strTarget == "frmLeft")
                                            {
                                                tempuser.ImageUrl = "Images\\Main\\admin2.png";
                                            }
                                            else
                                            {
                                                tempuser.ImageUrl = "..\\Images\\Main\\admin2.png";
                                            }
                                        }
                                        else
                                        {
                                            if (strTarget == "frmLeft")
                                            {
                                                tempuser.ImageUrl = "Images\\Main\\admin.png";
                                            }
                                            else
                                            {
                                                tempuser.ImageUrl = "..\\Images\\Main\\admin.png";
                                            }
                                        }
                                    }
                                    else if (int.Parse(druser["Gender"].ToString()) == 1)
                                    {
                                        if (iRoleManager > 0)
                                        {
                                            if (strTarget == "frmLeft")
                                            {
                                                tempuser.ImageUrl = "Images\\Main\\boy2.png";
                                            }
                                            else
                                            {
                                                tempuser.ImageUrl = "..\\Images\\Main\\boy2.png";
                                            }
                                        }
                                        else
                                        {
                                            if (strTarget == "frmLeft")
                                            {
                                                tempuser.ImageUrl = "Images\\Main\\boy.png";
                                            }
                                            else
                                            {
                                                tempuser.ImageUrl = "..\\Images\\Main\\boy.png";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (iRoleManager > 0)
                                        {
                                            if (strTarget == "frmLeft")
                                            {
                                                tempuser.ImageUrl = "Images\\Main\\girl2.png";
                                            }
                                            else
                                            {
                                                tempuser.ImageUrl = "..\\Images\\Main\\girl2.png";
                                            }
                                        }
                                        else
                                        {
                                            if (strTarget == "frmLeft")
                                            {
                                                tempuser.ImageUrl = "Images\\Main\\girl.png";
                                            }
                                            else
                                            {
                                                tempuser.ImageUrl = "..\\Images\\Main\\girl.png";
                                            }
                                        }
                                    }
                                }
                                temp.ChildNodes.Add(tempuser);
                            }
                        }
                    }
                    // No break here, so every matching child department is added and walked depth
                    // first in table order.
                    UserTreeInit(tvwDepartment, dsDepartment, dsEnduser, temp, roleadminlist, rolemanagerlist, iNameMode, strTarget);
                }
            }
        }
    }

    /// <summary>
    /// 检查对象的姓名是否合法
    /// </summary>
    /// <param name="strName">对象姓名</param>
    public static bool checkNameLegality(string strName)
    {
        // Returns false if the name holds a comma, "(", ")" or ";". The parentheses are also what
        // GetComplexName puts around a foreign name. An empty string passes, and null throws.
        if (strName.Contains(','))
        {
            return false;
        }
        if (strName.Contains('('))
        {
            return false;
        }
        if (strName.Contains(')'))
        {
            return false;
        }
        if (strName.Contains(';'))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 检查对象的姓名是否合法
    /// </summary>
    /// <param name="strName">对象姓名</param>
    public static bool checkNameLegality2(string strName)
    {
        // Same check, but square brackets replace parentheses; brackets are also what the tree
        // puts around department names. Comma and semicolon are rejected in both checks.
        if (strName.Contains(','))
        {
            return false;
        }
        if (strName.Contains('['))
        {
            return false;
        }
        if (strName.Contains(']'))
        {
            return false;
        }
        if (strName.Contains(';'))
        {
            return false;
        }
        return true;
    }

    // ---- The members CRM/MonthlySettlementList.aspx.cs calls. ----

    /// <summary>
    /// Starts the current request's progress bar at step 0.
    /// </summary>
    public static void SetProcessBar(object sender, EventArgs e)
    {
        // Has an event-handler signature so a page can attach it to one of its events.
        // HttpContext.Items lasts only one request, so the counter starts afresh on every
        // postback.
        HttpContext.Current.Items["ProcessBar"] = 0;
    }

    /// <summary>
    /// Moves the current request's progress bar on by one step.
    /// </summary>
    public static void Increase()
    {
        // If SetProcessBar was not called, a missing entry counts as 0, so the first Increase
        // stores 1. The stored value must be an int for the cast to work.
        object step = HttpContext.Current.Items["ProcessBar"];
        HttpContext.Current.Items["ProcessBar"] = (step == null ? 0 : (int)step) + 1;
    }

    /// <summary>
    /// Ends the current request's progress bar and puts it on the page as the hidden field
    /// "ProcessBar" holding the steps done.
    /// </summary>
    public static void AddProgressBar(object sender, EventArgs e)
    {
        // After SetProcessBar and three Increase calls this writes "3"; with no counter stored it
        // writes "0".
        object step = HttpContext.Current.Items["ProcessBar"];
        // The hidden field is registered only when the current handler is a Page; otherwise no
        // field is written, but the counter is still removed.
        Page page = HttpContext.Current.Handler as Page;
        if (page != null)
        {
            page.ClientScript.RegisterHiddenField("ProcessBar", (step == null ? 0 : (int)step).ToString());
        }
        // Removing the entry ends the count. A later Increase in the same request starts again
        // from 1.
        HttpContext.Current.Items.Remove("ProcessBar");
    }

    /// <summary>
    /// The date a text box holds (2026-03-15, 2026/3/15, 20260315 ...) as "yyyy-MM-dd"; an empty
    /// string when the text holds no date.
    /// </summary>
    public static string DateStringFromString(string strDate)
    {
        DateTime dt;
        // null, empty and whitespace-only input all give an empty string rather than throwing.
        if (strDate == null || strDate.Trim().Length == 0)
        {
            return string.Empty;
        }
        // The exact eight-digit form is tried first, read as year, month and day, because general
        // parsing would not read plain digits as a date. Everything else goes through
        // invariant-culture parsing, which reads year-first forms as year-month-day and slash
        // forms with the year last month-first.
        if (DateTime.TryParseExact(strDate.Trim(), "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dt)
            || DateTime.TryParse(strDate.Trim(), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dt))
        {
            // The output is always year-month-day with a zero-padded month and day; any time part
            // in the input is dropped.
            return dt.ToString("yyyy-MM-dd");
        }
        // Text that neither parse accepts also gives an empty string, so callers cannot tell bad
        // input from empty input.
        return string.Empty;
    }
}
