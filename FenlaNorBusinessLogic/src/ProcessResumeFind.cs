/*
 * Fetches one resume for the given Resume and, on a hit, fills two entities from the same first
 * row. Resume gets the personal, skill and job-preference fields, and ContactInformation gets the
 * phone, email and similar fields returned alongside them. Resume must be supplied before Invoke
 * because it drives the query and receives the result. ContactInformation is created in the
 * constructor, so callers can read it straight after Invoke. ResultSet keeps the raw rows and
 * IsFound tells whether one came back.
 */
using System;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;
using System.Data;

namespace FenlaNor.BusinessLogic
{
    public class ProcessResumeFind:IBusinessLogic
    {
        public Resume Resume { get; set; }
        public ContactInformation ContactInformation { get; set; }

        public DataSet ResultSet { get; set; }
        #region isfound
        public bool IsFound { get; set; }
        #endregion

        public ProcessResumeFind()
        {
            // ContactInformation is created up front so callers never read a null reference, even
            // when nothing is found; on a miss it stays exactly as constructed here.
            this.ContactInformation = new ContactInformation();
        }
        public void Invoke()
        {
            ResumeAccess resumeAccess = new ResumeAccess();
            resumeAccess.Resume = this.Resume;
            ResultSet = resumeAccess.Get();
            if (ResultSet != null)
            {
                if (ResultSet.Tables[0].Rows.Count != 0)
                {
                    IsFound = true;
                    // Only the first row is read, and any further rows stay in ResultSet. Every
                    // column named below must exist in that row, or the DataRow indexer throws.
                    DataRow dr = ResultSet.Tables[0].Rows[0];
                    Resume.ResumeID = dr["ResumeID"].ToString();
                    Resume.FullName = dr["FullName"].ToString();
                    Resume.ForeignName = dr["ForeignName"].ToString();
                    Resume.PersonnelStatus = dr["PersonnelStatus"].ToString();
                    Resume.PersonnelLevel = dr["PersonnelLevel"].ToString();
                    Resume.PersonnelType = dr["PersonnelType"].ToString();
                    Resume.ResumeSource = dr["ResumeSource"].ToString();
                    // Gender goes through int.Parse and Birthday through DateTime.Parse, so those
                    // cells must hold integer and date text respectively.
                    Resume.Gender = int.Parse(dr["Gender"].ToString());
                    Resume.Height = dr["Height"].ToString();
                    Resume.Birthday = DateTime.Parse(dr["Birthday"].ToString());
                    Resume.CredentialType = dr["CredentialType"].ToString();
                    Resume.CredentialNumber = dr["CredentialNumber"].ToString();
                    Resume.Ethnic = dr["Ethnic"].ToString();
                    Resume.MaritalStatus = dr["MaritalStatus"].ToString();
                    Resume.Education = dr["Education"].ToString();
                    Resume.Hometown = dr["Hometown"].ToString();
                    Resume.Residence = dr["Residence"].ToString();
                    Resume.IndustriesInWhich = dr["IndustriesInWhich"].ToString();
                    Resume.GraduateInstitution = dr["GraduateInstitution"].ToString();
                    Resume.Specialty = dr["Specialty"].ToString();
                    Resume.TechnicalTitle = dr["TechnicalTitle"].ToString();
                    Resume.ComputerSkills = dr["ComputerSkills"].ToString();
                    Resume.MotherTongue1 = dr["MotherTongue1"].ToString();
                    Resume.MotherTongue2 = dr["MotherTongue2"].ToString();
                    Resume.LanguageSkills1 = dr["LanguageSkills1"].ToString();
                    Resume.LanguageSkills2 = dr["LanguageSkills2"].ToString();
                    Resume.ForeignLanguage1 = dr["ForeignLanguage1"].ToString();
                    Resume.ForeignLanguage2 = dr["ForeignLanguage2"].ToString();
                    Resume.ForeignLanguageSkills1 = dr["ForeignLanguageSkills1"].ToString();
                    Resume.ForeignLanguageSkills2 = dr["ForeignLanguageSkills2"].ToString();
                    Resume.ForeignLanguageCertificate1 = dr["ForeignLanguageCertificate1"].ToString();
                    Resume.ForeignLanguageCertificate2 = dr["ForeignLanguageCertificate2"].ToString();
                    // The contact key is copied into Resume here and again into ContactInformation
                    // below, so both entities refer to the same contact record.
                    Resume.ContactInformationID = dr["ContactInformationID"].ToString();
                    Resume.DesiredTypeEmployment = dr["DesiredTypeEmployment"].ToString();
                    // ExpectedSalary and Height stay as text; no numeric parsing is applied to
                    // them.
                    Resume.ExpectedSalary = dr["ExpectedSalary"].ToString();
                    Resume.ExpectedPositions = dr["ExpectedPositions"].ToString();
                    Resume.DesiredLocation = dr["DesiredLocation"].ToString();
                    Resume.ExpectedIndustry = dr["ExpectedIndustry"].ToString();
                    Resume.PersonalDescription = dr["PersonalDescription"].ToString();
                    Resume.Remark = dr["Remark"].ToString();
                    // Creator and Modifier take the name columns, not ID columns, and CreateTime
                    // and ModifyTime must parse as dates.
                    Resume.Creator = dr["CreatorName"].ToString();
                    Resume.CreateTime = DateTime.Parse(dr["CreateTime"].ToString());
                    Resume.Modifier = dr["ModifierName"].ToString();
                    Resume.ModifyTime = DateTime.Parse(dr["ModifyTime"].ToString());


                    // Contact fields are read from the same row as the resume. The query's result
                    // must therefore carry these columns alongside the resume columns.
                    ContactInformation.ContactInformationID = dr["ContactInformationID"].ToString();
                    ContactInformation.Phone = dr["Phone"].ToString();
                    ContactInformation.MobileTelephone = dr["MobileTelephone"].ToString();
                    ContactInformation.Fax = dr["Fax"].ToString();
                    ContactInformation.Email = dr["Email"].ToString();
                    ContactInformation.IM = dr["IM"].ToString();
                    ContactInformation.Microblog = dr["Microblog"].ToString();
                }
                else
                {
                    IsFound = false;
                }
            }
            else
            {
                IsFound = false;
            }
        }
    }
}
