/*
 * Reads a scratch pad in place. Invoke passes ScratchPad to ScratchPadAccess and stores the
 * DataSet from Get in ResultSet. When the first table has a row, it copies that row's EndUserID
 * and Memo into the same ScratchPad. IsFound is false for a null DataSet or an empty table, and
 * ScratchPad is then left untouched.
 */
using System.Data;
using FenlaNor.DataAccess;
namespace FenlaNor.BusinessLogic
{
    public class ProcessScratchPadFind : IBusinessLogic
    {
        public FenlaNor.Common.ScratchPad ScratchPad { get; set; }
        public bool IsFound { get; set; }
        public DataSet ResultSet { get; set; }

        public void Invoke()
        {
            FenlaNor.DataAccess.Entity.ScratchPadAccess access = new FenlaNor.DataAccess.Entity.ScratchPadAccess();
            access.ScratchPad = this.ScratchPad;
            ResultSet = access.Get();

            if (ResultSet != null)
            {
                if (ResultSet.Tables[0].Rows.Count == 0)
                {
                    IsFound = false;
                }
                else
                {
                    IsFound = true;
                    ScratchPad.EndUserID = ResultSet.Tables[0].Rows[0]["EndUserID"].ToString();
                    ScratchPad.Memo = ResultSet.Tables[0].Rows[0]["Memo"].ToString();
                }
            }
            else
            {
                IsFound = false;
            }
        }
    }
}
