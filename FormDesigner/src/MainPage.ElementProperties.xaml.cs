/*
 * Builds and edits the controls of a form designer. It rebuilds a ComboBox from XML, creates a
 * default control when a palette item is released over the workzone, and applies edits from the
 * property panels to the selected element. Three fields carry state between handlers: objectSample
 * marks which palette item is being dragged, objectMoveSource holds an element being moved, and
 * objectElement receives each search result from FindInVisualTree. Every property handler clears
 * objectElement, searches spWorkzone for the name shown in lblElementName, then changes what it
 * found, so lblElementName must hold the selected element's generated name.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using SilverlightContrib.Controls;

// using SPAMP;   (a namespace that exists nowhere)
// using SPCommon;   (a namespace that exists nowhere)
using System.IO.IsolatedStorage;
using System.Windows.Markup;
using System.Windows.Controls.Primitives;
using System.Windows.Browser;
using Microsoft.Win32;
using System.Text.RegularExpressions;
using System.Xml;

namespace FormDesigner
{
    public partial class MainPage : UserControl
    {
        /// <summary>
        /// Builds a ComboBox from the reader's current element and appends it to ParentObject. It
        /// reads that element's attributes first, then advances the same reader through the nested
        /// ComboBoxItem elements. On return the reader sits on the ComboBox end tag, or at end of
        /// input if there is none. Width and Height go through int.Parse, so a value such as
        /// "100.5" throws.
        /// </summary>
        public void initFormContent_ComboBox(XmlReader xaml, Panel ParentObject)
        {
            ComboBox _ComboBox = new ComboBox();
            int iPos = 0;
            for (iPos = 0; iPos < xaml.AttributeCount; iPos++)
            {
                xaml.MoveToAttribute(iPos);
                //获取宽度
                if (xaml.Name == "Width")
                {
                    _ComboBox.Width = int.Parse(xaml.Value);
                }
                //获取高度
                else if (xaml.Name == "Height")
                {
                    _ComboBox.Height = int.Parse(xaml.Value);
                }
                //获取名称
                else if (xaml.Name == "xName")
                {
                    _ComboBox.Name = xaml.Value;
                }
                //获取tag值
                else if (xaml.Name == "Tag")
                {
                    _ComboBox.Tag = xaml.Value;
                }
                //获取margin
                else if (xaml.Name == "Margin")
                {
                    // Margin must hold four comma-separated numbers in left, top, right, bottom
                    // order: "1,2,3,4" gives left 1, top 2, right 3 and bottom 4. Fewer than four
                    // parts throws IndexOutOfRangeException.
                    string[] sMar = Regex.Split(xaml.Value, ",");
                    _ComboBox.Margin = new Thickness(
                        double.Parse(sMar[0]),
                        double.Parse(sMar[1]),
                        double.Parse(sMar[2]),
                        double.Parse(sMar[3])
                        );
                }
                //获取横方向对齐方式
                else if (xaml.Name == "HorizontalAlignment")
                {
                    // Only these four exact spellings are matched, with case significant; any
                    // other value keeps the control's default alignment.
                    if (xaml.Value == "Left")
                        _ComboBox.HorizontalAlignment = HorizontalAlignment.Left;
                    else if (xaml.Value == "Center")
                        _ComboBox.HorizontalAlignment = HorizontalAlignment.Center;
                    else if (xaml.Value == "Right")
                        _ComboBox.HorizontalAlignment = HorizontalAlignment.Right;
                    else if (xaml.Value == "Stretch")
                        _ComboBox.HorizontalAlignment = HorizontalAlignment.Stretch;
                }
            }
            // Passing true for handledEventsToo lets the designer see clicks that the ComboBox
            // itself marks as handled; a plain += subscription would not fire for those clicks.
            _ComboBox.AddHandler(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventHandler(combobox_MouseLeftButtonDown), true);
            

            // Zero-based position of the current ComboBoxItem, used as the value for
            // SelectedIndex.
            int _iPos = 0;
            while (xaml.Read())
            {
                // Stopping at the ComboBox end tag keeps the reader from consuming elements that
                // belong after this control.
                if (xaml.NodeType == XmlNodeType.EndElement && xaml.LocalName == "ComboBox")
                {
                    break;
                }
                if (xaml.NodeType == XmlNodeType.Element && xaml.LocalName == "ComboBoxItem")
                {
                    for (int i = 0; i < xaml.AttributeCount; i++)
                    {
                        xaml.MoveToAttribute(i);
                        //获取内容
                        if (xaml.Name == "Content")
                        {
                            // Each Content attribute adds a plain string item, so the items hold
                            // the text and not ComboBoxItem objects.
                            _ComboBox.Items.Add(xaml.Value);
                        }
                        //是否选中
                        else if (xaml.Name == "IsSelected")
                        {
                            // Only the attribute's name is checked, not its value. If several
                            // items carry IsSelected, the last one read sets the final index.
                            _ComboBox.SelectedIndex = _iPos;
                        }
                    }
                    _iPos++;
                }
                // The position counts only ComboBoxItem start elements, so whitespace, end tags
                // or other nodes between items leave it matching the item count.
            }

            ParentObject.Children.Add(_ComboBox);
        }
        /// <summary>
        /// Appends display-name and family-name pairs to the caller's list without clearing it
        /// first, so a second call adds every entry again. For most Latin fonts the two strings are
        /// equal; for several East Asian fonts FontName holds a localized label while FontValue
        /// holds the family name.
        /// </summary>
        private void initFontFamily(List<SFonts> _list)
        {
            _list.Add(new SFonts() { FontName = "Arial Black", FontValue = "Arial Black" });
            _list.Add(new SFonts() { FontName = "Arial Unicode MS", FontValue = "Arial Unicode MS" });
            _list.Add(new SFonts() { FontName = "Calibri", FontValue = "Calibri" });
            _list.Add(new SFonts() { FontName = "Cambria", FontValue = "Cambria" });
            _list.Add(new SFonts() { FontName = "Cambria Math", FontValue = "Cambria Math" });
            _list.Add(new SFonts() { FontName = "Comic Sans MS", FontValue = "Comic Sans MS" });
            _list.Add(new SFonts() { FontName = "Consolas", FontValue = "Consolas" });
            _list.Add(new SFonts() { FontName = "Constantia", FontValue = "Constantia" });
            _list.Add(new SFonts() { FontName = "Corbel", FontValue = "Corbel" });
            _list.Add(new SFonts() { FontName = "Courier New", FontValue = "Courier New" });
            _list.Add(new SFonts() { FontName = "Georgia", FontValue = "Georgia" });
            _list.Add(new SFonts() { FontName = "Lucida Grande", FontValue = "Lucida Grande" });
            _list.Add(new SFonts() { FontName = "Lucida Sans Unicode", FontValue = "Lucida Sans Unicode" });
            _list.Add(new SFonts() { FontName = "Segoe UI", FontValue = "Segoe UI" });
            _list.Add(new SFonts() { FontName = "Tahoma", FontValue = "Tahoma" });
            _list.Add(new SFonts() { FontName = "Times New Roman", FontValue = "Times New Roman" });
            _list.Add(new SFonts() { FontName = "Trebuchet MS", FontValue = "Trebuchet MS" });
            _list.Add(new SFonts() { FontName = "Wingdings", FontValue = "Wingdings" });
            _list.Add(new SFonts() { FontName = "Wingdings 2", FontValue = "Wingdings 2" });
            _list.Add(new SFonts() { FontName = "Wingdings 3", FontValue = "Wingdings 3" });
            _list.Add(new SFonts() { FontName = "Batang", FontValue = "Batang" });
            _list.Add(new SFonts() { FontName = "Meiryo", FontValue = "Meiryo" });
            _list.Add(new SFonts() { FontName = "MS Gothic", FontValue = "MS Gothic" });
            _list.Add(new SFonts() { FontName = "MS Mincho", FontValue = "MS Mincho" });
            _list.Add(new SFonts() { FontName = "MS PGothic", FontValue = "MS PGothic" });
            _list.Add(new SFonts() { FontName = "MS PMincho", FontValue = "MS PMincho" });
            _list.Add(new SFonts() { FontName = "新細明體", FontValue = "PMingLiU" });
            _list.Add(new SFonts() { FontName = "宋体", FontValue = "SimSun" });
            _list.Add(new SFonts() { FontName = "BatangChe", FontValue = "BatangChe" });
            _list.Add(new SFonts() { FontName = "標楷體", FontValue = "DFKai-SB" });
            _list.Add(new SFonts() { FontName = "Dotum", FontValue = "Dotum" });
            _list.Add(new SFonts() { FontName = "DutumChe", FontValue = "DutumChe" });
            _list.Add(new SFonts() { FontName = "仿宋", FontValue = "FangSong" });
            _list.Add(new SFonts() { FontName = "GulimChe", FontValue = "GulimChe" });
            _list.Add(new SFonts() { FontName = "Gungsuh", FontValue = "Gungsuh" });
            _list.Add(new SFonts() { FontName = "GungsuhChe", FontValue = "GungsuhChe" });
            _list.Add(new SFonts() { FontName = "楷体", FontValue = "KaiTi" });
            _list.Add(new SFonts() { FontName = "隶书", FontValue = "LiSu" });
            _list.Add(new SFonts() { FontName = "Malgun Gothic", FontValue = "Malgun Gothic" });
            _list.Add(new SFonts() { FontName = "微软正黑体", FontValue = "Microsoft JhengHei" });
            _list.Add(new SFonts() { FontName = "微软雅黑", FontValue = "Microsoft YaHei" });
            _list.Add(new SFonts() { FontName = "细明体", FontValue = "MingLiU" });
            _list.Add(new SFonts() { FontName = "MingLiu_HKSCS", FontValue = "MingLiu_HKSCS" });
            _list.Add(new SFonts() { FontName = "MingLiu_HKSCS-ExtB", FontValue = "MingLiu_HKSCS-ExtB" });
            _list.Add(new SFonts() { FontName = "MingLiu-ExtB", FontValue = "MingLiu-ExtB" });
            _list.Add(new SFonts() { FontName = "MS UI Gothic", FontValue = "MS UI Gothic" });
            _list.Add(new SFonts() { FontName = "宋体(等宽)", FontValue = "NSimSun" });
            _list.Add(new SFonts() { FontName = "NSimSun-18030", FontValue = "NSimSun-18030" });
            _list.Add(new SFonts() { FontName = "PMingLiu-ExtB", FontValue = "PMingLiu-ExtB" });
            _list.Add(new SFonts() { FontName = "黑体", FontValue = "SimHei" });
            _list.Add(new SFonts() { FontName = "SimSun-18030", FontValue = "SimSun-18030" });
            _list.Add(new SFonts() { FontName = "新宋体", FontValue = "SimSun-ExtB" });
            _list.Add(new SFonts() { FontName = "华文彩云", FontValue = "STCaiyun" });
            _list.Add(new SFonts() { FontName = "华文琥珀", FontValue = "STHupo" });
            _list.Add(new SFonts() { FontName = "华文隶书", FontValue = "STLiti" });
            _list.Add(new SFonts() { FontName = "华文新魏", FontValue = "STXinwei" });
            _list.Add(new SFonts() { FontName = "华文行楷", FontValue = "STXingkai" });
            _list.Add(new SFonts() { FontName = "幼圆", FontValue = "YouYuan" });
            _list.Add(new SFonts() { FontName = "AppleGothic", FontValue = "AppleGothic" });
            _list.Add(new SFonts() { FontName = "Gulim", FontValue = "Gulim" });
            _list.Add(new SFonts() { FontName = "Hiragino Kaku Gothic Pro", FontValue = "Hiragino Kaku Gothic Pro" });
            _list.Add(new SFonts() { FontName = "STHeiti", FontValue = "STHeiti" });
        }
        //隐藏所有的Stackpanel
        private void HideAllStackPanel()
        {
            // Collapses all fourteen property panels so that a caller can then show only those
            // that fit the newly selected element type; cellPropertyFind, for example, shows
            // spCellProperty afterwards.
            spCommonProperty.Visibility = Visibility.Collapsed;
            spNameProperty.Visibility = Visibility.Collapsed;
            spFormatProperty.Visibility = Visibility.Collapsed;
            spMarginProperty.Visibility = Visibility.Collapsed;
            spGridProperty.Visibility = Visibility.Collapsed;
            spLabelProperty.Visibility = Visibility.Collapsed;
            spAlignProperty.Visibility = Visibility.Collapsed;
            spVAlignProperty.Visibility = Visibility.Collapsed;
            spFontStyleProperty.Visibility = Visibility.Collapsed;
            spUnderlineProperty.Visibility = Visibility.Collapsed;
            spCellProperty.Visibility = Visibility.Collapsed;
            spTextBoxProperty.Visibility = Visibility.Collapsed;
            spComboBoxProperty.Visibility = Visibility.Collapsed;
            spHyperlinkProperty.Visibility = Visibility.Collapsed;
        }
        //元素边距
        private void txtElementMargin_TextChanged(object sender, TextChangedEventArgs e)
        {
            //在子元素树中寻找name符合要求的元素
            objectElement = null;
            // Clearing objectElement first matters because FindInVisualTree assigns it only on a
            // match; without the reset, a miss would leave an element from an earlier search in
            // place.
            FindInVisualTree(0, (DependencyObject)FindName("spWorkzone"), lblElementName.Text);
            if (objectElement != null)
            {
                FrameworkElement element = objectElement as FrameworkElement;
                try
                {
                    // All four boxes are parsed together. While the user is typing, an empty or
                    // partial entry such as "-" throws, the catch ignores it, and the previous
                    // margin stays until every box parses.
                    element.Margin =
                        new Thickness(double.Parse(txtElementLeftMargin.Text), double.Parse(txtElementTopMargin.Text),
                        double.Parse(txtElementRightMargin.Text), double.Parse(txtElementBottomMargin.Text));
                }
                catch
                {

                }
            }
        }
        //删除元素
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            //在子元素树中寻找name符合要求的元素
            objectElement = null;
            // Same lookup as the other handlers: the element whose Name equals the text in
            // lblElementName, searched from spWorkzone down.
            FindInVisualTree(0, (DependencyObject)FindName("spWorkzone"), lblElementName.Text);
            if (objectElement != null)
            {
                FrameworkElement element = objectElement as FrameworkElement;
                // Only elements directly inside a Panel are removed. Elements hosted by other
                // container types stay in the tree, although the label and panels below are still
                // reset.
                if (element.Parent is Panel)
                {
                    ((Panel)(element.Parent)).Children.Remove(element);
                }
                // Clearing the label removes the selection, so later property edits find nothing
                // until another element is selected.
                lblElementName.Text = "";

                this.HideAllStackPanel();
            }
        }
        //元素宽度
        private void txtElementWidth_TextChanged(object sender, TextChangedEventArgs e)
        {
            //在子元素树中寻找name符合要求的元素
            objectElement = null;
            FindInVisualTree(0, (DependencyObject)FindName("spWorkzone"), lblElementName.Text);
            if (objectElement != null)
            {
                FrameworkElement element = objectElement as FrameworkElement;
                try
                {
                    // Width uses int.Parse, so a decimal such as "80.5" throws and is ignored
                    // here, leaving the width unchanged.
                    element.Width = int.Parse(txtElementWidth.Text);
                }
                catch
                {

                }
            }
        }
        //元素高度
        private void txtElementHeight_TextChanged(object sender, TextChangedEventArgs e)
        {
            //在子元素树中寻找name符合要求的元素
            objectElement = null;
            FindInVisualTree(0, (DependencyObject)FindName("spWorkzone"), lblElementName.Text);
            if (objectElement != null)
            {
                FrameworkElement element = objectElement as FrameworkElement;

                try
                {
                    // As with width, only whole numbers are applied; anything int.Parse rejects
                    // leaves the height as it was.
                    element.Height = int.Parse(txtElementHeight.Text);
                }
                catch
                {

                }
            }
        }
        //元素名
        private void txtElementName_TextChanged(object sender, TextChangedEventArgs e)
        {
            //在子元素树中寻找name符合要求的元素
            objectElement = null;
            FindInVisualTree(0, (DependencyObject)FindName("spWorkzone"), lblElementName.Text);
            if (objectElement != null)
            {
                FrameworkElement element = objectElement as FrameworkElement;
                // The text is stored in Tag, not in Name. Name stays the generated key that every
                // lookup uses, so renaming here never breaks the selection.
                element.Tag = txtElementName.Text;
            }
        }
        /// <summary>
        /// Shows the cell panel for an element placed inside a WrapPanel, which sits in a
        /// StackPanel inside a Border. Grid row and column spans are attached to that Border. Each
        /// cast assumes this exact nesting.
        /// </summary>
        private void cellPropertyFind(FrameworkElement obj)
        {
            spCellProperty.Visibility = Visibility.Visible;
            WrapPanel _wrapPanel = obj.Parent as WrapPanel;
            StackPanel _stackPanel = _wrapPanel.Parent as StackPanel;
            Border _border = _stackPanel.Parent as Border;

            wpRowSpan.IsReadOnly = false;
            // The row span is shown as stored, while the column span is converted as (span + 1) /
            // 2 with integer division. A stored span of 5 shows as 3, and a span of 1 shows as 1.
            wpRowSpan.Text = Grid.GetRowSpan(_border).ToString();
            wpColSpan.IsReadOnly = false;
            wpColSpan.Text = ((Grid.GetColumnSpan(_border) + 1) / 2).ToString();

            // The text value comes from the StackPanel's brush, shown as Color.ToString in
            // #AARRGGBB form, while the swatch copies the WrapPanel's brush. The cast throws if
            // that background is not a SolidColorBrush.
            SolidColorBrush _bg = (SolidColorBrush)_stackPanel.Background;
            txtCellColorValue.Text = _bg.Color.ToString();
            txtCellColor.Background = _wrapPanel.Background;
            
        }
        /// <summary>
        /// Highlights whichever of the three vertical-alignment buttons matches the panel. Stretch,
        /// or any other value, leaves all three unhighlighted.
        /// </summary>
        private void WrapPanelVerticalAlignmentSetting(WrapPanel wp)
        {
            if (wp.VerticalAlignment == VerticalAlignment.Top)
            {
                imgBorderStyleChange(imgTextAlignTopBorder, 1);
                imgBorderStyleChange(imgTextAlignMiddleBorder, 0);
                imgBorderStyleChange(imgTextAlignBottomBorder, 0);
            }
            else if (wp.VerticalAlignment == VerticalAlignment.Center)
            {
                imgBorderStyleChange(imgTextAlignTopBorder, 0);
                imgBorderStyleChange(imgTextAlignMiddleBorder, 1);
                imgBorderStyleChange(imgTextAlignBottomBorder, 0);
            }
            else if (wp.VerticalAlignment == VerticalAlignment.Bottom)
            {
                imgBorderStyleChange(imgTextAlignTopBorder, 0);
                imgBorderStyleChange(imgTextAlignMiddleBorder, 0);
                imgBorderStyleChange(imgTextAlignBottomBorder, 1);
            }
            else
            {
                imgBorderStyleChange(imgTextAlignTopBorder, 0);
                imgBorderStyleChange(imgTextAlignMiddleBorder, 0);
                imgBorderStyleChange(imgTextAlignBottomBorder, 0);
            }
        }
        #region
        /// <summary>
        /// Depth-first search for the Grid whose attached ContextMenu is this exact menu instance,
        /// compared by reference. The depth argument is passed along but never read.
        /// </summary>
        private void FindInVisualTree(int depth, DependencyObject obj, ContextMenu cmenu)
        {
            // A matching Grid ends this branch without searching its children, but sibling
            // branches are still visited, so a later match in traversal order would overwrite
            // objectElement.
            if (obj is Grid && object.ReferenceEquals(ContextMenuService.GetContextMenu(obj), cmenu))
            {
                objectElement = obj;
                return;
            }
            for (int count = 0; count < VisualTreeHelper.GetChildrenCount(obj); count++)
            {
                FindInVisualTree(depth + 1, VisualTreeHelper.GetChild(obj, count), cmenu);
            }
        }
        //在元素树中寻找元素
        private void FindInVisualTree(int depth, DependencyObject obj, string elementName)
        {
            // Names are compared as strings, and the search does not stop at the first hit: any
            // later element in depth-first order with the same name replaces it. Generated Guid
            // names keep such duplicates from arising among created controls.
            if (obj.GetValue(NameProperty).ToString() == elementName)
            {
                objectElement = obj;
                return;
            }
            for (int count = 0; count < VisualTreeHelper.GetChildrenCount(obj); count++)
            {
                FindInVisualTree(depth + 1, VisualTreeHelper.GetChild(obj, count), elementName);
            }
        }
        /// <summary>
        /// Style 1 marks a button as selected with a 2-pixel border and yellow fill, and style 0
        /// restores a 1-pixel border and white fill. Any other value leaves the border unchanged.
        /// </summary>
        private void imgBorderStyleChange(Border border, int style)
        {
            if (style == 1)
            {
                border.BorderThickness = new Thickness(2);
                border.Background = new SolidColorBrush(Colors.Yellow);
            }
            else if (style == 0)
            {
                border.BorderThickness = new Thickness(1);
                border.Background = new SolidColorBrush(Colors.White);
            }
        }
        #endregion
        //把颜色转换成Color
        private Color ToColor(string colorName)
        {
            // A single leading "#" is optional; the rest must be hexadecimal digits, or int.Parse
            // throws FormatException.
            if (colorName.StartsWith("#"))
            {
                colorName = colorName.Replace("#", string.Empty);
            }
            // Each channel is one byte shifted out of the parsed integer. For "#FF112233" the
            // parse yields a negative int, and the arithmetic shift with the 255 mask still gives
            // A=255, R=17, G=34, B=51.
            int v = int.Parse(colorName, System.Globalization.NumberStyles.HexNumber);
            return new Color()
            {
                A = Convert.ToByte((v >> 24) & 255),
                R = Convert.ToByte((v >> 16) & 255),
                G = Convert.ToByte((v >> 8) & 255),
                B = Convert.ToByte((v >> 0) & 255)
            };
        }

        /// <summary>
        /// Handles a drop on the workzone. If a palette item was pressed first, objectSample holds
        /// a sample of the chosen type, and a fresh default control of that type is appended to the
        /// end of spWorkzone. Only the sample's runtime type matters; the sample object itself is
        /// never added.
        /// </summary>
        private void borderWorkzoneRoot_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // TextBlock is tested before the else-if chain, and each type is tested at most once,
            // so exactly one control at most is created per release.
            if (objectSample is TextBlock)//其他控件
            {
                TextBlock txt = this.TextBlockInit();
                spWorkzone.Children.Add(txt);
            }
            else
            {
                if (objectSample is Grid)//表格
                {
                    // The table dialog receives 3 by default; a query-string key named "lang"
                    // replaces it with its parsed value, and a non-numeric value makes int.Parse
                    // throw.
                    int _Count = 3;
                    foreach (string key in HtmlPage.Document.QueryString.Keys)
                    {
                        if (key == "lang")
                        {
                            _Count = int.Parse(HtmlPage.Document.QueryString[key]);
                        }
                    }
                    ChildWindowTable _ChildWindowTable = new ChildWindowTable(_Count);
                    // Nothing is added to the workzone here. The table is built later, when the
                    // dialog raises _tableArg and cw__tableArg runs.
                    _ChildWindowTable._tableArg += new TableArg(cw__tableArg);
                    _ChildWindowTable.Show();
                }
                else if (objectSample is TextBox)
                {
                    TextBox txt = TextBoxInit();
                    spWorkzone.Children.Add(txt);
                }
                else if (objectSample is DatePicker)
                {
                    DatePicker date = DatePickerInit();
                    spWorkzone.Children.Add(date);
                }
                else if (objectSample is ComboBox)
                {
                    ComboBox combo = ComboBoxInit();
                    spWorkzone.Children.Add(combo);
                }
                else if (objectSample is CheckBox)
                {
                    CheckBox check = CheckBoxInit();
                    spWorkzone.Children.Add(check);
                }
                else if (objectSample is RadioButton)
                {
                    RadioButton radio = RadioButtonInit();
                    spWorkzone.Children.Add(radio);
                }
                else if (objectSample is HyperlinkButton)
                {
                    HyperlinkButton _HyperlinkButton = HyperlinkButtonInit();
                    spWorkzone.Children.Add(_HyperlinkButton);
                }
            }
            //移动控件
           
            if (objectMoveSource != null)
            {
                // An element being moved is reparented to the end of spWorkzone when it lives in
                // another panel. One already in spWorkzone keeps its place, because removing it
                // and adding it again would only change its order.
                FrameworkElement f_MoveSource = objectMoveSource as FrameworkElement;
                Panel p = f_MoveSource.Parent as Panel;

                if (p != spWorkzone)
                {
                    p.Children.Remove(f_MoveSource);
                    spWorkzone.Children.Add(f_MoveSource);
                }
            }
        }
        

        /// <summary>
        /// Each of the Init methods below gives its control a fresh Guid string as its Name, which
        /// is the unique key that lblElementName and FindInVisualTree use to find it again. The
        /// hyperlink keeps its address in Tag and opens with TargetName "_blank".
        /// </summary>
        private HyperlinkButton HyperlinkButtonInit()
        {
            HyperlinkButton _HyperlinkButton = new HyperlinkButton();
            _HyperlinkButton.Name = Guid.NewGuid().ToString();
            _HyperlinkButton.Content = "超链接";
            _HyperlinkButton.Margin = new Thickness(2);
            _HyperlinkButton.HorizontalAlignment = HorizontalAlignment.Left;
            _HyperlinkButton.Tag = "http://www.sample-site.example/";
            _HyperlinkButton.TargetName = "_blank";
            _HyperlinkButton.FontSize = 12;
            _HyperlinkButton.FontFamily = new FontFamily("Arial Black");
            // The click handler is added with handledEventsToo set to true, because the button
            // consumes left-button presses itself and a plain += subscription would not see them.
            _HyperlinkButton.AddHandler(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventHandler(hyperlinkbutton_MouseLeftButtonDown), true);

            return _HyperlinkButton;
        }
        /// <summary>
        /// A default radio button with empty Tag, left alignment and font size 12, selectable
        /// through the same handled-events registration.
        /// </summary>
        private RadioButton RadioButtonInit()
        {
            RadioButton radio = new RadioButton();
            radio.Name = Guid.NewGuid().ToString();
            radio.Margin = new Thickness(2);
            radio.Tag = "";
            radio.HorizontalAlignment = HorizontalAlignment.Left;
            radio.Content = "单选按钮";
            radio.FontSize = 12;
            radio.FontFamily = new FontFamily("Arial Black");
            radio.AddHandler(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventHandler(radiobutton_MouseLeftButtonDown), true);

            return radio;
        }

        /// <summary>
        /// A default check box built the same way as the radio button, with its own click handler.
        /// </summary>
        private CheckBox CheckBoxInit()
        {
            CheckBox check = new CheckBox();
            check.Name = Guid.NewGuid().ToString();
            check.Margin = new Thickness(2);
            check.Tag = "";
            check.HorizontalAlignment = HorizontalAlignment.Left;
            check.Content = "复选框";
            check.FontSize = 12;
            check.FontFamily = new FontFamily("Arial Black");
            check.AddHandler(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventHandler(checkbox_MouseLeftButtonDown), true);

            return check;
        }

        /// <summary>
        /// A fixed 100 by 22 size is set explicitly so the empty ComboBox is visible and easy to
        /// click in the workzone.
        /// </summary>
        private ComboBox ComboBoxInit()
        {
            ComboBox combo = new ComboBox();
            combo.Name = Guid.NewGuid().ToString();
            combo.Margin = new Thickness(2);
            combo.Tag = "";
            combo.HorizontalAlignment = HorizontalAlignment.Left;
            combo.Width = 100.0;
            combo.Height = 22.0;
            combo.AddHandler(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventHandler(combobox_MouseLeftButtonDown), true);

            return combo;
        }
        /// <summary>
        /// A single-line text box: Enter is not accepted, wrapping is off and both scrollbars are
        /// disabled.
        /// </summary>
        private TextBox TextBoxInit()
        {
            TextBox txt = new TextBox();
            txt.Height = 25;
            txt.Width = 100;
            txt.Text = "";
            txt.Name = Guid.NewGuid().ToString();
            txt.Margin = new Thickness(2);
            txt.HorizontalAlignment = HorizontalAlignment.Left;
            txt.AddHandler(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventHandler(textbox_MouseLeftButtonDown), true);
            txt.Tag = "";
            txt.AcceptsReturn = false;
            txt.TextWrapping = TextWrapping.NoWrap;
            txt.HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled;
            txt.VerticalScrollBarVisibility = ScrollBarVisibility.Disabled;

            return txt;
        }

        /// <summary>
        /// A TextBlock does not handle mouse presses itself, so plain += subscriptions are enough
        /// here, unlike the other controls. Setting TextDecorations to null starts the text with no
        /// underline. No Tag is assigned.
        /// </summary>
        private TextBlock TextBlockInit()
        {
            TextBlock txt = new TextBlock();
            txt.Text = "文本";
            txt.FontSize = 15;
            txt.Margin = new System.Windows.Thickness(2);
            txt.FontWeight = FontWeights.Normal;
            txt.MouseLeftButtonDown += new MouseButtonEventHandler(TextBlock_MouseLeftButtonDown);
            txt.MouseLeftButtonUp += new MouseButtonEventHandler(TextBlock_MouseLeftButtonUp);
            txt.Name = Guid.NewGuid().ToString();
            txt.HorizontalAlignment = HorizontalAlignment.Left;
            txt.TextWrapping = System.Windows.TextWrapping.Wrap;
            txt.FontFamily = new System.Windows.Media.FontFamily("Arial Black");
            txt.TextDecorations = null;

            return txt;
        }

        /// <summary>
        /// A date picker fixed at 150 by 25, with an empty Tag and left alignment.
        /// </summary>
        private DatePicker DatePickerInit()
        {
            DatePicker date = new DatePicker();
            date.Name = Guid.NewGuid().ToString();
            date.Tag = "";
            date.Width = 150;
            date.Height = 25;
            date.Margin = new System.Windows.Thickness(2);
            date.HorizontalAlignment = HorizontalAlignment.Left;
            date.AddHandler(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventHandler(datepicker_MouseLeftButtonDown), true);

            return date;
        }
        
        //设置moveobject=null
        private void UserControl_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Clearing both fields ends any drag, so a later release over the workzone creates or
            // moves nothing until a new press sets them again. The cursor goes back to Arrow from
            // the Wait cursor shown while dragging.
            objectSample = null;
            objectMoveSource = null;
            this.Cursor = Cursors.Arrow;
        }

        private void imgLabel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The new TextBlock is only a type marker for the drop handler; it is never shown, and
            // the control actually placed comes from TextBlockInit.
            TextBlock txt = new TextBlock();
            objectSample = txt;
            
            // The Wait cursor signals that a palette item is being carried until the mouse-up
            // handler resets it.
            this.Cursor = Cursors.Wait;
        }
    }
}
