/*
 * Drives an ASP.NET page that creates or edits one resume with its linked contact record, and
 * lists the resume's education, training, work and interview records. On the first request,
 * Page_Load localizes every caption and fills the drop-downs. When an id query value is present,
 * it also loads the resume and its four child lists, building each grid's columns in code before
 * binding it. The resume id and contact id travel between requests in the hidden fields
 * hidResumeID and hidContactInformationID, which btnSave_Click reads to tell a new record from an
 * update. The HRRight session value is checked last and hides whichever action buttons the user
 * may not use. The add buttons and grid rows send the user to the child edit pages, passing the
 * resume id.
 */
using System;
using System.Data.SqlTypes;
using System.Web.UI;
using System.Web.UI.WebControls;
using FenlaNor.Common;
using FenlaNor.BusinessLogic;

public partial class HR_ResumeEdit : System.Web.UI.Page
{
    /// <summary>
    /// All setup sits inside the IsPostBack check, so a postback such as a Save click does not
    /// reload data and overwrite what the user typed before btnSave_Click reads the controls.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            int lang;
            try
            {
                // The session holds the language as text, which is parsed as a short and widened
                // to int. A missing session entry (ToString on null), non-numeric text or a value
                // outside the short range all land in the catch below.
                lang = short.Parse(Session["oaCurrentLanguage"].ToString());
            }
            catch
            {
                // Any parse failure falls back to 3, and that number is passed to every message
                // lookup, drop-down fill and grid builder that follows.
                lang = 3;
            }

            // One UIMessageManager instance is fetched and reused. Each get(lang, key) returns the
            // text for a message key in the chosen language, and the same instance and lang are
            // handed to the grid builders further down.
            UIMessageManager uiMsg = UIMessageManager.getInstance();
            // The four hidden fields hold the localized title, warning and OK/Cancel captions for
            // the delete confirmation. Because they are hidden inputs, their values reach the
            // browser with the rendered page.
            hidTitle.Value = uiMsg.get(lang, "common.label.DeleteConfirmation");
            hidMessage.Value = uiMsg.get(lang, "common.message.DeleteWarning");
            hidYes.Value = uiMsg.get(lang, "common.button.OK");
            hidNo.Value = uiMsg.get(lang, "common.button.Cancel");
            // Each caption is its label text followed by the localized colon string, so the
            // separator also follows the chosen language.
            lblFullName.Text = uiMsg.get(lang, "common.HR.FullName") + uiMsg.get(lang, "common.label.Colon");
            lblForeignName.Text = uiMsg.get(lang, "common.administration.ForeignName") + uiMsg.get(lang, "common.label.Colon");   
            lblPersonnelStatus.Text = uiMsg.get(lang, "common.HR.PersonnelStatus") + uiMsg.get(lang, "common.label.Colon");
            lblPersonnelLevel.Text = uiMsg.get(lang, "common.HR.TalentLevel") + uiMsg.get(lang, "common.label.Colon");
            lblPersonnelType.Text = uiMsg.get(lang, "common.HR.PersonnelType") + uiMsg.get(lang, "common.label.Colon");
            lblResumeSource.Text = uiMsg.get(lang, "common.HR.ResumeSource") + uiMsg.get(lang, "common.label.Colon");
            lblGender.Text = uiMsg.get(lang, "common.administration.Gender") + uiMsg.get(lang, "common.label.Colon");
            lblHeight.Text = uiMsg.get(lang, "common.HR.Height") + uiMsg.get(lang, "common.label.Colon");
            lblCm.Text = uiMsg.get(lang, "common.label.Cm");
            lblBirthday.Text = uiMsg.get(lang, "common.CRM.Birthday") + uiMsg.get(lang, "common.label.Colon");
            lblEthnic.Text = uiMsg.get(lang, "common.label.Ethnic") + uiMsg.get(lang, "common.label.Colon");
            lblCredentialType.Text = uiMsg.get(lang, "common.HR.CertificateType") + uiMsg.get(lang, "common.label.Colon");
            lblCredentialNumber.Text = uiMsg.get(lang, "common.HR.CertificateNumber") + uiMsg.get(lang, "common.label.Colon");
            lblMaritalStatus.Text = uiMsg.get(lang, "common.HR.MaritalStatus") + uiMsg.get(lang, "common.label.Colon");
            lblEducation.Text = uiMsg.get(lang, "common.HR.Education") + uiMsg.get(lang, "common.label.Colon");
            lblHometown.Text = uiMsg.get(lang, "common.HR.Hometown") + uiMsg.get(lang, "common.label.Colon");
            lblResidence.Text = uiMsg.get(lang, "common.HR.CurrentResidence") + uiMsg.get(lang, "common.label.Colon");
            lblIndustriesInWhich.Text = uiMsg.get(lang, "common.CRM.Industry") + uiMsg.get(lang, "common.label.Colon");
            lblGraduateInstitution.Text = uiMsg.get(lang, "common.HR.GraduateInstitution") + uiMsg.get(lang, "common.label.Colon");
            lblSpecialty.Text = uiMsg.get(lang, "common.HR.Specialty") + uiMsg.get(lang, "common.label.Colon");
            lblTechnicalTitle.Text = uiMsg.get(lang, "common.HR.TechnicalTitle") + uiMsg.get(lang, "common.label.Colon");
            lblComputerSkills.Text = uiMsg.get(lang, "common.HR.ComputerSkill") + uiMsg.get(lang, "common.label.Colon");
            lblPhone.Text = uiMsg.get(lang, "common.administration.Phone") + uiMsg.get(lang, "common.label.Colon");
            lblMobileTelephone.Text = uiMsg.get(lang, "common.administration.MobileTelephone") + uiMsg.get(lang, "common.label.Colon");
            lblEmail.Text = uiMsg.get(lang, "common.administration.EMail") + uiMsg.get(lang, "common.label.Colon");
            lblIM.Text = uiMsg.get(lang, "common.administration.IM") + uiMsg.get(lang, "common.label.Colon");
            lblMicroblog.Text = uiMsg.get(lang, "common.administration.Microblog") + uiMsg.get(lang, "common.label.Colon");
            // Both language rows reuse one message key for the language caption and one for
            // proficiency; the 1 and 2 suffixes only tell the two rows apart.
            lblMotherTongue1.Text = uiMsg.get(lang, "common.HR.Language") + uiMsg.get(lang, "common.label.Colon");
            lblMotherTongue2.Text = uiMsg.get(lang, "common.HR.Language") + uiMsg.get(lang, "common.label.Colon");
            lblLanguageSkills1.Text = uiMsg.get(lang, "common.HR.Proficiency") + uiMsg.get(lang, "common.label.Colon");
            lblLanguageSkills2.Text = uiMsg.get(lang, "common.HR.Proficiency") + uiMsg.get(lang, "common.label.Colon");
            // The two foreign-language rows follow the same pattern: the language, proficiency and
            // certificate captions are shared, and each row has its own controls.
            lblForeignLanguage1.Text = uiMsg.get(lang, "common.HR.ForeignLanguage") + uiMsg.get(lang, "common.label.Colon");
            lblForeignLanguage2.Text = uiMsg.get(lang, "common.HR.ForeignLanguage") + uiMsg.get(lang, "common.label.Colon");
            lblForeignLanguageSkills1.Text = uiMsg.get(lang, "common.HR.Proficiency") + uiMsg.get(lang, "common.label.Colon");
            lblForeignLanguageSkills2.Text = uiMsg.get(lang, "common.HR.Proficiency") + uiMsg.get(lang, "common.label.Colon");
            lblForeignLanguageCertificate1.Text = uiMsg.get(lang, "common.HR.Certificate") + uiMsg.get(lang, "common.label.Colon");
            lblForeignLanguageCertificate2.Text = uiMsg.get(lang, "common.HR.Certificate") + uiMsg.get(lang, "common.label.Colon");
            lblDesiredTypeEmployment.Text = uiMsg.get(lang, "common.HR.DesiredTypeEmployment") + uiMsg.get(lang, "common.label.Colon");
            lblExpectedSalary.Text = uiMsg.get(lang, "common.HR.ExpectedSalary") + uiMsg.get(lang, "common.label.Colon");
            lblExpectedPositions.Text = uiMsg.get(lang, "common.HR.ExpectedPosition") + uiMsg.get(lang, "common.label.Colon");
            lblDesiredLocation.Text = uiMsg.get(lang, "common.HR.DesiredLocation") + uiMsg.get(lang, "common.label.Colon");
            lblExpectedIndustry.Text = uiMsg.get(lang, "common.HR.DesiredIndustry") + uiMsg.get(lang, "common.label.Colon");
            lblPersonalDescription.Text = uiMsg.get(lang, "common.HR.PersonalDescription") + uiMsg.get(lang, "common.label.Colon");
            lblRemark.Text = uiMsg.get(lang, "common.administration.Remark") + uiMsg.get(lang, "common.label.Colon");
            btnSave.Text = uiMsg.get(lang, "common.button.Save");
            // btnDelete takes its caption through Value rather than Text, unlike the other buttons
            // here, so it is an HTML input control rather than a WebControls Button.
            btnDelete.Value = uiMsg.get(lang, "common.button.Delete");
            btnAddEducationalExperience.Text = uiMsg.get(lang, "common.button.AddEducationalExperience");
            btnAddTrainingExperience.Text = uiMsg.get(lang, "common.button.AddTrainingExperience");
            btnAddWorkExperience.Text = uiMsg.get(lang, "common.button.AddWorkExperience");
            btnAddInterviewNote.Text = uiMsg.get(lang, "common.button.AddInterviewNote");
            // This is the text shown when the full-name validator fails; btnSave_Click checks
            // IsValid before building anything, so an empty name stops the save.
            valrFullName.ErrorMessage = uiMsg.get(lang, "common.message.NameNeed");
            
