/*
 * A StackPanel that carries a flow step's data: its parent and child links, its kind, its
 * countersign role and a memo. It also holds the form controls, users, workgroups and roles
 * attached to the step, plus its canvas position as strings. Every member is a plain auto-property
 * with no default, so the collections stay null until assigned. FlowXamlParser reads these
 * properties by name when saving.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;

namespace FlowDesigner
{
    public class StepPanel : StackPanel
    {
        /// <summary>
        /// Saved by member name, so renaming a member changes the stored text.
        /// </summary>
        public enum EnumType
        {
            StartStep = 0,
            IntermediateStep = 1,
            EndStep = 2
        }
        //1-开始会签步骤=CountersignType.StartStep；0-一般步骤=CountersignType.NormalStep；-1-结束会签步骤=CountersignType.EndStep；
        public enum EnumCountersignType
        {
            StartStep = 1,
            NormalStep = 0,
            EndStep = -1
        }


        /// <summary>
        /// The parser matches property names as strings, so renaming one silently drops its
        /// attribute from the saved XML.
        /// </summary>
        public ObservableCollection<RelationStep> ParentStep { get; set; }
        public ObservableCollection<RelationStep> ChildStep { get; set; }
        public EnumType StepType { get; set; }
        public EnumCountersignType CountersignType { get; set; }
        public string StepMemo { get; set; }
        public ObservableCollection<FlowDesigner.ServiceReferenceData.ControlInfo> FormControls { get; set; }
        public ObservableCollection<FlowDesigner.ServiceReferenceData.UserInfo> EndUserList 
        { get; set; }
        public ObservableCollection<FlowDesigner.ServiceReferenceData.WorkgroupInfo> WorkgroupList { get; set; }
        public ObservableCollection<FlowDesigner.ServiceReferenceData.RoleInfo> RoleList { get; set; }
        /// <summary>
        /// Position is kept as text and written verbatim, with no numeric check.
        /// </summary>
        public string CLeft { get; set; }
        public string CTop { get; set; }
    }
}
