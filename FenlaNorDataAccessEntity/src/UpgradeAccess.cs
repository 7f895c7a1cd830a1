/*
 * Passes the raw SQL text held in SQLStatement to a new DataBaseHelper and returns its result,
 * with no stored procedure name or parameters involved.
 */
#region assembly using


#endregion

namespace FenlaNor.DataAccess.Entity
{
    /// <summary>
    /// UpgradeAccess 的摘要说明
    /// </summary>
    public class UpgradeAccess : DataAccessBase
    {
        #region public string SQLStatement { get; set; }

        public string SQLStatement
        {
            get;
            set;
        }

        #endregion public string SQLStatement { get; set; }

        #region public UpgradeAccess()

        public UpgradeAccess()
        {
        }

        #endregion public UpgradeAccess()

        #region public object ExecuteSQL()

        public object ExecuteSQL()
        {
            // Uses the parameterless helper constructor and passes no connection string, so
            // SQLStatement is the only input and must be assigned before the call.
            DataBaseHelper dbHelper = new DataBaseHelper();
            dbHelper.SQLStatement = this.SQLStatement;

            return dbHelper.ExecuteSQL();
        }

        #endregion public object ExecuteSQL()

        #region public int ExecuteSQL2()

        public int ExecuteSQL2()
        {
            DataBaseHelper dbHelper = new DataBaseHelper();
            dbHelper.SQLStatement = this.SQLStatement;

            // Same flow as ExecuteSQL, but it returns the helper's int result instead of an
            // object.
            return dbHelper.ExecuteSQL2();
        }

        #endregion public int ExecuteSQL2()
    }
}
