/*
 * Reads the entries of a sub-dictionary and spreads each row over four parallel ArrayLists, so
 * index i of DataIDList, DataDefaultList, DataValueList and DataSystemCodeList describes the same
 * row. The value text comes from the column DataValue plus LanguageSerial and falls back to
 * DataValue3 when that column is empty. IsFound reports whether any row came back.
 */
using System.Data;
using System.Collections;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessSubDictionarysFind : IBusinessLogic
    {
        public SubDictionary SubDictionary { get; set; }
        public DataSet ResultSet { get; set; }
        public bool IsFound { get; set; }

        public int LanguageSerial { get; set; }
        public ArrayList DataIDList { get; set; }
        public ArrayList DataValueList { get; set; }
        public ArrayList DataDefaultList { get; set; }
        public ArrayList DataSystemCodeList { get; set; }

        /// <summary>
        /// The lists are created once here and only appended to, so calling Invoke twice on one
        /// instance adds the second result after the first.
        /// </summary>
        public ProcessSubDictionarysFind()
        {
            DataIDList = new ArrayList();
            DataValueList = new ArrayList();
            DataDefaultList = new ArrayList();
            DataSystemCodeList = new ArrayList();
        }

        public void Invoke()
        {
            // With LanguageSerial 2 the value column is DataValue2.
            string sCurLanguage = "DataValue" + this.LanguageSerial.ToString();
            string sDefaultLanguage = "DataValue" + 3;

            SubDictionaryAccess SubDictionaryAccess = new SubDictionaryAccess();
            SubDictionaryAccess.SubDictionary = this.SubDictionary;
            this.ResultSet = SubDictionaryAccess.Gets();

            if (this.ResultSet != null)
            {
                if (this.ResultSet.Tables[0].Rows.Count != 0)
                {
                    //将ResultSet信息读入到DataValueList，DataDefaultList和DataIDList中
                    this.IsFound = true;

                    // A LanguageSerial of 0 skips the loop, so IsFound can be true while all four
                    // lists stay empty.
                    if (this.LanguageSerial != 0)
                    {
                        //循环，读出结果集到各列表中
                        foreach (DataRow DataRow in this.ResultSet.Tables[0].Rows)
                        {
                            //当前语言的数据值为空时，使用默认语言的数据值
                            if (DataRow[sCurLanguage] != null && DataRow[sCurLanguage].ToString() != "")
                            {
                                // Both branches add the same ID, default and system code and
                                // differ only in where the value comes from, so the four lists
                                // always grow together.
                                DataIDList.Add(DataRow["ID"].ToString());
                                DataDefaultList.Add(DataRow["DefaultValue"].ToString());
                                DataValueList.Add(DataRow[sCurLanguage].ToString());
                                DataSystemCodeList.Add(DataRow["SystemCode"].ToString());
                            }
                            else
                            {
                                DataIDList.Add(DataRow["ID"].ToString());
                                DataDefaultList.Add(DataRow["DefaultValue"].ToString());
                                DataValueList.Add(DataRow[sDefaultLanguage].ToString());
                                DataSystemCodeList.Add(DataRow["SystemCode"].ToString());
                            }
                        }
                    }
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
    }
}