            // 人员状态   
            Functions.DropControlInitWithID(dropPersonnelStatus, (int)Constant.EnumerationType.PersonnelStatus, lang);
            // 人才级别   
            Functions.DropControlInitWithID(dropPersonnelLevel, (int)Constant.EnumerationType.HRTalentLevel, lang);
            // 人员类别   
            Functions.DropControlInitWithID(dropPersonnelType, (int)Constant.EnumerationType.PersonnelType, lang);
            // 简历来源   
            Functions.DropControlInitWithID(comboResumeSource, (int)Constant.EnumerationType.ResumeSource, lang);            
            // 性别   
            dropGender.Items.Add(new ListItem(uiMsg.get(lang, "common.label.Male"), "1"));
            // The gender values are the strings "1" and "0". btnSave_Click parses the selected one
            // with int.Parse, and the load path selects it again from Gender.ToString(), so both
            // values must stay numeric strings.
            dropGender.Items.Add(new ListItem(uiMsg.get(lang, "common.label.Female"), "0"));
            // 出生日期
            txtBirthday.Attributes.Add("readonly", "true");
            // The calendar writes dates as yyyy/MM/dd. The load path uses the same pattern for a
            // stored birthday, and DateTime.Parse reads it back on save. The box is marked
            // read-only, so dates normally come from the picker rather than free typing.
            CalendarExtender1.Format = "yyyy/MM/dd";
            // 民族   
            Functions.DropControlInitWithID(dropEthnic, (int)Constant.EnumerationType.Ethnic, lang);
            // 证件类型   
            Functions.DropControlInitWithID(dropCredentialType, (int)Constant.EnumerationType.CertificateType, lang);
            // 婚姻状况   
            Functions.DropControlInitWithID(dropMaritalStatus, (int)Constant.EnumerationType.MaritalStatus, lang);
            // 学历   
            Functions.DropControlInitWithID(dropEducation, (int)Constant.EnumerationType.SchoolRecordType, lang);
            // 所属行业   
            Functions.DropControlInitWithID(dropIndustriesInWhich, (int)Constant.EnumerationType.CompanyBusiness, lang);
            // 技术职称
            Functions.DropControlInitWithID(dropTechnicalTitle, (int)Constant.EnumerationType.TechnicalTitle, lang);
            // 计算机技能
            Functions.DropControlInitWithID(dropComputerSkills, (int)Constant.EnumerationType.SkillProficiency, lang);
            // 母语1   
            Functions.DropControlInitWithID(dropMotherTongue1, (int)Constant.EnumerationType.Language, lang);
            // 母语2   
            Functions.DropControlInitWithID(dropMotherTongue2, (int)Constant.EnumerationType.Language2, lang);
            // 母语1 - * 听说技能 *  
            Functions.DropControlInitWithID(dropLanguageSkills1, (int)Constant.EnumerationType.SkillProficiency, lang);
            // 母语2 - * 听说技能 *  
            Functions.DropControlInitWithID(dropLanguageSkills2, (int)Constant.EnumerationType.SkillProficiency, lang);
            // 外语1   
            Functions.DropControlInitWithID(dropForeignLanguage1, (int)Constant.EnumerationType.ForeignLanguage, lang);
            // 外语2   
            Functions.DropControlInitWithID(dropForeignLanguage2, (int)Constant.EnumerationType.ForeignLanguage, lang);
            // 去掉系统自带 "--请选择--" 的ListControl 美化图形显示   
            dropForeignLanguage2.ClearSelection();
            // 外语1 - * 听说技能 *  
            Functions.DropControlInitWithID(dropForeignLanguageSkills1, (int)Constant.EnumerationType.SkillProficiency, lang);
            // 外语2 - * 听说技能 *  
            Functions.DropControlInitWithID(dropForeignLanguageSkills2, (int)Constant.EnumerationType.SkillProficiency, lang);
            // 外语1 - * 证书 *  
            Functions.DropControlInitWithID(dropForeignLanguageCertificate1, (int)Constant.EnumerationType.ForeignLanguageCertificate, lang);
            // 外语2 - * 证书 *  
            Functions.DropControlInitWithID(dropForeignLanguageCertificate2, (int)Constant.EnumerationType.ForeignLanguageCertificate, lang);
            // 期望雇佣类型   
            Functions.DropControlInitWithID(dropDesiredTypeEmployment, (int)Constant.EnumerationType.DesiredTypeEmployment, lang);
            // 期望薪资   
            Functions.DropControlInitWithID(dropExpectedSalary, (int)Constant.EnumerationType.ExpectedSalary, lang);
            
