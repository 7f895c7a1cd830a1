/*
 * Searches resumes by the Resume criteria plus the free text in strKeyworkd, which is handed over
 * as the access layer's Keyword. It exposes the rows with a found flag.
 */
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessResumesFind: IBusinessLogic
    {
        public Resume Resume { get; set; }
        public string strKeyworkd { get; set; }
        public DataSet ResultSet { get; set; }
        public bool IsFound { get; set; }

        public ProcessResumesFind()
        {
        }

        public void Invoke()
        {
            ResumeAccess resumeAccess = new ResumeAccess();
            resumeAccess.Resume = Resume;
            resumeAccess.Keyword = this.strKeyworkd;
            ResultSet = resumeAccess.Gets();
            if (ResultSet != null)
            {
                // False on a null DataSet or an empty first table.
                IsFound = ResultSet.Tables[0].Rows.Count != 0;
            }
            else
            {
                IsFound = false;
            }
        }
    }
}
