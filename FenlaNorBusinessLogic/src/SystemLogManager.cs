/*
 * Writes operation log entries through one shared SystemLogManager. The static readonly field is
 * built once when the class initialises, the private constructor stops other instances, and
 * getInstance returns that one object.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    /// <summary>
    ///services to log operations
    /// </summary>
    public sealed class SystemLogManager
    {
        private SystemLogManager()
        {
        }

        private static readonly SystemLogManager objInstance=new SystemLogManager();

        public static SystemLogManager getInstance()
        {
            return objInstance;   
        }

        /// <summary>
        /// Each call builds a new SystemLog and SystemLogAccess, so the shared instance holds no
        /// per-call state.
        /// </summary>
        public void AddLog(string actiontype,string actionmessage,string creator)
        {
            SystemLog thisLog=new SystemLog();
            thisLog.ActionType=actiontype;
            thisLog.ActionMessage=actionmessage;
            thisLog.Creator=creator;

            SystemLogAccess thisAccess=new SystemLogAccess();
            thisAccess.SystemLog=thisLog;
            thisAccess.Add();

        }
    }
}