            // With no id in the query string, the page is in create mode; otherwise the id names
            // the resume to edit. An empty value such as ?id= also counts as create mode.
            if (string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                lblResumeEditTitle.Text = uiMsg.get(lang, "common.HR.NewResume");
                // Delete and the child-record buttons are hidden in create mode because their
                // handlers pass hidResumeID as the pid of a child page, and that field is still
                // empty here.
                btnDelete.Visible = false;
                btnAddEducationalExperience.Visible = false;
                btnAddTrainingExperience.Visible = false;
                btnAddWorkExperience.Visible = false;
                btnAddTrainingExperience.Visible = false;
                btnAddInterviewNote.Visible = false; 
            }
            else
            {
                // The id is copied into a hidden field so it survives to btnSave_Click and the
                // add-button handlers, which read hidResumeID rather than the query string.
                hidResumeID.Value = Request.QueryString["id"];
                lblResumeEditTitle.Text = uiMsg.get(lang, "common.HR.EditResume");
                //主页面数据
                Resume resume = new Resume();
                // The find process takes a Resume with only ResumeID set as its search key. After
                // Invoke it exposes IsFound, the filled Resume and its separate
                // ContactInformation.
                resume.ResumeID = hidResumeID.Value;
                ProcessResumeFind processResumeFind = new ProcessResumeFind();
                processResumeFind.Resume = resume;
                processResumeFind.Invoke();
                // If no resume matches, the form stays empty. By then hidResumeID is set but
                // hidContactInformationID is not, so btnSave_Click sees one id without the other
                // and returns without saving.
                if (processResumeFind.IsFound)
                {
                    // The contact id is kept so that a later save reuses it for the contact record
                    // instead of generating a new one.
                    hidContactInformationID.Value = processResumeFind.Resume.ContactInformationID;
                    txtFullName.Text = processResumeFind.Resume.FullName;
                    txtForeignName.Text = processResumeFind.Resume.ForeignName;
                    // DropControlLocation selects the item matching the stored value in a
                    // drop-down filled earlier by DropControlInitWithID; each enumerated field
                    // below follows this pattern.
                    Functions.DropControlLocation(dropPersonnelStatus, processResumeFind.Resume.PersonnelStatus);
                    Functions.DropControlLocation(dropPersonnelLevel, processResumeFind.Resume.PersonnelLevel);
                    Functions.DropControlLocation(dropPersonnelType, processResumeFind.Resume.PersonnelType);
                    //建议人选没有选中时，将建议人加入列表并选中
                    if (!string.IsNullOrEmpty(processResumeFind.Resume.ResumeSource))
                    {
                        // Resume source is matched by display text, not by value, because it is
                        // stored as a plain string. A matching item is selected only after
                        // ClearSelection, so just one item ends up selected. An empty source
                        // leaves the list's initial selection alone.
                        ListItem li = comboResumeSource.Items.FindByText(processResumeFind.Resume.ResumeSource);
                        if (li != null)
                        {
                            comboResumeSource.ClearSelection();
                            li.Selected = true;
                        }
                        else
                        {
                            // A source missing from the list is added as a new item whose text and
                            // value are both the stored string. Whichever of the two the control
                            // reports on save, the same string comes back.
                            li = new ListItem(processResumeFind.Resume.ResumeSource, processResumeFind.Resume.ResumeSource);
                            // Resume.ResumeSource 不是Int, 无法用Functions.DropControlLocation
                            comboResumeSource.Items.Add(li);
                            li.Selected = true;
                        }
                    }
                    // Gender is numeric on the Resume and is converted to its string form to match
                    // the item values added above; for example, 1 becomes "1" and selects the
                    // first gender item.
                    Functions.DropControlLocation(dropGender, processResumeFind.Resume.Gender.ToString());
                    txtHeight.Text = processResumeFind.Resume.Height;
                    // A birthday equal to the SqlDateTime.Null conversion, which btnSave_Click
                    // stores for an empty box, is shown as empty text. Any other date is formatted
                    // yyyy/MM/dd to match the calendar and the parse on save.
                    if (processResumeFind.Resume.Birthday == (DateTime)SqlDateTime.Null)
                    {
                        txtBirthday.Text = "";
                    }
                    else
                    {
                        txtBirthday.Text = processResumeFind.Resume.Birthday.ToString("yyyy/MM/dd");
                    }
                    Functions.DropControlLocation(dropEthnic, processResumeFind.Resume.Ethnic);
                    Functions.DropControlLocation(dropCredentialType, processResumeFind.Resume.CredentialType);
                    txtCredentialNumber.Text = processResumeFind.Resume.CredentialNumber;
                    Functions.DropControlLocation(dropMaritalStatus, processResumeFind.Resume.MaritalStatus);
                    Functions.DropControlLocation(dropEducation, processResumeFind.Resume.Education);
                    txtHometown.Text = processResumeFind.Resume.Hometown;
                    txtResidence.Text = processResumeFind.Resume.Residence;
                    Functions.DropControlLocation(dropIndustriesInWhich, processResumeFind.Resume.IndustriesInWhich);
                    txtGraduateInstitution.Text = processResumeFind.Resume.GraduateInstitution;
                    txtSpecialty.Text = processResumeFind.Resume.Specialty;
                    Functions.DropControlLocation(dropTechnicalTitle, processResumeFind.Resume.TechnicalTitle);
                    Functions.DropControlLocation(dropComputerSkills, processResumeFind.Resume.ComputerSkills);       
                    // The contact fields come from the ContactInformation object the find process
                    // loaded alongside the resume, not from the Resume itself.
                    txtPhone.Text = processResumeFind.ContactInformation.Phone;
                    txtMobileTelephone.Text = processResumeFind.ContactInformation.MobileTelephone;
                    txtEmail.Text = processResumeFind.ContactInformation.Email;
                    txtIM.Text = processResumeFind.ContactInformation.IM;
                    txtMicroblog.Text = processResumeFind.ContactInformation.Microblog;
                    Functions.DropControlLocation(dropMotherTongue1, processResumeFind.Resume.MotherTongue1);
                    Functions.DropControlLocation(dropMotherTongue2, processResumeFind.Resume.MotherTongue2);
                    Functions.DropControlLocation(dropLanguageSkills1, processResumeFind.Resume.LanguageSkills1);
                    Functions.DropControlLocation(dropLanguageSkills2, processResumeFind.Resume.LanguageSkills2);
                    Functions.DropControlLocation(dropForeignLanguage1, processResumeFind.Resume.ForeignLanguage1);
                    Functions.DropControlLocation(dropForeignLanguageSkills1, processResumeFind.Resume.ForeignLanguageSkills1);
                    Functions.DropControlLocation(dropForeignLanguageCertificate1, processResumeFind.Resume.ForeignLanguageCertificate1);
                    Functions.DropControlLocation(dropForeignLanguage2, processResumeFind.Resume.ForeignLanguage2);
                    Functions.DropControlLocation(dropForeignLanguageSkills2, processResumeFind.Resume.ForeignLanguageSkills2);
                    Functions.DropControlLocation(dropForeignLanguageCertificate2, processResumeFind.Resume.ForeignLanguageCertificate2);
                    Functions.DropControlLocation(dropDesiredTypeEmployment, processResumeFind.Resume.DesiredTypeEmployment);
                    Functions.DropControlLocation(dropExpectedSalary, processResumeFind.Resume.ExpectedSalary);
                    txtExpectedPositions.Text =  processResumeFind.Resume.ExpectedPositions;
                    txtDesiredLocation.Text = processResumeFind.Resume.DesiredLocation;
                    txtExpectedIndustry.Text = processResumeFind.Resume.ExpectedIndustry;
                    txtPersonalDescription.Text = processResumeFind.Resume.PersonalDescription;
                    txtRemark.Text = processResumeFind.Resume.Remark;
                    // Creator and creation time are shown for every loaded resume. The time is
                    // appended in DateTime's default string form, not the yyyy/MM/dd pattern used
                    // for the birthday.
                    lblCreator.Text = uiMsg.get(lang, "common.workflow.Creator") + uiMsg.get(lang, "common.label.Colon");
                    lblCreatorValue.Text = processResumeFind.Resume.Creator + " " + processResumeFind.Resume.CreateTime;
                    // The last-modifier line appears only when the stored modify time differs from
                    // the create time, so a record whose two times are equal shows just its
                    // creator.
                    if (processResumeFind.Resume.CreateTime != processResumeFind.Resume.ModifyTime)
                    {
                        lblModifier.Text = uiMsg.get(lang, "common.label.LastModifier") + uiMsg.get(lang, "common.label.Colon");
                        lblModifierValue.Text = processResumeFind.Resume.Modifier + " " + processResumeFind.Resume.ModifyTime;
                    }
                    //更新教育经历表格
                    EducationExperience educationExperience = new EducationExperience();
                    // Each child list is searched with a blank entity carrying only the ResumeID,
                    // the same pattern as the resume lookup above.
                    educationExperience.ResumeID = hidResumeID.Value;
                    ProcessEducationalExperiencesFind processEducationExperiencesFind = new ProcessEducationalExperiencesFind();
                    processEducationExperiencesFind.EducationExperience = educationExperience;
                    processEducationExperiencesFind.Invoke();
                    // The heading and columns are built only when rows exist. With no education
                    // records, the grid gets no columns and nothing is bound, so it renders empty.
                    if (processEducationExperiencesFind.IsFound)
                    {
                        lblEducationalExperienceList.Text = uiMsg.get(lang, "common.HR.EducationalExperience");
                        // Columns are added in code on this first request, in the order
                        // GridViewEdInit sets, and must be in place before DataBind creates the
                        // rows.
                        GridViewEdInit(uiMsg, lang);
                        gridviewEdContent.DataSource = processEducationExperiencesFind.ResultSet;
                        // DataKeyNames is set before DataBind because
                        // gridviewEdContent_RowDataBound, raised during binding, reads each row's
                        // key from DataKeys to build its click script.
                        gridviewEdContent.DataKeyNames = new string[] { "EducationExperienceID" };
                        gridviewEdContent.DataBind();
                    }
                    
                    //更新培训经历表格
                    TrainingExperience trainingExperience = new TrainingExperience();
                    trainingExperience.ResumeID = hidResumeID.Value;
                    ProcessTrainingExperiencesFind processTrainingExperiencesFind = new ProcessTrainingExperiencesFind();
                    processTrainingExperiencesFind.TrainingExperience = trainingExperience;
                    processTrainingExperiencesFind.Invoke();
                    // The training grid follows the same steps: heading, columns, data source and
                    // key, then binding, all only when at least one record exists.
                    if (processTrainingExperiencesFind.IsFound)
                    {
                        lblTrainingExperienceList.Text = uiMsg.get(lang, "common.HR.TrainingExperience");
                        GridViewTrInit(uiMsg, lang);
                        gridviewTrContent.DataSource = processTrainingExperiencesFind.ResultSet;
                        gridviewTrContent.DataKeyNames = new string[] { "TrainingExperienceID" };
                        gridviewTrContent.DataBind();
                    }
                    
                    //更新工作经历表格
                    WorkExperience workExperience = new WorkExperience();
                    workExperience.ResumeID = hidResumeID.Value;
                    ProcessWorkExperiencesFind processWorkExperiencesFind = new ProcessWorkExperiencesFind();
                    processWorkExperiencesFind.WorkExperience = workExperience;
                    processWorkExperiencesFind.Invoke();
                    // Work records use the same find, build and bind sequence, keyed by
                    // WorkExperienceID for the row click script.
                    if (processWorkExperiencesFind.IsFound)
                    {
                        lblWorkExperienceList.Text = uiMsg.get(lang, "common.HR.WorkExperience");
                        GridViewWoIntit(uiMsg, lang);
                        gridviewWoContent.DataSource = processWorkExperiencesFind.ResultSet;
                        gridviewWoContent.DataKeyNames = new string[] { "WorkExperienceID" };
                        gridviewWoContent.DataBind();
                    }
                    
                    //更新面试评估表格
                    InterviewAssessment interviewAssessment = new InterviewAssessment();
                    interviewAssessment.ResumeID = hidResumeID.Value;
                    ProcessInterviewAssessmentsFind processInterviewAssessmentsFind = new ProcessInterviewAssessmentsFind();
                    processInterviewAssessmentsFind.InterviewAssessment = interviewAssessment;
                    processInterviewAssessmentsFind.Invoke();
                    // Interview records are loaded the same way. Finding any also changes which
                    // buttons the user sees, as below.
                    if (processInterviewAssessmentsFind.IsFound)
                    {
                        // This hides Delete for a resume with interviews. The permission block
                        // below only ever sets Visible to false, so it cannot bring Delete back.
                        btnDelete.Visible = false;//有记录的简历不能删除
                        lblInterviewList.Text = uiMsg.get(lang, "common.HR.InterviewRecord");
                        GridViewInInit(uiMsg, lang);
                        gridviewInContent.DataSource = processInterviewAssessmentsFind.ResultSet;
                        // InterviewAssessmentID becomes the row key read by
                        // gridviewInContent_RowDataBound when it writes each row's click script.
                        gridviewInContent.DataKeyNames = new string[] { "InterviewAssessmentID" };
                        gridviewInContent.DataBind();
                    }
                }
            }

