/*
 * Two commands look up business events through BusinessEventAccess. The first passes an event and
 * a customer as filters and returns the full result set. The second loads one event and copies its
 * first row into the caller's BusinessEvent object. For either command, the caller sets the input
 * properties, calls Invoke, and then reads ResultSet and IsFound. Neither command catches
 * exceptions from the data layer or from parsing.
 */
using System;
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    //查询所有业务事件
    public class ProcessBusinessEventsFind:IBusinessLogic
    {
        /// <summary>
        /// Handed to the data layer unchanged as a filter; this class does not check it for null.
        /// </summary>
        public BusinessEvent BusinessEvent
        {
            get;
            set;
        }

        public Customer Customer
        {
            get;
            set;
        }
        /// <summary>
        /// Holds whatever BusinessEventAccess.Gets returned, including null.
        /// </summary>
        public DataSet ResultSet
        {
            get;
            set;
        }

        public bool IsFound
        {
            get;
            set;
        }

        /// <summary>
        /// Both BusinessEvent and Customer are passed as filters; IsFound reflects only whether the
        /// first table has rows.
        /// </summary>
        public void Invoke()
        {
            // A fresh data-access object is created on every call, so no state carries over
            // between Invoke calls.
            BusinessEventAccess be = new BusinessEventAccess();

            be.BusinessEvent = this.BusinessEvent;
            be.Customer = this.Customer;
            ResultSet = be.Gets();
            // A non-null DataSet is assumed to contain at least one table, since Tables[0] is read
            // without a check. For example, three matching rows give IsFound true and zero rows
            // give false.
            if (ResultSet != null)
                this.IsFound = ResultSet.Tables[0].Rows.Count == 0 ? false : true;
            else
                IsFound = false;

        }
    }

    //查询指定业务事件
    public class ProcessBusinessEventFind:IBusinessLogic
    {
        /// <summary>
        /// Serves as both the lookup key given to Get and the output, because Invoke overwrites its
        /// properties in place and the caller sees the loaded values through the same reference.
        /// </summary>
        public BusinessEvent BusinessEvent
        {
            get;
            set;
        }

        public DataSet ResultSet
        {
            get;
            set;
        }

        public bool IsFound
        {
            get;
            set;
        }

        /// <summary>
        /// Copies the first row of the result back into the caller's BusinessEvent, which must not
        /// be null.
        /// </summary>
        public void Invoke()
        {
            BusinessEventAccess be = new BusinessEventAccess();
            be.BusinessEvent = this.BusinessEvent;

            // Uses Get, the single-record call, where the list query uses Gets.
            this.ResultSet = be.Get();

            if (ResultSet != null)
            {
                // Only row 0 is read, so any further rows in the table are ignored.
                if (ResultSet.Tables[0].Rows.Count != 0)
                {
                    this.IsFound = true;

                    // ToString on a DBNull column returns an empty string, so text properties of
                    // null columns become empty rather than null.
                    this.BusinessEvent.EventID = ResultSet.Tables[0].Rows[0]["EventID"].ToString();
                    this.BusinessEvent.EventTopic = ResultSet.Tables[0].Rows[0]["EventTopic"].ToString();
                    // Every DateTime, Decimal and Boolean field is parsed from text, so a DBNull
                    // column throws; an unset NextContactTime is skipped instead.
                    this.BusinessEvent.StartTime = DateTime.Parse(ResultSet.Tables[0].Rows[0]["StartTime"].ToString());
                    // DateTime.Parse and Decimal.Parse read the text with the current culture, so
                    // the string form of the database value must match that culture's format.
                    this.BusinessEvent.EndTime = DateTime.Parse(ResultSet.Tables[0].Rows[0]["EndTime"].ToString());
                    this.BusinessEvent.ActivityPattern = ResultSet.Tables[0].Rows[0]["ActivityPattern"].ToString();
                    this.BusinessEvent.ContactPromoter = ResultSet.Tables[0].Rows[0]["ContactPromoter"].ToString();
                    this.BusinessEvent.CustomerID = ResultSet.Tables[0].Rows[0]["CustomerID"].ToString();
                    this.BusinessEvent.PrimaryContact = ResultSet.Tables[0].Rows[0]["PrimaryContact"].ToString();
                    this.BusinessEvent.EventLocation = ResultSet.Tables[0].Rows[0]["EventLocation"].ToString();
                    this.BusinessEvent.ActivityCosts = Decimal.Parse(ResultSet.Tables[0].Rows[0]["ActivityCosts"].ToString());
                    // The column name is spelled IsImportant while the property is spelled
                    // IsImprotant; both must stay as they are to match.
                    this.BusinessEvent.IsImprotant = Boolean.Parse(ResultSet.Tables[0].Rows[0]["IsImportant"].ToString());
                    // Boolean.Parse accepts only the text True or False, ignoring case, which is
                    // what a boolean column's ToString produces.
                    this.BusinessEvent.IsUrgent = Boolean.Parse(ResultSet.Tables[0].Rows[0]["IsUrgent"].ToString());
                    this.BusinessEvent.Remark = ResultSet.Tables[0].Rows[0]["Remark"].ToString();
                    this.BusinessEvent.ActivityEffect = ResultSet.Tables[0].Rows[0]["ActivityEffect"].ToString();
                    // When NextContactTime is null, the property keeps whatever value the caller's
                    // object already held instead of being reset.
                    if (ResultSet.Tables[0].Rows[0]["NextContactTime"] != DBNull.Value)
                        this.BusinessEvent.NextContactTime = DateTime.Parse(ResultSet.Tables[0].Rows[0]["NextContactTime"].ToString());
                    this.BusinessEvent.NextContactTopic = ResultSet.Tables[0].Rows[0]["NextContactTopic"].ToString();
                    this.BusinessEvent.NextContact = ResultSet.Tables[0].Rows[0]["NextContact"].ToString();
                    this.BusinessEvent.NextContactBy = ResultSet.Tables[0].Rows[0]["NextContactBy"].ToString();
                    this.BusinessEvent.CustomValue1 = ResultSet.Tables[0].Rows[0]["CustomValue1"].ToString();
                    this.BusinessEvent.CustomValue2 = ResultSet.Tables[0].Rows[0]["CustomValue2"].ToString();
                    this.BusinessEvent.CustomValue3 = ResultSet.Tables[0].Rows[0]["CustomValue3"].ToString();
                    this.BusinessEvent.CustomValue4 = ResultSet.Tables[0].Rows[0]["CustomValue4"].ToString();
                    this.BusinessEvent.CustomValue5 = ResultSet.Tables[0].Rows[0]["CustomValue5"].ToString();
                    this.BusinessEvent.CustomValue6 = ResultSet.Tables[0].Rows[0]["CustomValue6"].ToString();
                    // Creator and Modifier take the display-name columns, not ID columns.
                    this.BusinessEvent.Creator = ResultSet.Tables[0].Rows[0]["CreatorName"].ToString();
                    this.BusinessEvent.CreateTime = DateTime.Parse(ResultSet.Tables[0].Rows[0]["CreateTime"].ToString());
                    this.BusinessEvent.Modifier = ResultSet.Tables[0].Rows[0]["ModifierName"].ToString();
                    // At this point every listed column has been read, so a column missing from
                    // the table throws before IsFound is read by the caller, although IsFound was
                    // already set true above.
                    this.BusinessEvent.ModifyTime = DateTime.Parse(ResultSet.Tables[0].Rows[0]["ModifyTime"].ToString());
                }
                else
                    this.IsFound = false;
            }
            else
                this.IsFound = false;
        }
    }
}
