/*
 * Removes a data dictionary entry: Invoke hands DataDictionary to a new DataDictionaryAccess and
 * calls its Delete, returning nothing to the caller.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;
using Exceptions = FenlaNor.Common.Exceptions;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 业务功能：删除数据字典。
    /// </summary>
    public class ProcessDataDictionaryRemove : IBusinessLogic
    {
        public DataDictionary DataDictionary { get; set; }

        public ProcessDataDictionaryRemove()
        {
        }

        public void Invoke()
        {
            DataDictionaryAccess access = new DataDictionaryAccess();
            access.DataDictionary = this.DataDictionary;
            access.Delete();
        }
    }
}
