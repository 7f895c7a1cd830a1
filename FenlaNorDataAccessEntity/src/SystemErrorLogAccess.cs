/*
 * Reads, counts and deletes system error log rows through stored procedures, driven by four
 * DateTime properties rather than an entity. Gets reads dtStartTime and dtEndTime. Count reads
 * dtDate30 and dtDate180. Delete reuses dtEndTime. The caller sets the properties a method reads
 * before calling it.
 */
using System.Data;
using System.Data.SqlClient;

namespace FenlaNor.DataAccess.Entity
{
    public class SystemErrorLogAccess : DataAccessBase
    {
        public SystemErrorLogAccess()
        {
        }

        /// <summary>
        /// An unset DateTime property keeps DateTime.MinValue. SqlClient infers a datetime
        /// parameter from a DateTime value, and that value lies below the datetime range, so
        /// executing with it fails with an overflow.
        /// </summary>
        public System.DateTime dtStartTime { get; set; }

        public System.DateTime dtEndTime { get; set; }

        public System.DateTime dtDate30 { get; set; }

        public System.DateTime dtDate180 { get; set; }

        public DataSet Gets()
        {
            StoredProcedureName = StoredProcedure.Name.SystemErrorLogs_Select.ToString();

            SqlParameter[] parameters = new SqlParameter[]
                                            {
                                                 new SqlParameter("@dtStartTime", this.dtStartTime),
                                                  new SqlParameter("@dtEndTime", this.dtEndTime),
                                            };

            DataBaseHelper myDataHelper = new DataBaseHelper(StoredProcedureName);
            return myDataHelper.Run(ConnectionString, parameters);
        }

        /// <summary>
        /// Returns the helper's DataSet rather than a number. The class never derives dtDate30 or
        /// dtDate180 from the other properties, so the caller computes and sets both.
        /// </summary>
        public DataSet Count()
        {
            StoredProcedureName = StoredProcedure.Name.SystemErrorLogs_Count.ToString();

            SqlParameter[] parameters = new SqlParameter[]
                                            {
                                                 new SqlParameter("@dtDate30", this.dtDate30),
                                                  new SqlParameter("@dtDate180", this.dtDate180),
                                            };

            DataBaseHelper myDataHelper = new DataBaseHelper(StoredProcedureName);
            return myDataHelper.Run(ConnectionString, parameters);
        }


        public void Delete()
        {
            StoredProcedureName = StoredProcedure.Name.SystemErrorLogs_Delete.ToString();

            // dtEndTime goes out under @tDate, so it is the same property that bounds Gets. A
            // value set for a query stays on the instance and is used by a later Delete.
            SqlParameter[] parameters = new SqlParameter[]
                                            {
                                                new SqlParameter("@tDate", dtEndTime)
                                            };

            DataBaseHelper myDataHelper = new DataBaseHelper(StoredProcedureName);
            myDataHelper.Parameters = parameters;
            // Delete uses the Parameters property and the parameterless Run instead of passing
            // ConnectionString.
            myDataHelper.Run();
        }
    }
}
