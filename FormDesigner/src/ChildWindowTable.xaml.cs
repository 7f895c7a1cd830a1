/*
 * A dialog that asks for a table's row and column counts, with its labels set from a language
 * code. The OK handler parses both text boxes and passes the two numbers to subscribers of the
 * public event, which is backed by a private delegate field. Only when that succeeds does the
 * dialog close with a true result; otherwise it shows the localized error text and stays open.
 */
using System.Windows;
using System.Windows.Controls;

namespace FormDesigner {
    public partial class ChildWindowTable : ChildWindow {
        event TableArg h;
        /// <summary>
        /// Stays empty for codes outside 1 to 5, so the error box then shows no text and the labels
        /// keep their XAML content.
        /// </summary>
        string strErrorMessage = "";

        public ChildWindowTable(int lang) {
            InitializeComponent();
            switch (lang) {
                case 1: //简体
                    lblTableProperty.Text = "表格属性"; lblRowNumber.Text = "行数："; lblColumnNumber.Text = "列数：";
                    strErrorMessage = "错误的行列数。";
                    CancelButton.Content = "取消"; OKButton.Content = "确定"; this.Title = "表格参数";
                    break;
                case 2: //繁体
                    lblTableProperty.Text = "表格屬性"; lblRowNumber.Text = "行數："; lblColumnNumber.Text = "列數：";
                    strErrorMessage = "錯誤的行列數。";
                    CancelButton.Content = "取消"; OKButton.Content = "確定"; this.Title = "表格參數";
                    break;
                case 3: //英文
                    lblTableProperty.Text = "Table Properties"; lblRowNumber.Text = "Number of rows:"; lblColumnNumber.Text = "Number of columns:";
                    strErrorMessage = "Error ranks number.";
                    CancelButton.Content = "Cancel"; OKButton.Content = "OK"; this.Title = "Table parameters";
                    break;
                case 4: //日文
                    lblTableProperty.Text = "表のプロパティ"; lblRowNumber.Text = "行の数："; lblColumnNumber.Text = "カラム数：";
                    strErrorMessage = "エラーランクは番号。";
                    CancelButton.Content = "取り消す"; OKButton.Content = "決定する"; this.Title = "フォームパラメータ";
                    break;
                case 5: //韩文
                    lblTableProperty.Text = "테이블 속성"; lblRowNumber.Text = "행의 수 :"; lblColumnNumber.Text = "열 수 :";
                    strErrorMessage = "오류 순위는 번호입니다.";
                    CancelButton.Content = "취소"; OKButton.Content = "를 결정"; this.Title = "테이블 매개 변수";
                    break;
                default:
                    break;

            }
        }
        /// <summary>
        /// Add and remove go to h, the field that OKButton_Click invokes.
        /// </summary>
        public event TableArg _tableArg { add { h += value; } remove { h -= value; } }

        private void OKButton_Click(object sender, RoutedEventArgs e) {
            try {
                // Both arguments are parsed before any handler runs, so input such as "3x" in
                // either box reaches the catch without calling subscribers. An exception thrown by
                // a handler also lands there.
                h(int.Parse(txtRows.Text), int.Parse(txtColumns.Text));
                // Set only after the handlers return, so the dialog closes only on accepted
                // values.
                this.DialogResult = true;
            } catch {
                MessageBox.Show(strErrorMessage);
            }
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e) { this.DialogResult = false; }

    }
}
