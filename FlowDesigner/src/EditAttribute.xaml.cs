/*
 * Declares callback types for reporting edits to a step: its type, countersign type or memo keyed
 * by step ID, or new user, workgroup or role collections.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;
using FlowDesigner.ServiceReferenceData;
namespace FlowDesigner
{
    public delegate void StepTypeEdit(string StepID, StepPanel.EnumType StepType);
    public delegate void StepCountersignEdit(string StepID, StepPanel.EnumCountersignType StepType);
    /// <summary>
    /// These three callbacks carry no step ID, only the new list.
    /// </summary>
    public delegate void StepUserEdit(ObservableCollection<UserInfo> userlist);
    public delegate void StepWorkgroupEdit(ObservableCollection<WorkgroupInfo> workgrouplist);
    public delegate void StepRoleEdit(ObservableCollection<RoleInfo> rolelist);
    public delegate void StepMemoEdit(string StepID, string memostr);
}