            #region 权限控制
            // Permissions run after loading, so they override whatever the load path showed. A
            // missing HRRight entry or a value of 0 hides every action button. The null test comes
            // first, so int.Parse is never reached for a missing entry.
            if (Session["HRRight"] == null || int.Parse(Session["HRRight"].ToString()) == 0)
            {
                btnSave.Visible = false;
                btnDelete.Visible = false;
                btnAddEducationalExperience.Visible = false;
                btnAddInterviewNote.Visible = false;
                btnAddTrainingExperience.Visible = false;
                btnAddWorkExperience.Visible = false;
                // This return only ends Page_Load early; nothing follows the permission block, so
                // the outcome matches falling through.
                return;
            }
            else
            {
                // 编辑和保存
                if ((int.Parse(Session["HRRight"].ToString()) & Convert.ToInt32("000000000010000000000000000000", 2)) == 0)
                {
                    // HRRight is treated as a bit set. Convert.ToInt32 with base 2 turns the
                    // binary string into an int mask, and a zero AND result means that bit is
                    // clear, which hides save, delete and the three experience buttons.
                    btnSave.Visible = false;
                    btnDelete.Visible = false;
                    btnAddEducationalExperience.Visible = false;
                    btnAddTrainingExperience.Visible = false;
                    btnAddWorkExperience.Visible = false;
                }
                // 新建面试评估
                if ((int.Parse(Session["HRRight"].ToString()) & Convert.ToInt32("000000000001000000000000000000", 2)) == 0)
                {
                    // A separate mask bit gates only the interview-note button, so a user can lack
                    // edit rights yet still add interview assessments, or the reverse.
                    btnAddInterviewNote.Visible = false;
                }
            }
            #endregion
        }
    }
    
    /// <summary>
    /// Builds a Resume and a ContactInformation from the form, hands both to one
    /// ProcessResumeModify call, then reloads the page for the saved id.
    /// </summary>
    protected void btnSave_Click(object sender, EventArgs e)
    {
        // IsValid reflects the page validators, including the full-name one. When it is false,
        // nothing is built or saved and the page re-renders with the validation messages.
        if (IsValid)
        {
            // 主Resume
            Resume resume = new Resume();
            // 副ContactInformation
            ContactInformation contactInformation = new ContactInformation();
            // 更新Resume和关联的ContactInformation
            if (string.IsNullOrEmpty(hidResumeID.Value) && string.IsNullOrEmpty(hidContactInformationID.Value))
            {
                // Both hidden ids empty means a new resume. Fresh GUID strings are generated for
                // the resume and the contact, and the contact receives the same id the resume
                // points to, which links the two.
                resume.ResumeID = Guid.NewGuid().ToString();
                resume.ContactInformationID = Guid.NewGuid().ToString();
                contactInformation.ContactInformationID = resume.ContactInformationID;
            }
            else if (!string.IsNullOrEmpty(hidResumeID.Value) && !string.IsNullOrEmpty(hidContactInformationID.Value))
            {
                // Both ids present means an existing pair loaded by Page_Load, so the stored
                // resume and contact ids are reused.
                resume.ResumeID = hidResumeID.Value;
                resume.ContactInformationID = hidContactInformationID.Value;
                contactInformation.ContactInformationID = hidContactInformationID.Value;
            }
            else
            {
                // Exactly one id present, as after a lookup that found no resume for the id,
                // returns without saving and without any message.
                return;
            }
            resume.FullName = txtFullName.Text;
            resume.ForeignName = txtForeignName.Text;
            resume.PersonnelStatus = dropPersonnelStatus.SelectedValue;
            resume.PersonnelLevel = dropPersonnelLevel.SelectedValue;
            resume.PersonnelType = dropPersonnelType.SelectedValue;
            // 建议人
            resume.ResumeSource = comboResumeSource.Text;
            // int.Parse needs a numeric selection; the gender list only holds "1" and "0", so this
            // yields 1 or 0.
            resume.Gender = int.Parse(dropGender.SelectedValue);
            resume.Height = txtHeight.Text;
            if (string.IsNullOrEmpty(txtBirthday.Text))
            {
                // An empty birthday is stored as the SqlDateTime.Null conversion, which the load
                // path recognises and shows as an empty box.
                resume.Birthday = (DateTime)SqlDateTime.Null;
            }
            else
            {
                // DateTime.Parse reads the yyyy/MM/dd text written by the calendar, interpreted
                // under the server's current culture.
                resume.Birthday = DateTime.Parse(txtBirthday.Text);
            }
            resume.CredentialType = dropCredentialType.SelectedValue;
            resume.CredentialNumber = txtCredentialNumber.Text;
            resume.Ethnic = dropEthnic.SelectedValue;
            resume.MaritalStatus = dropMaritalStatus.SelectedValue;
            resume.Education = dropEducation.SelectedValue;
            resume.Hometown = txtHometown.Text;
            resume.Residence = txtResidence.Text;
            resume.IndustriesInWhich = dropIndustriesInWhich.SelectedValue;
            resume.GraduateInstitution = txtGraduateInstitution.Text;
            resume.Specialty = txtSpecialty.Text;
            resume.TechnicalTitle = dropTechnicalTitle.SelectedValue;
            resume.ComputerSkills = dropComputerSkills.SelectedValue;
            resume.MotherTongue1 = dropMotherTongue1.SelectedValue;
            resume.MotherTongue2 = dropMotherTongue2.SelectedValue;
            resume.LanguageSkills1 = dropLanguageSkills1.SelectedValue;
            resume.LanguageSkills2 = dropLanguageSkills2.SelectedValue;
            resume.ForeignLanguage1 = dropForeignLanguage1.SelectedValue;
            resume.ForeignLanguage2 = dropForeignLanguage2.SelectedValue;
            resume.ForeignLanguageSkills1 = dropForeignLanguageSkills1.SelectedValue;
            resume.ForeignLanguageSkills2 = dropForeignLanguageSkills2.SelectedValue;
            resume.ForeignLanguageCertificate1 = dropForeignLanguageCertificate1.SelectedValue;
            resume.ForeignLanguageCertificate2 = dropForeignLanguageCertificate2.SelectedValue;
            resume.DesiredTypeEmployment = dropDesiredTypeEmployment.SelectedValue;
            resume.ExpectedSalary = dropExpectedSalary.SelectedValue;
            resume.ExpectedPositions = txtExpectedPositions.Text;
            resume.DesiredLocation = txtDesiredLocation.Text;
            resume.ExpectedIndustry = txtExpectedIndustry.Text;
            resume.PersonalDescription = txtPersonalDescription.Text;
            resume.Remark = txtRemark.Text;
            // Creator, modifier and both times are set from the current user and one DateTime.Now
            // on every save, whether new or an update, so ModifyTime equals CreateTime in the
            // object sent. Session["oaUserID"] must be present, or ToString on null throws.
            resume.Creator = Session["oaUserID"].ToString();
            resume.CreateTime = DateTime.Now;
            resume.Modifier = Session["oaUserID"].ToString();
            resume.ModifyTime = resume.CreateTime;
            //ContactInformation 
            contactInformation.Phone = txtPhone.Text;
            contactInformation.MobileTelephone = txtMobileTelephone.Text;
            // The form has no fax field, so Fax is always sent as an empty string.
            contactInformation.Fax = "";
            contactInformation.Email = txtEmail.Text;
            contactInformation.IM = txtIM.Text;
            contactInformation.Microblog = txtMicroblog.Text;
            ProcessResumeModify processResumeModify = new ProcessResumeModify();
            processResumeModify.Resume = resume;
            processResumeModify.ContactInformation = contactInformation;
            // Invoke receives the resume and its contact together, with ContactInformationID set
            // on both objects.
            processResumeModify.Invoke();
            // Redirecting with the id turns the postback into a fresh GET. Page_Load then reloads
            // the saved data in edit mode, and for a newly created resume the add buttons now
            // appear.
            Response.Redirect("ResumeEdit.aspx?id=" + resume.ResumeID);
        }
    }

    protected void btnAddEducationalExperience_Click(object sender, EventArgs e)
    {
        // Opens the education editor for a new child record, passing the current resume id as pid;
        // the button is hidden when no resume id exists yet.
        Response.Redirect("EducationalExperienceEdit.aspx?pid=" + hidResumeID.Value);
    }

    protected void btnAddTrainingExperience_Click(object sender, EventArgs e)
    {
        // Opens the training editor with the current resume id as pid, the same hand-off as the
        // education button.
        Response.Redirect("TrainingExperienceEdit.aspx?pid=" + hidResumeID.Value);
    }
  
    protected void btnAddWorkExperience_Click(object sender, EventArgs e)
    {
        // Opens the work-experience editor with the current resume id as pid.
        Response.Redirect("WorkExperienceEdit.aspx?pid=" + hidResumeID.Value);
    }

    protected void btnAddInterviewNote_Click(object sender, EventArgs e)
    {
        // Opens the interview assessment editor with the current resume id as pid; this button has
        // its own permission bit in Page_Load.
        Response.Redirect("InterviewAssessmentEdit.aspx?pid=" + hidResumeID.Value);
    }

    #region gridviewEdContent
    /// <summary>
    /// Adds hover highlighting and a click action to each data row; header and footer rows fail the
    /// RowType test and are left unchanged.
    /// </summary>
    protected void gridviewEdContent_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // On mouse-over, the current background colour is saved in the page-wide script
            // variable c and replaced by a highlight. Mouse-out restores c, so each row gets its
            // own colour back.
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            // Clicking a row calls the client function EducationalExperienceEdit with that row's
            // key in quotes. The row's RowIndex indexes DataKeys, which hold EducationExperienceID
            // because DataKeyNames was set before binding.
            e.Row.Attributes.Add("onclick", "javascript:EducationalExperienceEdit('" + gridviewEdContent.DataKeys[e.Row.RowIndex].Value + "')");
        }
    }
    
    /// <summary>
    /// Builds the education grid's columns in display order: a date-range template column, school
    /// name, specialty, a language-dependent education column and the remark.
    /// </summary>
    private void GridViewEdInit(UIMessageManager uiMsg, int lang)
    {
        //创建开始结束日期列
        TemplateField tempStartStopDate = new TemplateField();
        tempStartStopDate.HeaderText = uiMsg.get(lang, "common.label.StartStopDate");
        // The template column gets its cell content from GridViewItemTemplate, built with the key
        // "StartStopDate" and the page language.
        tempStartStopDate.ItemTemplate = new GridViewItemTemplate("StartStopDate", lang);

        //创建学校名称列
        BoundField bdSchoolName = new BoundField();
        bdSchoolName.HeaderText = uiMsg.get(lang, "common.HR.SchoolName");
        bdSchoolName.DataField = "SchoolName";

        //创建专业列
        BoundField bdSpecialty = new BoundField();
        bdSpecialty.HeaderText = uiMsg.get(lang, "common.HR.Specialty");
        bdSpecialty.DataField = "Specialty";

        //创建学历
        BoundField bdTempEducationalBackground = new BoundField();
        bdTempEducationalBackground.HeaderText = uiMsg.get(lang, "common.HR.EducationalBackground");
        // The education name is read from a column chosen by language number; for example, lang 3
        // binds DataValue3 and lang 1 binds DataValue1.
        switch (lang)
        {
            case 1:
                bdTempEducationalBackground.DataField = "DataValue1";
                break;
            case 2:
                bdTempEducationalBackground.DataField = "DataValue2";
                break;
            case 3:
                bdTempEducationalBackground.DataField = "DataValue3";
                break;
            case 4:
                bdTempEducationalBackground.DataField = "DataValue4";
                break;
            case 5:
                bdTempEducationalBackground.DataField = "DataValue5";
                break;
        }

        //父备注带服务器段标签，需要另外写一列
        BoundField bdRemark = new BoundField();
        bdRemark.HeaderText = uiMsg.get(lang, "common.administration.Remark");      
        bdRemark.DataField = "Remark";
      
        //GridView列排列
        gridviewEdContent.Columns.Add(tempStartStopDate);
        // Columns are appended in display order, so the date range is first and the remark last.
        gridviewEdContent.Columns.Add(bdSchoolName);
        gridviewEdContent.Columns.Add(bdSpecialty);
        gridviewEdContent.Columns.Add(bdTempEducationalBackground);
        gridviewEdContent.Columns.Add(bdRemark);
    }
    #endregion

    #region gridviewTrContent
    /// <summary>
    /// Same hover and click wiring as the education grid, applied to training rows.
    /// </summary>
    protected void gridviewTrContent_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            // Clicking calls TrainingExperienceEdit with the row's TrainingExperienceID from
            // DataKeys.
            e.Row.Attributes.Add("onclick", "javascript:TrainingExperienceEdit('" + gridviewTrContent.DataKeys[e.Row.RowIndex].Value + "')");
        }
    }

    /// <summary>
    /// Builds the training grid's columns in display order: date range, agency, project,
    /// certificates obtained and remark.
    /// </summary>
    private void GridViewTrInit(UIMessageManager uiMsg, int lang)
    {
        //创建开始结束日期列
        TemplateField tempStartStopDate = new TemplateField();
        tempStartStopDate.HeaderText = uiMsg.get(lang, "common.label.StartStopDate");
        // The date-range column uses the same "StartStopDate" template key as the education grid.
        tempStartStopDate.ItemTemplate = new GridViewItemTemplate("StartStopDate", lang);

        //创建培训机构列
        BoundField bdAgencyName = new BoundField();
        bdAgencyName.HeaderText = uiMsg.get(lang, "common.HR.AgencyName");
        bdAgencyName.DataField = "AgencyName";

        //创建项目名称列
        BoundField bdProjectName = new BoundField();
        bdProjectName.HeaderText = uiMsg.get(lang, "common.HR.ProjectName");
        bdProjectName.DataField = "ProjectName";

        //创建获得证书列
        BoundField bdObtainCertificates = new BoundField();
        bdObtainCertificates.HeaderText = uiMsg.get(lang, "common.HR.ObtainCertificate");
        bdObtainCertificates.DataField = "ObtainCertificates";

        //父备注带服务器段标签，需要另外写一列
        BoundField bdRemark = new BoundField();
        bdRemark.HeaderText = uiMsg.get(lang, "common.administration.Remark");
        bdRemark.DataField = "Remark";
       
        //GridView列排列
        gridviewTrContent.Columns.Add(tempStartStopDate);
        // The column order here is the order in which the training columns are displayed.
        gridviewTrContent.Columns.Add(bdAgencyName);
        gridviewTrContent.Columns.Add(bdProjectName);
        gridviewTrContent.Columns.Add(bdObtainCertificates);
        gridviewTrContent.Columns.Add(bdRemark);
    }
    #endregion

    #region gridviewWoContent
    /// <summary>
    /// Same hover and click wiring, applied to work-experience rows.
    /// </summary>
    protected void gridviewWoContent_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            // Clicking calls WorkExperienceEdit with the row's WorkExperienceID from DataKeys.
            e.Row.Attributes.Add("onclick", "javascript:WorkExperienceEdit('" + gridviewWoContent.DataKeys[e.Row.RowIndex].Value + "')");
        }
    }

    /// <summary>
    /// Builds the work grid's columns in display order: date range, company, position, working
    /// conditions and remark.
    /// </summary>
    private void GridViewWoIntit(UIMessageManager uiMsg, int lang)
    {
        //创建开始结束日期列
        TemplateField tempStartStopDate = new TemplateField();
        tempStartStopDate.HeaderText = uiMsg.get(lang, "common.label.StartStopDate");
        tempStartStopDate.ItemTemplate = new GridViewItemTemplate("StartStopDate", lang);

        //创建公司名称列
        BoundField bdCompanyName = new BoundField();
        bdCompanyName.HeaderText = uiMsg.get(lang, "common.administration.CompanyName");
        bdCompanyName.DataField = "CompanyName";

        //创建职位列
        BoundField bdPosition = new BoundField();
        bdPosition.HeaderText = uiMsg.get(lang, "common.HR.Position");
        bdPosition.DataField = "Position";

        //创建工作情况列
        TemplateField tempWorkingConditions = new TemplateField();
        tempWorkingConditions.HeaderText = uiMsg.get(lang, "common.HR.WorkingConditions");
        // Working conditions uses a template column with the key "WorkingConditions" rather than a
        // plain bound field, so its cell content comes from GridViewItemTemplate.
        tempWorkingConditions.ItemTemplate = new GridViewItemTemplate("WorkingConditions", lang);

        //父备注带服务器段标签，需要另外写一列
        BoundField bdRemark = new BoundField();
        bdRemark.HeaderText = uiMsg.get(lang, "common.administration.Remark");
        bdRemark.DataField = "Remark";
       
        //GridView列排列
        gridviewWoContent.Columns.Add(tempStartStopDate);
        // Columns are appended in display order, with the two template columns in the first and
        // fourth positions.
        gridviewWoContent.Columns.Add(bdCompanyName);
        gridviewWoContent.Columns.Add(bdPosition);
        gridviewWoContent.Columns.Add(tempWorkingConditions);
        gridviewWoContent.Columns.Add(bdRemark);
    }
    #endregion

    #region gridviewInContent
    /// <summary>
    /// Same hover and click wiring, applied to interview rows.
    /// </summary>
    protected void gridviewInContent_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#EED8AE'");
            e.Row.Attributes.Add("onmouseout", "this.style.backgroundColor=c");
            // Clicking calls InterviewAssessmentEdit with the row's InterviewAssessmentID from
            // DataKeys.
            e.Row.Attributes.Add("onclick", "javascript:InterviewAssessmentEdit('" + gridviewInContent.DataKeys[e.Row.RowIndex].Value + "')");
        }
    }

    /// <summary>
    /// Builds the interview grid's columns in display order: time range, department, position
    /// applied for, interviewers and trial decision. Unlike the other three grids, it has no remark
    /// column.
    /// </summary>
    private void GridViewInInit(UIMessageManager uiMsg, int lang)
    {
        //创建开始结束日期列
        TemplateField tempStartStopTime = new TemplateField();
        tempStartStopTime.HeaderText = uiMsg.get(lang, "common.label.StartStopTime");
        // This column uses the template key "StartStopTime" instead of "StartStopDate", with its
        // own header message.
        tempStartStopTime.ItemTemplate = new GridViewItemTemplate("StartStopTime", lang);

        //创建公司部门列
        BoundField bdApplicationDepartment = new BoundField();
        bdApplicationDepartment.HeaderText = uiMsg.get(lang, "common.HR.ApplicationDepartment");
        bdApplicationDepartment.DataField = "ApplicationDepartment";

        //创建应聘岗位列
        BoundField bdCandidatePosition = new BoundField();
        bdCandidatePosition.HeaderText = uiMsg.get(lang, "common.HR.CandidatePosition");
        bdCandidatePosition.DataField = "CandidatePosition";

        //创建面试官列
        BoundField bdInterviewers = new BoundField();
        bdInterviewers.HeaderText = uiMsg.get(lang, "common.HR.Interviewer");
        bdInterviewers.DataField = "Interviewers";

        //创建试用决定列
        BoundField bdInDataValue = new BoundField();
        bdInDataValue.HeaderText = uiMsg.get(lang, "common.HR.TrialDecision");
        // The trial decision text comes from a column chosen by language number; for example, lang
        // 2 binds InDataValue2.
        switch (lang)
        {
            case 1:
                bdInDataValue.DataField = "InDataValue1";
                break;
            case 2:
                bdInDataValue.DataField = "InDataValue2";
                break;
            case 3:
                bdInDataValue.DataField = "InDataValue3";
                break;
            case 4:
                bdInDataValue.DataField = "InDataValue4";
                break;
            case 5:
                bdInDataValue.DataField = "InDataValue5";
                break;
        }

        //GridView列排列
        gridviewInContent.Columns.Add(tempStartStopTime);
        // The trial decision is the last column of the interview grid.
        gridviewInContent.Columns.Add(bdApplicationDepartment);
        gridviewInContent.Columns.Add(bdCandidatePosition);
        gridviewInContent.Columns.Add(bdInterviewers);
        gridviewInContent.Columns.Add(bdInDataValue);
    }
    #endregion
}
