/*
 * Looks up custom attributes by whichever key on CustomAttribute is set, storing the data set in
 * ResultSet and IsFound from its first table. With LanguageSerial nonzero, the chosen language's
 * value from every row goes into three parallel lists. With zero, the first row is copied back
 * onto CustomAttribute.
 */
using System;
using System.Data;
using System.Collections;
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;
using Exceptions = FenlaNor.Common.Exceptions;

namespace FenlaNor.BusinessLogic
{
    public class ProcessCustomAttributeFind : IBusinessLogic
    {
        public CustomAttribute CustomAttribute { get; set; }
        public DataSet ResultSet { get; set; }
        public bool IsFound { get; set; }
        public int LanguageSerial { get; set; }         // 要查找的自定义属性的语言序号，如果为0则代表全部语言都要查找出来。
        public ArrayList DataIDList { get; set; }       // 若指定了语言序号，则该属性用来存储查找到的相应ID
        public ArrayList DataValueList { get; set; }    // 若指定了语言序号，则该属性用来存储查找到的相应数据值
        public ArrayList EnableList { get; set; }       // 若指定了语言序号，则该属性用来存储查找到的相应启用信息

        /// <summary>
        /// The lists are created once here and Invoke only appends to them. Calling Invoke again on
        /// the same instance therefore adds to the entries from the earlier call.
        /// </summary>
        public ProcessCustomAttributeFind()
        {
            this.DataIDList = new ArrayList();
            this.DataValueList = new ArrayList();
            this.EnableList = new ArrayList();
        }

        public void Invoke()
        {
            CustomAttributeAccess access = new CustomAttributeAccess();

            access.CustomAttribute = this.CustomAttribute;

            // Keys are tried in a fixed order: ID first, then a ModuleID other than UnknownModule,
            // then SystemCode. The first key that is set picks the query. CustomAttribute must be
            // non-null.
            if (!String.IsNullOrEmpty(this.CustomAttribute.ID))
            {
                this.ResultSet = access.GetByID();
            }
            else if ((this.CustomAttribute.ModuleID != (int)Common.ModuleID.UnknownModule))
            {
                this.ResultSet = access.Get();
            }
            else if (!String.IsNullOrEmpty(this.CustomAttribute.SystemCode))
            {
                this.ResultSet = access.GetByCode();
            }
            else
            {
                // With no usable key no query runs, and the null result set makes IsFound false.
                this.ResultSet = null;
            }

            if (this.ResultSet != null)
            {
                if (this.ResultSet.Tables[0].Rows.Count != 0)    // The results set is not empty.
                {
                    this.IsFound = true;

                    // IsFound is already true here, even if no row has a value in the chosen
                    // language and the lists end up empty.
                    if (this.LanguageSerial != 0)   // 如果指定了语言序号
                    {
                        // The column name is built from the serial; for example, LanguageSerial 3
                        // reads column DataValue3.
                        String dataValueName = "DataValue" + this.LanguageSerial.ToString();
                        foreach (DataRow dataRow in this.ResultSet.Tables[0].Rows)
                        {
                            // 如果不为空，则被记录到列表中以返回给调用者
                            if (dataRow[dataValueName] != null && dataRow[dataValueName].ToString() != "")
                            {
                                // A DBNull cell becomes an empty string, so rows without a value
                                // in this language are skipped. The three lists stay index-aligned
                                // because all three get an entry together.
                                this.DataIDList.Add(dataRow["ID"].ToString());
                                this.DataValueList.Add(dataRow[dataValueName].ToString());
                                // Boolean.Parse accepts only text such as True or False, so an
                                // empty IsEnable cell throws a FormatException here.
                                this.EnableList.Add(Boolean.Parse(dataRow["IsEnable"].ToString()));
                            }
                        }
                    }
                    else                            // 如果未指定语言序号
                    {
                        // The first row overwrites every field listed below, including the key
                        // used for the lookup. Later rows remain only in ResultSet.
                        this.CustomAttribute.ID = this.ResultSet.Tables[0].Rows[0]["ID"].ToString();
                        this.CustomAttribute.ModuleID = int.Parse(this.ResultSet.Tables[0].Rows[0]["ModuleID"].ToString());
                        this.CustomAttribute.DataValue1 = this.ResultSet.Tables[0].Rows[0]["DataValue1"].ToString();
                        this.CustomAttribute.DataValue2 = this.ResultSet.Tables[0].Rows[0]["DataValue2"].ToString();
                        this.CustomAttribute.DataValue3 = this.ResultSet.Tables[0].Rows[0]["DataValue3"].ToString();
                        this.CustomAttribute.DataValue4 = this.ResultSet.Tables[0].Rows[0]["DataValue4"].ToString();
                        this.CustomAttribute.DataValue5 = this.ResultSet.Tables[0].Rows[0]["DataValue5"].ToString();
                        this.CustomAttribute.IsEnable = Boolean.Parse(this.ResultSet.Tables[0].Rows[0]["IsEnable"].ToString());
                        this.CustomAttribute.SortNumber = int.Parse(this.ResultSet.Tables[0].Rows[0]["SortNumber"].ToString());
                        this.CustomAttribute.SystemPreset = Boolean.Parse(this.ResultSet.Tables[0].Rows[0]["SystemPreset"].ToString());
                        this.CustomAttribute.SystemCode = this.ResultSet.Tables[0].Rows[0]["SystemCode"].ToString();
                    }
                }
                else  // The results set is empty.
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
