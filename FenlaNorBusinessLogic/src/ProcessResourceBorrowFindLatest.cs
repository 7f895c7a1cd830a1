/*
 * Fetches the latest borrow record for the given ResourceBorrow and copies the first returned row
 * into that same entity. The raw data stays in ResultSet and the outcome in IsFound.
 */
using System;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;
using System.Data;

namespace FenlaNor.BusinessLogic
{
    public class ProcessResourceBorrowFindLatest:IBusinessLogic
    {
        public ResourceBorrow ResourceBorrow { get; set; }



        public DataSet ResultSet { get; set; }
        #region isfound
        public bool IsFound { get; set; }
        #endregion
       
        public ProcessResourceBorrowFindLatest()
        {
        }

        public void Invoke()
        {
            ResourceBorrowAccess resourceBorrowAccess = new ResourceBorrowAccess();
            resourceBorrowAccess.ResourceBorrow = ResourceBorrow;
            // ResourceBorrow must be set before Invoke, because it both drives the query and
            // receives the result.
            ResultSet = resourceBorrowAccess.GetLatest();
            if (ResultSet != null)
            {
                if (ResultSet.Tables[0].Rows.Count != 0)
                {
                    IsFound = true;
                    // Only the first row is read. LendTime, CreateTime and ModifyTime are parsed
                    // without any check, so those cells must hold date text.
                    DataRow dr =  ResultSet.Tables[0].Rows[0];
                    ResourceBorrow.ResourceBorrowID = dr["ResourceBorrowID"].ToString();
                    ResourceBorrow.ResourceID = dr["ResourceID"].ToString();
                    ResourceBorrow.Borrower = dr["Borrower"].ToString();
                    ResourceBorrow.LendTime = DateTime.Parse(dr["LendTime"].ToString());
                    // ReturnTime and ReturnerTime are parsed only when present, since an unreturned
                    // item has NULL times.
                    if (dr["ReturnTime"] != DBNull.Value)
                        ResourceBorrow.ReturnTime = DateTime.Parse(dr["ReturnTime"].ToString());
                    ResourceBorrow.Remark = dr["Remark"].ToString();
                    // Creator and Modifier are filled from the name columns.
                    ResourceBorrow.Creator = dr["CreatorName"].ToString();
                    ResourceBorrow.CreateTime = DateTime.Parse(dr["CreateTime"].ToString());
                    ResourceBorrow.Modifier = dr["ModifierName"].ToString();
                    ResourceBorrow.ModifyTime = DateTime.Parse(dr["ModifyTime"].ToString());
                    // A DBNull returner name becomes an empty string.
                    ResourceBorrow.Returner = dr["ReturnerName"].ToString();
                    // When a time cell is DBNull, the entity keeps whatever value it already held
                    // for that field; this holds for ReturnTime above as well.
                    if (dr["ReturnerTime"] != DBNull.Value)
                        ResourceBorrow.ReturnerTime = DateTime.Parse(dr["ReturnerTime"].ToString());
                  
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
