/*
 * Reads, searches, saves and deletes resumes by calling stored procedures through DataBaseHelper.
 * Inputs come from the Resume entity and, for Update only, from a ContactInformation entity. Each
 * method overwrites the inherited StoredProcedureName, builds an exact-size parameter array, and
 * runs it with the inherited ConnectionString; reads return the helper's DataSet. Resume must be
 * assigned before any call, and ContactInformation must also be assigned before Update.
 */
using System.Data;
using System.Data.SqlClient;
using FenlaNor.Common;

namespace FenlaNor.DataAccess.Entity
{
    public class ResumeAccess : DataAccessBase
    {
        public ResumeAccess() : base()
        { }

        public Resume Resume { get; set; }
        /// <summary>
        /// Read only by Update, which flattens its six contact fields into the same procedure call
        /// as the resume fields.
        /// </summary>
        public ContactInformation ContactInformation { get; set; }
        public string Keyword { get; set; }

        public void Update()
        {
            StoredProcedureName = StoredProcedure.Name.Resume_Update.ToString();

            // Fifty slots: indices 0 to 43 come from Resume and 44 to 49 from ContactInformation,
            // so one procedure call saves both. The size must equal the highest index plus one;
            // for example, adding a 51st value needs new SqlParameter[51], or its assignment
            // throws IndexOutOfRangeException.
            SqlParameter[] Parameters = new SqlParameter[50];
            Parameters[0] = new SqlParameter("@ResumeID", Resume.ResumeID);
            Parameters[1] = new SqlParameter("@FullName", Resume.FullName);
            Parameters[2] = new SqlParameter("@ForeignName", Resume.ForeignName);
            Parameters[3] = new SqlParameter("@PersonnelStatus", Resume.PersonnelStatus);
            Parameters[4] = new SqlParameter("@PersonnelLevel", Resume.PersonnelLevel);
            Parameters[5] = new SqlParameter("@PersonnelType", Resume.PersonnelType);
            Parameters[6] = new SqlParameter("@ResumeSource", Resume.ResumeSource);
            Parameters[7] = new SqlParameter("@Gender", Resume.Gender);
            Parameters[8] = new SqlParameter("@Height", Resume.Height);
            Parameters[9] = new SqlParameter("@Birthday", Resume.Birthday);
            Parameters[10] = new SqlParameter("@CredentialType", Resume.CredentialType);
            Parameters[11] = new SqlParameter("@CredentialNumber", Resume.CredentialNumber);
            Parameters[12] = new SqlParameter("@Ethnic", Resume.Ethnic);
            Parameters[13] = new SqlParameter("@MaritalStatus", Resume.MaritalStatus);
            Parameters[14] = new SqlParameter("@Education", Resume.Education);
            Parameters[15] = new SqlParameter("@Hometown", Resume.Hometown);
            Parameters[16] = new SqlParameter("@Residence", Resume.Residence);
            Parameters[17] = new SqlParameter("@IndustriesInWhich", Resume.IndustriesInWhich);
            Parameters[18] = new SqlParameter("@GraduateInstitution", Resume.GraduateInstitution);
            Parameters[19] = new SqlParameter("@Specialty", Resume.Specialty);
            Parameters[20] = new SqlParameter("@TechnicalTitle", Resume.TechnicalTitle);
            Parameters[21] = new SqlParameter("@ComputerSkills", Resume.ComputerSkills);
            Parameters[22] = new SqlParameter("@MotherTongue1", Resume.MotherTongue1);
            Parameters[23] = new SqlParameter("@MotherTongue2", Resume.MotherTongue2);
            Parameters[24] = new SqlParameter("@LanguageSkills1", Resume.LanguageSkills1);
            Parameters[25] = new SqlParameter("@LanguageSkills2", Resume.LanguageSkills2);
            Parameters[26] = new SqlParameter("@ForeignLanguage1", Resume.ForeignLanguage1);
            Parameters[27] = new SqlParameter("@ForeignLanguage2", Resume.ForeignLanguage2);
            Parameters[28] = new SqlParameter("@ForeignLanguageSkills1", Resume.ForeignLanguageSkills1);
            Parameters[29] = new SqlParameter("@ForeignLanguageSkills2", Resume.ForeignLanguageSkills2);
            Parameters[30] = new SqlParameter("@ForeignLanguageCertificate1", Resume.ForeignLanguageCertificate1);
            Parameters[31] = new SqlParameter("@ForeignLanguageCertificate2", Resume.ForeignLanguageCertificate2);
            // The contact ID comes from Resume, while the contact details below come from the
            // ContactInformation object rather than from anything reached through this ID.
            Parameters[32] = new SqlParameter("@ContactInformationID", Resume.ContactInformationID);
            Parameters[33] = new SqlParameter("@DesiredTypeEmployment", Resume.DesiredTypeEmployment);
            Parameters[34] = new SqlParameter("@ExpectedSalary", Resume.ExpectedSalary);
            Parameters[35] = new SqlParameter("@ExpectedPositions", Resume.ExpectedPositions);
            Parameters[36] = new SqlParameter("@DesiredLocation", Resume.DesiredLocation);
            Parameters[37] = new SqlParameter("@ExpectedIndustry", Resume.ExpectedIndustry);
            Parameters[38] = new SqlParameter("@PersonalDescription", Resume.PersonalDescription);
            Parameters[39] = new SqlParameter("@Remark", Resume.Remark);
            // The audit fields are taken from the entity as the caller set them; nothing in this
            // method stamps times or users.
            Parameters[40] = new SqlParameter("@Creator", Resume.Creator);
            Parameters[41] = new SqlParameter("@CreateTime", Resume.CreateTime);
            Parameters[42] = new SqlParameter("@Modifier", Resume.Modifier);
            Parameters[43] = new SqlParameter("@ModifyTime", Resume.ModifyTime);
            // A null ContactInformation throws NullReferenceException here, after all the Resume
            // values have already been read.
            Parameters[44] = new SqlParameter("@Phone", ContactInformation.Phone);
            Parameters[45] = new SqlParameter("@MobileTelephone", ContactInformation.MobileTelephone);
            Parameters[46] = new SqlParameter("@Fax", ContactInformation.Fax);
            Parameters[47] = new SqlParameter("@Email", ContactInformation.Email);
            Parameters[48] = new SqlParameter("@IM", ContactInformation.IM);
            Parameters[49] = new SqlParameter("@Microblog", ContactInformation.Microblog);

            DataBaseHelper dataBaseHelper = new DataBaseHelper(StoredProcedureName);
            dataBaseHelper.RunScalar(ConnectionString, Parameters);
        }

