/*
 * Shows a color picker dialog whose button captions and title depend on a language code, and
 * passes the picked color to _selectedColor subscribers when OK is pressed. Both buttons close the
 * dialog by setting DialogResult.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace FormDesigner
{
    public partial class ChildWindowColor : ChildWindow
    {
        public event SelectedColor _selectedColor;

        /// <summary>
        /// A lang of 3 sets English captions, and 1, 2, 4 and 5 set other localized text. Any other
        /// value keeps the captions from the XAML. InitializeComponent must run first, because it
        /// creates the buttons this switch writes to.
        /// </summary>
        public ChildWindowColor(int lang)
        {
            this.InitializeComponent();
            switch (lang)
            {
                case 1:
                    CancelButton.Content = "取消";
                    OKButton.Content = "确定";
                    this.Title = "颜色选择";
                    break;
                case 2:
                    CancelButton.Content = "取消";
                    OKButton.Content = "確定";
                    this.Title = "顏色選擇";
                    break;
                case 3:
                    CancelButton.Content = "Cancel";
                    OKButton.Content = "OK";
                    this.Title = "Color Selection";
                    break;
                case 4:
                    CancelButton.Content = "取り消す";
                    OKButton.Content = "決定する";
                    this.Title = "色選択";
                    break;
                case 5:
                    CancelButton.Content = "취소";
                    OKButton.Content = "를 결정";
                    this.Title = "색상 선택";
                    break;
                default:
                    break;
            }
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // Subscribers get the color before DialogResult is set, because setting DialogResult
            // closes the ChildWindow.
            _selectedColor(colorpicker.SelectedColor);
            this.DialogResult = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
    }
}
