using System;

namespace FenlaNor.Common
{
    /// <summary>
    /// Resume
    /// </summary>
    public class Resume
    {
        /// <summary>
        /// Birthday
        /// </summary>
        public DateTime Birthday { get; set; }

        /// <summary>
        /// Computer Skills
        /// </summary>
        public string ComputerSkills { get; set; }

        /// <summary>
        /// Contact Information ID
        /// </summary>
        public string ContactInformationID { get; set; }

        /// <summary>
        /// Create Time
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// Creator
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// Credential Number
        /// </summary>
        public string CredentialNumber { get; set; }

        /// <summary>
        /// Credential Type
        /// </summary>
        public string CredentialType { get; set; }

        /// <summary>
        /// Desired Location
        /// </summary>
        public string DesiredLocation { get; set; }

        /// <summary>
        /// Desired Type Employment
        /// </summary>
        public string DesiredTypeEmployment { get; set; }

        /// <summary>
        /// Education
        /// </summary>
        public string Education { get; set; }

        /// <summary>
        /// Ethnic
        /// </summary>
        public string Ethnic { get; set; }

        /// <summary>
        /// Expected Industry
        /// </summary>
        public string ExpectedIndustry { get; set; }

        /// <summary>
        /// Expected Positions
        /// </summary>
        public string ExpectedPositions { get; set; }

        /// <summary>
        /// Expected Salary
        /// </summary>
        public string ExpectedSalary { get; set; }

        /// <summary>
        /// Foreign Language1
        /// </summary>
        public string ForeignLanguage1 { get; set; }

        /// <summary>
        /// Foreign Language2
        /// </summary>
        public string ForeignLanguage2 { get; set; }

        /// <summary>
        /// Foreign Language Certificate1
        /// </summary>
        public string ForeignLanguageCertificate1 { get; set; }

        /// <summary>
        /// Foreign Language Certificate2
        /// </summary>
        public string ForeignLanguageCertificate2 { get; set; }

        /// <summary>
        /// Foreign Language Skills1
        /// </summary>
        public string ForeignLanguageSkills1 { get; set; }

        /// <summary>
        /// Foreign Language Skills2
        /// </summary>
        public string ForeignLanguageSkills2 { get; set; }

        /// <summary>
        /// Foreign Name
        /// </summary>
        public string ForeignName { get; set; }

        /// <summary>
        /// Full Name
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// Gender
        /// </summary>
        public int Gender { get; set; }

        /// <summary>
        /// Graduate Institution
        /// </summary>
        public string GraduateInstitution { get; set; }

        /// <summary>
        /// Height
        /// </summary>
        public string Height { get; set; }

        /// <summary>
        /// Hometown
        /// </summary>
        public string Hometown { get; set; }

        /// <summary>
        /// Industries In Which
        /// </summary>
        public string IndustriesInWhich { get; set; }

        /// <summary>
        /// Language Skills1
        /// </summary>
        public string LanguageSkills1 { get; set; }

        /// <summary>
        /// Language Skills2
        /// </summary>
        public string LanguageSkills2 { get; set; }

        /// <summary>
        /// Marital Status
        /// </summary>
        public string MaritalStatus { get; set; }

        /// <summary>
        /// Modifier
        /// </summary>
        public string Modifier { get; set; }

        /// <summary>
        /// Modify Time
        /// </summary>
        public DateTime ModifyTime { get; set; }

        /// <summary>
        /// Mother Tongue1
        /// </summary>
        public string MotherTongue1 { get; set; }

        /// <summary>
        /// Mother Tongue2
        /// </summary>
        public string MotherTongue2 { get; set; }

        /// <summary>
        /// Personal Description
        /// </summary>
        public string PersonalDescription { get; set; }

        /// <summary>
        /// Personnel Level
        /// </summary>
        public string PersonnelLevel { get; set; }

        /// <summary>
        /// Personnel Status
        /// </summary>
        public string PersonnelStatus { get; set; }

        /// <summary>
        /// Personnel Type
        /// </summary>
        public string PersonnelType { get; set; }

        /// <summary>
        /// Remark
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// Residence
        /// </summary>
        public string Residence { get; set; }

        /// <summary>
        /// Resume ID
        /// </summary>
        public string ResumeID { get; set; }

        /// <summary>
        /// Resume Source
        /// </summary>
        public string ResumeSource { get; set; }

        /// <summary>
        /// Specialty
        /// </summary>
        public string Specialty { get; set; }

        /// <summary>
        /// Technical Title
        /// </summary>
        public string TechnicalTitle { get; set; }
    }
}
