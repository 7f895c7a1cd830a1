/*
 * A modal dialog for choosing the step that follows a given parent step, reporting the choice
 * through the _drawLine event. The constructor builds the XAML-defined controls and then sets
 * captions for language codes 1 to 5; any other code keeps the XAML captions. On OK, the
 * subscriber gets the parent ID from hidParentID and the chosen ID from cbStepList, but only when
 * both are non-empty. The dialog then closes as accepted. The caller must fill both controls and
 * subscribe to _drawLine before the user presses OK.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace FlowDesigner
{
    // i18n processed
    public partial class ChildWindowSpecifyNext : ChildWindow
    {
        /// <summary>
        /// The handler receives the parent step ID first and the chosen next step ID second.
        /// </summary>
        public delegate void DrawLine(string sParentID, string sChildID);
        public event DrawLine _drawLine;

        public ChildWindowSpecifyNext(int lang)
        {
            InitializeComponent();
            // Runs after InitializeComponent because txtStep and the buttons exist only once the
            // XAML has loaded.
            InitUI(lang);
        }

        private void InitUI(int lang)
        {
            // Language
            switch (lang)
            {
                case 1:
                    this.Title = "步骤选择";
                    this.txtStep.Text = "请指定后续步骤：";
                    CancelButton.Content = "取消";
                    OKButton.Content = "确定";
                    break;
                case 2:
                    this.Title = "步驟選擇";
                    this.txtStep.Text = "請指定後續步驟：";
                    CancelButton.Content = "取消";
                    OKButton.Content = "確定";
                    break;
                case 3:
                    this.Title = "Step Select";
                    this.txtStep.Text = "Please specify the next step:";
                    CancelButton.Content = "Cancel";
                    OKButton.Content = "OK";
                    break;
                case 4:
                    this.Title = "選択する手順";
                    this.txtStep.Text = "次の手順を指定してください：";
                    CancelButton.Content = "取り消す";
                    OKButton.Content = "決定する";
                    break;
                case 5:
                    this.Title = "선택하는 단계";
                    this.txtStep.Text = "다음 단계를 지정하십시오 :";
                    CancelButton.Content = "취소";
                    OKButton.Content = "를 결정";
                    break;
            }
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // If either ID is missing, no line is requested, yet the dialog still closes with
                // DialogResult true.
                if (this.cbStepList.SelectedValue != null && this.cbStepList.SelectedValue.ToString() != "" &&
                    this.hidParentID.Text != null && this.hidParentID.Text != "")
                {
                    // Invoking the event with no subscriber throws, which lands in the catch below
                    // and leaves the dialog open.
                    _drawLine(this.hidParentID.Text, this.cbStepList.SelectedValue.ToString());
                }
                // Reached only after the handler returns normally, so an exception thrown by the
                // handler keeps the window open.
                this.DialogResult = true;
            }
            catch
            {
                MessageBox.Show("error");
            }
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
    }
}
