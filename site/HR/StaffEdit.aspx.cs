/*
 * Loads, shows and saves one staff record in an HR page that works in two modes, chosen by the
 * depid query value. On the first request, Page_Load localises every label through
 * UIMessageManager, using the session language with 3 as the fallback, and fills the drop-downs
 * from lookup lists and salary schemes. It then either loads an existing staff member by the id
 * query value or prepares a blank staff form for the department in depid, and hides Save, Delete
 * or the tabs according to single-bit masks tested against Session["HRRight"]. btnSave_Click
 * repeats the rights test, builds a Staff from the controls, passes it to ProcessStaffModify and
 * sends the parent frame to a list page. hidStaffID carries the loaded record's id from Page_Load
 * to btnSave_Click, and it is empty for a new staff member.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;

public partial class HR_StaffEdit : System.Web.UI.Page
{
    /// <summary>
    /// Hides the base Profile with a typed view: Context.Profile is cast to DefaultProfile, and the
    /// cast throws InvalidCastException if the profile object is of another type.
    /// </summary>
    protected new System.Web.Profile.DefaultProfile Profile
    {
        get { return ((System.Web.Profile.DefaultProfile)(this.Context.Profile)); }

    }

    /// <summary>
    /// Same pattern as Profile: Context.ApplicationInstance is cast to the ASP.global_asax type.
    /// </summary>
    protected new ASP.global_asax ApplicationInstance
    {
        get { return ((ASP.global_asax)(this.Context.ApplicationInstance)); }

    }

    /// <summary>
    /// All work is done only on the first request. On postback the controls keep their values and
    /// items through view state, so running the Items.Add calls again would append duplicate
    /// entries.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            short languageVersion = 0;
            try
            {
                // A missing session value throws a NullReferenceException and a non-numeric one
                // throws a FormatException; the catch handles both and falls back to language 3.
                languageVersion = Int16.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                languageVersion = 3;
            }
            #region 

            UIMessageManager ui = UIMessageManager.getInstance();

            // These hidden fields only send localised dialog text to the browser; no server code
            // in this page reads them back.
            this.hidTitle.Value = ui.get(languageVersion, "common.label.DeleteConfirmation");
            this.hidMessage.Value = ui.get(languageVersion, "common.message.DeleteWarning");
            this.hidYes.Value = ui.get(languageVersion, "common.button.OK");
            this.hidNo.Value = ui.get(languageVersion, "common.button.Cancel");

            this.tpBasicInfo.HeaderText = ui.get(languageVersion, "common.administration.BasicInfo");
            this.tpCustomAttribute.HeaderText = ui.get(languageVersion, "common.CRM.CustomAttribute");

            this.lblStaffCode.Text = ui.get(languageVersion, "common.HR.EmployeeCode") + ui.get(languageVersion, "common.label.Colon");
            this.lblEmployeeName.Text = ui.get(languageVersion, "common.HR.EmployeeName") + ui.get(languageVersion, "common.label.Colon");
            this.lblGender.Text = ui.get(languageVersion, "common.administration.Gender") + ui.get(languageVersion, "common.label.Colon");
            this.lblForeignName.Text = ui.get(languageVersion, "common.administration.ForeignName") + ui.get(languageVersion, "common.label.Colon");
            this.lblHometown.Text = ui.get(languageVersion, "common.HR.Hometown") + ui.get(languageVersion, "common.label.Colon");
            this.lblBirthday.Text = ui.get(languageVersion, "common.CRM.Birthday") + ui.get(languageVersion, "common.label.Colon");
            // The readonly attribute stops typing, so the date text comes from the calendar
            // extender in yyyy/MM/dd form, the same form the loader writes and that btnSave_Click
            // gives to DateTime.Parse.
            this.txtBirthday.Attributes.Add("readonly", "true");
            this.CalendarExtender1.Format = "yyyy/MM/dd";
            this.lblAccountAddress.Text = ui.get(languageVersion, "common.HR.AccountAddress");
            this.lblResidentialAddress.Text = ui.get(languageVersion, "common.HR.ResidentialAddress");
            this.lblEducation.Text = ui.get(languageVersion, "common.HR.Education") + ui.get(languageVersion, "common.label.Colon");
            this.lblMaritalStatus.Text = ui.get(languageVersion, "common.HR.MaritalStatus") + ui.get(languageVersion, "common.label.Colon");
            this.lblPoliticalAffiliation.Text = ui.get(languageVersion, "common.HR.PoliticalAffiliation");
            this.lblTitle.Text = ui.get(languageVersion, "common.HR.Title") + ui.get(languageVersion, "common.label.Colon");
            this.lblIDNumber.Text = ui.get(languageVersion, "common.HR.IDNumber");
            this.lblDepartment.Text = ui.get(languageVersion, "common.administration.Department") + ui.get(languageVersion, "common.label.Colon");
            this.lblPosition.Text = ui.get(languageVersion, "common.HR.Position") + ui.get(languageVersion, "common.label.Colon");
            this.lblEntryDate.Text = ui.get(languageVersion, "common.HR.EntryDate");
            this.txtEntryDate.Attributes.Add("readonly", "true");
            this.CalendarExtender2.Format = "yyyy/MM/dd";
            this.lblRegularizedDate.Text = ui.get(languageVersion, "common.HR.RegularizedDate");
            this.txtRegularizedDate.Attributes.Add("readonly", "true");
            this.CalendarExtender3.Format = "yyyy/MM/dd";
            this.lblRemark.Text = ui.get(languageVersion, "common.administration.Remark") + ui.get(languageVersion, "common.label.Colon");
            this.valrEmployeeName.ErrorMessage = ui.get(languageVersion,"common.message.EmployeeNameNeed");
            this.lblEmployeeStatus.Text = ui.get(languageVersion,"common.HR.EmployeeStatus");
            // Status values are "1" and "2". Normal is preselected so that a blank form defaults
            // to status 1, and btnSave_Click parses the selected value back to Int32.
            ListItem li = new ListItem(ui.get(languageVersion,"common.label.Normal"),((Int32)1).ToString());
            li.Selected = true;
            this.dropEmployeeStatus.Items.Add(li);
            this.dropEmployeeStatus.Items.Add(new ListItem(ui.get(languageVersion, "common.label.Leave"), ((Int32)2).ToString()));
            this.lblDepartureDate.Text = ui.get(languageVersion,"common.HR.DepartureDate");
            this.CalendarExtender3.Format = "yyyy/MM/dd";
            this.txtDepartureDate.Attributes.Add("readonly", "true");
            this.lblSalaryShceme.Text = ui.get(languageVersion, "common.HR.SalaryScheme") + ui.get(languageVersion, "common.label.Colon");
            this.btnSave.Text = ui.get(languageVersion, "common.button.Save");
            this.btnDelete.Value = ui.get(languageVersion, "common.button.Delete");
            this.tpBankAccount.HeaderText = ui.get(languageVersion, "common.menu.BankAccount");
            this.valeRemark.ErrorMessage = ui.get(languageVersion, "common.message.MaxLength500");


            // hidNw is "1" when the nw query value is absent and "2" when it is present; this is
            // the same test btnSave_Click uses to pick its redirect target.
            if (string.IsNullOrEmpty(Request.QueryString["nw"]))
            {
                hidNw.Value = "1";
            }
            else
            {
                hidNw.Value = "2";
            }

            #endregion

            // Gender values are "1" and "0". The loader matches them against
            // Staff.Gender.ToString(), and save parses them with Int32.Parse.
            this.dropGender.Items.Add(new ListItem(ui.get(languageVersion, "common.label.Male"), ((Int32)1).ToString()));
            this.dropGender.Items.Add(new ListItem(ui.get(languageVersion, "common.label.Female"), ((Int32)0).ToString()));

            #region 下拉列表赋值
            Functions.DropControlInitWithID(this.dropEducation, 20, languageVersion);
            Functions.DropControlInitWithID(this.dropMaritalStatus, 21, languageVersion);
            Functions.DropControlInitWithID(this.dropPoliticalAffiliation, 22, languageVersion);
            // Title and Position are combo boxes whose Text is saved as it stands, so values typed
            // by the user are kept; the loader adds a stored value to the list when the list lacks
            // it.
            Functions.DropControlInitWithText(this.comboTitle, 23, languageVersion);
            Functions.DropControlInitWithText(this.comboPosition, 24, languageVersion);
            Functions.DropDepartmentInit(this.dropDepartment);
            Functions.CustomAttributeDisplay(6, languageVersion, this.txtCustom1);
            // An empty first entry with the Guid.Empty string as its value lets the form show no
            // scheme; saving with it selected stores that string as SalarySchemeID.
            this.dropSalaryScheme.Items.Add(new ListItem(string.Empty, Guid.Empty.ToString()));
            ProcessSalarySchemesFind processSalarySchemesFind = new ProcessSalarySchemesFind();
            processSalarySchemesFind.Invoke();
            // When no schemes are found, the empty entry is the only choice.
            if (processSalarySchemesFind.IsFound)
            {
                foreach (DataRow dr in processSalarySchemesFind.ResultSet.Tables[0].Rows)
                {
                    this.dropSalaryScheme.Items.Add(new ListItem(dr["SalarySchemeName"].ToString(), dr["SalarySchemeID"].ToString()));
                }
            }
            #endregion
            // An empty depid means view or edit mode. A present depid means a new staff member in
            // that department, and in that case any id value is ignored.
            if (string.IsNullOrEmpty(Request.QueryString["depid"]))
            {
                this.lblStaffEditTitle.Text = ui.get(languageVersion, "common.HR.StaffInformation");
                // Without an id nothing is loaded and hidStaffID stays empty, so a later save
                // creates a new record and is checked against the create bit, not the edit bit.
                if (!string.IsNullOrEmpty(Request.QueryString["id"]))
                {
                    Staff staff = new Staff();
                    staff.StaffID = Request.QueryString["id"];
                    ProcessStaffFind processStaffFind = new ProcessStaffFind();
                    processStaffFind.Staff = staff;
                    processStaffFind.Invoke();
                    if (processStaffFind.IsFound)
                    {
                        this.hidStaffID.Value = processStaffFind.Staff.StaffID;

                        this.txtStaffCode.Text = processStaffFind.Staff.StaffCode;
                        this.txtEmployeeName.Text = processStaffFind.Staff.EmployeeName;
                        this.txtForeignName.Text = processStaffFind.Staff.ForeignName;

                        // Each lookup clears the selection before selecting the match, because a
                        // DropDownList throws when more than one item is selected. When no item
                        // matches, the default selection stays in place.
                        li = dropGender.Items.FindByValue(processStaffFind.Staff.Gender.ToString());
                        if (li != null)
                        {
                            dropGender.ClearSelection();
                            li.Selected = true;
                        }

                        this.txtHometown.Text = processStaffFind.Staff.Hometown;
                        if (processStaffFind.Staff.Birthday != (DateTime)System.Data.SqlTypes.SqlDateTime.Null)
                        {
                            // Dates are written in the same yyyy/MM/dd form the calendar extenders
                            // use, so the picker and the text agree.
                            this.txtBirthday.Text = processStaffFind.Staff.Birthday.ToString("yyyy/MM/dd");
                        }
                        this.txtAccountAddress.Text = processStaffFind.Staff.AccountAddress;
                        this.txtResidentialAddress.Text = processStaffFind.Staff.ResidentialAddress;

                        li = dropEducation.Items.FindByValue(processStaffFind.Staff.Education);
                        if (li != null)
                        {
                            dropEducation.ClearSelection();
                            li.Selected = true;
                        }

                        li = dropMaritalStatus.Items.FindByValue(processStaffFind.Staff.MaritalStatus);
                        if (li != null)
                        {
                            dropMaritalStatus.ClearSelection();
                            li.Selected = true;
                        }

                        li = dropPoliticalAffiliation.Items.FindByValue(processStaffFind.Staff.PoliticalAffiliation);
                        if (li != null)
                        {
                            dropPoliticalAffiliation.ClearSelection();
                            li.Selected = true;
                        }

                        li = comboTitle.Items.FindByValue(processStaffFind.Staff.Title);
                        if (li == null)
                        {
                            // A stored title that is missing from the list is added with its text
                            // as the value, so the combo can still show it and saving without a
                            // change writes it back unchanged.
                            comboTitle.Items.Add(new ListItem(processStaffFind.Staff.Title, processStaffFind.Staff.Title));
                        }
                        comboTitle.Text = processStaffFind.Staff.Title;
                        this.txtIDNumber.Text = processStaffFind.Staff.IDNumber;

                        li = dropDepartment.Items.FindByValue(processStaffFind.Staff.DepartmentID);
                        if (li != null)
                        {
                            dropDepartment.ClearSelection();
                            li.Selected = true;
                        }
                        li = comboPosition.Items.FindByValue(processStaffFind.Staff.Position);
                        if (li == null)
                        {
                            comboPosition.Items.Add(new ListItem(processStaffFind.Staff.Position, processStaffFind.Staff.Position));
                        }
                        comboPosition.Text = processStaffFind.Staff.Position;
                        if (processStaffFind.Staff.EntryDate != (DateTime)System.Data.SqlTypes.SqlDateTime.Null)
                        {
                            this.txtEntryDate.Text = processStaffFind.Staff.EntryDate.ToString("yyyy/MM/dd");
                        }
                        if (processStaffFind.Staff.RegularizedDate != (DateTime)System.Data.SqlTypes.SqlDateTime.Null)
                        {
                            this.txtRegularizedDate.Text = processStaffFind.Staff.RegularizedDate.ToString("yyyy/MM/dd");
                        }
                        li = dropEmployeeStatus.Items.FindByValue(processStaffFind.Staff.EmployeeStatus.ToString());
                        if (li != null)
                        {
                            dropEmployeeStatus.ClearSelection();
                            li.Selected = true;
                        }
                        if (processStaffFind.Staff.DepartureDate != (DateTime)System.Data.SqlTypes.SqlDateTime.Null)
                        {
                            this.txtDepartureDate.Text = processStaffFind.Staff.DepartureDate.ToString("yyyy/MM/dd");
                        }
                        
                        // Here the selection is cleared before the search. When the stored scheme
                        // id has no entry, no item is selected and the DropDownList falls back to
                        // its first item, the empty Guid.Empty entry.
                        li = dropSalaryScheme.Items.FindByValue(processStaffFind.Staff.SalarySchemeID);
                        dropSalaryScheme.ClearSelection();
                        if (li != null)
                        {
                            li.Selected = true;
                        }
                        
                        this.txtRemark.Text = processStaffFind.Staff.Remark;

                        this.txtCustom1.Text = processStaffFind.Staff.CustomValue1;
                        this.txtCustom2.Text = processStaffFind.Staff.CustomValue2;
                        this.txtCustom3.Text = processStaffFind.Staff.CustomValue3;
                        this.txtCustom4.Text = processStaffFind.Staff.CustomValue4;
                        this.txtCustom5.Text = processStaffFind.Staff.CustomValue5;
                        this.txtCustom6.Text = processStaffFind.Staff.CustomValue6;

                        this.lblCreator.Text = ui.get(languageVersion, "common.affair.Creator");
                        // The creator line is always shown. The modifier line appears only when
                        // ModifyTime differs from CreateTime, that is, when the record has been
                        // saved again after it was created.
                        this.lblCreatorValue.Text = processStaffFind.Staff.Creator + " " + processStaffFind.Staff.CreateTime.ToString();
                        if (processStaffFind.Staff.CreateTime != processStaffFind.Staff.ModifyTime)
                        {
                            this.lblModifier.Text = ui.get(languageVersion, "common.label.LastModifier");
                            this.lblModifierValue.Text = processStaffFind.Staff.Modifier + " " + processStaffFind.Staff.ModifyTime.ToString();
                        }
                        // The bank-account tab is a frame whose source is set only for a found
                        // staff member, passing the staff id as pid.
                        frmTabContainer.Attributes.Add("src", "../CRM/BankAccountList.aspx?pid="+this.hidStaffID.Value);
                    }
                    else
                    {
                        // If the id matches no record, the title becomes a red "not present"
                        // message and both buttons are hidden, so there is nothing to save
                        // against.
                        this.lblStaffEditTitle.Text = ui.get(languageVersion, "common.message.DataNotPresent");
                        this.lblStaffEditTitle.ForeColor = System.Drawing.Color.Red;
                        this.btnSave.Visible = false;
                        this.btnDelete.Visible = false;
                    }
                }
                // A null or zero right hides both buttons and the whole tab container. A
                // non-numeric value makes int.Parse throw, because this branch has no catch.
                if (Session["HRRight"] == null || int.Parse(Session["HRRight"].ToString()) == 0)
                {
                    this.btnSave.Visible = false;
                    this.btnDelete.Visible = false;
                    this.lblStaffEditTitle.Text = ui.get(languageVersion, "common.HR.StaffInformation") + " - " + ui.get(languageVersion, "common.message.AccessDeny");
                    this.lblStaffEditTitle.ForeColor = System.Drawing.Color.Red;
                    this.TabContainer1.Visible = false;
                }
                else
                {
                    // Each mask tests one bit: the edit bit gates Save and the delete bit gates
                    // Delete. For example, a value with the edit bit set and the delete bit clear
                    // shows Save and hides Delete. When both bits are clear, the next test also
                    // hides the tabs and marks the title as access denied.
                    if ((int.Parse(Session["HRRight"].ToString()) & System.Convert.ToInt32("010000000000000000000000000000", 2)) == 0)
                    {
                        this.btnSave.Visible = false;
                    }
                    if ((int.Parse(Session["HRRight"].ToString()) & System.Convert.ToInt32("001000000000000000000000000000", 2)) == 0)
                    {
                        this.btnDelete.Visible = false;
                    }
                    if ((int.Parse(Session["HRRight"].ToString()) & System.Convert.ToInt32("010000000000000000000000000000", 2)) == 0
                        && (int.Parse(Session["HRRight"].ToString()) & System.Convert.ToInt32("001000000000000000000000000000", 2)) == 0
                        )
                    {
                        this.lblStaffEditTitle.Text = ui.get(languageVersion, "common.HR.StaffInformation") + " - " + ui.get(languageVersion, "common.message.AccessDeny");
                        this.lblStaffEditTitle.ForeColor = System.Drawing.Color.Red;
                        this.TabContainer1.Visible = false;
                    }
                }
            }
            else
            {
                // New-staff mode: there is nothing to delete yet, and the department drop-down
                // preselects the item whose value equals depid, if there is one.
                this.lblStaffEditTitle.Text = ui.get(languageVersion, "common.HR.NewStaff");
                this.btnDelete.Visible = false;
                li = dropDepartment.Items.FindByValue(Request.QueryString["depid"]);
                if (li != null)
                {
                    li.Selected = true;
                }
                if (Session["HRRight"] == null || int.Parse(Session["HRRight"].ToString()) == 0)
                {
                    this.btnSave.Visible = false;
                    this.btnDelete.Visible = false;
                }
                else
                {
                    // In this mode only the create bit matters; it decides whether Save is shown.
                    if ((int.Parse(Session["HRRight"].ToString()) & System.Convert.ToInt32("100000000000000000000000000000", 2)) == 0)
                    {
                        this.btnSave.Visible = false;
                    }
                }
                    
            }
            // A qr query value makes the page read-only. Because it runs after all the rights
            // checks, it hides both buttons and the bank tab whatever the session rights are.
            if (!string.IsNullOrEmpty(Request.QueryString["qr"]))
            {
                this.btnDelete.Visible = false;
                this.btnSave.Visible = false;
                this.tpBankAccount.Visible = false;
            }

        }
    }

    /// <summary>
    /// The rights test is repeated here with the mask chosen by hidStaffID: an empty id tests the
    /// create bit and a filled id tests the edit bit. A missing right or a clear bit returns
    /// silently, with no save and no message.
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        if (Session["HRRight"] == null || (int.Parse(Session["HRRight"].ToString())
                & System.Convert.ToInt32(string.IsNullOrEmpty(hidStaffID.Value) ? "100000000000000000000000000000" : "010000000000000000000000000000", 2)) == 0)
        {
            //不能修改
            return;
        }
        // IsValid reflects the page validators, including the required employee name and the
        // remark length check; an invalid page saves nothing and shows the validator messages.
        if (IsValid)
        {
            Staff staff = new Staff();
            // A new record gets a fresh Guid string as its id, while an edit reuses the loaded id.
            // Both cases go through the same ProcessStaffModify call below.
            if (string.IsNullOrEmpty(hidStaffID.Value))
            {
                staff.StaffID = Guid.NewGuid().ToString();
            }
            else
            {
                staff.StaffID = this.hidStaffID.Value;
            }
            staff.StaffCode = this.txtStaffCode.Text;
            staff.EmployeeName = this.txtEmployeeName.Text;
            staff.ForeignName = this.txtForeignName.Text;
            staff.Gender = Int32.Parse(this.dropGender.SelectedValue);
            staff.Hometown = this.txtHometown.Text;
            if (string.IsNullOrEmpty(this.txtBirthday.Text))
            {
                staff.Birthday = (DateTime)System.Data.SqlTypes.SqlDateTime.Null;
            }
            else
            {
                // DateTime.Parse reads the yyyy/MM/dd text from the calendar and throws
                // FormatException on text it cannot parse.
                staff.Birthday = DateTime.Parse(this.txtBirthday.Text);
            }
            staff.AccountAddress = this.txtAccountAddress.Text;
            staff.ResidentialAddress = this.txtResidentialAddress.Text;
            staff.Education = this.dropEducation.SelectedValue;
            staff.MaritalStatus = this.dropMaritalStatus.SelectedValue;
            staff.PoliticalAffiliation = this.dropPoliticalAffiliation.SelectedValue;
            // Combo Text is used instead of SelectedValue, so typed titles and positions that are
            // not in the list are saved as typed.
            staff.Title = comboTitle.Text;
            staff.IDNumber = this.txtIDNumber.Text;
            staff.DepartmentID = this.dropDepartment.SelectedValue;
            staff.Position = comboPosition.Text;
            if (string.IsNullOrEmpty(this.txtEntryDate.Text))
            {
                staff.EntryDate = (DateTime)System.Data.SqlTypes.SqlDateTime.Null;
            }
            else
            {
                staff.EntryDate = DateTime.Parse(this.txtEntryDate.Text);
            }
            if (string.IsNullOrEmpty(this.txtRegularizedDate.Text))
            {
                staff.RegularizedDate = (DateTime)System.Data.SqlTypes.SqlDateTime.Null;
            }
            else
            {
                staff.RegularizedDate = DateTime.Parse(this.txtRegularizedDate.Text);
            }
            staff.Remark = this.txtRemark.Text;

            staff.CustomValue1 = this.txtCustom1.Text;
            staff.CustomValue2 = this.txtCustom2.Text;
            staff.CustomValue3 = this.txtCustom3.Text;
            staff.CustomValue4 = this.txtCustom4.Text;
            staff.CustomValue5 = this.txtCustom5.Text;
            staff.CustomValue6 = this.txtCustom6.Text;
            // Creator, CreateTime, Modifier and ModifyTime are all set to the current user and the
            // current time on every save. A missing oaUserID session value throws a
            // NullReferenceException at this point.
            staff.Creator = this.Session["oaUserID"].ToString();
            staff.CreateTime = System.DateTime.Now;
            staff.Modifier = this.Session["oaUserID"].ToString();
            staff.ModifyTime = System.DateTime.Now;

            // Parses the "1" or "2" set up in Page_Load.
            staff.EmployeeStatus = Int32.Parse(this.dropEmployeeStatus.SelectedValue);
            if (string.IsNullOrEmpty(this.txtDepartureDate.Text))
            {
                staff.DepartureDate = (DateTime)System.Data.SqlTypes.SqlDateTime.Null;
            }
            else
            {
                staff.DepartureDate = DateTime.Parse(this.txtDepartureDate.Text);
            }
            // Gets the Guid.Empty string when the empty scheme entry is selected.
            staff.SalarySchemeID = this.dropSalaryScheme.SelectedValue;
            
            ProcessStaffModify processStaffModify = new ProcessStaffModify();
            processStaffModify.Staff = staff;
            processStaffModify.Invoke();

            // The written script navigates the parent window, not this page. Without nw it goes to
            // OrganizationalStructure.aspx, and with nw it goes to StaffList.aspx, mirroring the
            // hidNw rule.
            if (string.IsNullOrEmpty(Request.QueryString["nw"]))
            {
                Response.Write("<script language='javascript'>parent.location.href='OrganizationalStructure.aspx'</script>");
            }
            else
            {
                Response.Write("<script language='javascript'>parent.location.href='StaffList.aspx'</script>");
            }
        }

    }

    /// <summary>
    /// Emits script that clears window.opener and reopens the current window as _self before
    /// calling close, so the window can be closed from script.
    /// </summary>
    protected void btnClose_Click(object sender, EventArgs e)
    { 
        Response.Write("<script>window.opener = null;window.open('','_self');window.close();</script>");
    }
}
