/*
 * Loads one borrowing record through ResourceBorrowAccess.Get. The caller sets ResourceBorrow,
 * calls Invoke, and then reads IsFound, ResultSet and the same object filled from the returned
 * row.
 */
using System;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 查询指定的借用登记（只用ResourceBorrowID），找到时把第一行复制到ResourceBorrow。
    /// </summary>
    public class ProcessResourceBorrowFind : IBusinessLogic
    {
        #region Public Properties
        /// <summary>
        /// 获取或设置要查询的借用登记。
        /// </summary>
        public ResourceBorrow ResourceBorrow { get; set; }

        /// <summary>
        /// 获取或设置查询结果集。
        /// </summary>
        public DataSet ResultSet { get; set; }

        /// <summary>
        /// 获取或设置是否找到。
        /// </summary>
        public bool IsFound { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// 初始化类的新实例。
        /// </summary>
        public ProcessResourceBorrowFind()
        {

        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            ResourceBorrowAccess access = new ResourceBorrowAccess();
            access.ResourceBorrow = ResourceBorrow;
            ResultSet = access.Get();
            // A null result counts as not found and leaves ResourceBorrow as the caller passed it.
            IsFound = ResultSet != null && ResultSet.Tables[0].Rows.Count > 0;
            if (IsFound)
            {
                DataRow row = ResultSet.Tables[0].Rows[0];
                ResourceBorrow.ResourceBorrowID = row["ResourceBorrowID"].ToString();
                ResourceBorrow.ResourceID = row["ResourceID"].ToString();
                // Borrower comes from its raw column, while Creator, Modifier and Returner below
                // take the joined *Name columns, so those three hold names.
                ResourceBorrow.Borrower = row["Borrower"].ToString();
                // Each time column is turned into text and parsed back with DateTime.Parse, so
                // both steps use the current culture's date format.
                ResourceBorrow.LendTime = DateTime.Parse(row["LendTime"].ToString());
                // Times not yet set (return, returner, modify) come back as SqlDateTime.MinValue.
                ResourceBorrow.ReturnTime = DateTime.Parse(row["ReturnTime"].ToString());
                ResourceBorrow.Remark = row["Remark"].ToString();
                ResourceBorrow.Creator = row["CreatorName"].ToString();
                ResourceBorrow.CreateTime = DateTime.Parse(row["CreateTime"].ToString());
                ResourceBorrow.Modifier = row["ModifierName"].ToString();
                ResourceBorrow.ModifyTime = DateTime.Parse(row["ModifyTime"].ToString());
                // Returner and ReturnerTime are filled from their own columns, separately from
                // Borrower and ReturnTime.
                ResourceBorrow.Returner = row["ReturnerName"].ToString();
                ResourceBorrow.ReturnerTime = DateTime.Parse(row["ReturnerTime"].ToString());
            }
        }
        #endregion
    }
}
