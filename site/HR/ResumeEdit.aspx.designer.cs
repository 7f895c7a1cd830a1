public partial class HR_ResumeEdit 
{
    protected global::System.Web.UI.WebControls.Label lblResumeEditTitle;
    protected global::System.Web.UI.WebControls.HiddenField hidResumeID;
    protected global::System.Web.UI.WebControls.HiddenField hidContactInformationID;
    protected global::System.Web.UI.WebControls.HiddenField hidTitle;
    protected global::System.Web.UI.WebControls.HiddenField hidMessage;
    protected global::System.Web.UI.WebControls.HiddenField hidYes;
    protected global::System.Web.UI.WebControls.HiddenField hidNo;
    protected global::System.Web.UI.WebControls.Label lblFullName;
	protected global::System.Web.UI.WebControls.TextBox txtFullName;
    protected global::System.Web.UI.WebControls.Label lblForeignName;
    protected global::System.Web.UI.WebControls.TextBox txtForeignName;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator valrFullName;
    protected global::System.Web.UI.WebControls.Label lblPersonnelStatus;
    protected global::System.Web.UI.WebControls.DropDownList dropPersonnelStatus;
    protected global::System.Web.UI.WebControls.Label lblPersonnelLevel;
    protected global::System.Web.UI.WebControls.DropDownList dropPersonnelLevel;
    protected global::System.Web.UI.WebControls.Label lblPersonnelType;
    protected global::System.Web.UI.WebControls.DropDownList dropPersonnelType;
    protected global::System.Web.UI.WebControls.Label lblResumeSource;
    protected global::AjaxControlToolkit.ComboBox comboResumeSource;
    protected global::System.Web.UI.WebControls.Label lblGender;
	protected global::System.Web.UI.WebControls.DropDownList dropGender;
	protected global::System.Web.UI.WebControls.Label lblHeight;
    protected global::System.Web.UI.WebControls.TextBox txtHeight;
    protected global::System.Web.UI.WebControls.Label lblCm;
    protected global::System.Web.UI.WebControls.Label lblBirthday;
    protected global::System.Web.UI.WebControls.TextBox txtBirthday;
    protected global::AjaxControlToolkit.CalendarExtender CalendarExtender1;
    protected global::System.Web.UI.WebControls.Label lblEthnic;
    protected global::System.Web.UI.WebControls.DropDownList dropEthnic;
    protected global::System.Web.UI.WebControls.Label lblCredentialType;
    protected global::System.Web.UI.WebControls.DropDownList dropCredentialType;
    protected global::System.Web.UI.WebControls.Label lblCredentialNumber;
    protected global::System.Web.UI.WebControls.TextBox txtCredentialNumber;
    protected global::System.Web.UI.WebControls.Label lblMaritalStatus;
    protected global::System.Web.UI.WebControls.DropDownList dropMaritalStatus;
    protected global::System.Web.UI.WebControls.Label lblEducation;
	protected global::System.Web.UI.WebControls.DropDownList dropEducation;
	protected global::System.Web.UI.WebControls.Label lblHometown;
    protected global::System.Web.UI.WebControls.TextBox txtHometown;
    protected global::System.Web.UI.WebControls.Label lblResidence;
    protected global::System.Web.UI.WebControls.TextBox txtResidence;
    protected global::System.Web.UI.WebControls.Label lblIndustriesInWhich;
    protected global::System.Web.UI.WebControls.DropDownList dropIndustriesInWhich;
    protected global::System.Web.UI.WebControls.Label lblGraduateInstitution;
    protected global::System.Web.UI.WebControls.TextBox txtGraduateInstitution;
    protected global::System.Web.UI.WebControls.Label lblSpecialty;
    protected global::System.Web.UI.WebControls.TextBox txtSpecialty;
    protected global::System.Web.UI.WebControls.Label lblTechnicalTitle;
    protected global::System.Web.UI.WebControls.DropDownList dropTechnicalTitle;
    protected global::System.Web.UI.WebControls.Label lblComputerSkills;
    protected global::System.Web.UI.WebControls.DropDownList dropComputerSkills;
    protected global::System.Web.UI.WebControls.Label lblPhone;
    protected global::System.Web.UI.WebControls.TextBox txtPhone;
    protected global::System.Web.UI.WebControls.Label lblMobileTelephone;
    protected global::System.Web.UI.WebControls.TextBox txtMobileTelephone;
    protected global::System.Web.UI.WebControls.Label lblEmail;
    protected global::System.Web.UI.WebControls.TextBox txtEmail;
    protected global::System.Web.UI.WebControls.Label lblIM;
    protected global::System.Web.UI.WebControls.TextBox txtIM;
    protected global::System.Web.UI.WebControls.Label lblMicroblog;
    protected global::System.Web.UI.WebControls.TextBox txtMicroblog;
    protected global::System.Web.UI.WebControls.Label lblMotherTongue1;
    protected global::System.Web.UI.WebControls.DropDownList dropMotherTongue1;
    protected global::System.Web.UI.WebControls.Label lblLanguageSkills1;
    protected global::System.Web.UI.WebControls.DropDownList dropLanguageSkills1;
    protected global::System.Web.UI.WebControls.Label lblMotherTongue2;
    protected global::System.Web.UI.WebControls.DropDownList dropMotherTongue2;
    protected global::System.Web.UI.WebControls.Label lblLanguageSkills2;
    protected global::System.Web.UI.WebControls.DropDownList dropLanguageSkills2;
    protected global::System.Web.UI.WebControls.Label lblForeignLanguage1;
    protected global::System.Web.UI.WebControls.DropDownList dropForeignLanguage1;
    protected global::System.Web.UI.WebControls.Label lblForeignLanguageSkills1;
    protected global::System.Web.UI.WebControls.DropDownList dropForeignLanguageSkills1;
    protected global::System.Web.UI.WebControls.Label lblForeignLanguageCertificate1;
    protected global::System.Web.UI.WebControls.DropDownList dropForeignLanguageCertificate1;
    protected global::System.Web.UI.WebControls.Label lblForeignLanguage2;
    protected global::System.Web.UI.WebControls.DropDownList dropForeignLanguage2;
    protected global::System.Web.UI.WebControls.Label lblForeignLanguageSkills2;
    protected global::System.Web.UI.WebControls.DropDownList dropForeignLanguageSkills2;
    protected global::System.Web.UI.WebControls.Label lblForeignLanguageCertificate2;
    protected global::System.Web.UI.WebControls.DropDownList dropForeignLanguageCertificate2;
    protected global::System.Web.UI.WebControls.Label lblDesiredTypeEmployment;
    protected global::System.Web.UI.WebControls.DropDownList dropDesiredTypeEmployment;
    protected global::System.Web.UI.WebControls.Label lblExpectedSalary;
    protected global::System.Web.UI.WebControls.DropDownList dropExpectedSalary;
    protected global::System.Web.UI.WebControls.Label lblExpectedPositions;
    protected global::System.Web.UI.WebControls.TextBox txtExpectedPositions;
    protected global::System.Web.UI.WebControls.Label lblDesiredLocation;
    protected global::System.Web.UI.WebControls.TextBox txtDesiredLocation;
    protected global::System.Web.UI.WebControls.Label lblExpectedIndustry;
    protected global::System.Web.UI.WebControls.TextBox txtExpectedIndustry;
    protected global::System.Web.UI.WebControls.Label lblEducationalExperienceList;
    protected global::System.Web.UI.WebControls.GridView gridviewEdContent;
    protected global::System.Web.UI.WebControls.Label lblTrainingExperienceList;
    protected global::System.Web.UI.WebControls.GridView gridviewTrContent;
    protected global::System.Web.UI.WebControls.Label lblWorkExperienceList;
    protected global::System.Web.UI.WebControls.GridView gridviewWoContent;
    protected global::System.Web.UI.WebControls.Label lblInterviewList;
    protected global::System.Web.UI.WebControls.GridView gridviewInContent;
    protected global::System.Web.UI.WebControls.Label lblPersonalDescription;
    protected global::System.Web.UI.WebControls.TextBox txtPersonalDescription;
    protected global::System.Web.UI.WebControls.Label lblRemark;
    protected global::System.Web.UI.WebControls.TextBox txtRemark;
    protected global::System.Web.UI.WebControls.Label lblCreator;
    protected global::System.Web.UI.WebControls.Label lblCreatorValue;
    protected global::System.Web.UI.WebControls.Label lblModifier;
    protected global::System.Web.UI.WebControls.Label lblModifierValue;
	protected global::System.Web.UI.WebControls.Button btnSave;
	protected global::System.Web.UI.WebControls.Button btnAddEducationalExperience;
    protected global::System.Web.UI.WebControls.Button btnAddTrainingExperience;
    protected global::System.Web.UI.WebControls.Button btnAddWorkExperience;
    protected global::System.Web.UI.WebControls.Button btnAddInterviewNote;
    protected global::System.Web.UI.HtmlControls.HtmlInputButton btnDelete;
    protected global::System.Web.UI.ScriptManager ScriptManager1;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected new global::System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    protected new global::ASP.global_asax ApplicationInstance
    {
        get
        {
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }
}
