/*
 * A dialog that labels its title and buttons for the given language and returns a list of roles.
 * On OK it copies every role in lstRoles whose HasPermission is set into a new collection, passes
 * it to _stepRoleEdit, and closes with DialogResult true. Cancel closes with false and raises
 * nothing.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;
using FlowDesigner.ServiceReferenceData;

namespace FlowDesigner
{
    public partial class ChildWindowRoleList : ChildWindow
    {
        /// <summary>
        /// Raised once per OK click with the selected roles; a handler must be attached before OK
        /// is pressed, since it is invoked directly.
        /// </summary>
        public event StepRoleEdit _stepRoleEdit;

        public ChildWindowRoleList(int lang)
        {
            InitializeComponent();
            InitUI(lang);
        }

        private void InitUI(int lang) {
            // The int is cast to the Language enum; a value matching no case leaves the labels as
            // set in the markup.
            switch ((FlowDesigner.Language)lang) {
                case FlowDesigner.Language.zh:
                    this.Title = "角色列表";
                    CancelButton.Content = "取消";
                    OKButton.Content = "确定";
                    break;
                case FlowDesigner.Language.cht:
                    this.Title = "角色列表";
                    CancelButton.Content = "取消";
                    OKButton.Content = "確定";
                    break;
                case FlowDesigner.Language.en:
                    this.Title = "Roles List";
                    CancelButton.Content = "Cancel";
                    OKButton.Content = "OK";
                    break;
                case FlowDesigner.Language.ja:
                    this.Title = "ロールのリスト";
                    CancelButton.Content = "取り消す";
                    OKButton.Content = "決定する";
                    break;
                case FlowDesigner.Language.ko:
                    this.Title = "역할 목록";
                    CancelButton.Content = "취소";
                    OKButton.Content = "를 결정";
                    break;               

            }
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            //roles
            ObservableCollection<RoleInfo> roles = new ObservableCollection<RoleInfo>();
            RoleInfo rf = new RoleInfo();
            // Items are read in list order, so the resulting collection keeps the on-screen order
            // of the checked roles.
            for (int i = 0; i < this.lstRoles.Items.Count; i++) {
                RoleInfo r = (RoleInfo)this.lstRoles.Items[i];
                if (r.HasPermission){
                    // Each selected role is copied field by field into a new RoleInfo, so the
                    // handler receives distinct objects rather than the list's own items.
                    rf = new RoleInfo();
                    rf.RoleID = r.RoleID;
                    rf.RoleName1 = r.RoleName1;
                    rf.RoleName2 = r.RoleName2;
                    rf.RoleName3 = r.RoleName3;
                    rf.RoleName4 = r.RoleName4;
                    rf.RoleName5 = r.RoleName5;
                    rf.SystemPreset = r.SystemPreset;
                    rf.RoleType = r.RoleType;

                    roles.Add(rf);
                }
            }

            // If no role is checked, the handler still gets an empty collection.
            _stepRoleEdit(roles);
            
            this.DialogResult = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
    }
}
