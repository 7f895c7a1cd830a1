/*
 * Builds a navigation pane for the signed-in user and also runs a keyword search whose results
 * appear in a paged grid. On the first request, Page_Load sets the pane's labels in the session
 * language. It then hides menu headings and items whose permission bits, read from integers in
 * session state, are all clear, and writes a department list with each department's users as HTML.
 * CreateDepTree orders the departments depth-first from one root. The search button and the grid's
 * page change both run the same general query, rebuild the one-column grid through GridViewInit,
 * bind it, and then pass the bound pager row to SetPager. gridviewCommon_RowDataBound adds
 * client-side hover and click handlers to each row as it binds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;

public partial class Left : System.Web.UI.Page
{
    /// <summary>
    /// Does all of its work on the first request only: labels, menu visibility and the department
    /// list. Postbacks from the search button or the pager skip it entirely, so those handlers must
    /// not depend on anything computed here.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            short lang;
            // A missing session key makes ToString throw on null, and text that is not a number
            // makes short.Parse throw, so either case falls back to English. The two event
            // handlers below repeat the same lookup.
            try { lang = short.Parse(Session["oaCurrentLanguage"].ToString()); }
            catch { lang = (int)SupportedLanguage.en; }

            // One message manager serves every label lookup below. Each call passes the language
            // code and a dotted key and gets back the text shown on the page.
            UIMessageManager uiMsg = UIMessageManager.getInstance();

            lblNavigation.Text = uiMsg.get(lang, "common.label.Navigation");
            lblOrganization.Text = uiMsg.get(lang, "common.label.Organization");
            lblSearch.Text = uiMsg.get(lang, "common.label.Search");

            lblIndividualOfficial.Text = uiMsg.get(lang, "common.menu.IndividualOfficial");
            lblInternalMail.Text = uiMsg.get(lang, "common.menu.InternalMail");
            lblShortMessage.Text = uiMsg.get(lang, "common.menu.ShortMessage");
            lblSchedule.Text = uiMsg.get(lang, "common.menu.Schedule");
            lblWorkLog.Text = uiMsg.get(lang, "common.menu.WorkLog");
            lblFileCabinet.Text = uiMsg.get(lang, "common.menu.FileCabinet");
            lblDepartmentAffairs.Text = uiMsg.get(lang, "common.menu.DepartmentAffairs");
            lblDepartmentSchedule.Text = uiMsg.get(lang, "common.menu.DepartmentSchedule");
            lblStaffWorkLog.Text = uiMsg.get(lang, "common.menu.StaffWorkLog");
            lblDepartmentResource.Text = uiMsg.get(lang, "common.menu.DepartmentResource");
            lblWorkflow.Text = uiMsg.get(lang, "common.menu.Workflow");
            lblWorkflowSettings.Text = uiMsg.get(lang, "common.menu.WorkflowSettings");
            lblNewWork.Text = uiMsg.get(lang, "common.menu.NewWork");
            lblWorkManagement.Text = uiMsg.get(lang, "common.menu.WorkManagement");
            lblAdministrativeMatter.Text = uiMsg.get(lang, "common.menu.AdministrativeMatter");
            lblOfficeSupplies.Text = uiMsg.get(lang, "common.menu.OfficeSupplies");
            lblFixedAssets.Text = uiMsg.get(lang, "common.menu.FixedAssets");
            lblConferenceManagement.Text = uiMsg.get(lang, "common.menu.ConferenceManagement");
            lblVehicleManagement.Text = uiMsg.get(lang, "common.menu.VehicleManagement");
            lblNoticeManagement.Text = uiMsg.get(lang, "common.menu.NoticeManagement");
            lblHumanResources.Text = uiMsg.get(lang, "common.menu.HumanResources");
            lblPersonnelFile.Text = uiMsg.get(lang, "common.menu.PersonnelFile");
            lblSalariesBenefits.Text = uiMsg.get(lang, "common.menu.SalariesBenefits");
            lblTalentPool.Text = uiMsg.get(lang, "common.menu.TalentPool");
            lblCustomerRelationship.Text = uiMsg.get(lang, "common.menu.CustomerRelationship");
            lblCustomerManagement.Text = uiMsg.get(lang, "common.menu.CustomerManagement");
            lblProductManagement.Text = uiMsg.get(lang, "common.menu.ProductManagement");
            lblFinancialManagement.Text = uiMsg.get(lang, "common.menu.FinancialManagement");
            lblMarketingManagement.Text = uiMsg.get(lang, "common.menu.MarketingManagement");
            lblProjectManagement.Text = uiMsg.get(lang, "common.menu.ProjectManagement");
            lblSystemConfiguration.Text = uiMsg.get(lang, "common.menu.SystemConfiguration");
            lblOrganizationSet.Text = uiMsg.get(lang, "common.menu.OrganizationSet");
            lblSetPublicAffairs.Text = uiMsg.get(lang, "common.menu.SetPublicAffairs");
            // This label takes its text from a key under common.administration, unlike the
            // common.menu keys around it.
            lblCommunicationSetting.Text = uiMsg.get(lang, "common.administration.SystemManagement");
            // The keyword caption is two messages joined together: the label text followed by the
            // localized colon.
            lblKeyword.Text = uiMsg.get(lang, "common.label.Keyword") + uiMsg.get(lang, "common.label.Colon");
            btnInquiry.Text = uiMsg.get(lang, "common.button.Inquiry");
            // Fixes the grid at ten rows per page. A search returning 25 rows therefore pages as
            // 10, 10 and 5.
            gridviewCommon.PageSize = 10;

            #region 个人办公权限控制
            // When the value is absent or zero, the whole heading and list are hidden and no item
            // test runs. Otherwise each item is tested on its own. Every test parses the session
            // text again as a decimal int, so the stored value must be the decimal form of the bit
            // set.
            if (Session["PORight"] == null || int.Parse(Session["PORight"].ToString()) == 0)
            {
                h2PO.Visible = false;
                ulPO.Visible = false;
            }
            else
            {
                // Convert.ToInt32(s, 2) reads each 30-digit string as binary, so the leftmost
                // digit is bit 29 (536870912) and the next is bit 28 (268435456). li101 is hidden
                // only when both bits are clear. For example, a PORight of 268435456 makes the
                // second AND nonzero, so li101 stays visible.
                if ((int.Parse(Session["PORight"].ToString()) & Convert.ToInt32("100000000000000000000000000000", 2)) == 0
                    && (int.Parse(Session["PORight"].ToString()) & Convert.ToInt32("010000000000000000000000000000", 2)) == 0)
                {
                    li101.Visible = false;
                }
                // li103 stays visible if any of bits 26 through 21 is set. The sixth string from
                // the left has its 1 at the ninth digit, which is bit 21 (2097152).
                if ((int.Parse(Session["PORight"].ToString()) & Convert.ToInt32("000100000000000000000000000000", 2)) == 0
                    && (int.Parse(Session["PORight"].ToString()) & Convert.ToInt32("000010000000000000000000000000", 2)) == 0
                    && (int.Parse(Session["PORight"].ToString()) & Convert.ToInt32("000001000000000000000000000000", 2)) == 0
                    && (int.Parse(Session["PORight"].ToString()) & Convert.ToInt32("000000100000000000000000000000", 2)) == 0
                    && (int.Parse(Session["PORight"].ToString()) & Convert.ToInt32("000000010000000000000000000000", 2)) == 0
                    && (int.Parse(Session["PORight"].ToString()) & Convert.ToInt32("000000001000000000000000000000", 2)) == 0)
                {
                    li103.Visible = false;
                }
                // li104 depends on bits 20 through 15. Setting any one of them keeps the item
                // shown.
                if ((int.Parse(Session["PORight"].ToString()) & Convert.ToInt32("000000000100000000000000000000", 2)) == 0
                    && (int.Parse(Session["PORight"].ToString()) & Convert.ToInt32("000000000010000000000000000000", 2)) == 0
                    && (int.Parse(Session["PORight"].ToString()) & Convert.ToInt32("000000000001000000000000000000", 2)) == 0
                    && (int.Parse(Session["PORight"].ToString()) & Convert.ToInt32("000000000000100000000000000000", 2)) == 0
                    && (int.Parse(Session["PORight"].ToString()) & Convert.ToInt32("000000000000010000000000000000", 2)) == 0
                    && (int.Parse(Session["PORight"].ToString()) & Convert.ToInt32("000000000000001000000000000000", 2)) == 0)
                {
                    li104.Visible = false;
                }
                // li105 depends on bits 14 through 12. A PORight of 4096 (bit 12 only) keeps li105
                // and hides the other three PO items.
                if ((int.Parse(Session["PORight"].ToString()) & Convert.ToInt32("000000000000000100000000000000", 2)) == 0
                    && (int.Parse(Session["PORight"].ToString()) & Convert.ToInt32("000000000000000010000000000000", 2)) == 0
                    && (int.Parse(Session["PORight"].ToString()) & Convert.ToInt32("000000000000000001000000000000", 2)) == 0)
                {
                    li105.Visible = false;
                }
            }
            #endregion

            #region 部门事务权限控制
            // Same rule as the PO section: an absent or zero DARight hides the heading and the
            // list before any item is tested.
            if (Session["DARight"] == null || int.Parse(Session["DARight"].ToString()) == 0)
            {
                h2DA.Visible = false;
                ulDA.Visible = false;
            }
            else
            {
                // li201 and li202 each depend on a single bit: bit 29 here and bit 28 in the next
                // test.
                if ((int.Parse(Session["DARight"].ToString()) & Convert.ToInt32("100000000000000000000000000000", 2)) == 0)
                {
                    li201.Visible = false;
                }

                if ((int.Parse(Session["DARight"].ToString()) & Convert.ToInt32("010000000000000000000000000000", 2)) == 0)
                {
                    li202.Visible = false;
                }

                // li203 is shown when any of bits 27 through 21 of DARight is set.
                if ((int.Parse(Session["DARight"].ToString()) & Convert.ToInt32("001000000000000000000000000000", 2)) == 0
                    && (int.Parse(Session["DARight"].ToString()) & Convert.ToInt32("000100000000000000000000000000", 2)) == 0
                    && (int.Parse(Session["DARight"].ToString()) & Convert.ToInt32("000010000000000000000000000000", 2)) == 0
                    && (int.Parse(Session["DARight"].ToString()) & Convert.ToInt32("000001000000000000000000000000", 2)) == 0
                    && (int.Parse(Session["DARight"].ToString()) & Convert.ToInt32("000000100000000000000000000000", 2)) == 0
                    && (int.Parse(Session["DARight"].ToString()) & Convert.ToInt32("000000010000000000000000000000", 2)) == 0
                    && (int.Parse(Session["DARight"].ToString()) & Convert.ToInt32("000000001000000000000000000000", 2)) == 0)
                {
                    li203.Visible = false;
                }
            }
            #endregion

            #region 工作流程权限控制
            // An absent or zero WFRight hides the workflow heading and list as a whole.
            if (Session["WFRight"] == null || int.Parse(Session["WFRight"].ToString()) == 0)
            {
                h2WF.Visible = false;
                ulWF.Visible = false;
            }
            else
            {
                // li301 is hidden only when every bit from 29 down to 18 of WFRight is clear. The
                // last string has its 1 at the twelfth digit, which is bit 18.
                if ((int.Parse(Session["WFRight"].ToString()) & Convert.ToInt32("100000000000000000000000000000", 2)) == 0
                    && (int.Parse(Session["WFRight"].ToString()) & Convert.ToInt32("010000000000000000000000000000", 2)) == 0
                    && (int.Parse(Session["WFRight"].ToString()) & Convert.ToInt32("001000000000000000000000000000", 2)) == 0
                    && (int.Parse(Session["WFRight"].ToString()) & Convert.ToInt32("000100000000000000000000000000", 2)) == 0
                    && (int.Parse(Session["WFRight"].ToString()) & Convert.ToInt32("000010000000000000000000000000", 2)) == 0
                    && (int.Parse(Session["WFRight"].ToString()) & Convert.ToInt32("000001000000000000000000000000", 2)) == 0
                    && (int.Parse(Session["WFRight"].ToString()) & Convert.ToInt32("000001000000000000000000000000", 2)) == 0
                    && (int.Parse(Session["WFRight"].ToString()) & Convert.ToInt32("000000100000000000000000000000", 2)) == 0
                    && (int.Parse(Session["WFRight"].ToString()) & Convert.ToInt32("000000010000000000000000000000", 2)) == 0
                    && (int.Parse(Session["WFRight"].ToString()) & Convert.ToInt32("000000001000000000000000000000", 2)) == 0
                    && (int.Parse(Session["WFRight"].ToString()) & Convert.ToInt32("000000000100000000000000000000", 2)) == 0
                    && (int.Parse(Session["WFRight"].ToString()) & Convert.ToInt32("000000000010000000000000000000", 2)) == 0
                    && (int.Parse(Session["WFRight"].ToString()) & Convert.ToInt32("000000000001000000000000000000", 2)) == 0)
                {
                    li301.Visible = false;
                }

                // li302 depends on bit 17 alone (131072). A WFRight of 131072 shows li302 and
                // hides li301.
                if ((int.Parse(Session["WFRight"].ToString()) & Convert.ToInt32("000000000000100000000000000000", 2)) == 0)
                {
                    li302.Visible = false;
                }
            }
            #endregion

            #region 行政事务权限控制
            // The administrative section uses two session values and is hidden only when both are
            // absent or zero. If either one carries bits, the heading shows and each item is
            // tested below.
            if ((Session["AVRight"] == null || int.Parse(Session["AVRight"].ToString()) == 0)
                && (Session["AVRight2"] == null || int.Parse(Session["AVRight2"].ToString()) == 0))
            {
                h2AV.Visible = false;
                ulAV.Visible = false;
            }
            else
            {
                // The null test comes first and short-circuits, because AVRight may be missing
                // here while AVRight2 is set. In that case li401 is hidden. Otherwise li401 needs
                // any of bits 29 through 20.
                if (Session["AVRight"] == null || ((int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("100000000000000000000000000000", 2)) == 0
                    && (int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("010000000000000000000000000000", 2)) == 0
                    && (int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("001000000000000000000000000000", 2)) == 0
                    && (int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000100000000000000000000000000", 2)) == 0
                    && (int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000010000000000000000000000000", 2)) == 0
                    && (int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000001000000000000000000000000", 2)) == 0
                    && (int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000001000000000000000000000000", 2)) == 0
                    && (int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000100000000000000000000000", 2)) == 0
                    && (int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000010000000000000000000000", 2)) == 0
                    && (int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000001000000000000000000000", 2)) == 0
                    && (int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000000100000000000000000000", 2)) == 0))
                {
                    li401.Visible = false;
                }

                // li402 covers bits 19 down to 5 of AVRight. The last string, with its 1 at the
                // twenty-fifth digit, is bit 5 (32).
                if (Session["AVRight"] == null || ((int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000000010000000000000000000", 2)) == 0
                    && (int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000000001000000000000000000", 2)) == 0
                    && (int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000000000100000000000000000", 2)) == 0
                    && (int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000000000010000000000000000", 2)) == 0
                    && (int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000000000001000000000000000", 2)) == 0
                    && (int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000000000000100000000000000", 2)) == 0
                    && (int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000000000000100000000000000", 2)) == 0
                    && (int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000000000000010000000000000", 2)) == 0
                    && (int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000000000000001000000000000", 2)) == 0
                    && (int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000000000000000100000000000", 2)) == 0
                    && (int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000000000000000010000000000", 2)) == 0
                    && (int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000000000000000001000000000", 2)) == 0
                    && (int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000000000000000000100000000", 2)) == 0
                    && (int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000000000000000000010000000", 2)) == 0
                    && (int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000000000000000000001000000", 2)) == 0
                    && (int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000000000000000000000100000", 2)) == 0))
                {
                    li402.Visible = false;
                }

                // li403 is the one item fed by both values. It stays visible if AVRight has any of
                // bits 4 through 0 set, or if AVRight2 has bit 29 or bit 28 set. It is hidden only
                // when both sides fail, and each side counts as failing when its session value is
                // missing.
                if ((Session["AVRight"] == null || ((int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000000000000000000000010000", 2)) == 0
                    && (int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000000000000000000000001000", 2)) == 0
                    && (int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000000000000000000000000100", 2)) == 0
                    && (int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000000000000000000000000010", 2)) == 0
                    && (int.Parse(Session["AVRight"].ToString()) & Convert.ToInt32("000000000000000000000000000001", 2)) == 0))
                    && (Session["AVRight2"] == null || ((int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("100000000000000000000000000000", 2)) == 0
                    && (int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("010000000000000000000000000000", 2)) == 0)))
                {
                    li403.Visible = false;
                }

                // li404 uses only AVRight2 and needs any of bits 27 through 17.
                if (Session["AVRight2"] == null || ((int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("001000000000000000000000000000", 2)) == 0
                    && (int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000100000000000000000000000000", 2)) == 0
                    && (int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000010000000000000000000000000", 2)) == 0
                    && (int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000001000000000000000000000000", 2)) == 0
                    && (int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000000100000000000000000000000", 2)) == 0
                    && (int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000000010000000000000000000000", 2)) == 0
                    && (int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000000001000000000000000000000", 2)) == 0
                    && (int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000000000100000000000000000000", 2)) == 0
                    && (int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000000000010000000000000000000", 2)) == 0
                    && (int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000000000001000000000000000000", 2)) == 0
                    && (int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000000000000100000000000000000", 2)) == 0))
                {
                    li404.Visible = false;
                }

                // li405 needs any of bits 16 through 12 of AVRight2. A missing AVRight2 hides it
                // even when AVRight is set.
                if (Session["AVRight2"] == null || ((int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000000000000010000000000000000", 2)) == 0
                    && (int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000000000000001000000000000000", 2)) == 0
                    && (int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000000000000000100000000000000", 2)) == 0
                    && (int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000000000000000010000000000000", 2)) == 0
                    && (int.Parse(Session["AVRight2"].ToString()) & Convert.ToInt32("000000000000000001000000000000", 2)) == 0))
                {
                    li405.Visible = false;
                }
            }
            #endregion

            #region 人力资源权限控制
            // An absent or zero HRRight hides the HR heading and list together.
            if (Session["HRRight"] == null || int.Parse(Session["HRRight"].ToString()) == 0)
            {
                h2HR.Visible = false;
                ulHR.Visible = false;
            }
            else
            {
                // li501 depends on bits 29 through 27, li502 on bits 26 through 20, and li503 on
                // bits 19 and 18. The three items use separate bit ranges.
                if ((int.Parse(Session["HRRight"].ToString()) & Convert.ToInt32("100000000000000000000000000000", 2)) == 0
                    && (int.Parse(Session["HRRight"].ToString()) & Convert.ToInt32("010000000000000000000000000000", 2)) == 0
                    && (int.Parse(Session["HRRight"].ToString()) & Convert.ToInt32("001000000000000000000000000000", 2)) == 0)
                {
                    li501.Visible = false;
                }

                if ((int.Parse(Session["HRRight"].ToString()) & Convert.ToInt32("000100000000000000000000000000", 2)) == 0
                    && (int.Parse(Session["HRRight"].ToString()) & Convert.ToInt32("000010000000000000000000000000", 2)) == 0
                    && (int.Parse(Session["HRRight"].ToString()) & Convert.ToInt32("000001000000000000000000000000", 2)) == 0
                    && (int.Parse(Session["HRRight"].ToString()) & Convert.ToInt32("000000100000000000000000000000", 2)) == 0
                    && (int.Parse(Session["HRRight"].ToString()) & Convert.ToInt32("000000010000000000000000000000", 2)) == 0
                    && (int.Parse(Session["HRRight"].ToString()) & Convert.ToInt32("000000001000000000000000000000", 2)) == 0
                    && (int.Parse(Session["HRRight"].ToString()) & Convert.ToInt32("000000000100000000000000000000", 2)) == 0)
                {
                    li502.Visible = false;
                }

                if ((int.Parse(Session["HRRight"].ToString()) & Convert.ToInt32("000000000010000000000000000000", 2)) == 0
                    && (int.Parse(Session["HRRight"].ToString()) & Convert.ToInt32("000000000001000000000000000000", 2)) == 0)
                {
                    li503.Visible = false;
                }
            }
            #endregion

            #region 客户关系权限控制
            string CRRight;
            // A missing or zero session value is replaced by a fixed fallback string, so the tests
            // below can call int.Parse on CRRight without a null check. A real value is kept as
            // text and parsed again at each test.
            if (Session["CRRight"] == null || int.Parse(Session["CRRight"].ToString()) == 0)
            {
                CRRight = "000000000000000000000000000000";
            }
            else
            {
                CRRight = Session["CRRight"].ToString();
            }

            string CRRight2;
            // CRRight2 gets the same fallback treatment, for the same reason.
            if (Session["CRRight2"] == null || int.Parse(Session["CRRight2"].ToString()) == 0)
            {
                CRRight2 = "000000000000000000000000000000";
            }
            else
            {
                CRRight2 = Session["CRRight2"].ToString();
            }

            // The customer section draws on three values and is hidden only when CRRight and
            // CRRight2 parse to zero and RPRight is absent or zero.
            if (int.Parse(CRRight) == 0 && int.Parse(CRRight2) == 0
                && (Session["RPRight"] == null || int.Parse(Session["RPRight"].ToString()) == 0))
            {
                h2CR.Visible = false;
                ulCR.Visible = false;
            }
            else
            {
                // li601 combines bits 29 through 23 of CRRight with bits 21, 19, 18 and 17 of
                // CRRight2. Any one of those keeps it visible.
                if ((int.Parse(CRRight) & Convert.ToInt32("100000000000000000000000000000", 2)) == 0
                    && (int.Parse(CRRight) & Convert.ToInt32("010000000000000000000000000000", 2)) == 0
                    && (int.Parse(CRRight) & Convert.ToInt32("001000000000000000000000000000", 2)) == 0
                    && (int.Parse(CRRight) & Convert.ToInt32("000100000000000000000000000000", 2)) == 0
                    && (int.Parse(CRRight) & Convert.ToInt32("000010000000000000000000000000", 2)) == 0
                    && (int.Parse(CRRight) & Convert.ToInt32("000001000000000000000000000000", 2)) == 0
                    && (int.Parse(CRRight) & Convert.ToInt32("000000100000000000000000000000", 2)) == 0
                    && (int.Parse(CRRight2) & Convert.ToInt32("000000001000000000000000000000", 2)) == 0
                    && (int.Parse(CRRight2) & Convert.ToInt32("000000000010000000000000000000", 2)) == 0
                    && (int.Parse(CRRight2) & Convert.ToInt32("000000000001000000000000000000", 2)) == 0
                    && (int.Parse(CRRight2) & Convert.ToInt32("000000000000100000000000000000", 2)) == 0)
                {
                    li601.Visible = false;
                }

                // li602 uses bits 22 through 6 of CRRight plus bits 16 through 14 of CRRight2.
                if ((int.Parse(CRRight) & Convert.ToInt32("000000010000000000000000000000", 2)) == 0
                    && (int.Parse(CRRight) & Convert.ToInt32("000000001000000000000000000000", 2)) == 0
                    && (int.Parse(CRRight) & Convert.ToInt32("000000000100000000000000000000", 2)) == 0
                    && (int.Parse(CRRight) & Convert.ToInt32("000000000010000000000000000000", 2)) == 0
                    && (int.Parse(CRRight) & Convert.ToInt32("000000000001000000000000000000", 2)) == 0
                    && (int.Parse(CRRight) & Convert.ToInt32("000000000000100000000000000000", 2)) == 0
                    && (int.Parse(CRRight) & Convert.ToInt32("000000000000010000000000000000", 2)) == 0
                    && (int.Parse(CRRight) & Convert.ToInt32("000000000000001000000000000000", 2)) == 0
                    && (int.Parse(CRRight) & Convert.ToInt32("000000000000000100000000000000", 2)) == 0
                    && (int.Parse(CRRight) & Convert.ToInt32("000000000000000010000000000000", 2)) == 0
                    && (int.Parse(CRRight) & Convert.ToInt32("000000000000000001000000000000", 2)) == 0
                    && (int.Parse(CRRight) & Convert.ToInt32("000000000000000000100000000000", 2)) == 0
                    && (int.Parse(CRRight) & Convert.ToInt32("000000000000000000010000000000", 2)) == 0
                    && (int.Parse(CRRight) & Convert.ToInt32("000000000000000000001000000000", 2)) == 0
                    && (int.Parse(CRRight) & Convert.ToInt32("000000000000000000000100000000", 2)) == 0
                    && (int.Parse(CRRight) & Convert.ToInt32("000000000000000000000010000000", 2)) == 0
                    && (int.Parse(CRRight) & Convert.ToInt32("000000000000000000000001000000", 2)) == 0
                    && (int.Parse(CRRight2) & Convert.ToInt32("000000000000010000000000000000", 2)) == 0
                    && (int.Parse(CRRight2) & Convert.ToInt32("000000000000001000000000000000", 2)) == 0
                    && (int.Parse(CRRight2) & Convert.ToInt32("000000000000000100000000000000", 2)) == 0)
                {
                    li602.Visible = false;
                }

                // li603 depends on bits 5 through 2 of CRRight only.
                if ((int.Parse(CRRight) & Convert.ToInt32("000000000000000000000000100000", 2)) == 0
                    && (int.Parse(CRRight) & Convert.ToInt32("000000000000000000000000010000", 2)) == 0
                    && (int.Parse(CRRight) & Convert.ToInt32("000000000000000000000000001000", 2)) == 0
                    && (int.Parse(CRRight) & Convert.ToInt32("000000000000000000000000000100", 2)) == 0)
                {
                    li603.Visible = false;
                }

                // li604 draws on bits 8, 7, 6, 1 and 0 of CRRight, bits 29 through 22 and 20 of
                // CRRight2, and bits 29 and 28 of RPRight. Bits 8 to 6 of CRRight also count for
                // li602, so setting one of them keeps both items visible. A missing RPRight simply
                // drops that part of the test.
                if ((int.Parse(CRRight) & Convert.ToInt32("000000000000000000000100000000", 2)) == 0
                    && (int.Parse(CRRight) & Convert.ToInt32("000000000000000000000010000000", 2)) == 0
                    && (int.Parse(CRRight) & Convert.ToInt32("000000000000000000000001000000", 2)) == 0
                    && (int.Parse(CRRight) & Convert.ToInt32("000000000000000000000000000010", 2)) == 0
                    && (int.Parse(CRRight) & Convert.ToInt32("000000000000000000000000000001", 2)) == 0
                    && (int.Parse(CRRight2) & Convert.ToInt32("100000000000000000000000000000", 2)) == 0
                    && (int.Parse(CRRight2) & Convert.ToInt32("010000000000000000000000000000", 2)) == 0
                    && (int.Parse(CRRight2) & Convert.ToInt32("001000000000000000000000000000", 2)) == 0
                    && (int.Parse(CRRight2) & Convert.ToInt32("000100000000000000000000000000", 2)) == 0
                    && (int.Parse(CRRight2) & Convert.ToInt32("000010000000000000000000000000", 2)) == 0
                    && (int.Parse(CRRight2) & Convert.ToInt32("000001000000000000000000000000", 2)) == 0
                    && (int.Parse(CRRight2) & Convert.ToInt32("000000100000000000000000000000", 2)) == 0
                    && (int.Parse(CRRight2) & Convert.ToInt32("000000010000000000000000000000", 2)) == 0
                    && (int.Parse(CRRight2) & Convert.ToInt32("000000000100000000000000000000", 2)) == 0
                    && (Session["RPRight"] == null || ((int.Parse(Session["RPRight"].ToString()) & Convert.ToInt32("100000000000000000000000000000", 2)) == 0
                    && (int.Parse(Session["RPRight"].ToString()) & Convert.ToInt32("010000000000000000000000000000", 2)) == 0)))

                {
                    li604.Visible = false;
                }
            }
            #endregion

            #region 系统配置权限控制
            // li701 is hidden only when ADRight is present and bits 29 through 25 are all clear.
            // With no ADRight in session, li701 keeps the visibility its markup gives it. No
            // heading is hidden in this section.
            if (Session["ADRight"] != null
                && (int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("100000000000000000000000000000", 2)) == 0
                && (int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("010000000000000000000000000000", 2)) == 0
                && (int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("001000000000000000000000000000", 2)) == 0
                && (int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000100000000000000000000000000", 2)) == 0
                && (int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000010000000000000000000000000", 2)) == 0)
            {
                li701.Visible = false;
            }
            #endregion

            #region 按部门树形显示人员
            // Get department list // DepartmentName, ParentID, SortNumber
            List<Department> lstDepartment = new List<Department>();
            // Invoke runs the department query, and IsFound guards the read of
            // ResultSet.Tables[0]. When nothing is found, the list stays empty and the pane
            // renders an empty outer list.
            ProcessDepartmentFindAll departmentFindAll = new ProcessDepartmentFindAll();
            departmentFindAll.Invoke();

            if (departmentFindAll.IsFound)
            {
                foreach (DataRow dr in departmentFindAll.ResultSet.Tables[0].Rows)
                {
                    Department department = new Department();

                    department.DepartmentID = dr["DepartmentID"].ToString();
                    department.DepartmentName = dr["DepartmentName"].ToString();
                    department.ParentID = dr["ParentID"].ToString();
                    // SortNumber goes through int.Parse, so each row must hold numeric text there.
                    // This value alone orders siblings in CreateDepTree.
                    department.SortNumber = int.Parse(dr["SortNumber"].ToString());

                    lstDepartment.Add(department);
                }
            }

            // Get enduser list // EndUserID,DepartmentID, EndUserName, EndUserCode, EndUserStatus, Gender
            List<EndUser> endUserList = new List<EndUser>();
            ProcessEndUserFindAll endUserFindAll = new ProcessEndUserFindAll();
            // Loads every user row. Each row becomes an EndUser, but only users that pass the
            // status test below are kept.
            endUserFindAll.Invoke();

            if (endUserFindAll.IsEndUserFound)
            {
                foreach (DataRow dr in endUserFindAll.ResultSet.Tables[0].Rows)
                {
                    // Each user gets a fresh Department that holds only the ID. That is enough for
                    // the ID comparison that groups users under their department later.
                    Department department = new Department();
                    EndUser endUser = new EndUser();

                    endUser.Department = department;
                    endUser.EndUserID = dr["EndUserID"].ToString();
                    endUser.EndUserCode = dr["EndUserCode"].ToString();
                    endUser.EndUserName = dr["EndUserName"].ToString();
                    endUser.ForeignName = dr["ForeignName"].ToString();
                    endUser.EndUserStatus = int.Parse(dr["EndUserStatus"].ToString());
                    endUser.Gender = int.Parse(dr["Gender"].ToString());

                    endUser.Department.DepartmentID = dr["DepartmentID"].ToString();

                    // Users with status 2 are dropped entirely: they are neither counted nor
                    // listed. Users whose status matches EmployeeStatus.Leave are kept and later
                    // get the leave image.
                    if (endUser.EndUserStatus != 2)
                    {
                        endUserList.Add(endUser);
                    }
                }
            }

            List<Department> lstDepartmentSort = new List<Department>();

            // Only one root is used: the first department, in query order, whose ParentID equals
            // the literal below. Departments that cannot be reached from that root through
            // ParentID links never reach lstDepartmentSort and do not appear in the pane.
            if (lstDepartment.Count > 0)
            {
                // Get first department whose parent is the empty ID
                Department department = lstDepartment.Where(n => n.ParentID == "00000000-0000-0000-0000-000000000000").FirstOrDefault();

                if (department != null)
                {
                    lstDepartmentSort.Add(department);
                    // The root is added before recursion, so it always comes first and its
                    // descendants follow in depth-first order.
                    CreateDepTree(lstDepartment, lstDepartmentSort, department);
                }
            }

            // Builds the markup by string concatenation. Every department becomes a sibling li
            // inside one ul with id browser, each holding a nested ul of its users. Department
            // nesting shows only through the depth-first order, not through nested department
            // lists.
            divDep.InnerHtml = "<ul id='browser'>";
            foreach (Department dep in lstDepartmentSort)
            {
                // The department name is HTML-encoded before it is written into the markup.
                divDep.InnerHtml += "<li>" + HttpUtility.HtmlEncode(dep.DepartmentName);
                //Get enduser count
                IEnumerable<EndUser> department_endUserList = endUserList.Where(n => n.Department.DepartmentID == dep.DepartmentID);

                // department_endUserList is a deferred Where, so each Count() call and the foreach
                // below scan endUserList again. The number shown is how many kept users have this
                // DepartmentID.
                divDep.InnerHtml += "(" + department_endUserList.Count().ToString();

                string person = uiMsg.get(lang, "common.label.Person");
                // The unit word varies by language. In English a space comes first and an s is
                // added when the count is above 1, giving for example 3 users as "(3 " + label +
                // "s)". Japanese gets only the leading space. Every other language writes the
                // label directly after the count.
                switch (lang)
                {
                    case (int)SupportedLanguage.en:
                        if (department_endUserList.Count() > 1)
                        {
                            person += "s";
                        }
                        person = " " + person;
                        break;
                    case (int)SupportedLanguage.ja:
                        person = " " + person;
                        break;
                }

                divDep.InnerHtml += person + ")" + "<ul>";

                // Users appear in the order the user query returned them, because the filter keeps
                // endUserList order.
                foreach (EndUser endUser in department_endUserList)
                {
                    //Gender
                    divDep.InnerHtml += "<li>";

                    // The image depends on gender and status. Any Gender value other than
                    // Gender.Woman takes the else branch, and within each branch the
                    // EmployeeStatus.Leave status picks the _leave image.
                    if (endUser.Gender == (int)Gender.Woman)
                    {
                        if (endUser.EndUserStatus == (int)EmployeeStatus.Leave)
                        {
                            divDep.InnerHtml += "<img src='Images/Main/girl_leave.png' />";
                        }
                        else
                        {
                            divDep.InnerHtml += "<img src='Images/Main/girl.png' />";
                        }
                    }
                    else
                    {
                        if (endUser.EndUserStatus == (int)EmployeeStatus.Leave)
                        {
                            divDep.InnerHtml += "<img src='Images/Main/boy_leave.png' />";
                        }
                        else
                        {
                            divDep.InnerHtml += "<img src='Images/Main/boy.png' />";
                        }
                    }

                    // The user ID is URL-encoded for the query string and then attribute-encoded
                    // for the single-quoted href. The name is HTML-encoded. The link opens in the
                    // frame named desktopFrame and passes gtype=EndUser and e=1 along with the ID.
                    divDep.InnerHtml += "<a href='Administration/QueryResult.aspx?gtype=EndUser&gid=" + HttpUtility.HtmlAttributeEncode(HttpUtility.UrlEncode(endUser.EndUserID)) + "&e=1'" + " target='desktopFrame'>" + HttpUtility.HtmlEncode(endUser.EndUserName) + "</a></li>";
                }

                divDep.InnerHtml += "</ul>";
                divDep.InnerHtml += "</li>";
            }
            // Closes the outer list. On an empty department list, divDep is left holding just the
            // opening and closing ul tags.
            divDep.InnerHtml += "</ul>";
            #endregion
        }
    }

    #region 排序技术部门树
    /// <summary>
    /// Appends every descendant of department to lstDepartmentSort in preorder. Each child is
    /// added, then its whole subtree, then the next child. For example, a root R with children A
    /// (sort 2) and B (sort 1), where B has child C, yields R, B, C, A. The caller adds the root
    /// itself beforehand.
    /// </summary>
    private void CreateDepTree(List<Department> lstDepartment, List<Department> lstDepartmentSort, Department department)
    {
        // Children are matched by ParentID equal to this department's ID and ordered by
        // SortNumber. OrderBy is stable, so siblings with equal SortNumber keep their order in
        // lstDepartment.
        IOrderedEnumerable<Department> lstDepartmentChild = lstDepartment.Where(m => m.ParentID == department.DepartmentID).OrderBy(m => m.SortNumber);

        foreach (Department department_Child in lstDepartmentChild)
        {
            lstDepartmentSort.Add(department_Child);
            CreateDepTree(lstDepartment, lstDepartmentSort, department_Child);
        }
    }
    #endregion


    /// <summary>
    /// Runs the general search for the keyword box and shows either the results grid or the no-data
    /// text.
    /// </summary>
    protected void btnInquiry_Click(object sender, EventArgs e)
    {
        // A blank or all-space keyword does nothing: the grid, the no-data panel and its label all
        // keep their current state.
        if (!string.IsNullOrEmpty(txtKeyword.Text.Trim()))
        {
            short lang;
            try { lang = short.Parse(Session["oaCurrentLanguage"].ToString()); }
            catch { lang = (int)SupportedLanguage.en; }
            UIMessageManager uiMsg = UIMessageManager.getInstance();

            // The trimmed keyword is the only input to the query. IsFound decides which branch
            // below runs.
            ProcessGeneralQuery gQuery = new ProcessGeneralQuery();
            gQuery.Keyword = txtKeyword.Text.Trim();
            gQuery.Invoke();

            // When nothing is found here, the grid is cleared and the no-data text is shown.
            if (gQuery.IsFound)
            {
                // Hides the no-data panel left over from an earlier empty search.
                divNodata.Visible = false;
                // The column must be rebuilt before DataBind, because GridViewInit clears the
                // columns and adds the template column that renders GName.
                GridViewInit(uiMsg, lang);
                gridviewCommon.DataSource = gQuery.ResultSet;
                // ID and GType are registered as data keys for each row. Neither is displayed; the
                // click handler reads them from the row's data item instead.
                gridviewCommon.DataKeyNames = new string[] { "ID", "GType" };
                gridviewCommon.DataBind();

                // SetPager runs after DataBind because the bottom pager row exists only once the
                // grid is bound. The count passed is the total number of result rows, not the rows
                // on the current page.
                SetPager(lang, gridviewCommon, gQuery.ResultSet.Tables[0].Rows.Count);
            }
            else
            {
                gridviewCommon.DataBind();
                divNodata.Visible = true;
                // The no-data label is set only in this branch, so it shows the localized text
                // whenever the panel is visible.
                this.lblDataNotFound.Text = uiMsg.get(lang, "common.message.NoDataFound");
            }
        }
    }

    #region GridView初始化
    /// <summary>
    /// Gives the grid exactly one column: a template field that renders the GName value in the
    /// given language.
    /// </summary>
    private void GridViewInit(UIMessageManager uiMsg, int lang)
    {
        // Clearing first keeps repeated searches and page changes from stacking extra columns,
        // since both handlers call this before every bind.
        gridviewCommon.Columns.Clear();

        TemplateField tf = new TemplateField();
        // The grid shows a single template column bound to GName. ID and GType are not shown; the
        // row click reads them from each row's data item.
        tf.ItemTemplate = new GridViewItemTemplate("GName", lang);
        // The added column is the grid's only one, so everything a row shows comes from
        // GridViewItemTemplate.
        gridviewCommon.Columns.Add(tf);
    }
    #endregion

    #region 绑定数据事件

    /// <summary>
    /// Each data row gets its handlers as it is bound, reading ID and GType from its own data item.
    /// </summary>
    protected void gridviewCommon_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Header, footer and pager rows are skipped; only data rows get the handlers.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // The row's current background is saved in a client-side variable c before the hover
            // color is applied. The mouseout handler restores that saved value.
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#F2F2F2'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            // Clicking a row calls the client function GQuery with the row's ID and GType, both
            // inserted as quoted strings.
            e.Row.Attributes.Add("onclick", "javascript:GQuery('" + DataBinder.Eval(e.Row.DataItem, "ID") + "','" + DataBinder.Eval(e.Row.DataItem, "GType") + "')");
        }
    }

    #endregion

    #region 分页控制
    /// <summary>
    /// Finds the total-records label and the previous and next links in the bound grid's bottom
    /// pager row, then hands them with the row count to Functions.GridViewPager.
    /// </summary>
    private void SetPager(int lang, GridView gv, int iRowCount)
    {
        try
        {
            // FindControl with an as-cast yields null for a control that is missing or of another
            // type.
            Label lblTotalRecords = gv.BottomPagerRow.FindControl("lblTotalRecords") as Label;
            LinkButton lbtnPrev = gv.BottomPagerRow.FindControl("lbtnPrev") as LinkButton;
            LinkButton lbtnNext = gv.BottomPagerRow.FindControl("lbtnNext") as LinkButton;
            Functions.GridViewPager(lang, gv, lblTotalRecords, lbtnPrev, lbtnNext, iRowCount);
        }
        catch
        {
            // Any exception from the lookup or the helper, including a missing pager row, is
            // swallowed, and the grid stays as bound.
            return;
        }
    }
    #endregion

    #region GridView页码改变事件
    /// <summary>
    /// Handles a page change by running the search again and binding the requested page.
    /// </summary>
    protected void gridviewCommon_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // PageIndex must be set before DataBind so the rebound grid shows the new page.
        gridviewCommon.PageIndex = e.NewPageIndex;

        short lang;
        try { lang = short.Parse(Session["oaCurrentLanguage"].ToString()); }
        catch { lang = (int)SupportedLanguage.en; }
        UIMessageManager uiMsg = UIMessageManager.getInstance();

        ProcessGeneralQuery gQuery = new ProcessGeneralQuery();
        // Runs the query again with whatever the keyword box now holds, not the text of the
        // earlier search, and without the blank-keyword check the search button applies.
        gQuery.Keyword = txtKeyword.Text.Trim();
        gQuery.Invoke();

        if (gQuery.IsFound)
        {
            GridViewInit(uiMsg, lang);
            gridviewCommon.DataSource = gQuery.ResultSet;
            gridviewCommon.DataKeyNames = new string[] { "ID", "GType" };
            gridviewCommon.DataBind();

            // As in the search handler, the pager is set up after binding and is given the full
            // result row count.
            SetPager(lang, gridviewCommon, gQuery.ResultSet.Tables[0].Rows.Count);

            // Here the panel is hidden after binding rather than before, which makes no difference
            // to the rendered page.
            divNodata.Visible = false;
        }
        else
        {
            // When a page change finds nothing, the grid is cleared and the no-data text is shown.
            gridviewCommon.DataBind();
            // When a page change finds nothing, the grid keeps the new PageIndex while the no-data
            // panel is shown.
            divNodata.Visible = true;
            this.lblDataNotFound.Text = uiMsg.get(lang, "common.message.NoDataFound");
        }
    }
    #endregion
}
