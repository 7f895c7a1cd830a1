/*
 * Builds the basic-information administration menu on the first request. It reads the UI language
 * from session and fills the page's labels with localized strings from UIMessageManager. It also
 * points each anchor at BasicInfoList.aspx, passing the integer value of an enumBasicInfoType
 * member as the datatype query parameter. Labels and links are set in small groups, each label
 * sitting next to the link for the same category. Last, the session's ADRight value decides which
 * of tag2, tag3 and tag5 stay visible: all three are hidden when no right is stored or it is zero,
 * and otherwise each is hidden when its own bit is clear.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

    public partial class Administration_BasicInfoManagement : System.Web.UI.Page
{
        /// <summary>
        /// The Load handler does all the page's work in a fixed order: first the language lookup,
        /// then label text and link targets, then the right-based visibility checks.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Everything is inside this branch, so labels, links and visibility are assigned once,
            // when the page is first requested, and are not recomputed on postbacks.
            if (!IsPostBack)
            {
                //get current language
                Int16 currentlanguage;
                // Any failure reading the language falls back to code 3. A missing session entry
                // makes ToString throw, a non-numeric string makes Parse throw, and a number
                // outside the Int16 range of -32768 to 32767, such as "40000", throws an overflow.
                // The bare catch turns each of these into 3.
                try
                {
                    currentlanguage = Int16.Parse(Session["oaCurrentLanguage"].ToString());
                }
                catch
                {
                    currentlanguage = 3;
                }

                //get UI message object
                UIMessageManager uiMessageManager = UIMessageManager.getInstance();

                //basic information
                this.lblBasicInfo.Text = uiMessageManager.get(currentlanguage, "common.administration.BasicInfo");
                // These five labels only receive text; unlike the groups below, no anchor target
                // is assigned for them in this method.
                this.lblCustomAttribute.Text = uiMessageManager.get(currentlanguage, "common.CRM.CustomAttribute");
                // The file-type label is read from a common.label key, not a common.administration
                // one, so the key prefix does not follow the label's section on the page.
                this.lblFileType.Text = uiMessageManager.get(currentlanguage, "common.label.FileType");
                this.lblPersonalSettings.Text = uiMessageManager.get(currentlanguage, "common.administration.PersonalSettings");
                this.lblPublicSettings.Text = uiMessageManager.get(currentlanguage, "common.administration.PublicSettings");
                this.lblItem.Text = uiMessageManager.get(currentlanguage, "common.administration.Item");

                //customer type
                this.lblCustomerType.Text = uiMessageManager.get(currentlanguage, "common.CRM.CustomerTypes");
                //customer rating
                this.lblCustomerRating.Text = uiMessageManager.get(currentlanguage, "common.CRM.CustomerRatings");
                //supplier type
                this.lblSupplierType.Text = uiMessageManager.get(currentlanguage, "common.CRM.SupplierTypes");

                // Each link is the list page plus the enum member cast to int, so
                // BasicInfoList.aspx receives a number rather than a name. For example, a member
                // whose integer value is N yields "BasicInfoList.aspx?datatype=N". Changing the
                // numbering of enumBasicInfoType therefore changes the target of every link built
                // here.
                this.aCustomerType.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.CustomerType).ToString();
                this.aCustomerRating.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.CustomerRating).ToString();
                this.aSupplierType.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.SupplierType).ToString();

                //industry class
                this.lblIndustryClass.Text = uiMessageManager.get(currentlanguage, "common.CRM.IndustryClassification");
                //invoice type
                this.lblInvoiceType.Text = uiMessageManager.get(currentlanguage, "common.CRM.InvoiceType");
                //company type
                this.lblCompanyType.Text = uiMessageManager.get(currentlanguage, "common.CRM.CompanyTypes");

                // The label above and the link here are tied to the same category only by being
                // written side by side. When adding a category, both the message key and the enum
                // member must be set, or the label and its target will disagree.
                this.aIndustryClass.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.IndustryClassification).ToString();
                this.aInvoiceType.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.InvoiceType).ToString();
                this.aCompanyType.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.CompanyType).ToString();

                //activities by
                this.lblActivitiesBy.Text = uiMessageManager.get(currentlanguage, "common.CRM.ActivitiesBys");
                //event topic
                this.lblEventTopic.Text = uiMessageManager.get(currentlanguage, "common.CRM.EventTopic");
                //event location
                this.lblEventLocation.Text = uiMessageManager.get(currentlanguage, "common.CRM.EventLocations");

                // The label keys for this group use plural forms such as ActivitiesBys and
                // EventLocations, while the enum members are singular; each side must be spelled
                // exactly as it is defined.
                this.aActivitiesBy.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.ActivitiesBy).ToString();
                this.aEventTopic.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.EventTopic).ToString();
                this.aEventLocation.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.EventLocation).ToString();

                //activities effect
                this.lblActivitiesEffect.Text = uiMessageManager.get(currentlanguage, "common.CRM.ActivitiesEffects");
                //product category
                this.lblProductCategory.Text = uiMessageManager.get(currentlanguage, "common.CRM.ProductCategorys");
                //unit
                this.lblUnit.Text = uiMessageManager.get(currentlanguage, "common.CRM.Unit");

                this.aActivitiesEffect.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.ActivitiesEffect).ToString();
                this.aProductCategory.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.ProductCategory).ToString();
                this.aUnit.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.Unit).ToString();

                //size
                this.lblSize.Text = uiMessageManager.get(currentlanguage, "common.CRM.Size");
                //currency
                this.lblCurrency.Text = uiMessageManager.get(currentlanguage, "common.CRM.Currency");
                //income category
                this.lblIncomeCategory.Text = uiMessageManager.get(currentlanguage, "common.CRM.IncomeCategorys");

                // Every href in this method is a relative URL, so BasicInfoList.aspx is resolved
                // against this page's own folder.
                this.aSize.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.Size).ToString();
                this.aCurrency.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.Currency).ToString();
                this.aIncomeCategory.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.IncomeCategory).ToString();

                //expenditure category
                this.lblExpenditureCategory.Text = uiMessageManager.get(currentlanguage, "common.CRM.ExpenditureCategorys");
                //income abstract
                this.lblIncomeAbstract.Text = uiMessageManager.get(currentlanguage, "common.CRM.IncomeAbstract");
                //expenditure abstract
                this.lblExpenditureAbstract.Text = uiMessageManager.get(currentlanguage, "common.CRM.ExpenditureAbstract");

                this.aExpenditureCategory.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.ExpenditureCategory).ToString();
                this.aIncomeAbstract.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.IncomeAbstract).ToString();
                this.aExpenditureAbstract.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.ExpenditureAbstract).ToString();

                //education
                this.lblEducation.Text = uiMessageManager.get(currentlanguage, "common.HR.Education");
                //marital status
                this.lblMaritalStatus.Text = uiMessageManager.get(currentlanguage, "common.HR.MaritalStatus");
                //political affiliation
                this.lblPoliticalAffiliation.Text = uiMessageManager.get(currentlanguage, "common.HR.PoliticalAffiliations");

                // The HR groups read their text from common.HR keys, but they link to the same
                // list page as the CRM groups and differ only in the datatype number.
                this.aEducation.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.Education).ToString();
                this.aMaritalStatus.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.MaritalStatus).ToString();
                this.aPoliticalAffiliation.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.PoliticalAffiliation).ToString();
                
                //title
                this.lblTitle.Text = uiMessageManager.get(currentlanguage, "common.HR.Title");
                //position
                this.lblPosition.Text = uiMessageManager.get(currentlanguage, "common.HR.Position");

                // This group has only two entries, so groups are not a fixed size and each line
                // has to be read on its own.
                this.aTitle.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.Title).ToString();
                this.aPosition.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.Position).ToString();

                //vehicle type
                this.lblVehicleType.Text = uiMessageManager.get(currentlanguage, "common.administrative.VehicleType");
                //vehicle model
                this.lblVehicleModel.Text = uiMessageManager.get(currentlanguage, "common.administrative.VehicleModel");
                //vehicle color
                this.lblVehicleColor.Text = uiMessageManager.get(currentlanguage, "common.administrative.VehicleColor");

                this.aVehicleType.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.VehicleType).ToString();
                this.aVehicleModel.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.VehicleModel).ToString();
                this.aVehicleColor.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.VehicleColor).ToString();

                //maintenance type
                this.lblMaintenanceType.Text = uiMessageManager.get(currentlanguage, "common.administrative.MaintenanceType");
                //fixed asset classification
                this.lblFixedAssetClassification.Text = uiMessageManager.get(currentlanguage, "common.administrative.FixedAssetClassification");
                //increasing mode
                this.lblIncreasingMode.Text = uiMessageManager.get(currentlanguage, "common.administrative.IncreasingMode");

                // The administrative groups follow the same pattern with common.administrative
                // keys.
                this.aMaintenanceType.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.MaintenanceType).ToString();
                this.aFixedAssetClassification.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.FixedAssetClassification).ToString();
                this.aIncreasingMode.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.IncreasingMode).ToString();

                //office supplies category
                this.lblOfficeSuppliesCategory.Text = uiMessageManager.get(currentlanguage, "common.administrative.OfficeSuppliesCategory");
                //notice type
                this.lblNoticeType.Text = uiMessageManager.get(currentlanguage, "common.administrative.NoticeType");
                //resource category
                this.lblResourceCategory.Text = uiMessageManager.get(currentlanguage, "common.department.ResourceCategory");

                // The resource category link sits in this group although its label key comes from
                // common.department rather than common.administrative.
                this.aOfficeSuppliesCategory.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.OfficeSuppliesCategory).ToString();
                this.aNoticeType.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.NoticeType).ToString();
                this.aResourceCategory.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.ResourceCategory).ToString();

                //personnel status
                this.lblPersonnelStatus.Text = uiMessageManager.get(currentlanguage, "common.HR.PersonnelStatus");
                //personnel level
                this.lblPersonnelLevel.Text = uiMessageManager.get(currentlanguage, "common.HR.TalentLevel");
                //personnel type
                this.lblPersonnelType.Text = uiMessageManager.get(currentlanguage, "common.HR.PersonnelType");

                // The level label is read from the TalentLevel key while its link uses the
                // PersonnelLevel enum member, so label wording and link target are chosen
                // independently.
                this.aPersonnelStatus.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.PersonnelStatus).ToString();
                this.aPersonnelLevel.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.PersonnelLevel).ToString();
                this.aPersonnelType.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.PersonnelType).ToString();

                //resume source
                this.lblResumeSource.Text = uiMessageManager.get(currentlanguage, "common.HR.ResumeSource");
                //ethnic
                this.lblEthnic.Text = uiMessageManager.get(currentlanguage, "common.label.Ethnic");
                //certificate type
                this.lblCredentialType.Text = uiMessageManager.get(currentlanguage, "common.HR.CertificateType");

                // Ethnic takes its text from a common.label key, and the credential link uses
                // CredentialType while its label uses the CertificateType message.
                this.aResumeSource.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.ResumeSource).ToString();
                this.aEthnic.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.Ethnic).ToString();
                this.aCredentialType.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.CredentialType).ToString();

                //technical title
                this.lblTechnicalTitle.Text = uiMessageManager.get(currentlanguage, "common.HR.TechnicalTitle");
                //proficiency
                this.lblProficiency.Text = uiMessageManager.get(currentlanguage, "common.HR.Proficiency");
                //mother tongue1
                this.lblMotherTongue1.Text = uiMessageManager.get(currentlanguage, "common.HR.Language") + "1";

                // Mother tongue 1 and 2 share the single common.HR.Language message, with a
                // literal "1" or "2" appended to tell them apart. If that message were "Language",
                // the labels would read "Language1" and "Language2". The links still go to the
                // separate MotherTongue1 and MotherTongue2 types.
                this.aTechnicalTitle.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.TechnicalTitle).ToString();
                this.aProficiency.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.Proficiency).ToString();
                this.aMotherTongue1.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.MotherTongue1).ToString();

                //mother tongue2
                this.lblMotherTongue2.Text = uiMessageManager.get(currentlanguage, "common.HR.Language") + "2";
                //foreign language
                this.lblForeignLanguage.Text = uiMessageManager.get(currentlanguage, "common.HR.ForeignLanguage");
                //certificate
                this.lblCertificate.Text = uiMessageManager.get(currentlanguage, "common.HR.Certificate");

                this.aMotherTongue2.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.MotherTongue2).ToString();
                this.aForeignLanguage.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.ForeignLanguage).ToString();
                this.aCertificate.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.Certificate).ToString();
                
                //desired type employment
                this.lblDesiredTypeEmployment.Text = uiMessageManager.get(currentlanguage, "common.HR.DesiredTypeEmployment");
                //expected salary
                this.lblExpectedSalary.Text = uiMessageManager.get(currentlanguage, "common.HR.ExpectedSalary");
                //assessment score
                this.lblAssessmentScore.Text = uiMessageManager.get(currentlanguage, "common.HR.AssessmentScore");

                this.aDesiredTypeEmployment.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.DesiredTypeEmployment).ToString();
                this.aExpectedSalary.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.ExpectedSalary).ToString();
                this.aAssessmentScore.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.AssessmentScore).ToString();

                //interview way
                this.lblInterviewWay.Text = uiMessageManager.get(currentlanguage, "common.HR.InterviewWay");
                //trial decision
                this.lblTrialDecision.Text = uiMessageManager.get(currentlanguage, "common.HR.TrialDecision");

                // The final group also has just two entries, so the interview way and trial
                // decision links are the last anchors assigned before the visibility checks.
                this.aInterviewWay.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.InterviewWay).ToString();
                this.aTrialDecision.HRef = "BasicInfoList.aspx?datatype=" + ((int)enumBasicInfoType.TrialDecision).ToString();


                //different user purview display different pages
                if (Session["ADRight"] == null || int.Parse(Session["ADRight"].ToString()) == 0)
                {
                    // No right value in session, or a value of zero, hides all three controls at
                    // once without testing individual bits. Because the || short-circuits, the
                    // parse is not attempted when the session entry is null.
                    tag2.Visible = false;
                    tag3.Visible = false;
                    tag5.Visible = false;
                }
                else
                {
                    // Otherwise each control is tested against its own mask. Convert.ToInt32 with
                    // base 2 turns the binary string into an int with a single 1 bit, and an AND
                    // result of zero means that bit is clear in the user's right value, so the
                    // control is hidden. The session string is parsed again for every test.
                    if ((int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000000100000000000000000000000", 2)) == 0)
                    {
                        // A control whose bit is set is left untouched and keeps whatever
                        // visibility it already had.
                        tag2.Visible = false;
                    }
                    if ((int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000000010000000000000000000000", 2)) == 0)
                    {
                        tag3.Visible = false;
                    }
                    // The tag5 mask is the same binary string that UserInfo.aspx uses to gate its
                    // personal-settings button.
                    if ((int.Parse(Session["ADRight"].ToString()) & Convert.ToInt32("000000001000000000000000000000", 2)) == 0)
                    {
                        tag5.Visible = false;
                    }
                }              
            }
        }
    }
