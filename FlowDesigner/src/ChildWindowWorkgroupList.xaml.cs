/*
 * Shows a dialog of workgroups whose title and button captions are set from a numeric language
 * code at construction. On OK, it collects the listed workgroups whose HasPermission is true,
 * hands them to the _stepWorkgroupEdit handler and closes with a true result. Cancel closes with a
 * false result and raises nothing.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using FlowDesigner.ServiceReferenceData;

namespace FlowDesigner
{
    public partial class ChildWindowWorkgroupList : ChildWindow
    {
        public ChildWindowWorkgroupList(int lang)
        {
            InitializeComponent();
            // Runs after InitializeComponent because it writes to the Title, CancelButton and
            // OKButton that the XAML creates.
            InitUI(lang);
        }

        private void InitUI(int lang)
        {
            // Any code other than 1 to 5 matches no case, so the captions from the XAML stay as
            // they are.
            switch (lang)
            {
                case 1://zh-CHS
                    this.Title = "工作组列表";
                    this.CancelButton.Content = "取消";
                    this.OKButton.Content = "确定";
                    break;
                case 2://zh-CHT
                    this.Title = "工作組列表";
                    this.CancelButton.Content = "取消";
                    this.OKButton.Content = "確定";
                    break;
                case 3://en
                    this.Title = "Workgroup List";
                    this.CancelButton.Content = "Cancel";
                    this.OKButton.Content = "OK";
                    break;
                case 4://jpn
                    this.Title = "作業部会のリスト";
                    this.CancelButton.Content = "取り消す";
                    this.OKButton.Content = "決定する";
                    break;
                case 5://kor
                    this.Title = "그룹 목록 작업";
                    this.CancelButton.Content = "취소";
                    this.OKButton.Content = "를 결정";
                    break;
            }
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            ObservableCollection<WorkgroupInfo> workgroupArry = new ObservableCollection<WorkgroupInfo>();
            for (int i = 0; i < this.lstWorkgroups.Items.Count; i++)
            {
                // Each list item must be a WorkgroupInfo, or the cast throws.
                WorkgroupInfo item = (WorkgroupInfo)this.lstWorkgroups.Items[i];
                if (item.HasPermission == true)
                {
                    // Each copy carries only the ID, name and type, so every other property of the
                    // copy keeps its default value.
                    WorkgroupInfo workgroup = new WorkgroupInfo();
                    workgroup.WorkgroupID = item.WorkgroupID;
                    workgroup.WorkgroupName = item.WorkgroupName;
                    workgroup.WorkgroupType = item.WorkgroupType;
                    workgroupArry.Add(workgroup);
                }
            }
            // The handler receives the filtered list before DialogResult is set.
            _stepWorkgroupEdit(workgroupArry);
            this.DialogResult = true;
        }
        /// <summary>
        /// Receives the permitted workgroups when OK is clicked.
        /// </summary>
        public event StepWorkgroupEdit _stepWorkgroupEdit;
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
    }
}
