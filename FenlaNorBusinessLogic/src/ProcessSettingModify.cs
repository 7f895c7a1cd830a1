/*
 * Saves a setting: Invoke passes Setting to a new SettingAccess and calls Update, so Setting must
 * be filled in first.
 */
using FenlaNor.Common;
using FenlaNor.DataAccess.Entity;

namespace FenlaNor.BusinessLogic
{
    public class ProcessSettingModify : IBusinessLogic
    {
        public Setting Setting { get; set; }

        public ProcessSettingModify()
        {
        }

        public void Invoke()
        {
            SettingAccess SettingAccess = new SettingAccess();
            SettingAccess.Setting = this.Setting;
            SettingAccess.Update();
        }
    }
}
