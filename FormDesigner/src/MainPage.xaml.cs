/*
 * Builds the designer from the hosting HTML page: a form definition read from the page's "xmlstr"
 * element is passed to initForm when non-empty, and the "hidstatus" value decides whether the
 * message label (1) or the OK button (2) is hidden. The constructor then copies the workzone
 * margins and background colour into the property text boxes, runs initUI, and binds the font
 * combo box to a list filled by initFontFamily.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using System.Windows.Resources;
using System.Windows.Controls.Primitives;

namespace FormDesigner
{
    public partial class MainPage : UserControl
    {
        /// <summary>
        /// 初始化时的引用
        /// </summary>
        DependencyObject objectSample;

        /// <summary>
        /// 选择的工具对象
        /// </summary>
        DependencyObject objectElement;

        /// <summary>
        /// 移动时的对象引用
        /// </summary>
        DependencyObject objectMoveSource;

        /// <summary>
        /// 上一次的spWorkzone
        /// </summary>
        DependencyObject objectStackpanel;

        private string defaultThickness = "1,1,1,1";

        private int rowNumber;

        private int columnNumber;

        private bool leftright = true;

        private string rootspname = "spWorkzone";

        public MainPage()
        {
            InitializeComponent();

            HtmlElement ret = HtmlPage.Document.GetElementById("xmlstr");
            // A missing element only shows a message; construction still continues.
            if (ret != null)
            {
                string v = ret.GetAttribute("value");
                // An empty value skips initForm, so the workzone keeps its XAML-defined content.
                if (!string.IsNullOrEmpty(v))
                {
                    initForm(v);
                }
            }
            else
            {
                MessageBox.Show("Please use the correct way to start the editor.");
            }

            int isanonymous = 0;
            try
            {
                // A missing element or a non-integer value throws here, and the catch hides both
                // controls; any other number hides neither.
                isanonymous = int.Parse(HtmlPage.Document.GetElementById("hidstatus").GetAttribute("value"));
                if(isanonymous == 1)
                {
                    lblFormMessage.Visibility = Visibility.Collapsed;
                }
                else if(isanonymous == 2)
                {
                    okbtn.Visibility = Visibility.Collapsed;
                }
            }
            catch
            {
                okbtn.Visibility = Visibility.Collapsed;
                lblFormMessage.Visibility = Visibility.Collapsed;
            }
            txtFormLeftMargin.Text = spWorkzone.Margin.Left.ToString();
            txtFormRightMargin.Text = spWorkzone.Margin.Right.ToString();
            txtFormTopMargin.Text = spWorkzone.Margin.Top.ToString();
            txtFormBottomMargin.Text = spWorkzone.Margin.Bottom.ToString();

            // The cast requires the root border's background to be a SolidColorBrush; any other
            // brush throws.
            txtFormColorValue.Text = ((SolidColorBrush)borderWorkzoneRoot.Background).Color.ToString();
            txtFormColor.Background = borderWorkzoneRoot.Background;

            //循环初始化各控件
            initUI();
            List<SFonts> list = new List<SFonts>();
            // initFontFamily fills the list in place before binding, with FontName shown and
            // FontValue used as the selected value.
            initFontFamily(list);
            comboBoxFont.DataContext = list;
            comboBoxFont.DisplayMemberPath = "FontName";
            comboBoxFont.SelectedValuePath = "FontValue";
        }
    }
}