        public DataSet Get()
        {
            StoredProcedureName = StoredProcedure.Name.Resume_Select.ToString();

            SqlParameter[] Parameters = new SqlParameter[1];
            // Looks up by ResumeID only; the other Resume fields are ignored.
            Parameters[0] = new SqlParameter("@ResumeID", Resume.ResumeID);

            DataBaseHelper dataBaseHelper = new DataBaseHelper(StoredProcedureName);
            return dataBaseHelper.Run(ConnectionString, Parameters);
        }

        public DataSet Gets()
        {
            StoredProcedureName = StoredProcedure.Name.Resumes_Select.ToString();

            // Nine filter values come from Resume, plus Keyword. Null properties are passed
            // unchanged rather than converted to DBNull, and how an empty filter is treated is
            // left to the procedure.
            SqlParameter[] Parameters = new SqlParameter[10];
            Parameters[0] = new SqlParameter("@FullName", Resume.FullName);
            Parameters[1] = new SqlParameter("@PersonnelStatus", Resume.PersonnelStatus);
            Parameters[2] = new SqlParameter("@PersonnelLevel", Resume.PersonnelLevel);
            Parameters[3] = new SqlParameter("@Gender", Resume.Gender);
            Parameters[4] = new SqlParameter("@MaritalStatus", Resume.MaritalStatus);
            Parameters[5] = new SqlParameter("@Education", Resume.Education);
            Parameters[6] = new SqlParameter("@IndustriesInWhich", Resume.IndustriesInWhich);
            Parameters[7] = new SqlParameter("@TechnicalTitle", Resume.TechnicalTitle);
            Parameters[8] = new SqlParameter("@ExpectedSalary", Resume.ExpectedSalary);
            // Keyword lives on this access object, not on Resume, so it must be set separately; it
            // is the only search input not read from the entity.
            Parameters[9] = new SqlParameter("@Keyword", Keyword);

            DataBaseHelper dataBaseHelper = new DataBaseHelper(StoredProcedureName);
            return dataBaseHelper.Run(ConnectionString, Parameters);
        }

        public void Delete()
        {
            StoredProcedureName = StoredProcedure.Name.Resume_Delete.ToString();

            SqlParameter[] Parameters = new SqlParameter[1];
            Parameters[0] = new SqlParameter("@ResumeID", Resume.ResumeID);

            DataBaseHelper dataBaseHelper = new DataBaseHelper(StoredProcedureName);
            // As in the other Delete methods, the parameters go through the helper's Parameters
            // property and the parameterless Run, without ConnectionString.
            dataBaseHelper.Parameters = Parameters;
            dataBaseHelper.Run();
        }
    }
}
