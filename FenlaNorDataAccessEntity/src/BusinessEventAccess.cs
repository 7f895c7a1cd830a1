/*
 * Maps business events to stored procedures. Update sends every column of a BusinessEvent, and
 * Gets searches with filters drawn from both Customer and BusinessEvent. Get and Delete work by
 * EventID. Every method first overwrites the inherited StoredProcedureName, then builds a fresh
 * SqlParameter array and DataBaseHelper, so nothing carries between calls except the properties
 * the caller sets. Reads return the helper's DataSet, and Update discards its scalar result.
 */
using System.Data;
using System.Data.SqlClient;
using FenlaNor.Common;

namespace FenlaNor.DataAccess.Entity
{
    public class BusinessEventAccess : DataAccessBase
    {
        /// <summary>
        /// Holds the row for Update and the key for Get and Delete. It also supplies
        /// ActivityPattern, StartTime and EndTime as filters for Gets.
        /// </summary>
        public BusinessEvent BusinessEvent { get; set; }
        /// <summary>
        /// Read only by Gets, which takes CustomerName, IsClient and IsSupplier from it. The other
        /// methods never touch it, so it may stay null for them.
        /// </summary>
        public Customer Customer { get; set; }

        public BusinessEventAccess() { }

        /// <summary>
        /// Passes all 28 columns to RunScalar and ignores the result. These include the six
        /// CustomValue slots and the creator and modifier stamps.
        /// </summary>
        public void Update()
        {
            this.StoredProcedureName = StoredProcedure.Name.BusinessEvent_Update.ToString();
            SqlParameter[] parameters =
                new SqlParameter[]
			                    {
                                    new SqlParameter("@EventID", this.BusinessEvent.EventID),
                                    new SqlParameter("@EventTopic", this.BusinessEvent.EventTopic),
                                    new SqlParameter("@StartTime", this.BusinessEvent.StartTime),
                                    new SqlParameter("@EndTime", this.BusinessEvent.EndTime),
                                    new SqlParameter("@ActivityPattern", this.BusinessEvent.ActivityPattern),
                                    new SqlParameter("@ContactPromoter", this.BusinessEvent.ContactPromoter),
                                    new SqlParameter("@CustomerID", this.BusinessEvent.CustomerID),
                                    new SqlParameter("@PrimaryContact", this.BusinessEvent.PrimaryContact),
                                    new SqlParameter("@EventLocation", this.BusinessEvent.EventLocation),
                                    new SqlParameter("@ActivityCosts", this.BusinessEvent.ActivityCosts),
                                    new SqlParameter("@IsImportant", this.BusinessEvent.IsImprotant),
                                    new SqlParameter("@IsUrgent", this.BusinessEvent.IsUrgent),
                                    new SqlParameter("@Remark", this.BusinessEvent.Remark),
                                    new SqlParameter("@ActivityEffect", this.BusinessEvent.ActivityEffect),
                                    new SqlParameter("@NextContactTime", this.BusinessEvent.NextContactTime),
                                    new SqlParameter("@NextContactTopic", this.BusinessEvent.NextContactTopic),
                                    new SqlParameter("@NextContact", this.BusinessEvent.NextContact),
                                    new SqlParameter("@NextContactBy", this.BusinessEvent.NextContactBy),
                                    new SqlParameter("@CustomValue1", this.BusinessEvent.CustomValue1),
                                    new SqlParameter("@CustomValue2", this.BusinessEvent.CustomValue2),
                                    new SqlParameter("@CustomValue3", this.BusinessEvent.CustomValue3),
                                    new SqlParameter("@CustomValue4", this.BusinessEvent.CustomValue4),
                                    new SqlParameter("@CustomValue5", this.BusinessEvent.CustomValue5),
                                    new SqlParameter("@CustomValue6", this.BusinessEvent.CustomValue6),
                                    new SqlParameter("@Creator", this.BusinessEvent.Creator),
                                    new SqlParameter("@CreateTime", this.BusinessEvent.CreateTime),
                                    new SqlParameter("@Modifier", this.BusinessEvent.Modifier),
                                    new SqlParameter("@ModifyTime", this.BusinessEvent.ModifyTime)
			                    };

            DataBaseHelper dataBaseHelper = new DataBaseHelper(this.StoredProcedureName);
            dataBaseHelper.RunScalar(this.ConnectionString, parameters);
        }

        /// <summary>
        /// Mixes sources: the customer name and the client and supplier flags come from Customer,
        /// and the pattern and start and end times come from BusinessEvent. Both objects must be
        /// set before calling, or building the array throws.
        /// </summary>
        public DataSet Gets()
        {
            this.StoredProcedureName = StoredProcedure.Name.BusinessEvents_Select.ToString();
            SqlParameter[] parameters =
			new SqlParameter[] {
            new SqlParameter("@Customer", this.Customer.CustomerName),
            new SqlParameter("@ActivityPattern", this.BusinessEvent.ActivityPattern),
            new SqlParameter("@StartTime", this.BusinessEvent.StartTime),
            new SqlParameter("@EndTime", this.BusinessEvent.EndTime),
            new SqlParameter("@IsClient", this.Customer.IsClient),
            new SqlParameter("@IsSupplier", this.Customer.IsSupplier)
			                    };

            DataBaseHelper dataBaseHelper = new DataBaseHelper(this.StoredProcedureName);
            return dataBaseHelper.Run(this.ConnectionString, parameters);
        }

        /// <summary>
        /// Returns one event selected by BusinessEvent.EventID.
        /// </summary>
        public DataSet Get()
        {
            this.StoredProcedureName = StoredProcedure.Name.BusinessEvent_Select.ToString();
            SqlParameter[] parameters =
			new SqlParameter[] {
			    new SqlParameter("@EventID", this.BusinessEvent.EventID)
			                    };

            DataBaseHelper dataBaseHelper = new DataBaseHelper(this.StoredProcedureName);
            return dataBaseHelper.Run(this.ConnectionString, parameters); 
        }
        /// <summary>
        /// Passes the parameters through the Parameters property and calls Run() without a
        /// connection string, unlike Get, Gets and Update. Any result is dropped.
        /// </summary>
        public void Delete()
        {
            this.StoredProcedureName = StoredProcedure.Name.BusinessEvent_Delete.ToString(); ;
            SqlParameter[] parameters =
                new SqlParameter[]
			                    {
                                    new SqlParameter("@EventID", this.BusinessEvent.EventID)
			                    };
            DataBaseHelper dataBaseHelper = new DataBaseHelper(this.StoredProcedureName);
            dataBaseHelper.Parameters = parameters;
            dataBaseHelper.Run();
        }
    }
}
