/*
 * A modal dialog that lists users in lstAllUsers and returns the flagged ones through the
 * _stepUserEdit event. Captions are set for language codes 1 to 5 after the XAML loads; other
 * codes keep the XAML text. On OK, every list item is read, and those with HasPermission true are
 * copied into new UserInfo objects. The copies keep only ID, name and department. They are passed
 * to the subscriber, and the dialog closes as accepted. Cancel closes it as rejected without
 * raising the event. Each list item must be a UserInfo, or the cast in the loop throws.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;

namespace FlowDesigner
{
    // i18n processed
    public partial class ChildWindowUserList : ChildWindow
    {
        /// <summary>
        /// The handler receives only the flagged users; the collection is empty, not null, when
        /// none are flagged.
        /// </summary>
        public delegate void StepUserEdit(ObservableCollection<FlowDesigner.ServiceReferenceData.UserInfo> o);
        public event StepUserEdit _stepUserEdit;

        public ChildWindowUserList(int lang)
        {
            InitializeComponent();
            InitUI(lang);
        }

        private void InitUI(int lang)
        {
            // Language
            switch (lang)
            {
                case 1:
                    this.Title = "用户列表";
                    CancelButton.Content = "取消";
                    OKButton.Content = "确定";
                    break;
                case 2:
                    this.Title = "用戶列表";
                    CancelButton.Content = "取消";
                    OKButton.Content = "確定";
                    break;
                case 3:
                    this.Title = "User Lists";
                    CancelButton.Content = "Cancel";
                    OKButton.Content = "OK";
                    break;
                case 4:
                    this.Title = "ユーザーリスト";
                    CancelButton.Content = "取り消す";
                    OKButton.Content = "決定する";
                    break;
                case 5:
                    this.Title = "사용자 목록";
                    CancelButton.Content = "취소";
                    OKButton.Content = "를 결정";
                    break;
            }
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            ObservableCollection<FlowDesigner.ServiceReferenceData.UserInfo> checkedUsers = new ObservableCollection<FlowDesigner.ServiceReferenceData.UserInfo>();
            FlowDesigner.ServiceReferenceData.UserInfo user = new FlowDesigner.ServiceReferenceData.UserInfo();
            for (int i = 0; i < lstAllUsers.Items.Count; i++)
            {
                FlowDesigner.ServiceReferenceData.UserInfo u = (FlowDesigner.ServiceReferenceData.UserInfo)lstAllUsers.Items[i];
                // HasPermission acts as the selection mark here; only items with it set to true
                // are copied.
                if (u.HasPermission)
                {
                    // A fresh object per user means the subscriber gets copies rather than the
                    // list's own items, and HasPermission on the copies is not assigned.
                    user = new FlowDesigner.ServiceReferenceData.UserInfo();
                    user.EndUserID = u.EndUserID;
                    user.EndUserName = u.EndUserName;
                    user.DepartmentName = u.DepartmentName;
                    checkedUsers.Add(user);
                }
            }
            // Raised unconditionally, so a subscriber must be attached before OK is pressed.
            _stepUserEdit(checkedUsers);
            this.DialogResult = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
    }
}
