/*
 * Handles the form designer's property panel for a selected element and lets one text label be
 * dragged onto another. Pressing a TextBlock selects it: the panel shows its name, type, text,
 * size, style toggles, alignment, colour, font and margins, and the element is remembered as a
 * drag source. Each edit handler later finds its target again by the name in lblElementName,
 * relying on FindInVisualTree to fill the shared field objectElement. It then applies the change
 * to a TextBlock, CheckBox, RadioButton or HyperlinkButton, whichever the element is. Toggle
 * buttons keep their on/off state in their border: a border at defaultThickness counts as off, and
 * imgBorderStyleChange is called with 1 for on and 0 for off.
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
using SilverlightContrib.Controls;
using System.Windows.Automation.Peers;
using System.Windows.Browser;

namespace FormDesigner
{
    public partial class MainPage : UserControl    
    {
        //textBlock鼠标按下触发事件
        private void TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The handler expects a TextBlock sender; the hard cast below throws
            // InvalidCastException for any other element, so it must only be attached to
            // TextBlocks.
            FrameworkElement ele=sender as FrameworkElement;

            TextBlock elementTime=(TextBlock)ele;

            //隐藏所有面板
            HideAllStackPanel();

            // After every group has been hidden, only the groups that apply to a text label are
            // shown again. The vertical-alignment group is shown further down, and only when the
            // label sits in a WrapPanel cell.
            spCommonProperty.Visibility = Visibility.Visible; 
                
            spMarginProperty.Visibility = Visibility.Visible; 
            spLabelProperty.Visibility = Visibility.Visible; 

            spAlignProperty.Visibility = Visibility.Visible; 
            spFontStyleProperty.Visibility = Visibility.Visible; 

            //Underline
            spUnderlineProperty.Visibility = Visibility.Visible; 
            
            //获取元素限定名
            lblElementName.Text = elementTime.Name;
            //获取元素类型并进行转换成中文显示
            lblElementType.Text = controlTypeParse(elementTime.GetType().Name);
            //显示  元素的内容
            txtText.Text = elementTime.Text;
            //显示 元素  字体大小
            txtFontSizeValue.Text = elementTime.FontSize.ToString();
            //设置按钮checkbox 状态

            //首先获取其类型和tag
            preswitch(elementTime.GetType().Name, (elementTime.Tag ?? "").ToString(),elementTime.Name);
            

            //设置Font样式
            if (elementTime.FontWeight == FontWeights.Bold)
            {
                // The bold, italic, underline and alignment borders are set from the element's
                // current values. The toggle handlers decide their direction from the border
                // state, so a stale border would make the next click apply the opposite change.
                imgBorderStyleChange(imgTextBoldBorder, 1);
            }
            else
            {
                imgBorderStyleChange(imgTextBoldBorder, 0);

            }

            //是否斜体
            if (elementTime.FontStyle == FontStyles.Italic)
            {
                // Same sync for italic: on is shown with 1, normal with 0.
                imgBorderStyleChange(imgTextItalicBorder, 1);

            }
            else
            {
                imgBorderStyleChange(imgTextItalicBorder, 0);
            }

            //是否下划线
            if (elementTime.TextDecorations == TextDecorations.Underline)
            {
                // The decorations are compared with TextDecorations.Underline. A null value,
                // meaning no decoration, falls to the else branch and shows the toggle as off.
                imgBorderStyleChange(imgTextUnderlineBorder, 1);

            }
            else
            {
                imgBorderStyleChange(imgTextUnderlineBorder, 0);
            }


            //水平对齐方式
            if (elementTime.HorizontalAlignment == HorizontalAlignment.Left)
            {
                // The three horizontal borders are set as a group so that only one shows as
                // active. Any other alignment, such as Stretch, matches no branch and leaves all
                // three as they were from the previous selection.
                imgBorderStyleChange(imgTextAlignLeftBorder, 1);
                imgBorderStyleChange(imgTextAlignCenterBorder, 0);
                imgBorderStyleChange(imgTextAlignRightBorder, 0);

            }

            else if (elementTime.HorizontalAlignment == HorizontalAlignment.Center)
            {
                imgBorderStyleChange(imgTextAlignLeftBorder, 0);
                imgBorderStyleChange(imgTextAlignCenterBorder, 1);
                imgBorderStyleChange(imgTextAlignRightBorder, 0);
            }
            else if (elementTime.HorizontalAlignment == HorizontalAlignment.Right)
            {
                imgBorderStyleChange(imgTextAlignLeftBorder, 0);
                imgBorderStyleChange(imgTextAlignCenterBorder, 0);
                imgBorderStyleChange(imgTextAlignRightBorder, 1);
            }

            //垂直对齐方式
            if ((elementTime.Parent as System.Windows.Controls.WrapPanel) != null)
            {
                // A WrapPanel parent marks the label as a cell element. The panel is handed on so
                // that the vertical-alignment buttons can reflect it.
                System.Windows.Controls.WrapPanel wp = elementTime.Parent as System.Windows.Controls.WrapPanel;

                WrapPanelVerticalAlignmentSetting(wp);
            }

            //设置颜色
            txtColorValue.Text = ((SolidColorBrush)elementTime.Foreground).Color.ToString();
            // The colour text and the swatch are filled from the foreground. The cast above
            // requires a SolidColorBrush and throws for any other brush type. lblElementName was
            // set earlier, so any TextChanged handler raised while these boxes are filled finds
            // this element rather than the previous one.
            txtColor.Background = elementTime.Foreground;

            //字体匹配 循环判断所有字体
            comboBoxFont.SelectedItem = comboBoxFont.Items.Where(p => (p as SFonts).FontValue == elementTime.FontFamily.ToString()).First();
            
            //Margin属性
            txtElementLeftMargin.Text = elementTime.Margin.Left.ToString();
            // Each side of the margin goes to its own box as text. For example, a Margin of
            // 5,0,5,0 shows Left 5, Top 0, Right 5 and Bottom 0.
            txtElementTopMargin.Text = elementTime.Margin.Top.ToString();
            txtElementRightMargin.Text = elementTime.Margin.Right.ToString();
            txtElementBottomMargin.Text = elementTime.Margin.Bottom.ToString();

            //是否为单元格元素，是则显示相应的属性框  2021-04-25
            if ((elementTime.Parent as System.Windows.Controls.WrapPanel) != null)
            {
                // The vertical-alignment group is shown here and the cell properties are loaded
                // only for a label inside a WrapPanel, the same test used above.
                spVAlignProperty.Visibility = Visibility.Visible;                
                cellPropertyFind(elementTime);
            }

            // The pressed label is remembered so that a later mouse-up on another label can move
            // it. Marking the event handled stops the press from bubbling to containers that might
            // react to it as well.
            objectMoveSource = elementTime;
            Cursor = Cursors.Wait;
            e.Handled = true;
        }

        //textBlock鼠标释放事件,进行元素的转移
        private void TextBlock_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Only a press that started on a TextBlock sets objectMoveSource, so a mouse-up
            // without such a press does nothing.
            if (objectMoveSource != null)
            {

                // The label released on is the drop target.
                TextBlock tex = sender as TextBlock;
                
                //比较名称是否相等
                if (tex.Name.ToString() != objectMoveSource.GetValue(TextBlock.NameProperty).ToString())
                {
                    //新元素的层数比
                    DependencyObject sourceTargetSpChildern = (objectMoveSource as FrameworkElement).Parent;
                    // The source and the target may sit in different panels, for example two
                    // different cells.
                    DependencyObject targetTargetSpChildern = tex.Parent;

                    // The source is removed before it is inserted, because an element can belong
                    // to only one panel at a time. The target's index is read after the removal,
                    // so it is still correct when both labels share a panel. Example: source at
                    // index 0 and target at index 2 in the same panel; after the removal the
                    // target is at 1, so the source goes in at 1, just before the target.
                    if (sourceTargetSpChildern as Panel != null)
                        (sourceTargetSpChildern as Panel).Children.Remove(objectMoveSource as FrameworkElement);
                    // Inserting at the target's index pushes the target one place on, so the moved
                    // label lands immediately before it.
                    if (targetTargetSpChildern as Panel!=null)
                        (targetTargetSpChildern as Panel).Children.Insert((targetTargetSpChildern as Panel).Children.IndexOf(tex), objectMoveSource as UIElement);
                }

            }
            // The source is cleared on every release, whether a move happened or not, so a later
            // release can't move a stale element.
            objectMoveSource = null; 

        }

        //设置textblock的内容 标签
        private void txtValue_TextChanged(object sender, TextChangedEventArgs e)
        {

            // objectElement is reset before each search so that a failed lookup leaves it null.
            // The change is then skipped instead of being written to the previously found element.
            objectElement = null;
            // The search starts at the spWorkzone container and matches the name shown in the
            // panel.
            FindInVisualTree(0, (DependencyObject)this.FindName("spWorkzone"), lblElementName.Text);

            // The element's type decides which property receives the text.
            if (objectElement != null)
            {
                if (objectElement as TextBlock != null)
                {
                    //2021-05-14 直接时间更新
                    TextBlock tb = objectElement as TextBlock;
                    // A TextBlock takes the text through Text.
                    tb.Text = txtText.Text;
                }
                else if (objectElement as CheckBox != null)
                {
                    CheckBox tb = objectElement as CheckBox;
                    // CheckBox, RadioButton and HyperlinkButton are content controls, so the same
                    // text goes into Content instead of Text.
                    tb.Content = txtText.Text;

                }
                else if (objectElement as RadioButton != null)
                {
                    RadioButton tb = objectElement as RadioButton;
                    tb.Content = txtText.Text;
                }
                else if (objectElement as HyperlinkButton != null)
                {
                    HyperlinkButton tb = objectElement as HyperlinkButton;
                    tb.Content = txtText.Text;
                }

            }


        }
        //textbolck加粗显示事件
        private void imgTextBold_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

            // A border at defaultThickness means bold is currently off, so this click turns it on;
            // any other thickness turns it off.
            if (imgTextBoldBorder.GetValue(Border.BorderThicknessProperty).ToString() == defaultThickness)
            {

                // The selected element is looked up again by name, as in the text handler.
                objectElement = null;
                FindInVisualTree(0, (DependencyObject)this.FindName("spWorkzone"), lblElementName.Text);
                if (objectElement != null)
                {
                    if (objectElement as TextBlock != null)
                    {
                        //2021-05-14 加粗也直接实现  
                        TextBlock tb = objectElement as TextBlock;
                        // FontWeight is set separately for each of the four supported types.
                        tb.FontWeight = FontWeights.Bold;
                    }
                    else if (objectElement as CheckBox != null)
                    {
                        CheckBox tb = objectElement as CheckBox;
                        tb.FontWeight = FontWeights.Bold;
                    }
                    else if (objectElement as RadioButton != null)
                    {
                        RadioButton tb = objectElement as RadioButton;
                        tb.FontWeight = FontWeights.Bold;
                    }
                    else if (objectElement as HyperlinkButton != null)
                    {
                        HyperlinkButton tb = objectElement as HyperlinkButton;
                        tb.FontWeight = FontWeights.Bold;

                    }

                    //设置边框
                    imgBorderStyleChange(imgTextBoldBorder, 1);
                    
                }
            }
            else
            {

                // Turning bold off follows the same lookup, setting FontWeights.Normal instead.
                objectElement = null;
                FindInVisualTree(0, (DependencyObject)this.FindName("spWorkzone"), lblElementName.Text);
                if (objectElement != null)
                {
                    if (objectElement as TextBlock != null)
                    {
                        //2021-05-14 取消加粗也直接设置
                        TextBlock tb = objectElement as TextBlock;
                        tb.FontWeight = FontWeights.Normal;
                    }
                    else if (objectElement as CheckBox != null)
                    {
                        CheckBox tb = objectElement as CheckBox;
                        tb.FontWeight = FontWeights.Normal;
                    }
                    else if (objectElement as RadioButton != null)
                    {
                        RadioButton tb = objectElement as RadioButton;
                        tb.FontWeight = FontWeights.Normal;
                    }
                    else if (objectElement as HyperlinkButton != null)
                    {
                        HyperlinkButton tb = objectElement as HyperlinkButton;
                        tb.FontWeight = FontWeights.Normal;

                    }

                    //设置边框
                    imgBorderStyleChange(imgTextBoldBorder, 0);

                }
            }

        }



        //斜体
        private void imgTextItalic_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {


            // Italic toggles like bold: a border at defaultThickness means off, so this click
            // applies Italic.
            if (imgTextItalicBorder.GetValue(Border.BorderThicknessProperty).ToString() == defaultThickness)
            {
                objectElement = null;
                // The element is looked up again by the displayed name.
                FindInVisualTree(0, (DependencyObject)this.FindName("spWorkzone"), lblElementName.Text);
                if (objectElement != null)
                {
                    if (objectElement as TextBlock != null)
                    {
                        TextBlock tb = objectElement as TextBlock;
                        tb.FontStyle = FontStyles.Italic;
                    }
                    else if (objectElement as CheckBox != null)
                    {
                        CheckBox tb = objectElement as CheckBox;
                        tb.FontStyle = FontStyles.Italic;
                    }
                    else if (objectElement as RadioButton != null)
                    {
                        RadioButton tb = objectElement as RadioButton;
                        tb.FontStyle = FontStyles.Italic;
                    }
                    else if (objectElement as HyperlinkButton != null)
                    {
                        HyperlinkButton tb = objectElement as HyperlinkButton;
                        tb.FontStyle = FontStyles.Italic;

                    }


                    //设置边框
                    imgBorderStyleChange(imgTextItalicBorder, 1);
                   
                }
            }
            else
            {

                // The second branch turns italic off and restores FontStyles.Normal on whichever
                // type was found.
                objectElement = null;
                FindInVisualTree(0, (DependencyObject)this.FindName("spWorkzone"), lblElementName.Text);
                if (objectElement != null)
                {
                    if (objectElement as TextBlock != null)
                    {
                        TextBlock tb = objectElement as TextBlock;
                        tb.FontStyle = FontStyles.Normal;
                    }
                    else if (objectElement as CheckBox != null)
                    {
                        CheckBox tb = objectElement as CheckBox;
                        tb.FontStyle = FontStyles.Normal;
                    }
                    else if (objectElement as RadioButton != null)
                    {
                        RadioButton tb = objectElement as RadioButton;
                        tb.FontStyle = FontStyles.Normal;
                    }
                    else if (objectElement as HyperlinkButton != null)
                    {
                        HyperlinkButton tb = objectElement as HyperlinkButton;
                        tb.FontStyle = FontStyles.Normal;

                    }


                    //设置边框
                    imgBorderStyleChange(imgTextItalicBorder, 0);

                }

            }
        }


        //下划线
        private void imgTextUnderline_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {


            // Underline toggles like bold and italic, but it is applied only through
            // TextBlock.TextDecorations; no other element type is dispatched here.
            if (imgTextUnderlineBorder.GetValue(Border.BorderThicknessProperty).ToString() == defaultThickness)
            {
                objectElement = null;
                FindInVisualTree(0, (DependencyObject)this.FindName("spWorkzone"), lblElementName.Text);
                if (objectElement != null)
                {
                    TextBlock tb = objectElement as TextBlock;
                    // TextDecorations.Underline is assigned to the label.
                    tb.TextDecorations = TextDecorations.Underline;
                    //设置边框
                    imgBorderStyleChange(imgTextUnderlineBorder, 1);

                }
            }
            else
            {

                objectElement = null;
                FindInVisualTree(0, (DependencyObject)this.FindName("spWorkzone"), lblElementName.Text);
                if (objectElement != null)
                {
                    TextBlock tb = objectElement as TextBlock;
                    // Assigning null removes every decoration, which is the state the selection
                    // handler reads as off.
                    tb.TextDecorations = null;

                    //设置边框
                    imgBorderStyleChange(imgTextUnderlineBorder, 0);

                }

            }
        }


        //水平对齐 左对齐
        private void imgTextAlignLeft_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

            // Only an inactive Left button does anything. Clicking an alignment that is already
            // active leaves everything as it is, because there is no "unset" branch.
            if (imgTextAlignLeftBorder.GetValue(Border.BorderThicknessProperty).ToString() == defaultThickness)
            {
                objectElement = null;
                FindInVisualTree(0, (DependencyObject)this.FindName("spWorkzone"), lblElementName.Text);
                if (objectElement != null)
                {

                    if (objectElement as FrameworkElement != null)
                    {
                        FrameworkElement textTime = objectElement as FrameworkElement;
                        // Every FrameworkElement has HorizontalAlignment, so no per-type dispatch
                        // is needed here.
                        textTime.HorizontalAlignment = HorizontalAlignment.Left;

                    }

                    // The three horizontal borders change together so that exactly one is active.
                    imgBorderStyleChange(imgTextAlignLeftBorder, 1);
                    imgBorderStyleChange(imgTextAlignCenterBorder, 0);
                    imgBorderStyleChange(imgTextAlignRightBorder, 0);

                    if (objectElement as FrameworkElement != null)
                    {
                        FrameworkElement textTime = objectElement as FrameworkElement;
                        // For a cell element the enclosing WrapPanel is aligned too, and that
                        // panel's parent is switched to Horizontal orientation. The wrap panel
                        // must sit directly in a StackPanel; otherwise sp is null and the
                        // orientation assignment throws.
                        if ((textTime.Parent as System.Windows.Controls.WrapPanel) != null)
                        {
                            System.Windows.Controls.WrapPanel wp = textTime.Parent as System.Windows.Controls.WrapPanel;

                            System.Windows.Controls.StackPanel sp = ((FrameworkElement)wp).Parent as System.Windows.Controls.StackPanel;
                            sp.Orientation = System.Windows.Controls.Orientation.Horizontal;
                            wp.HorizontalAlignment = HorizontalAlignment.Left;
                        }
                    }


                }
            }
        }
        //水平对齐 中对齐
        private void imgTextAlignCenter_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

            // Centre alignment follows the same pattern as Left and acts only when its button is
            // off.
            if (imgTextAlignCenterBorder.GetValue(Border.BorderThicknessProperty).ToString() == defaultThickness)
            {
                objectElement = null;
                FindInVisualTree(0, (DependencyObject)this.FindName("spWorkzone"), lblElementName.Text);
                if (objectElement != null)
                {

                    if (objectElement as FrameworkElement != null)
                    {
                        FrameworkElement textTime = objectElement as FrameworkElement;
                        // The element itself is centred.
                        textTime.HorizontalAlignment = HorizontalAlignment.Center;

                    }

                    // Only the centre border is shown as active.
                    imgBorderStyleChange(imgTextAlignLeftBorder, 0);
                    imgBorderStyleChange(imgTextAlignCenterBorder, 1);
                    imgBorderStyleChange(imgTextAlignRightBorder, 0);

                    if (objectElement as FrameworkElement != null)
                    {
                        FrameworkElement textTime = objectElement as FrameworkElement;
                        // In a cell, the wrap panel is centred and its StackPanel parent is set to
                        // Horizontal.
                        if ((textTime.Parent as System.Windows.Controls.WrapPanel) != null)
                        {
                            System.Windows.Controls.WrapPanel wp = textTime.Parent as System.Windows.Controls.WrapPanel;

                            System.Windows.Controls.StackPanel sp = ((FrameworkElement)wp).Parent as System.Windows.Controls.StackPanel;
                            sp.Orientation = System.Windows.Controls.Orientation.Horizontal;
                            wp.HorizontalAlignment = HorizontalAlignment.Center;
                        }
                    }
                }
            }
        }

        //水平对齐 右对齐
        private void imgTextAlignRight_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

            // Right alignment follows the same pattern and acts only when its button is off.
            if (imgTextAlignRightBorder.GetValue(Border.BorderThicknessProperty).ToString() == defaultThickness)
            {

                objectElement = null;
                FindInVisualTree(0, (DependencyObject)this.FindName("spWorkzone"), lblElementName.Text);
                if (objectElement != null)
                {

                    if (objectElement as FrameworkElement != null)
                    {
                        FrameworkElement textTime = objectElement as FrameworkElement;
                        // The element itself is aligned right.
                        textTime.HorizontalAlignment = HorizontalAlignment.Right;

                    }

                    // Only the right border is shown as active.
                    imgBorderStyleChange(imgTextAlignLeftBorder, 0);
                    imgBorderStyleChange(imgTextAlignCenterBorder, 0);
                    imgBorderStyleChange(imgTextAlignRightBorder, 1);

                    if (objectElement as FrameworkElement != null)
                    {
                        FrameworkElement textTime = objectElement as FrameworkElement;
                        // In a cell, the wrap panel is aligned right and its StackPanel parent is
                        // set to Horizontal.
                        if ((textTime.Parent as System.Windows.Controls.WrapPanel) != null)
                        {
                            System.Windows.Controls.WrapPanel wp = textTime.Parent as System.Windows.Controls.WrapPanel;

                            System.Windows.Controls.StackPanel sp = ((FrameworkElement)wp).Parent as System.Windows.Controls.StackPanel;
                            sp.Orientation = System.Windows.Controls.Orientation.Horizontal;
                            wp.HorizontalAlignment = HorizontalAlignment.Right;
                        }
                    }
                }
            }
        }

        
        //垂直对齐  上对齐
        private void imgTextAlignTop_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

            // Vertical alignment applies only to cell elements. The search root here is the
            // container named by rootspname, not spWorkzone.
            if (imgTextAlignTopBorder.GetValue(Border.BorderThicknessProperty).ToString() == defaultThickness)
            {
                objectElement = null;
                FindInVisualTree(0, (DependencyObject)this.FindName(rootspname), lblElementName.Text);
                if (objectElement != null && objectElement as FrameworkElement != null)
                {
                    FrameworkElement textTime = objectElement as FrameworkElement;
                    // Without a WrapPanel parent nothing changes, and the three vertical borders
                    // keep their state.
                    if ((textTime.Parent as System.Windows.Controls.WrapPanel) != null)
                    {
                        System.Windows.Controls.WrapPanel wp = textTime.Parent as System.Windows.Controls.WrapPanel;

                        System.Windows.Controls.StackPanel sp = ((FrameworkElement)wp).Parent as System.Windows.Controls.StackPanel;
                        // The enclosing StackPanel is switched to Vertical before the wrap panel
                        // is aligned to the top.
                        sp.Orientation = System.Windows.Controls.Orientation.Vertical;
                        wp.VerticalAlignment = VerticalAlignment.Top;


                        // The borders are updated only inside the cell branch, so they stay in
                        // step with what was actually applied.
                        imgBorderStyleChange(imgTextAlignTopBorder, 1);
                        imgBorderStyleChange(imgTextAlignMiddleBorder, 0);
                        imgBorderStyleChange(imgTextAlignBottomBorder, 0);
                    }
                }
            }

        }

        //垂直对齐 中对齐
        private void imgTextAlignMiddle_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

            // Middle alignment follows the Top handler and acts only when its border is off.
            if (imgTextAlignMiddleBorder.GetValue(Border.BorderThicknessProperty).ToString() == defaultThickness)
            {
                objectElement = null;
                // The search root is rootspname, as in the Top handler.
                FindInVisualTree(0, (DependencyObject)this.FindName(rootspname), lblElementName.Text);
                if (objectElement != null && objectElement as FrameworkElement != null)
                {
                    FrameworkElement textTime = objectElement as FrameworkElement;
                    if ((textTime.Parent as System.Windows.Controls.WrapPanel) != null)
                    {
                        System.Windows.Controls.WrapPanel wp = textTime.Parent as System.Windows.Controls.WrapPanel;

                        System.Windows.Controls.StackPanel sp = ((FrameworkElement)wp).Parent as System.Windows.Controls.StackPanel;
                        sp.Orientation = System.Windows.Controls.Orientation.Vertical;
                        // VerticalAlignment.Center is the value behind the Middle button.
                        wp.VerticalAlignment = VerticalAlignment.Center;


                        // Only the middle border is shown as active.
                        imgBorderStyleChange(imgTextAlignTopBorder, 0);
                        imgBorderStyleChange(imgTextAlignMiddleBorder, 1);
                        imgBorderStyleChange(imgTextAlignBottomBorder, 0);
                    }
                }
            }
        }

        //垂直对齐  下对齐
        private void imgTextAlignBottom_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

            // Bottom alignment follows the same pattern and acts only when its border is off.
            if (imgTextAlignBottomBorder.GetValue(Border.BorderThicknessProperty).ToString() == defaultThickness)
            {
                objectElement = null;
                // The search root is rootspname, as in the other vertical handlers.
                FindInVisualTree(0, (DependencyObject)this.FindName(rootspname), lblElementName.Text);
                if (objectElement != null && objectElement as FrameworkElement != null)
                {
                    FrameworkElement textTime = objectElement as FrameworkElement;
                    if ((textTime.Parent as System.Windows.Controls.WrapPanel) != null)
                    {
                        System.Windows.Controls.WrapPanel wp = textTime.Parent as System.Windows.Controls.WrapPanel;

                        System.Windows.Controls.StackPanel sp = ((FrameworkElement)wp).Parent as System.Windows.Controls.StackPanel;
                        sp.Orientation = System.Windows.Controls.Orientation.Vertical;
                        // The wrap panel is aligned to the bottom after its parent StackPanel is
                        // set to Vertical.
                        wp.VerticalAlignment = VerticalAlignment.Bottom;


                        // Only the bottom border is shown as active.
                        imgBorderStyleChange(imgTextAlignTopBorder, 0);
                        imgBorderStyleChange(imgTextAlignMiddleBorder, 0);
                        imgBorderStyleChange(imgTextAlignBottomBorder, 1);
                    }
                }
            }
        }


        //改变字体大小
        private void txtFontSizeValue_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The size is applied on every keystroke. Text that doesn't parse as a double throws
            // FormatException, and the empty catch swallows it, so the element keeps its old size.
            // Example: clearing the box and typing "14" fails on "", then applies 1, then 14.
            try
            {
                // double.Parse uses the current culture, so the decimal separator it accepts
                // depends on that setting.
                double textFontSize = double.Parse(txtFontSizeValue.Text);
                {

                    // The element is found again by the displayed name, as in the other handlers.
                    objectElement = null;
                    FindInVisualTree(0, (DependencyObject)this.FindName("spWorkzone"), lblElementName.Text);
                    if (objectElement != null)
                    {
                        if (objectElement as TextBlock != null)
                        {
                            TextBlock tb = objectElement as TextBlock;
                            // The parsed size is assigned to whichever of the four supported types
                            // was found.
                            tb.FontSize = textFontSize;
                        }
                        else if (objectElement as CheckBox != null)
                        {
                            CheckBox tb = objectElement as CheckBox;
                            tb.FontSize = textFontSize;
                        }
                        else if (objectElement as RadioButton != null)
                        {
                            RadioButton tb = objectElement as RadioButton;
                            tb.FontSize = textFontSize;
                        }
                        else if (objectElement as HyperlinkButton != null)
                        {
                            HyperlinkButton tb = objectElement as HyperlinkButton;
                            tb.FontSize = textFontSize;

                        }

                    }
                }
            }
            catch
            { }

        }

        //color 改变的方法
        void cw__selectedColor(Color strColor)
        {
            // Called back by the colour window with the chosen colour. The swatch and the hex text
            // are updated first, then the selected element.
            txtColor.Background = new SolidColorBrush(strColor);
            txtColorValue.Text = strColor.ToString();
            objectElement = null;
            // The element is looked up again so that the colour reaches the element currently
            // named in the panel.
            FindInVisualTree(0, (DependencyObject)this.FindName("spWorkzone"), lblElementName.Text);

            if (objectElement != null)
            {
                if (objectElement as TextBlock != null)
                {
                    TextBlock tb = objectElement as TextBlock;
                    // Each supported type gets its own new SolidColorBrush of the chosen colour.
                    tb.Foreground = new SolidColorBrush(strColor);
                }
                else if (objectElement as CheckBox != null)
                {
                    CheckBox tb = objectElement as CheckBox;
                    tb.Foreground = new SolidColorBrush(strColor);
                    
                }
                else if (objectElement as RadioButton != null)
                {
                    RadioButton tb = objectElement as RadioButton;
                    tb.Foreground = new SolidColorBrush(strColor);
                }
                else if (objectElement as HyperlinkButton != null)
                {
                    HyperlinkButton tb = objectElement as HyperlinkButton;
                    tb.Foreground = new SolidColorBrush(strColor);

                }
            }

        }

        //open a window color
        private void ColorSelectButton_Click(object sender, RoutedEventArgs e)
        {
            //获取页面的querystring参数来设置color选择提示语言
            int intlangid = 3;
            // The colour window's language comes from the page query string's lang key and
            // defaults to 3 when that key is absent. int.Parse throws if the value isn't an
            // integer, for example lang=en.
            foreach (string s in HtmlPage.Document.QueryString.Keys)
            {
                if (s == "lang")
                {
                    intlangid = int.Parse(HtmlPage.Document.QueryString[s]);
                }
            }

            // The window is built with the language id found above.
            ChildWindowColor cw = new ChildWindowColor(intlangid);
            // The handler is subscribed before Show so that the chosen colour reaches
            // cw__selectedColor.
            cw._selectedColor += new SelectedColor(cw__selectedColor);
            cw.Show();
        }
           

        //文本框 改变颜色
        private void txtColorValue_TextChanged(object sender, TextChangedEventArgs e)
        {

            // The element is looked up first; with no match the swatch isn't touched at all.
            objectElement = null;
            FindInVisualTree(0, (DependencyObject)this.FindName("spWorkzone"), lblElementName.Text);

            if (objectElement != null)
            {
                //把颜色进行解析
                try
                {
                    // ToColor is called inside the try block, so text that it can't convert, such
                    // as a half-typed value, throws before anything is assigned. The swatch and
                    // the element then keep their previous colour.
                    txtColor.Background = new SolidColorBrush(ToColor(txtColorValue.Text));

                    if (objectElement as TextBlock != null)
                    {
                        TextBlock tb = objectElement as TextBlock;
                        // The element's foreground is the same brush object as the swatch
                        // background, not a copy.
                        tb.Foreground = txtColor.Background;
                    }
                    else if (objectElement as CheckBox != null)
                    {
                        CheckBox tb = objectElement as CheckBox;
                        // CheckBox, RadioButton and HyperlinkButton receive the swatch brush in
                        // the same way.
                        tb.Foreground = txtColor.Background;
                    }
                    else if (objectElement as RadioButton != null)
                    {
                        RadioButton tb = objectElement as RadioButton;
                        tb.Foreground = txtColor.Background;
                    }
                    else if (objectElement as HyperlinkButton != null)
                    {
                        HyperlinkButton tb = objectElement as HyperlinkButton;
                        tb.Foreground = txtColor.Background;

                    }
                }
                catch
                { }
            }

        }
    }    

}
