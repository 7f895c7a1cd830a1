/*
 * Loads data dictionary entries, picking the query by which key of DataDictionary is filled in,
 * and copies the first matching row back into that entity. When LanguageSerial is non-zero it also
 * builds three parallel lists with one entry per row: IDs, default flags and display text from the
 * chosen language column. DataDictionary must be set before Invoke because its fields are read at
 * once.
 */
using System.Collections;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;
using System.Data;

namespace FenlaNor.BusinessLogic
{
    public class ProcessDataDictionaryFind : IBusinessLogic
    {
        public DataDictionary DataDictionary { get; set; }

        public DataSet ResultSet { get; set; }

        #region isfound
        public bool IsFound { get; set; }
        public int LanguageSerial { get; set; }
        public ArrayList DataIDList { get; set; }
        public ArrayList DataValueList { get; set; }
        public ArrayList DataDefaultList { get; set; }
        #endregion

        public ProcessDataDictionaryFind()
        {
            // The lists are created only here and Invoke only appends to them, so invoking the
            // same instance twice leaves both runs' entries in them.
            this.DataIDList = new ArrayList();
            this.DataValueList = new ArrayList();
            this.DataDefaultList = new ArrayList();
        }

        public void Invoke()
        {
            // Builds the column name for the requested language; for example, LanguageSerial 2
            // gives "DataValue2". DataValue3 names the fallback column used when that language's
            // text is empty.
            string DataValue = "DataValue" + LanguageSerial.ToString();
            string DataValue3 = "DataValue" + 3;
            DataDictionaryAccess dataDictionaryAccess = new DataDictionaryAccess();
            dataDictionaryAccess.DataDictionary = DataDictionary;
            // Lookup priority is a non-empty ID first, then a non-empty SystemCode, then a
            // non-zero DataType. When none of these is set, ResultSet becomes null and IsFound
            // ends false.
            if (!string.IsNullOrEmpty(DataDictionary.ID))
            {
                ResultSet = dataDictionaryAccess.GetByID();
            }
            else if (!string.IsNullOrEmpty(DataDictionary.SystemCode))
            {
                ResultSet = dataDictionaryAccess.GetBySystemCode();
            }
            else if (DataDictionary.DataType != 0)
            {
                ResultSet = dataDictionaryAccess.Get();
            }
            else
            {
                ResultSet = null;
            }
            if (ResultSet != null)
            {
                if (ResultSet.Tables[0].Rows.Count != 0)//找到这个数据字典
                {
                    IsFound = true;
                    // With LanguageSerial 0 the lists stay empty and only the entity fields below
                    // are filled.
                    if (LanguageSerial != 0)
                    {
                        foreach (DataRow dr in ResultSet.Tables[0].Rows)
                        {
                            // A DBNull cell gives empty text, so null and blank cells both fall
                            // back to DataValue3; a row with an empty DataValue2 contributes its
                            // DataValue3 text instead. The three lists stay aligned index for
                            // index.
                            if (dr[DataValue] != null && dr[DataValue].ToString() != "")
                            {
                                this.DataIDList.Add(dr["ID"].ToString());
                                this.DataDefaultList.Add(dr["DefaultValue"].ToString());
                                this.DataValueList.Add(dr[DataValue].ToString());
                            }
                            else
                            {
                                this.DataIDList.Add(dr["ID"].ToString());
                                this.DataDefaultList.Add(dr["DefaultValue"].ToString());
                                this.DataValueList.Add(dr[DataValue3].ToString());
                            }
                        }
                    }
                    // These fields come from the first row only and overwrite the ID and
                    // SystemCode used for the lookup. bool.Parse needs "True" or "False", and
                    // int.Parse needs plain integer text.
                    DataDictionary.ID = ResultSet.Tables[0].Rows[0]["ID"].ToString();
                    DataDictionary.DataValue1 = ResultSet.Tables[0].Rows[0]["DataValue1"].ToString();
                    DataDictionary.DataValue2 = ResultSet.Tables[0].Rows[0]["DataValue2"].ToString();
                    DataDictionary.DataValue3 = ResultSet.Tables[0].Rows[0]["DataValue3"].ToString();
                    DataDictionary.DataValue4 = ResultSet.Tables[0].Rows[0]["DataValue4"].ToString();
                    DataDictionary.DataValue5 = ResultSet.Tables[0].Rows[0]["DataValue5"].ToString();
                    DataDictionary.SystemPreset = bool.Parse(ResultSet.Tables[0].Rows[0]["SystemPreset"].ToString());
                    DataDictionary.DataType = int.Parse(ResultSet.Tables[0].Rows[0]["DataType"].ToString());
                    DataDictionary.DefaultValue = bool.Parse(ResultSet.Tables[0].Rows[0]["DefaultValue"].ToString());
                    DataDictionary.Sequence = int.Parse(ResultSet.Tables[0].Rows[0]["Sequence"].ToString());
                    DataDictionary.SystemCode = ResultSet.Tables[0].Rows[0]["SystemCode"].ToString();
                }
                else//没有找到这个数据字典
                {
                    IsFound = false;
                }
            }
            else//没有找到这个数据字典
            {
                IsFound = false;
            }
        }
    }
}
