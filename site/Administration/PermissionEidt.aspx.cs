/*
 * Loads and saves the permission bitmasks of one user, role or work group. On the first request it
 * sets every caption through UIMessageManager and copies the id and type from the query string
 * into hidden fields. It then builds a title, fetches the PermissionTable row with that id and
 * ticks each checkbox whose bit is set. Checkbox chkSNN belongs to section S and maps to one of 30
 * bits, with slot NN = 11 as the highest bit; sections 4 and 6 spill into a second integer. Saving
 * rebuilds the integers from the checkboxes in the same order and writes them back, but only when
 * the session ADRight value carries the bit that chk715 stores.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;
using FenlaNor.Permission;


public partial class Administration_PermissionEidt : System.Web.UI.Page
{
    /// <summary>
    /// Prepares the page. It picks a display language, fills every label and checkbox caption, and
    /// identifies the user, role or group being edited. It then ticks the checkboxes from the
    /// stored permission integers and hides the save button for sessions without the required admin
    /// bit.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on the first request. Postbacks skip it, so the checkbox states posted by the
        // user are not overwritten by a reload before btnSave_Click reads them.
        if (!IsPostBack)
        {


            int intObjectLang;
            // The catch covers both a missing session entry (ToString on null throws) and a value
            // that is not an integer; in either case English is used.
            try
            {
                intObjectLang = int.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                intObjectLang = (int)EnumObjectLang.English;
            }

            // All captions come from this one instance, keyed by language id and message key. The
            // same instance and language also build the title further down.
            UIMessageManager UIMessage = UIMessageManager.getInstance();
            btnSave.Text = UIMessage.get(intObjectLang, "common.button.Save");
            btnReturn.Text = UIMessage.get(intObjectLang, "common.button.Return");

            // Checkbox ids follow chk + section digit + two-digit slot starting at 11. The load
            // and save loops rebuild ids by this same rule, so a new checkbox must follow it to be
            // read or stored.
            lblIndividualOfficial.Text = UIMessage.get(intObjectLang, "common.menu.IndividualOfficial");
            chk111.Text = UIMessage.get(intObjectLang, "common.menu.InternalMail");
            chk112.Text = UIMessage.get(intObjectLang, "common.right.ManagementSystemWorkGroup");
            chk113.Text = UIMessage.get(intObjectLang, "common.affair.SendMessage");
            chk114.Text = UIMessage.get(intObjectLang, "common.affair.AddAffair");
            chk115.Text = UIMessage.get(intObjectLang, "common.right.EditAffair");
            chk116.Text = UIMessage.get(intObjectLang, "common.right.EditSubordinateAffair");
            chk117.Text = UIMessage.get(intObjectLang, "common.right.AllocateWork");
            chk118.Text = UIMessage.get(intObjectLang, "common.right.CompletionAffair");
            chk119.Text = UIMessage.get(intObjectLang, "common.right.DeleteAffair");
            chk120.Text = UIMessage.get(intObjectLang, "common.right.NewWorkLog");
            chk121.Text = UIMessage.get(intObjectLang, "common.right.LogComment");
            chk122.Text = UIMessage.get(intObjectLang, "common.right.EditLog");
            chk123.Text = UIMessage.get(intObjectLang, "common.right.DeleteLog");
            chk124.Text = UIMessage.get(intObjectLang, "common.right.EditComment");
            chk125.Text = UIMessage.get(intObjectLang, "common.right.DeleteComment");
            chk126.Text = UIMessage.get(intObjectLang, "common.right.ManagePersonalFileCabinet");
            chk127.Text = UIMessage.get(intObjectLang, "common.right.DownloadPublicFile");
            chk128.Text = UIMessage.get(intObjectLang, "common.right.ManagePublicFileCabinet");


            // Department affairs fill slots 11 to 22 only; slots 23 to 40 have no control and are
            // saved as 0 in DARight.
            lblDepartmentAffair.Text = UIMessage.get(intObjectLang, "common.menu.DepartmentAffairs");
            chk211.Text = UIMessage.get(intObjectLang, "common.right.ViewDepartmentSchedule");
            chk212.Text = UIMessage.get(intObjectLang, "common.right.ViewDepartmentEmployeeLog");
            chk213.Text = UIMessage.get(intObjectLang, "common.right.NewResource");
            chk214.Text = UIMessage.get(intObjectLang, "common.right.EditResourceInfo");
            chk215.Text = UIMessage.get(intObjectLang, "common.right.LendResource");
            chk216.Text = UIMessage.get(intObjectLang, "common.right.ReturnResource");
            chk217.Text = UIMessage.get(intObjectLang, "common.right.EditRegistrationRecord");
            chk218.Text = UIMessage.get(intObjectLang, "common.right.DeleteRegistrationRecord");
            chk219.Text = UIMessage.get(intObjectLang, "common.right.DeleteResource");
            chk220.Text = UIMessage.get(intObjectLang, "common.right.ProjectManagement");
            chk221.Text = UIMessage.get(intObjectLang, "common.right.ViewSubordinateDepartmentSchedule");
            chk222.Text = UIMessage.get(intObjectLang, "common.right.ViewSubordinateDepartmentLog");

            // Workflow uses slots 11 to 23 of WFRight.
            lblWorkFlow.Text = UIMessage.get(intObjectLang, "common.menu.Workflow");
            chk311.Text = UIMessage.get(intObjectLang, "common.right.ManageFormGroup");
            chk312.Text = UIMessage.get(intObjectLang, "common.right.NewForm");
            chk313.Text = UIMessage.get(intObjectLang, "common.right.EditFormInfo");
            chk314.Text = UIMessage.get(intObjectLang, "common.right.ModifyFormState");
            chk315.Text = UIMessage.get(intObjectLang, "common.right.DesignForm");
            chk316.Text = UIMessage.get(intObjectLang, "common.right.DeleteForm");
            chk317.Text = UIMessage.get(intObjectLang, "common.right.ManageFlowGroup");
            chk318.Text = UIMessage.get(intObjectLang, "common.right.NewWorkFlow");
            chk319.Text = UIMessage.get(intObjectLang, "common.right.EditWorkFlowInfo");
            chk320.Text = UIMessage.get(intObjectLang, "common.right.ModifyFlowState");
            chk321.Text = UIMessage.get(intObjectLang, "common.right.DesignWorkflow");
            chk322.Text = UIMessage.get(intObjectLang, "common.right.DeleteWorkflow");
            chk323.Text = UIMessage.get(intObjectLang, "common.right.InitiateFlow");

            
            // Administrative matters run past 30 checkboxes. chk411 to chk440 are stored in
            // AVRight, and chk441 to chk458 in AVRight2, where chk441 takes the highest bit again.
            lblAdministrativeMatter.Text = UIMessage.get(intObjectLang, "common.menu.AdministrativeMatter");
            chk411.Text = UIMessage.get(intObjectLang, "common.right.NewOfficeSupplies");
            chk412.Text = UIMessage.get(intObjectLang, "common.right.OfficeSuppliesInquiry");
            chk413.Text = UIMessage.get(intObjectLang, "common.right.EditOfficeSuppliesInfo");
            chk414.Text = UIMessage.get(intObjectLang, "common.right.DeleteOfficeSupplies");
            chk415.Text = UIMessage.get(intObjectLang, "common.right.OfficeSuppliesStorage");
            chk416.Text = UIMessage.get(intObjectLang, "common.right.StorageRecordInquiry");
            chk417.Text = UIMessage.get(intObjectLang, "common.right.EditStorageInfo");

            chk418.Text = UIMessage.get(intObjectLang, "common.right.NewOfficeSuppliesRegistration");
            chk419.Text = UIMessage.get(intObjectLang, "common.right.RegistrationRecordInquiry");
            chk420.Text = UIMessage.get(intObjectLang, "common.right.EditOfficeSuppliesRegistrationRecord");

            chk421.Text = UIMessage.get(intObjectLang, "common.right.NewFixedAsset");
            chk422.Text = UIMessage.get(intObjectLang, "common.right.FixedAssetInformationInquiry");
            chk423.Text = UIMessage.get(intObjectLang, "common.right.EditFixedAssetInfo");
            chk424.Text = UIMessage.get(intObjectLang, "common.right.AuditFixedAsset");
            chk425.Text = UIMessage.get(intObjectLang, "common.right.AntiAuditFixedAsset");
            chk426.Text = UIMessage.get(intObjectLang, "common.right.DeleteFixedAsset");
            chk427.Text = UIMessage.get(intObjectLang, "common.right.AddAncillaryEquipment");
            chk428.Text = UIMessage.get(intObjectLang, "common.right.EditAncillaryEquipmentInfo");
            chk429.Text = UIMessage.get(intObjectLang, "common.right.DeleteAncillaryEquipment");
            chk430.Text = UIMessage.get(intObjectLang, "common.right.AddOverhaulRecord");
            chk431.Text = UIMessage.get(intObjectLang, "common.right.EditOverhaulRecord");
            chk432.Text = UIMessage.get(intObjectLang, "common.right.DeleteOverhaulRecord");
            chk433.Text = UIMessage.get(intObjectLang, "common.right.AddAssetTransferRecord");
            chk434.Text = UIMessage.get(intObjectLang, "common.right.EditAssetTransferRecord");
            chk435.Text = UIMessage.get(intObjectLang, "common.right.DeleteAssetTransferRecord");

            chk436.Text = UIMessage.get(intObjectLang, "common.right.NewMeetingApplication");
            chk437.Text = UIMessage.get(intObjectLang, "common.right.ViewMeetingsSchedule");
            chk438.Text = UIMessage.get(intObjectLang, "common.right.ConferenceForApproval");
            chk439.Text = UIMessage.get(intObjectLang, "common.right.ConferenceAntiApproval");
            chk440.Text = UIMessage.get(intObjectLang, "common.right.NewMeetingRoom");
            chk441.Text = UIMessage.get(intObjectLang, "common.right.EditMeetingRoomInfo");
            chk442.Text = UIMessage.get(intObjectLang, "common.right.DeleteMeetingRoom");

            chk443.Text = UIMessage.get(intObjectLang, "common.right.NewVehicleUsingRecord");
            chk444.Text = UIMessage.get(intObjectLang, "common.right.EditVehicleUsingRecord");
            chk445.Text = UIMessage.get(intObjectLang, "common.right.DeleteVehicleUsingRecord");
            chk446.Text = UIMessage.get(intObjectLang, "common.right.NewVehicleMaintenanceRecord");
            chk447.Text = UIMessage.get(intObjectLang, "common.right.QueryVehicleMaintenanceRecord");
            chk448.Text = UIMessage.get(intObjectLang, "common.right.EditVehicleMaintenanceRecord");
            chk449.Text = UIMessage.get(intObjectLang, "common.right.DeleteVehicleMaintenanceRecord");
            chk450.Text = UIMessage.get(intObjectLang, "common.right.NewVehicleInfo");
            chk451.Text = UIMessage.get(intObjectLang, "common.right.QueryVehicleInfo");
            chk452.Text = UIMessage.get(intObjectLang, "common.right.EditVehicleInfo");
            chk453.Text = UIMessage.get(intObjectLang, "common.right.DeleteVehicleInfo");
            chk454.Text = UIMessage.get(intObjectLang, "common.right.NewNotice");
            chk455.Text = UIMessage.get(intObjectLang, "common.right.NoticeInfoEdit");
            chk456.Text = UIMessage.get(intObjectLang, "common.right.IssueNotice");
            chk457.Text = UIMessage.get(intObjectLang, "common.right.RevocationNotice");
            chk458.Text = UIMessage.get(intObjectLang, "common.right.DeleteNotice");

            // Human resources use slots 11 to 22 of HRRight.
            lblHumanResources.Text = UIMessage.get(intObjectLang, "common.menu.HumanResources");
            chk511.Text = UIMessage.get(intObjectLang, "common.right.NewStaff");
            chk512.Text = UIMessage.get(intObjectLang, "common.right.EditStaffInfo");
            chk513.Text = UIMessage.get(intObjectLang, "common.right.DeleteStaffInfo");
            chk514.Text = UIMessage.get(intObjectLang, "common.right.EditStaffSalaryStandard");
            chk515.Text = UIMessage.get(intObjectLang, "common.right.AuditStaffSalaryStandard");
            chk516.Text = UIMessage.get(intObjectLang, "common.right.PayrollProgramManagement");
            chk517.Text = UIMessage.get(intObjectLang, "common.right.SalaryItemManagement");
            chk518.Text = UIMessage.get(intObjectLang, "common.right.EditStaffSalary");
            chk519.Text = UIMessage.get(intObjectLang, "common.right.AuditStaffSalary");
            chk520.Text = UIMessage.get(intObjectLang, "common.right.PaymentStaffSalary");
            chk521.Text = UIMessage.get(intObjectLang, "common.right.ResumeManagement");
            chk522.Text = UIMessage.get(intObjectLang, "common.right.InterviewAssessment");


            // Customer relationship also spans two integers: chk611 to chk640 go to CRRight and
            // chk641 to chk656 to CRRight2.
            lblCustomerRelationship.Text = UIMessage.get(intObjectLang, "common.menu.CustomerRelationship");
            chk611.Text = UIMessage.get(intObjectLang, "common.right.NewCustomersSuppliers");
            chk612.Text = UIMessage.get(intObjectLang, "common.right.EditCustomerSupplierInfo");
            chk613.Text = UIMessage.get(intObjectLang, "common.right.DeleteCustomerSupplier");
            chk614.Text = UIMessage.get(intObjectLang, "common.right.ViewAllCustomerSupplier");
            chk615.Text = UIMessage.get(intObjectLang, "common.right.AddContact");
            chk616.Text = UIMessage.get(intObjectLang, "common.right.EditContact");
            chk617.Text = UIMessage.get(intObjectLang, "common.right.DeleteContact");
            chk618.Text = UIMessage.get(intObjectLang, "common.right.NewBusinessEvent");
            chk619.Text = UIMessage.get(intObjectLang, "common.right.EditBusinessEvent");
            chk620.Text = UIMessage.get(intObjectLang, "common.right.DeleteBusinessEvent");
            chk621.Text = UIMessage.get(intObjectLang, "common.right.ViewAllBusinessEvent");
            chk622.Text = UIMessage.get(intObjectLang, "common.right.CreateSalesOrder");
            chk623.Text = UIMessage.get(intObjectLang, "common.right.SalesOrderAudit");
            chk624.Text = UIMessage.get(intObjectLang, "common.right.SalesOrderAntiaudit");
            chk625.Text = UIMessage.get(intObjectLang, "common.right.SalesOrdersShipped");
            chk626.Text = UIMessage.get(intObjectLang, "common.right.SalesOrdersShippedRevoked");
            chk627.Text = UIMessage.get(intObjectLang, "common.right.AuditShipment");
            chk628.Text = UIMessage.get(intObjectLang, "common.right.AntiAuditShipment");
            chk629.Text = UIMessage.get(intObjectLang, "common.right.CreateSalesReceipt");
            chk630.Text = UIMessage.get(intObjectLang, "common.right.AuditSalesReceipt");
            chk631.Text = UIMessage.get(intObjectLang, "common.right.AntiAuditSalesReceipt");
            chk632.Text = UIMessage.get(intObjectLang, "common.right.CreatePayment");
            chk633.Text = UIMessage.get(intObjectLang, "common.right.AuditPayment");
            chk634.Text = UIMessage.get(intObjectLang, "common.right.AnitAuditPayment");
            chk635.Text = UIMessage.get(intObjectLang, "common.right.NewProduct");
            chk636.Text = UIMessage.get(intObjectLang, "common.right.EditProductInfo");
            chk637.Text = UIMessage.get(intObjectLang, "common.right.ViewProductInfo");
            chk638.Text = UIMessage.get(intObjectLang, "common.right.DeleteProduct");
            chk639.Text = UIMessage.get(intObjectLang, "common.right.ManagementBankAccount");
            chk640.Text = UIMessage.get(intObjectLang, "common.right.ViewBankStatement");
            chk641.Text = UIMessage.get(intObjectLang, "common.right.CreateReceipt");
            chk642.Text = UIMessage.get(intObjectLang, "common.right.AuditReceipt");
            chk643.Text = UIMessage.get(intObjectLang, "common.right.AntiAuditReceipt");
            chk644.Text = UIMessage.get(intObjectLang, "common.right.MonthlySettlement");
            chk645.Text = UIMessage.get(intObjectLang, "common.right.Pay");
            chk646.Text = UIMessage.get(intObjectLang, "common.right.RevocationPayment");
            chk647.Text = UIMessage.get(intObjectLang, "common.button.Receiving");
            chk648.Text = UIMessage.get(intObjectLang, "common.button.Antireceiving");
            chk649.Text = UIMessage.get(intObjectLang, "common.right.RepeatCustomerMerger");
            chk650.Text = UIMessage.get(intObjectLang, "common.right.ReviewBankAccount");
            // These last six captions join an existing right's caption and the creator label with
            // a hyphen. Each is still its own checkbox with its own bit in CRRight2, independent
            // of the right whose caption it reuses.
            chk651.Text = UIMessage.get(intObjectLang, "common.right.EditCustomerSupplierInfo") + "-" + UIMessage.get(intObjectLang, "common.workflow.Creator");
            chk652.Text = UIMessage.get(intObjectLang, "common.right.DeleteCustomerSupplier") + "-" + UIMessage.get(intObjectLang, "common.workflow.Creator"); ;
            chk653.Text = UIMessage.get(intObjectLang, "common.right.ViewCustomerSupplier") + "-" + UIMessage.get(intObjectLang, "common.workflow.Creator"); ;
            chk654.Text = UIMessage.get(intObjectLang, "common.right.EditBusinessEvent") + "-" + UIMessage.get(intObjectLang, "common.workflow.Creator"); ;
            chk655.Text = UIMessage.get(intObjectLang, "common.right.DeleteBusinessEvent") + "-" + UIMessage.get(intObjectLang, "common.workflow.Creator"); ;
            chk656.Text = UIMessage.get(intObjectLang, "common.right.ViewBusinessEvent") + "-" + UIMessage.get(intObjectLang, "common.workflow.Creator"); ;

            // System configuration uses slots 11 to 23 of ADRight. Slot 15 (chk715) is the bit the
            // save checks below look for in the session.
            lblSystemConfiguration.Text = UIMessage.get(intObjectLang, "common.menu.SystemConfiguration");
            chk711.Text = UIMessage.get(intObjectLang, "common.right.EditCompanyInfo");
            chk712.Text = UIMessage.get(intObjectLang, "common.right.SubsidiaryManagement");
            chk713.Text = UIMessage.get(intObjectLang, "common.right.DepartmentalManagement");
            chk714.Text = UIMessage.get(intObjectLang, "common.right.UserManagement");
            chk715.Text = UIMessage.get(intObjectLang, "common.right.RolesPermissions");
            chk716.Text = UIMessage.get(intObjectLang, "common.right.BasicDataManagement");
            chk717.Text = UIMessage.get(intObjectLang, "common.right.CustomAttributeManagement");
            chk718.Text = UIMessage.get(intObjectLang, "common.right.FileTypeManagement");
            chk719.Text = UIMessage.get(intObjectLang, "common.right.PublicSettings");
            chk720.Text = UIMessage.get(intObjectLang, "common.right.ViewSystemLog");
            chk721.Text = UIMessage.get(intObjectLang, "common.right.DeleteSystemLog");
            chk722.Text = UIMessage.get(intObjectLang, "common.right.CleanupSystem");
            chk723.Text = UIMessage.get(intObjectLang, "common.label.Upgrade");

            // Reports have only two checkboxes, so only the top two bits of RPRight are ever shown
            // or saved as set.
            lblViewReport.Text = UIMessage.get(intObjectLang, "common.right.ViewReport");
            chk811.Text = UIMessage.get(intObjectLang, "common.right.IncomeExpenditureReport");
            chk812.Text = UIMessage.get(intObjectLang, "common.right.ProfitTrendTable");

            // Editing needs both id and type. With either missing, the else branch only shows a
            // red not-found title and no permissions are loaded.
            if (!string.IsNullOrEmpty(Request.QueryString["id"]) && !string.IsNullOrEmpty(Request.QueryString["type"]))
            {
                // Copied into hidden fields so the id and type survive postbacks; btnSave_Click
                // and btnReturn_Click read them from here, not from the query string.
                hidPermissionID.Value = Request.QueryString["id"];
                hidRightType.Value = Request.QueryString["type"];
                lblRightTitle.Text = UIMessage.get(intObjectLang, "common.right.EditRight");

                // Type is compared as the decimal text of the enum value, so the query string must
                // carry the number. Any unmatched value keeps the generic edit title and still
                // loads the permissions below.
                if (hidRightType.Value == ((int)EnumRightType.User).ToString())
                {//用户
                    lblRightTitle.Text += " - " + UIMessage.get(intObjectLang, "common.right.User");
                    EndUser objEndUser = new EndUser();
                    objEndUser.EndUserID = hidPermissionID.Value;
                    ProcessEndUserFind objEndUserFind = new ProcessEndUserFind();
                    objEndUserFind.EndUser = objEndUser;
                    objEndUserFind.Invoke();
                    // When the user is not found the title ends after the User label with no name;
                    // permissions are still loaded.
                    if (objEndUserFind.IsFound)
                    {
                        lblRightTitle.Text += " - " + objEndUserFind.EndUser.EndUserName;
                    }
                }
                else if (hidRightType.Value == ((int)EnumRightType.Role).ToString())
                {//角色
                    lblRightTitle.Text += " - " + UIMessage.get(intObjectLang, "common.right.Role");
                    Role objRole = new Role();
                    objRole.RoleID = hidPermissionID.Value;
                    ProcessRoleFind objRoleFind = new ProcessRoleFind();
                    objRoleFind.Role = objRole;
                    objRoleFind.Invoke();
                    if (objRoleFind.IsFound)
                    {
                        lblRightTitle.Text += " - ";
                        // Role names are stored once per language in RoleName1 to RoleName5. A
                        // language id outside these five cases appends nothing, leaving the title
                        // ending in the separator.
                        switch (intObjectLang)
                        {
                            case (int)EnumObjectLang.ChineseSimplified:
                                lblRightTitle.Text += objRoleFind.Role.RoleName1;
                                break;
                            case (int)EnumObjectLang.ChineseTranditional:
                                lblRightTitle.Text += objRoleFind.Role.RoleName2;
                                break;
                            case (int)EnumObjectLang.English:
                                lblRightTitle.Text += objRoleFind.Role.RoleName3;
                                break;
                            case (int)EnumObjectLang.Espanol:
                                lblRightTitle.Text += objRoleFind.Role.RoleName4;
                                break;
                            case (int)EnumObjectLang.Korea:
                                lblRightTitle.Text += objRoleFind.Role.RoleName5;
                                break;
                        }
                        
                    }
                }
                else if (hidRightType.Value == ((int)EnumRightType.Group).ToString())
                {//工作小组
                    // Work groups get only the label; no group lookup is made, so the title
                    // carries no name.
                    lblRightTitle.Text += " - " + UIMessage.get(intObjectLang, "common.mail.Workgroup");
                }

                // Each string has a single 1 at position k of 30 characters, so parsing it in base
                // 2 gives 2^(29-k): entry 0 is 536870912, entry 29 is 1. Slot NN uses entry NN-11
                // (or NN-41 for a second integer), so slot 11 is the highest bit. This matches the
                // left-to-right order in which btnSave_Click appends characters.
                string[] strPowers = 
                { "100000000000000000000000000000"
                ,"010000000000000000000000000000"
                ,"001000000000000000000000000000"
                ,"000100000000000000000000000000"
                ,"000010000000000000000000000000"
                ,"000001000000000000000000000000"
                ,"000000100000000000000000000000"
                ,"000000010000000000000000000000"
                ,"000000001000000000000000000000"
                ,"000000000100000000000000000000"
                ,"000000000010000000000000000000"
                ,"000000000001000000000000000000"
                ,"000000000000100000000000000000"
                ,"000000000000010000000000000000"
                ,"000000000000001000000000000000"
                ,"000000000000000100000000000000"
                ,"000000000000000010000000000000"
                ,"000000000000000001000000000000"
                ,"000000000000000000100000000000"
                ,"000000000000000000010000000000"
                ,"000000000000000000001000000000"
                ,"000000000000000000000100000000"
                ,"000000000000000000000010000000"
                ,"000000000000000000000001000000"
                ,"000000000000000000000000100000"
                ,"000000000000000000000000010000"
                ,"000000000000000000000000001000"
                ,"000000000000000000000000000100"
                ,"000000000000000000000000000010"
                ,"000000000000000000000000000001"
                };///用于权限判断

                // The permission row is fetched with the same id as the user, role or group, so
                // that id also keys its PermissionTable row.
                PermissionTable objPermissionTable = new PermissionTable();
                objPermissionTable.PermissionTableID = hidPermissionID.Value;
                ProcessPermissionTableFind objPermissionTableFind = new ProcessPermissionTableFind();
                objPermissionTableFind.PermissionTable = objPermissionTable;
                objPermissionTableFind.Invoke();
                // If no row is found every checkbox keeps its default state; a later save still
                // calls the modify process with this id.
                if (objPermissionTableFind.IsFound)
                {

                    // Example: slot 13 reads strPowers[2], which is 134217728 (2^27), so chk113 is
                    // ticked only when that bit is set in PORight.
                    for (int i = 11; i <= 40; i++)
                    {
                        // Control.FindControl on a control that is not a naming container searches
                        // that control's naming container. The label therefore serves as the
                        // lookup root for the checkboxes of every section, not just this one.
                        CheckBox chk = (CheckBox)lblIndividualOfficial.FindControl("chk1" + i.ToString());
                        // Slots with no checkbox, chk129 to chk140 here, are skipped, and their
                        // bits are ignored on load.
                        if (chk != null)
                        {
                            if ((Convert.ToInt32(strPowers[i-11], 2) & objPermissionTableFind.PermissionTable.PORight) == 0)
                            {
                                chk.Checked = false;
                            }
                            else
                            {
                                chk.Checked = true;
                            }
                        }
                    }///个人办公

                    // Department rights in DARight: chk211 to chk222 read the top twelve bits; the
                    // rest are never looked at.
                    for (int i = 11; i <= 40; i++)
                    {
                        CheckBox chk = (CheckBox)lblIndividualOfficial.FindControl("chk2" + i.ToString());
                        if (chk != null)
                        {
                            if ((Convert.ToInt32(strPowers[i-11], 2) & objPermissionTableFind.PermissionTable.DARight) == 0)
                            {
                                chk.Checked = false;
                            }
                            else
                            {
                                chk.Checked = true;
                            }
                        }
                    }///部门事务

                    // Workflow rights: chk311 to chk323 read the top thirteen bits of WFRight.
                    for (int i = 11; i <= 40; i++)
                    {
                        CheckBox chk = (CheckBox)lblIndividualOfficial.FindControl("chk3" + i.ToString());
                        if (chk != null)
                        {
                            if ((Convert.ToInt32(strPowers[i-11], 2) & objPermissionTableFind.PermissionTable.WFRight) == 0)
                            {
                                chk.Checked = false;
                            }
                            else
                            {
                                chk.Checked = true;
                            }
                        }
                    }///工作流程

                    for (int i = 11; i <= 40; i++)
                    {
                        CheckBox chk = (CheckBox)lblIndividualOfficial.FindControl("chk4" + i.ToString());
                        if (chk != null)
                        {
                            if ((Convert.ToInt32(strPowers[i-11], 2) & objPermissionTableFind.PermissionTable.AVRight) == 0)
                            {
                                chk.Checked = false;
                            }
                            else
                            {
                                chk.Checked = true;
                            }
                        }
                    }///行政事务
                    // Second integer for section 4. Slot numbers are shifted by 41, so chk441
                    // reads entry 0 (2^29) of AVRight2 and chk458 reads entry 17 (2^12 = 4096).
                    for (int i = 41; i <= 70; i++)
                    {
                        CheckBox chk = (CheckBox)lblIndividualOfficial.FindControl("chk4" + i.ToString());
                        if (chk != null)
                        {
                            if ((Convert.ToInt32(strPowers[i-41], 2) & objPermissionTableFind.PermissionTable.AVRight2) == 0)
                            {
                                chk.Checked = false;
                            }
                            else
                            {
                                chk.Checked = true;
                            }
                        }
                    }///行政事务

                    // Human resources: chk511 to chk522 read the top twelve bits of HRRight.
                    for (int i = 11; i <= 40; i++)
                    {
                        CheckBox chk = (CheckBox)lblIndividualOfficial.FindControl("chk5" + i.ToString());
                        if (chk != null)
                        {
                            if ((Convert.ToInt32(strPowers[i-11], 2) & objPermissionTableFind.PermissionTable.HRRight) == 0)
                            {
                                chk.Checked = false;
                            }
                            else
                            {
                                chk.Checked = true;
                            }
                        }
                    }///人力资源
                    for (int i = 11; i <= 40; i++)
                    {
                        CheckBox chk = (CheckBox)lblIndividualOfficial.FindControl("chk6" + i.ToString());
                        if (chk != null)
                        {
                            if ((Convert.ToInt32(strPowers[i-11], 2) & objPermissionTableFind.PermissionTable.CRRight) == 0)
                            {
                                chk.Checked = false;
                            }
                            else
                            {
                                chk.Checked = true;
                            }
                        }
                    }///客户关系
                    // chk641 to chk656 are read from CRRight2 with the same 41 offset; slots 57 to
                    // 70 have no control.
                    for (int i = 41; i <= 70; i++)
                    {
                        CheckBox chk = (CheckBox)lblIndividualOfficial.FindControl("chk6" + i.ToString());
                        if (chk != null)
                        {
                            if ((Convert.ToInt32(strPowers[i-41], 2) & objPermissionTableFind.PermissionTable.CRRight2) == 0)
                            {
                                chk.Checked = false;
                            }
                            else
                            {
                                chk.Checked = true;
                            }
                        }
                    }///客户关系

                    // System configuration rights of the edited target. The session checks further
                    // down read Session["ADRight"], not this loaded row.
                    for (int i = 11; i <= 40; i++)
                    {
                        CheckBox chk = (CheckBox)lblIndividualOfficial.FindControl("chk7" + i.ToString());
                        if (chk != null)
                        {
                            if ((Convert.ToInt32(strPowers[i-11], 2) & objPermissionTableFind.PermissionTable.ADRight) == 0)
                            {
                                chk.Checked = false;
                            }
                            else
                            {
                                chk.Checked = true;
                            }
                        }
                    }///系统配置
                    // Only chk811 and chk812 exist, so only 536870912 and 268435456 in RPRight
                    // affect the page.
                    for (int i = 11; i <= 40; i++)
                    {
                        CheckBox chk = (CheckBox)lblIndividualOfficial.FindControl("chk8" + i.ToString());
                        if (chk != null)
                        {
                            if ((Convert.ToInt32(strPowers[i-11], 2) & objPermissionTableFind.PermissionTable.RPRight) == 0)
                            {
                                chk.Checked = false;
                            }
                            else
                            {
                                chk.Checked = true;
                            }
                        }
                    }///报表功能
                }
            }
            else
            {
                // Shown in red in place of the edit title; the checkboxes keep their default
                // state.
                lblRightTitle.Text = UIMessage.get(intObjectLang, "common.message.DataNotPresent");
                lblRightTitle.ForeColor = System.Drawing.Color.Red;
            }

            // The save button stays visible only when the current session's ADRight holds the bit
            // below; a missing entry hides it.
            if (Session["ADRight"] == null)
            {
                btnSave.Visible = false;
            }
            else
            {
                // The mask has its 1 at index 4, so it equals 2^25 = 33554432, the same value
                // strPowers[4] gives for slot 15, which is the bit chk715 stores. Example: ADRight
                // 33554433 keeps the button; 536870912 hides it.
                if ((int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000010000000000000000000000000", 2)) == 0)
                {
                    btnSave.Visible = false;
                }
            }
        }





    }
    /// <summary>
    /// Rebuilds all ten permission integers from the checkboxes and stores them under the hidden
    /// permission id. It relies on Page_Load having filled hidPermissionID and hidRightType on the
    /// first request.
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {

        // Checks the admin bit again at save time through CanManageRights. A session without it,
        // or with non-integer text, saves nothing, and the button is hidden in the response.
        if (!CanManageRights())
        {
            btnSave.Visible = false;
            return;
        }

        // IsValid reflects the page's validators; when it is false, nothing is saved and no
        // redirect happens.
        if (IsValid)
        {
            // A fresh object carrying only the id and the ten right fields is passed to the modify
            // process; nothing from the row loaded in Page_Load is reused.
            PermissionTable objPermissionTable = new PermissionTable();
            objPermissionTable.PermissionTableID = hidPermissionID.Value;
            // Each section becomes a 30-character binary string, one character per slot in
            // ascending slot order. Slot 11 is the leftmost and highest bit, mirroring the
            // strPowers mapping used on load.
            string strValue = "";
            for (int i = 11; i <= 40; i++)
            {
                CheckBox chk = (CheckBox)lblIndividualOfficial.FindControl("chk1" + i.ToString());
                // A slot without a checkbox still appends 0 so later slots keep their positions;
                // dropping it would shift every following bit.
                if (chk == null)
                {
                    strValue += "0";
                }
                else
                {
                    strValue += chk.Checked ? "1" : "0";
                }
            }
            // Example: with only chk111 and chk113 ticked, the string is 101 followed by 27 zeros,
            // giving 536870912 + 134217728 = 671088640. Thirty digits keep the value below 2^30,
            // so it never reaches the sign bit of an int.
            objPermissionTable.PORight = Convert.ToInt32(strValue, 2);
            // The buffer is reset before each section so characters don't carry into the next
            // integer.
            strValue = "";
            for (int i = 11; i <= 40; i++)
            {
                CheckBox chk = (CheckBox)lblIndividualOfficial.FindControl("chk2" + i.ToString());
                if (chk == null)
                {
                    strValue += "0";
                }
                else
                {
                    strValue += chk.Checked ? "1" : "0";
                }
            }
            objPermissionTable.DARight = Convert.ToInt32(strValue, 2);
            strValue = "";
            for (int i = 11; i <= 40; i++)
            {
                CheckBox chk = (CheckBox)lblIndividualOfficial.FindControl("chk3" + i.ToString());
                if (chk == null)
                {
                    strValue += "0";
                }
                else
                {
                    strValue += chk.Checked ? "1" : "0";
                }
            }
            objPermissionTable.WFRight = Convert.ToInt32(strValue, 2);
            strValue = "";
            for (int i = 11; i <= 40; i++)
            {
                CheckBox chk = (CheckBox)lblIndividualOfficial.FindControl("chk4" + i.ToString());
                if (chk == null)
                {
                    strValue += "0";
                }
                else
                {
                    strValue += chk.Checked ? "1" : "0";
                }
            }
            objPermissionTable.AVRight = Convert.ToInt32(strValue, 2);
            strValue = "";
            // chk441 to chk470 form the second administrative integer. Only controls up to chk458
            // exist, so the last 12 characters are always 0.
            for (int i = 41; i <= 70; i++)
            {
                CheckBox chk = (CheckBox)lblIndividualOfficial.FindControl("chk4" + i.ToString());
                if (chk == null)
                {
                    strValue += "0";
                }
                else
                {
                    strValue += chk.Checked ? "1" : "0";
                }
            }
            objPermissionTable.AVRight2 = Convert.ToInt32(strValue, 2);
            strValue = "";
            for (int i = 11; i <= 40; i++)
            {
                CheckBox chk = (CheckBox)lblIndividualOfficial.FindControl("chk5" + i.ToString());
                if (chk == null)
                {
                    strValue += "0";
                }
                else
                {
                    strValue += chk.Checked ? "1" : "0";
                }
            }
            objPermissionTable.HRRight = Convert.ToInt32(strValue, 2);
            strValue = "";
            for (int i = 11; i <= 40; i++)
            {
                CheckBox chk = (CheckBox)lblIndividualOfficial.FindControl("chk6" + i.ToString());
                if (chk == null)
                {
                    strValue += "0";
                }
                else
                {
                    strValue += chk.Checked ? "1" : "0";
                }
            }
            objPermissionTable.CRRight = Convert.ToInt32(strValue, 2);
            strValue = "";
            // Same for chk641 to chk670 into CRRight2; the 14 characters for slots 57 to 70 are
            // always 0.
            for (int i = 41; i <= 70; i++)
            {
                CheckBox chk = (CheckBox)lblIndividualOfficial.FindControl("chk6" + i.ToString());
                if (chk == null)
                {
                    strValue += "0";
                }
                else
                {
                    strValue += chk.Checked ? "1" : "0";
                }
            }
            objPermissionTable.CRRight2 = Convert.ToInt32(strValue, 2);
            strValue = "";
            // Unticking chk715 here clears the bit in the stored row. The button checks on this
            // page read the session value instead, so they are not affected by this save.
            for (int i = 11; i <= 40; i++)
            {
                CheckBox chk = (CheckBox)lblIndividualOfficial.FindControl("chk7" + i.ToString());
                if (chk == null)
                {
                    strValue += "0";
                }
                else
                {
                    strValue += chk.Checked ? "1" : "0";
                }
            }
            objPermissionTable.ADRight = Convert.ToInt32(strValue, 2);
            strValue = "";
            for (int i = 11; i <= 40; i++)
            {
                CheckBox chk = (CheckBox)lblIndividualOfficial.FindControl("chk8" + i.ToString());
                if (chk == null)
                {
                    strValue += "0";
                }
                else
                {
                    strValue += chk.Checked ? "1" : "0";
                }
            }
            // RPRight holds only chk811 and chk812, so its value is one of 0, 268435456, 536870912
            // or 805306368.
            objPermissionTable.RPRight = Convert.ToInt32(strValue, 2);
            strValue = "";

            // Handing the object to the modify process is the only write this page makes.
            ProcessPermissionTableModify objPermissionTableModify = new ProcessPermissionTableModify();
            objPermissionTableModify.PermissionTable = objPermissionTable;
            objPermissionTableModify.Invoke();

            // Only role edits leave the page, back to RoleEdit.aspx for that role. User and group
            // edits stay on this page after saving.
            if (!string.IsNullOrEmpty(hidPermissionID.Value) && !string.IsNullOrEmpty(hidRightType.Value))
            {
                if (hidRightType.Value == ((int)EnumRightType.Role).ToString())
                {//角色
                    Response.Redirect("RoleEdit.aspx?id=" + hidPermissionID.Value);
                }
            }
        }
    }
    /// <summary>
    /// Answers whether the current session holds the bit that chk715 stores in ADRight (33554432).
    /// A missing session entry or non-integer text gives false instead of throwing.
    /// </summary>
    private bool CanManageRights()
    {
        int intADRight;
        if (Session["ADRight"] == null || !int.TryParse(Session["ADRight"].ToString(), out intADRight))
        {
            return false;
        }
        // This mask literal and the one in Page_Load must stay equal, or the button's visibility
        // and the save check would disagree.
        return (intADRight & Convert.ToInt32("000010000000000000000000000000", 2)) != 0;
    }
    /// <summary>
    /// Return navigates only for role edits. For users, groups, or a page opened without id and
    /// type, the click has no effect.
    /// </summary>
    protected void btnReturn_Click(object sender, EventArgs e)
    {
        if (!string.IsNullOrEmpty(hidPermissionID.Value) && !string.IsNullOrEmpty(hidRightType.Value))
        {
            if (hidRightType.Value == ((int)EnumRightType.Role).ToString())
            {//角色
                Response.Redirect("RoleEdit.aspx?id=" + hidPermissionID.Value);
            }
        }
    }
}
