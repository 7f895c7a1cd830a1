using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    /// 业务功能：删除数据字典子类型。
    /// </summary>
    public class ProcessSubDictionaryRemove : IBusinessLogic
    {
        /// <summary>
        /// Deletes the sub-dictionary entry given by SubDictionary. Nothing is returned.
        /// </summary>
        public SubDictionary SubDictionary { get; set; }

        public ProcessSubDictionaryRemove()
        {
        }

        public void Invoke()
        {
            SubDictionaryAccess access = new SubDictionaryAccess();
            access.SubDictionary = this.SubDictionary;
            access.Delete();
        }
    }
}
