/*
 * Looks up a sub-dictionary entry by ID, or by SystemCode when ID is empty, and copies the first
 * matching row back into the caller's SubDictionary. SubDictionary must be set before Invoke,
 * because its fields decide which query runs.
 */
using System;
using System.Data;

using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessSubDictionaryFind : IBusinessLogic
    {
        public SubDictionary SubDictionary { get; set; }

        public DataSet ResultSet { get; set; }

        public Boolean IsFound { get; set; }

        public ProcessSubDictionaryFind()
        {
        }

        public void Invoke() 
        {
            SubDictionaryAccess da = new SubDictionaryAccess();

            da.SubDictionary = this.SubDictionary;

            // ID takes precedence over SystemCode: when both are filled, only Get runs.
            if (!string.IsNullOrEmpty(SubDictionary.ID))
            {
                this.ResultSet = da.Get();
            }
            else if (!string.IsNullOrEmpty(SubDictionary.SystemCode))
            {
                // When neither ID nor SystemCode is filled, no query runs and ResultSet is not
                // assigned. On a fresh instance it stays null, so IsFound becomes false.
                this.ResultSet = da.GetbySystemCode();
            }

            if (this.ResultSet != null)
            {
                if (this.ResultSet.Tables[0].Rows.Count == 0)
                {
                    this.IsFound = false;
                }
                else
                {
                    this.IsFound = true;

                    // The mapping also overwrites ID and SystemCode, so after a SystemCode lookup
                    // the entity carries the row's ID as well.
                    SubDictionary.ID = ResultSet.Tables[0].Rows[0]["ID"].ToString();
                    SubDictionary.DataDictionaryID = ResultSet.Tables[0].Rows[0]["DataDictionaryID"].ToString();
                    SubDictionary.DataValue1 = ResultSet.Tables[0].Rows[0]["DataValue1"].ToString();
                    SubDictionary.DataValue2 = ResultSet.Tables[0].Rows[0]["DataValue2"].ToString();
                    SubDictionary.DataValue3 = ResultSet.Tables[0].Rows[0]["DataValue3"].ToString();
                    SubDictionary.DataValue4 = ResultSet.Tables[0].Rows[0]["DataValue4"].ToString();
                    SubDictionary.DataValue5 = ResultSet.Tables[0].Rows[0]["DataValue5"].ToString();
                    // SystemPreset, DefaultValue and Sequence are parsed from text, which throws
                    // if a column is null or malformed.
                    SubDictionary.SystemPreset = Boolean.Parse(ResultSet.Tables[0].Rows[0]["SystemPreset"].ToString());
                    SubDictionary.DefaultValue = Boolean.Parse(ResultSet.Tables[0].Rows[0]["DefaultValue"].ToString());
                    SubDictionary.Sequence = Int32.Parse(ResultSet.Tables[0].Rows[0]["Sequence"].ToString());
                    SubDictionary.SystemCode = ResultSet.Tables[0].Rows[0]["SystemCode"].ToString();
                }
            }
            else
            {
                this.IsFound = false;
            }
        }
    }
}
