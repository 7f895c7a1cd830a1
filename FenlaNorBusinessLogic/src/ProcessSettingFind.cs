/*
 * Loads a user's settings and reconciles them with the settings row keyed by Constants.EMPTYGUID.
 * Invoke reads one row through SettingAccess.Get and copies it onto Setting. GetValidSetting calls
 * Invoke first, then reads the EMPTYGUID row. It caps the user's page sizes at that row's maxima,
 * or takes that row's values outright when the user has no row. Hard-coded defaults apply when the
 * EMPTYGUID row is missing.
 */
using System.Data;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;
using Exceptions = FenlaNor.Common.Exceptions;

namespace FenlaNor.BusinessLogic
{
    public class ProcessSettingFind : IBusinessLogic
    {
        public Setting Setting { get; set; }
        public DataSet ResultSet { get; set; }
        public bool IsFound { get; set; }

        public ProcessSettingFind()
        {
        }

        public void Invoke()
        {
            SettingAccess access = new SettingAccess();

            access.Setting = this.Setting;
            // Setting must be non-null, because a hit writes back into it.
            this.ResultSet = access.Get();

            if (this.ResultSet != null)
            {
                if (this.ResultSet.Tables[0].Rows.Count != 0)
                {
                    this.IsFound = true;

                    DataRow dataRow = this.ResultSet.Tables[0].Rows[0];
                    this.Setting.EndUserID = dataRow["EndUserID"].ToString();
                    // Numeric and boolean columns are parsed, so an empty cell throws a
                    // FormatException and leaves Setting partly filled.
                    this.Setting.MailboxCapacity = int.Parse(dataRow["MailboxCapacity"].ToString());
                    this.Setting.FileCabinetCapacity = int.Parse(dataRow["FileCabinetCapacity"].ToString());
                    this.Setting.MailNumberPerPage = int.Parse(dataRow["MailNumberPerPage"].ToString());
                    this.Setting.MaxMailNumberPerPage = int.Parse(dataRow["MaxMailNumberPerPage"].ToString());
                    this.Setting.RecordNumberPerPage = int.Parse(dataRow["RecordNumberPerPage"].ToString());
                    this.Setting.MaxRecordNumberPerPage = int.Parse(dataRow["MaxRecordNumberPerPage"].ToString());
                    this.Setting.DefaultSearchDateRange = int.Parse(dataRow["DefaultSearchDateRange"].ToString());
                    this.Setting.EnablePrivateBankAccount = bool.Parse(dataRow["EnablePrivateBankAccount"].ToString());
                    this.Setting.NameMode = bool.Parse(dataRow["NameMode"].ToString());
                    this.Setting.WeatherLink = dataRow["WeatherLink"].ToString();
                    this.Setting.MailAttachmentSizeLimit = int.Parse(dataRow["MailAttachmentSizeLimit"].ToString());


                }
                else
                {
                    this.IsFound = false;
                }
            }
            else
            {
                this.IsFound = false;
            }
        }
        public void GetValidSetting()
        {
            // Invoke runs first so the user's own values are in Setting before limits are applied;
            // its IsFound result picks the branch below.
            this.Invoke();

            if (this.IsFound)
            {
                Setting setting = new Setting();
                // A separate Setting object is used for this query, so the user's Setting keeps
                // its values while the EMPTYGUID row is fetched.
                setting.EndUserID = Constants.EMPTYGUID;

                SettingAccess access = new SettingAccess();
                access.Setting = setting;
                // ResultSet is overwritten here, so after GetValidSetting it holds the EMPTYGUID
                // row's data set, not the user's.
                this.ResultSet = access.Get();
                if (this.ResultSet != null)
                {
                    if (this.ResultSet.Tables[0].Rows.Count != 0)
                    {
                        DataRow dataRow = this.ResultSet.Tables[0].Rows[0];

                        // Page sizes are capped, not replaced. For example, a user value of 50
                        // with MaxMailNumberPerPage 30 becomes 30, while 20 stays 20.
                        if (this.Setting.MailNumberPerPage > int.Parse(dataRow["MaxMailNumberPerPage"].ToString()))
                        {
                            this.Setting.MailNumberPerPage = int.Parse(dataRow["MaxMailNumberPerPage"].ToString());
                        }

                        if (this.Setting.RecordNumberPerPage > int.Parse(dataRow["MaxRecordNumberPerPage"].ToString()))
                        {
                            this.Setting.RecordNumberPerPage = int.Parse(dataRow["MaxRecordNumberPerPage"].ToString());
                        }

                        // These two flags come from the EMPTYGUID row whenever that row exists,
                        // whatever the user's own row holds.
                        this.Setting.EnablePrivateBankAccount = bool.Parse(dataRow["EnablePrivateBankAccount"].ToString());
                        this.Setting.NameMode = bool.Parse(dataRow["NameMode"].ToString());
                    }
                    else
                    {
                        // Fallback when no EMPTYGUID row exists: page sizes of 10, both flags off,
                        // attachment limit 1 and a search range of 7.
                        this.Setting.MailNumberPerPage = 10;
                        this.Setting.RecordNumberPerPage = 10;
                        this.Setting.EnablePrivateBankAccount = false;
                        this.Setting.NameMode = false;
                        this.Setting.MailAttachmentSizeLimit = 1;
                        this.Setting.DefaultSearchDateRange = 7;
                    }
                }
            }
            else
            {
                // With no user row, Setting still holds the caller's values, and this branch
                // overwrites them from the EMPTYGUID row.
                Setting setting = new Setting();
                setting.EndUserID = Constants.EMPTYGUID;

                SettingAccess access = new SettingAccess();
                access.Setting = setting;
                this.ResultSet = access.Get();
                if (this.ResultSet != null)
                {
                    if (this.ResultSet.Tables[0].Rows.Count != 0)
                    {
                        DataRow dataRow = this.ResultSet.Tables[0].Rows[0];

                        // The maxima become the page sizes themselves; for example,
                        // MaxRecordNumberPerPage 50 gives RecordNumberPerPage 50.
                        this.Setting.MailNumberPerPage = int.Parse(dataRow["MaxMailNumberPerPage"].ToString());
                        this.Setting.RecordNumberPerPage = int.Parse(dataRow["MaxRecordNumberPerPage"].ToString());
                        this.Setting.EnablePrivateBankAccount = bool.Parse(dataRow["EnablePrivateBankAccount"].ToString());
                        this.Setting.NameMode = bool.Parse(dataRow["NameMode"].ToString());
                        this.Setting.DefaultSearchDateRange = int.Parse(dataRow["DefaultSearchDateRange"].ToString());
                    }
                    else
                    {
                        // Same defaults as the fallback above, except that MailAttachmentSizeLimit
                        // keeps whatever the caller set.
                        this.Setting.MailNumberPerPage = 10;
                        this.Setting.RecordNumberPerPage = 10;
                        this.Setting.EnablePrivateBankAccount = false;
                        this.Setting.NameMode = false;
                        this.Setting.DefaultSearchDateRange = 7;
                    }
                }
            }
        }
    }
}
