/*
 * Updates a sub data-dictionary entry by handing the caller's SubDictionary to SubDictionaryAccess
 * and calling Update.
 */
using FenlaNor.DataAccess.Entity;
using FenlaNor.Common;

namespace FenlaNor.BusinessLogic{
    /// <summary>
    /// 修改子数据字典。
    /// </summary>
    public class ProcessSubDictionaryModify: IBusinessLogic
    {
        #region Public Properties
        /// <summary>
        /// 获取或设置子数据字典。
        /// </summary>
        public SubDictionary SubDictionary { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// 初始化类的新实例。
        /// </summary>
        public ProcessSubDictionaryModify()
        {
            
        }

        /// <summary>
        /// 执行当前业务逻辑。
        /// </summary>
        public void Invoke()
        {
            SubDictionaryAccess access = new SubDictionaryAccess();
            // Must be set before Invoke. Nothing is validated or returned, so any exception from
            // Update reaches the caller.
            access.SubDictionary = SubDictionary;
            access.Update();
        }
        #endregion
    }
}
