/*
 * Handlers for the form designer's control palette and property panel in the partial MainPage.
 * Clicking a palette image stores a new control in objectSample and sets the Wait cursor. Clicking
 * a TextBox, DatePicker, ComboBox or CheckBox fills the panel from that control and writes its
 * Name to lblElementName. Each later edit uses that name as its key: the handler clears the shared
 * objectElement field, calls FindInVisualTree from spWorkzone, and changes the found element only
 * if it has the expected type or sits in a WrapPanel cell. Form-wide color and margin edits go
 * straight to borderWorkzoneRoot and spWorkzone, and exceptions from parsing half-typed input are
 * swallowed so the last good value stays.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Resources;
using System.Windows.Controls.Primitives;
using System.Windows.Browser;
using System.IO.IsolatedStorage;

namespace FormDesigner
{
    public partial class MainPage : UserControl
    {
        /// <summary>
        /// Callback for a color picked for a cell. The hex box and swatch are updated first, so
        /// they change even when the selected element is not in a cell. The cell itself is painted
        /// only when the element named in lblElementName sits directly in a WrapPanel.
        /// </summary>
        private void cw__cellselectedColor(Color strColor)
        {
            //保存颜色值的文本框更新显示值
            txtCellColorValue.Text = strColor.ToString();
            //取色器的背景颜色使用选择的颜色来更新
            txtCellColor.Background = new SolidColorBrush(strColor);
            //向下搜索找到WrapPanel元素
            objectElement = null;
            FindInVisualTree(0, FindName("spWorkzone") as DependencyObject, lblElementName.Text);
            if (objectElement != null && (objectElement as FrameworkElement).Parent is WrapPanel)
            {
                // The outer panel is read with as, so this step expects the cell's WrapPanel to
                // sit directly inside a StackPanel.
                WrapPanel parentWrapPanel = (objectElement as FrameworkElement).Parent as WrapPanel;
                //更新WrapPanel的背景色
                parentWrapPanel.Background = new SolidColorBrush(strColor);
                //继续向上搜索找到外围的StackPanel
                StackPanel parentStackPanel = parentWrapPanel.Parent as StackPanel;
                //更新StackPanel的背景颜色，背景颜色能填充整个StackPanel，看着就像整个单元都被设置了背景色
                parentStackPanel.Background = new SolidColorBrush(strColor);
            }
        }
        /// <summary>
        /// Runs on every change to the hex text, including while a value is only partly typed.
        /// ToColor is called on the raw text once for each of the three brushes.
        /// </summary>
        private void txtCellColorValue_TextChanged(object sender, TextChangedEventArgs e)
        {
            //向下搜索找到WrapPanel元素
            objectElement = null;
            FindInVisualTree(0, FindName("spWorkzone") as DependencyObject, lblElementName.Text);
            if (objectElement != null && (objectElement as FrameworkElement).Parent is WrapPanel)
            {
                WrapPanel parentWrapPanel = (objectElement as FrameworkElement).Parent as WrapPanel;
                // If ToColor throws, the catch ends the block. The swatch is the first thing set,
                // so a failure leaves the swatch, the WrapPanel and the StackPanel with their
                // previous colors.
                try
                {
                    //取色器的背景颜色使用输入的颜色值来更新
                    txtCellColor.Background = new SolidColorBrush(ToColor(txtCellColorValue.Text));
                    //更新WrapPanel的背景色
                    parentWrapPanel.Background = new SolidColorBrush(ToColor(txtCellColorValue.Text));
                    //继续向上搜索找到外围的StackPanel
                    StackPanel parentStackPanel = parentWrapPanel.Parent as StackPanel;
                    //更新StackPanel的背景颜色，背景颜色能填充整个StackPanel，看着就像整个单元都被设置了背景色
                    parentStackPanel.Background = new SolidColorBrush(ToColor(txtCellColorValue.Text));
                }
                catch { }
            }
        }
        #region TextBox
        /// <summary>
        /// Arms the palette: a fresh TextBox goes into objectSample and the page cursor becomes
        /// Wait. Nothing is added to the form here.
        /// </summary>
        private void imgTextBox_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            {
                objectSample = new TextBox();
                this.Cursor = Cursors.Wait;
            }
        }
        /// <summary>
        /// Selection handler for a TextBox on the form. It resets the property panels to the set a
        /// TextBox uses, then copies the control's current values into them.
        /// </summary>
        void textbox_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            TextBox textbox = sender as TextBox;//获取当前元素
            // Hiding every panel first means panels shown for an earlier selection of another type
            // do not stay visible. Font style and underline are then collapsed explicitly.
            this.HideAllStackPanel();
            this.spCommonProperty.Visibility = Visibility.Visible;
            this.spNameProperty.Visibility = Visibility.Visible;
            this.spFormatProperty.Visibility = Visibility.Visible;
            this.spMarginProperty.Visibility = Visibility.Visible;
            this.spTextBoxProperty.Visibility = Visibility.Visible;
            this.spAlignProperty.Visibility = Visibility.Visible;
            this.spFontStyleProperty.Visibility = Visibility.Collapsed;
            this.spUnderlineProperty.Visibility = Visibility.Collapsed;

            // Name goes to lblElementName, the key every edit handler passes to FindInVisualTree.
            // It is set before any checkbox below changes state. Tag goes to txtElementName as the
            // text shown for the element.
            lblElementName.Text = textbox.Name;
            lblElementType.Text = controlTypeParse(textbox.GetType().Name);
            txtElementWidth.Text = textbox.Width.ToString();
            txtElementHeight.Text = textbox.Height.ToString();
            // Setting IsChecked raises Checked or Unchecked only when the value actually changes.
            // lblElementName already names this textbox, so a handler that looks it up writes the
            // same value back to it.
            chkMultiLine.IsChecked = textbox.AcceptsReturn;
            // Only Wrap counts as checked; any other TextWrapping value shows as unchecked.
            chkAutoWrap.IsChecked = (textbox.TextWrapping == TextWrapping.Wrap) ? true : false;
            txtElementLeftMargin.Text = textbox.Margin.Left.ToString();
            txtElementTopMargin.Text = textbox.Margin.Top.ToString();
            txtElementRightMargin.Text = textbox.Margin.Right.ToString();
            txtElementBottomMargin.Text = textbox.Margin.Bottom.ToString();
            txtElementName.Text = textbox.Tag.ToString();

            // preswitch receives the type name, the Tag text (with null turned into an empty
            // string) and the Name.
            this.preswitch(textbox.GetType().Name, ((textbox.Tag) ?? "").ToString(), textbox.Name);
            //===========噢~~~查找文本框的父元素是否是WrapPanel===========
            //当父级是WrapPanel时表示当前选择的元素是显示在单元格内的，需要使用另外的属性设置来修改单元格的相关属性
            if (textbox.HorizontalAlignment == HorizontalAlignment.Left)
            {
                // Exactly one of the three alignment borders gets 1 and the other two get 0. For
                // Stretch no branch matches, so the borders keep whatever state the previous
                // selection left.
                this.imgBorderStyleChange(this.imgTextAlignLeftBorder, 1);
                this.imgBorderStyleChange(this.imgTextAlignCenterBorder, 0);
                this.imgBorderStyleChange(this.imgTextAlignRightBorder, 0);
            }
            else if (textbox.HorizontalAlignment == HorizontalAlignment.Center)
            {
                this.imgBorderStyleChange(this.imgTextAlignLeftBorder, 0);
                this.imgBorderStyleChange(this.imgTextAlignCenterBorder, 1);
                this.imgBorderStyleChange(this.imgTextAlignRightBorder, 0);
            }
            else if (textbox.HorizontalAlignment == HorizontalAlignment.Right)
            {
                this.imgBorderStyleChange(this.imgTextAlignLeftBorder, 0);
                this.imgBorderStyleChange(this.imgTextAlignCenterBorder, 0);
                this.imgBorderStyleChange(this.imgTextAlignRightBorder, 1);
            }
            //初始化自动调整按钮的状态
            if ((textbox.Parent) is WrapPanel)
            {
                // A WrapPanel parent means the control sits in a cell.
                // WrapPanelVerticalAlignmentSetting sets the vertical-alignment buttons from that
                // cell.
                WrapPanel wCell = (textbox.Parent) as WrapPanel;
                WrapPanelVerticalAlignmentSetting(wCell);
            }
            // Checked means Auto, so Visible and Hidden both show as unchecked. Unchecking writes
            // Disabled, so a box whose bar was Visible becomes Disabled.
            chkHorScrollBar.IsChecked = (textbox.HorizontalScrollBarVisibility == ScrollBarVisibility.Auto) ? true : false;
            chkVerScrollBar.IsChecked = (textbox.VerticalScrollBarVisibility == ScrollBarVisibility.Auto) ? true : false;
            //当父级是WrapPanel时表示当前选择的元素是显示在单元格内的，需要使用另外的属性设置来修改单元格的相关属性
            if ((textbox.Parent) is WrapPanel)
            {
                // The vertical-alignment panel is shown only for controls inside a cell, and
                // cellPropertyFind is passed the selected control.
                this.spVAlignProperty.Visibility = Visibility.Visible;
                cellPropertyFind(textbox);
            }
        }
        /// <summary>
        /// Changes the element named in lblElementName only if it is a TextBox; when a DatePicker
        /// or ComboBox is selected, nothing changes. The same lookup-and-type-check pattern runs in
        /// each checkbox handler below.
        /// </summary>
        private void chkMultiLine_Checked(object sender, RoutedEventArgs e)
        {
            objectElement = null;
            FindInVisualTree(0, FindName("spWorkzone") as DependencyObject, lblElementName.Text);
            if (objectElement != null && objectElement is TextBox)
            {
                TextBox textbox = objectElement as TextBox;
                textbox.AcceptsReturn = true;
            }
        }
        /// <summary>
        /// With AcceptsReturn false, pressing Enter in the box no longer inserts a line break.
        /// </summary>
        private void chkMultiLine_Unchecked(object sender, RoutedEventArgs e)
        {
            objectElement = null;
            FindInVisualTree(0, FindName("spWorkzone") as DependencyObject, lblElementName.Text);
            if (objectElement != null && objectElement is TextBox)
            {
                TextBox textbox = objectElement as TextBox;
                textbox.AcceptsReturn = false;
            }
        }
        /// <summary>
        /// Wrap and NoWrap are the only two values these two handlers ever write.
        /// </summary>
        private void chkAutoWrap_Checked(object sender, RoutedEventArgs e)
        {
            objectElement = null;
            FindInVisualTree(0, FindName("spWorkzone") as DependencyObject, lblElementName.Text);
            if (objectElement != null && objectElement is TextBox)
            {
                TextBox textbox = objectElement as TextBox;
                textbox.TextWrapping = TextWrapping.Wrap;
            }
        }
        private void chkAutoWrap_Unchecked(object sender, RoutedEventArgs e)
        {
            objectElement = null;
            FindInVisualTree(0, FindName("spWorkzone") as DependencyObject, lblElementName.Text);
            if (objectElement != null && objectElement is TextBox)
            {
                TextBox textbox = objectElement as TextBox;
                textbox.TextWrapping = TextWrapping.NoWrap;
            }
        }
        /// <summary>
        /// Auto makes the bar appear only when the text overflows the box width.
        /// </summary>
        private void chkHorScrollBar_Checked(object sender, RoutedEventArgs e)
        {
            objectElement = null;
            FindInVisualTree(0, FindName("spWorkzone") as DependencyObject, lblElementName.Text);
            if (objectElement != null && objectElement is TextBox)
            {
                TextBox textbox = objectElement as TextBox;
                textbox.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
            }
        }

        /// <summary>
        /// Unchecking writes Disabled rather than Hidden, so the checked state maps back to Auto
        /// only.
        /// </summary>
        private void chkHorScrollBar_Unchecked(object sender, RoutedEventArgs e)
        {
            objectElement = null;
            FindInVisualTree(0, FindName("spWorkzone") as DependencyObject, lblElementName.Text);
            if (objectElement != null && objectElement is TextBox)
            {
                TextBox textbox = objectElement as TextBox;
                textbox.HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled;
            }
        }

        /// <summary>
        /// Same as the horizontal case, for the vertical bar.
        /// </summary>
        private void chkVerScrollBar_Checked(object sender, RoutedEventArgs e)
        {
            objectElement = null;
            FindInVisualTree(0, FindName("spWorkzone") as DependencyObject, lblElementName.Text);
            if (objectElement != null && objectElement is TextBox)
            {
                TextBox textbox = objectElement as TextBox;
                textbox.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
            }
        }

        /// <summary>
        /// Writes Disabled for the vertical bar, mirroring the horizontal Unchecked handler.
        /// </summary>
        private void chkVerScrollBar_Unchecked(object sender, RoutedEventArgs e)
        {
            objectElement = null;
            FindInVisualTree(0, FindName("spWorkzone") as DependencyObject, lblElementName.Text);
            if (objectElement != null && objectElement is TextBox)
            {
                TextBox textbox = objectElement as TextBox;
                textbox.VerticalScrollBarVisibility = ScrollBarVisibility.Disabled;
            }
        }
        #endregion

        /// <summary>
        /// Paints both the form color swatch and borderWorkzoneRoot from the typed text. If ToColor
        /// throws, the exception is swallowed before either brush is replaced, so both keep their
        /// last color.
        /// </summary>
        private void txtFormColorValue_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                txtFormColor.Background = new SolidColorBrush(ToColor(txtFormColorValue.Text));
                borderWorkzoneRoot.Background = new SolidColorBrush(ToColor(txtFormColorValue.Text));
            }
            catch { }
        }
        /// <summary>
        /// objLang starts at 3. It is replaced by the lang query-string value when that key is
        /// present, matched by exact, case-sensitive comparison. For a query string of ?lang=1, the
        /// picker is built with 1.
        /// </summary>
        private void FormColorSelectButton_Click(object sender, RoutedEventArgs e)
        {
            int objLang = 3;
            foreach (string s in HtmlPage.Document.QueryString.Keys)
            {
                if (s == "lang")
                {
                    // The lang value is read with int.Parse, outside any try, so it has to be an
                    // integer string.
                    objLang = int.Parse(HtmlPage.Document.QueryString[s]);
                }
            }

            // Each click builds a new picker window and subscribes cw__formselectedColor to its
            // _selectedColor event. The chosen color reaches the form only through that callback.
            ChildWindowColor childwindowcolor = new ChildWindowColor(objLang);
            childwindowcolor._selectedColor += cw__formselectedColor;
            childwindowcolor.Show();
        }
        /// <summary>
        /// Receives the picked color. Writing txtFormColorValue.Text raises TextChanged on that
        /// box, and borderWorkzoneRoot is also painted directly here.
        /// </summary>
        private void cw__formselectedColor(Color strColor)
        {
            //取色器的背景颜色使用选择的颜色来更新
            txtFormColor.Background = new SolidColorBrush(strColor);
            //保存颜色值的文本框更新显示值
            txtFormColorValue.Text = strColor.ToString();
            borderWorkzoneRoot.Background = new SolidColorBrush(strColor);
        }
        /// <summary>
        /// Rebuilds the whole margin from all four boxes on every change. If any box is empty or
        /// not a number, double.Parse throws and the catch keeps the old margin. For example, 10,
        /// 5, an empty box and 0 leave spWorkzone unchanged until the third box holds a number.
        /// </summary>
        private void txtFormMargin_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                this.spWorkzone.Margin = new Thickness(double.Parse(txtFormLeftMargin.Text), double.Parse(txtFormTopMargin.Text), double.Parse(txtFormRightMargin.Text), double.Parse(txtFormBottomMargin.Text));
            }
            catch { }
        }

        #region Date Edit
        /// <summary>
        /// Arms a DatePicker as objectSample and shows the Wait cursor, like the TextBox palette
        /// handler.
        /// </summary>
        private void imgDateTime_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            {
                this.objectSample = new DatePicker();
                this.Cursor = Cursors.Wait;
            }
        }
        /// <summary>
        /// DatePicker selection uses the TextBox panel layout without the TextBox-only panel, so
        /// there are no multiline, wrap or scroll settings.
        /// </summary>
        void datepicker_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DatePicker datepicker = sender as DatePicker;
            this.HideAllStackPanel();
            this.spCommonProperty.Visibility = Visibility.Visible;
            this.spNameProperty.Visibility = Visibility.Visible;
            this.spFormatProperty.Visibility = Visibility.Visible;
            this.spMarginProperty.Visibility = Visibility.Visible;
            this.spAlignProperty.Visibility = Visibility.Visible;
            this.spFontStyleProperty.Visibility = Visibility.Collapsed;
            this.spUnderlineProperty.Visibility = Visibility.Collapsed;

            // Name goes to lblElementName first, so it is the lookup key for later edits to this
            // picker.
            lblElementName.Text = datepicker.Name;
            lblElementType.Text = controlTypeParse(datepicker.GetType().Name);
            txtElementWidth.Text = datepicker.Width.ToString();
            txtElementHeight.Text = datepicker.Height.ToString();
            txtElementLeftMargin.Text = datepicker.Margin.Left.ToString();
            txtElementTopMargin.Text = datepicker.Margin.Top.ToString();
            txtElementRightMargin.Text = datepicker.Margin.Right.ToString();
            txtElementBottomMargin.Text = datepicker.Margin.Bottom.ToString();
            txtElementName.Text = datepicker.Tag.ToString();

            this.preswitch(datepicker.GetType().Name, ((datepicker.Tag) ?? "").ToString(), datepicker.Name);

            //===========噢~~~查找文本框的父元素是否是WrapPanel===========
            //当父级是WrapPanel时表示当前选择的元素是显示在单元格内的，需要使用另外的属性设置来修改单元格的相关属性
            if (datepicker.HorizontalAlignment == HorizontalAlignment.Left)
            {
                // Same alignment marking as for a TextBox. For Stretch, the borders keep their
                // earlier state.
                this.imgBorderStyleChange(this.imgTextAlignLeftBorder, 1);
                this.imgBorderStyleChange(this.imgTextAlignCenterBorder, 0);
                this.imgBorderStyleChange(this.imgTextAlignRightBorder, 0);
            }
            else if (datepicker.HorizontalAlignment == HorizontalAlignment.Center)
            {
                this.imgBorderStyleChange(this.imgTextAlignLeftBorder, 0);
                this.imgBorderStyleChange(this.imgTextAlignCenterBorder, 1);
                this.imgBorderStyleChange(this.imgTextAlignRightBorder, 0);
            }
            else if (datepicker.HorizontalAlignment == HorizontalAlignment.Right)
            {
                this.imgBorderStyleChange(this.imgTextAlignLeftBorder, 0);
                this.imgBorderStyleChange(this.imgTextAlignCenterBorder, 0);
                this.imgBorderStyleChange(this.imgTextAlignRightBorder, 1);
            }
            //初始化自动调整按钮的状态
            if ((datepicker.Parent) is WrapPanel)
            {
                // A WrapPanel parent means the picker sits in a cell, and the vertical-alignment
                // buttons are set from that cell.
                WrapPanel wCell = (datepicker.Parent) as WrapPanel;
                WrapPanelVerticalAlignmentSetting(wCell);
            }
            //当父级是WrapPanel时表示当前选择的元素是显示在单元格内的，需要使用另外的属性设置来修改单元格的相关属性
            if ((datepicker.Parent) is WrapPanel)
            {
                // The cell panel is shown, and cellPropertyFind is passed the picker, only when it
                // sits in a cell.
                this.spVAlignProperty.Visibility = Visibility.Visible;
                cellPropertyFind(datepicker);
            }
        }
        #endregion

        #region ComboBox
        /// <summary>
        /// Arms a ComboBox as objectSample and shows the Wait cursor.
        /// </summary>
        private void imgCombobox_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            {
                this.objectSample = new ComboBox();
                this.Cursor = Cursors.Wait;
            }
        }
        /// <summary>
        /// ComboBox selection: shows the ComboBox panel and copies the control's items into
        /// listboxCBItems so they can be edited there.
        /// </summary>
        void combobox_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ComboBox combobox = sender as ComboBox;
            this.HideAllStackPanel();
            this.spCommonProperty.Visibility = Visibility.Visible;
            this.spNameProperty.Visibility = Visibility.Visible;
            this.spFormatProperty.Visibility = Visibility.Visible;
            this.spMarginProperty.Visibility = Visibility.Visible;
            this.spComboBoxProperty.Visibility = Visibility.Visible;
            this.spAlignProperty.Visibility = Visibility.Visible;
            this.spFontStyleProperty.Visibility = Visibility.Collapsed;
            this.spUnderlineProperty.Visibility = Visibility.Collapsed;

            lblElementName.Text = combobox.Name;
            lblElementType.Text = controlTypeParse(combobox.GetType().Name);
            txtElementName.Text = combobox.Tag.ToString();
            txtElementWidth.Text = combobox.Width.ToString();
            txtElementHeight.Text = combobox.Height.ToString();
            this.preswitch(combobox.GetType().Name, ((combobox.Tag) ?? "").ToString(), combobox.Name);

            // The list is cleared before copying, so items from an earlier ComboBox selection do
            // not mix in. The copy keeps the item order, starting at index 0.
            this.listboxCBItems.Items.Clear();
            for (int i = 0; i < combobox.Items.Count(); i++)
            {
                this.listboxCBItems.Items.Add(combobox.Items[i]);
            }

            txtElementLeftMargin.Text = combobox.Margin.Left.ToString();
            txtElementTopMargin.Text = combobox.Margin.Top.ToString();
            txtElementRightMargin.Text = combobox.Margin.Right.ToString();
            txtElementBottomMargin.Text = combobox.Margin.Bottom.ToString();

            //===========噢~~~查找文本框的父元素是否是WrapPanel===========
            //当父级是WrapPanel时表示当前选择的元素是显示在单元格内的，需要使用另外的属性设置来修改单元格的相关属性
            if (combobox.HorizontalAlignment == HorizontalAlignment.Left)
            {
                // One alignment border is marked for Left, Center or Right; Stretch changes none
                // of them.
                this.imgBorderStyleChange(this.imgTextAlignLeftBorder, 1);
                this.imgBorderStyleChange(this.imgTextAlignCenterBorder, 0);
                this.imgBorderStyleChange(this.imgTextAlignRightBorder, 0);
            }
            else if (combobox.HorizontalAlignment == HorizontalAlignment.Center)
            {
                this.imgBorderStyleChange(this.imgTextAlignLeftBorder, 0);
                this.imgBorderStyleChange(this.imgTextAlignCenterBorder, 1);
                this.imgBorderStyleChange(this.imgTextAlignRightBorder, 0);
            }
            else if (combobox.HorizontalAlignment == HorizontalAlignment.Right)
            {
                this.imgBorderStyleChange(this.imgTextAlignLeftBorder, 0);
                this.imgBorderStyleChange(this.imgTextAlignCenterBorder, 0);
                this.imgBorderStyleChange(this.imgTextAlignRightBorder, 1);
            }
            //初始化自动调整按钮的状态
            if ((combobox.Parent) is WrapPanel)
            {
                // For a ComboBox in a cell, the vertical-alignment buttons are set from the
                // WrapPanel.
                WrapPanel wCell = (combobox.Parent) as WrapPanel;
                WrapPanelVerticalAlignmentSetting(wCell);
            }
            //当父级是WrapPanel时表示当前选择的元素是显示在单元格内的，需要使用另外的属性设置来修改单元格的相关属性
            if ((combobox.Parent) is WrapPanel)
            {
                this.spVAlignProperty.Visibility = Visibility.Visible;
                cellPropertyFind(combobox);
            }
        }

        /// <summary>
        /// Adds the trimmed text as a new item: "  Red " becomes "Red". Text made only of spaces is
        /// ignored, and duplicate items are accepted. The input is then cleared and CBItemsRefresh
        /// pushes the whole list to the ComboBox.
        /// </summary>
        private void btnComboBoxItemAdd_Click(object sender, RoutedEventArgs e)
        {
            if (this.txtComboBoxItem.Text.Trim() != "")
            {
                this.listboxCBItems.Items.Add(this.txtComboBoxItem.Text.Trim());
                this.txtComboBoxItem.Text = string.Empty;
                CBItemsRefresh();
            }
        }
        /// <summary>
        /// Removes the selected list item, clears the input and resyncs the ComboBox. If the
        /// removal throws, the catch also skips the refresh.
        /// </summary>
        private void btnComboBoxItemDel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.listboxCBItems.Items.Remove(this.listboxCBItems.SelectedItem);
                this.txtComboBoxItem.Text = string.Empty;
                CBItemsRefresh();
            }
            catch { }
        }
        /// <summary>
        /// Copies the selected item's text into the input box. When the selection becomes empty,
        /// SelectedItem is null and ToString throws; the catch then leaves the box as it is.
        /// </summary>
        private void listboxCBItems_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ListBox listbox = sender as ListBox;
            try
            {
                this.txtComboBoxItem.Text = listbox.SelectedItem.ToString();
            }
            catch { }
        }
        /// <summary>
        /// Rebuilds the ComboBox's items from listboxCBItems by clearing them and re-adding every
        /// entry in list order, so the list is the source the ComboBox follows. It acts only when
        /// the element named in lblElementName is a ComboBox.
        /// </summary>
        private void CBItemsRefresh()
        {
            objectElement = null;
            FindInVisualTree(0, FindName("spWorkzone") as DependencyObject, lblElementName.Text);
            if (objectElement != null && objectElement is ComboBox)
            {
                ComboBox combobox = objectElement as ComboBox;
                try
                {
                    combobox.Items.Clear();
                    for (int i = 0; i < this.listboxCBItems.Items.Count(); i++)
                    {
                        combobox.Items.Add(this.listboxCBItems.Items[i]);
                    }
                }
                catch { }
            }
        }
        #endregion

        #region CheckBox
        /// <summary>
        /// Arms a CheckBox as objectSample and shows the Wait cursor.
        /// </summary>
        private void imgCheckBox_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            {
                this.objectSample = new CheckBox();
                this.Cursor = Cursors.Wait;
            }
        }
        /// <summary>
        /// CheckBox selection shows the label and font style panels instead of the format panel. It
        /// loads the text, font size, bold, italic, alignment, font family and color.
        /// </summary>
        void checkbox_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.HideAllStackPanel();
            this.spCommonProperty.Visibility = Visibility.Visible;
            this.spNameProperty.Visibility = Visibility.Visible;
            this.spMarginProperty.Visibility = Visibility.Visible;
            this.spLabelProperty.Visibility = Visibility.Visible;
            this.spAlignProperty.Visibility = Visibility.Visible;
            this.spFontStyleProperty.Visibility = Visibility.Visible;
            this.spUnderlineProperty.Visibility = Visibility.Collapsed;
            CheckBox checkbox = sender as CheckBox;
            lblElementName.Text = checkbox.Name;
            lblElementType.Text = controlTypeParse(checkbox.GetType().Name);
            this.preswitch(checkbox.GetType().Name, ((checkbox.Tag) ?? "").ToString(), checkbox.Name);
            // Content is shown through ToString, so this step expects the checkbox to have Content
            // set.
            txtText.Text = checkbox.Content.ToString();
            txtFontSizeValue.Text = checkbox.FontSize.ToString();
            txtElementName.Text = checkbox.Tag.ToString();
            txtElementLeftMargin.Text = checkbox.Margin.Left.ToString();
            txtElementTopMargin.Text = checkbox.Margin.Top.ToString();
            txtElementRightMargin.Text = checkbox.Margin.Right.ToString();
            txtElementBottomMargin.Text = checkbox.Margin.Bottom.ToString();
            // Only Bold marks the bold border, so weights such as SemiBold show as not bold.
            // Likewise, Italic is the only style that marks the italic border.
            if (checkbox.FontWeight == FontWeights.Bold)
            {
                this.imgBorderStyleChange(this.imgTextBoldBorder, 1);
            }
            else
            {
                this.imgBorderStyleChange(this.imgTextBoldBorder, 0);
            }
            if (checkbox.FontStyle == FontStyles.Italic)
            {
                this.imgBorderStyleChange(this.imgTextItalicBorder, 1);
            }
            else
            {
                this.imgBorderStyleChange(this.imgTextItalicBorder, 0);
            }
            if (checkbox.HorizontalAlignment == HorizontalAlignment.Left)
            {
                this.imgBorderStyleChange(this.imgTextAlignLeftBorder, 1);
                this.imgBorderStyleChange(this.imgTextAlignCenterBorder, 0);
                this.imgBorderStyleChange(this.imgTextAlignRightBorder, 0);
            }
            else if (checkbox.HorizontalAlignment == HorizontalAlignment.Center)
            {
                this.imgBorderStyleChange(this.imgTextAlignLeftBorder, 0);
                this.imgBorderStyleChange(this.imgTextAlignCenterBorder, 1);
                this.imgBorderStyleChange(this.imgTextAlignRightBorder, 0);
            }
            else if (checkbox.HorizontalAlignment == HorizontalAlignment.Right)
            {
                this.imgBorderStyleChange(this.imgTextAlignLeftBorder, 0);
                this.imgBorderStyleChange(this.imgTextAlignCenterBorder, 0);
                this.imgBorderStyleChange(this.imgTextAlignRightBorder, 1);
            }
            //初始化自动调整按钮的状态
            if ((checkbox.Parent) is WrapPanel)
            {
                WrapPanel wCell = (checkbox.Parent) as WrapPanel;
                WrapPanelVerticalAlignmentSetting(wCell);
            }

            // comboBoxFont must hold an SFonts entry whose FontValue equals the checkbox's
            // FontFamily string. First picks the earliest such entry and throws if none matches.
            comboBoxFont.SelectedItem = ((comboBoxFont.Items.Where(p =>
            {
                return (p as SFonts).FontValue == checkbox.FontFamily.ToString();
            })).First());
            // Foreground is cast to SolidColorBrush to read its Color, so this step expects a
            // solid brush. The swatch gets the same brush object, not a copy.
            txtColorValue.Text = (checkbox.Foreground as SolidColorBrush).Color.ToString();
            txtColor.Background = checkbox.Foreground;
            //当父级是WrapPanel时表示当前选择的元素是显示在单元格内的，需要使用另外的属性设置来修改单元格的相关属性
            if ((checkbox.Parent) is WrapPanel)
            {
                // The vertical-alignment panel and cellPropertyFind apply only when the checkbox
                // sits in a WrapPanel cell.
                this.spVAlignProperty.Visibility = Visibility.Visible;
                cellPropertyFind(checkbox);
            }
        }
        #endregion

        /// <summary>
        /// Arms a RadioButton as objectSample and shows the Wait cursor, as the other palette
        /// handlers do.
        /// </summary>
        private void imgRadio_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            {
                this.objectSample = new RadioButton();
                this.Cursor = Cursors.Wait;
            }
        }
    }
}
