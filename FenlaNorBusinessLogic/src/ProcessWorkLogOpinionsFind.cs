/*
 * Lists opinions for a work log through the data-access object's Gets, keeps the DataSet in
 * ResultSet and records whether its first table has rows.
 */
using System;
using System.Data;

using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessWorkLogOpinionsFind : IBusinessLogic
    {
        /// <summary>
        /// This public field starts as an empty entity, so Invoke has a criteria object even when
        /// the caller sets only some of its properties.
        /// </summary>
        public WorkLogOpinion WorkLogOpinion = new WorkLogOpinion();
        public DataSet ResultSet { get; set; }
        
        public Boolean IsWorkLogOpinionFound { get; set; }

        public ProcessWorkLogOpinionsFind()
        {
        }

        public void Invoke()
        {
            WorkLogOpinionAccess da = new WorkLogOpinionAccess();

            da.WorkLogOpinion = this.WorkLogOpinion;

            this.ResultSet = da.Gets();
            
            // Null and empty results both set IsWorkLogOpinionFound to false.
            if (this.ResultSet != null)
            {
                if (this.ResultSet.Tables[0].Rows.Count == 0)
                {
                    this.IsWorkLogOpinionFound = false;
                }
                else
                {
                    this.IsWorkLogOpinionFound = true;
                }
            }
            else
            {
                this.IsWorkLogOpinionFound = false;
            }
        }
    }
}
