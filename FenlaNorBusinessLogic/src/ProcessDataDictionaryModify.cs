/*
 * Saves changes to a data dictionary: Invoke passes the DataDictionary property to a new
 * DataDictionaryAccess and calls Update, so DataDictionary must be filled in first.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessDataDictionaryModify : IBusinessLogic
    {
        public DataDictionary DataDictionary { get; set; }

        public ProcessDataDictionaryModify()
        {
        }

        public void Invoke()
        {
            DataDictionaryAccess DataDictionaryAccess = new DataDictionaryAccess();
            DataDictionaryAccess.DataDictionary = this.DataDictionary;
            DataDictionaryAccess.Update();
        }
    }
}
