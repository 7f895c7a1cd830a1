/*
 * Handles the designer's property panel for radio buttons and hyperlink buttons, plus the toolbar
 * actions for saving, closing, hover styling and reordering controls. Clicking a placed control
 * hides every property group, shows the groups that apply to it and copies its current values into
 * the editors. Edits are written back by looking the control up by name with FindInVisualTree,
 * which reports its match through the shared objectElement field, so callers clear that field
 * before each search. Saving and closing go through the hosting HTML page, and reordering uses the
 * control names shown in lbl03v and lbl06v.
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
using System.Windows.Browser;
using System.Windows.Markup;
using System.Windows.Threading;

namespace FormDesigner
{
    public partial class MainPage : UserControl
    {
        #region

        private void radiobutton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // HideAllStackPanel runs first so that groups left visible for a previously selected
            // control type do not stay on screen; the underline group is then hidden explicitly.
            HideAllStackPanel();
            spCommonProperty.Visibility = System.Windows.Visibility.Visible;
            spNameProperty.Visibility = System.Windows.Visibility.Visible;
            spMarginProperty.Visibility = System.Windows.Visibility.Visible;
            spLabelProperty.Visibility = System.Windows.Visibility.Visible;
            spAlignProperty.Visibility = System.Windows.Visibility.Visible;
            spFontStyleProperty.Visibility = System.Windows.Visibility.Visible;
            spUnderlineProperty.Visibility = System.Windows.Visibility.Collapsed;

            RadioButton radiobutton = sender as RadioButton;
            lblElementName.Text = radiobutton.Name as string;
            lblElementType.Text = controlTypeParse(radiobutton.GetType().Name);
            // Tag is coalesced to an empty string here so that preswitch always receives a string,
            // even for a control that never had a Tag assigned.
            preswitch(radiobutton.GetType().Name, (radiobutton.Tag ?? "").ToString(), radiobutton.Name);
            txtText.Text = radiobutton.Content.ToString();
            txtFontSizeValue.Text = radiobutton.FontSize.ToString();
            txtElementName.Text = radiobutton.Tag.ToString();
            txtElementLeftMargin.Text = radiobutton.Margin.Left.ToString();
            txtElementTopMargin.Text = radiobutton.Margin.Top.ToString();
            txtElementRightMargin.Text = radiobutton.Margin.Right.ToString();
            txtElementBottomMargin.Text = radiobutton.Margin.Bottom.ToString();
            // The second argument of imgBorderStyleChange is 1 for a button that should show as
            // active and 0 for one that should not, matching the control's current font weight and
            // style.
            if (radiobutton.FontWeight == FontWeights.Bold)
            {
                imgBorderStyleChange(imgTextBoldBorder, 1);
            }
            else
            {
                imgBorderStyleChange(imgTextBoldBorder, 0);
            }
            if (radiobutton.FontStyle == FontStyles.Italic)
            {
                imgBorderStyleChange(imgTextItalicBorder, 1);
            }
            else
            {
                imgBorderStyleChange(imgTextItalicBorder, 0);
            }
            // Only one of the three alignment borders is marked active. Stretch or any other
            // alignment matches no branch, so the three borders keep whatever state they had
            // before.
            if (radiobutton.HorizontalAlignment == System.Windows.HorizontalAlignment.Left)
            {
                imgBorderStyleChange(imgTextAlignLeftBorder, 1);
                imgBorderStyleChange(imgTextAlignCenterBorder, 0);
                imgBorderStyleChange(imgTextAlignRightBorder, 0);
            }
            else if (radiobutton.HorizontalAlignment == System.Windows.HorizontalAlignment.Center)
            {
                imgBorderStyleChange(imgTextAlignLeftBorder, 0);
                imgBorderStyleChange(imgTextAlignCenterBorder, 1);
                imgBorderStyleChange(imgTextAlignRightBorder, 0);
            }
            else if (radiobutton.HorizontalAlignment == System.Windows.HorizontalAlignment.Right)
            {
                imgBorderStyleChange(imgTextAlignLeftBorder, 0);
                imgBorderStyleChange(imgTextAlignCenterBorder, 0);
                imgBorderStyleChange(imgTextAlignRightBorder, 1);
            }
            // Controls placed inside a WrapPanel share vertical-alignment settings with that
            // panel, so the panel's settings are loaded before the font and color editors are
            // filled.
            if (radiobutton.Parent as WrapPanel != null)
            {
                WrapPanel wp;
                wp = radiobutton.Parent as WrapPanel;
                WrapPanelVerticalAlignmentSetting(wp);

            }
            // Selects the SFonts entry whose FontValue equals the control's FontFamily string.
            // First throws if no entry matches, so every font a control can carry must also appear
            // in comboBoxFont.
            comboBoxFont.SelectedItem = comboBoxFont.Items.Where(p => (p as SFonts).FontValue == radiobutton.FontFamily.ToString()).First();
            // The color text comes from the brush's Color, for example "#FF000000" in ARGB hex,
            // and the swatch reuses the control's own brush. This assumes the Foreground is a
            // SolidColorBrush.
            txtColorValue.Text = (radiobutton.Foreground as SolidColorBrush).Color.ToString();
            txtColor.Background = radiobutton.Foreground;
            // The vertical-alignment group and the cell lookup only apply to controls that sit in
            // a WrapPanel; the group stays hidden for every other parent.
            if (radiobutton.Parent as WrapPanel != null)
            {
                spVAlignProperty.Visibility = System.Windows.Visibility.Visible;
                cellPropertyFind(radiobutton);
            }
        }


        /// <summary>
        /// Only stores a new HyperlinkButton in objectSample and switches to the wait cursor. The
        /// button is not added to the work area here.
        /// </summary>
        private void imgLink_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            HyperlinkButton hb = new HyperlinkButton();
            objectSample = hb;
            Cursor = Cursors.Wait;
        }

        /// <summary>
        /// Mirrors radiobutton_MouseLeftButtonDown, but also shows the hyperlink group and skips
        /// the name group. A hyperlink keeps its URL in Tag instead of a display name.
        /// </summary>
        private void hyperlinkbutton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            HideAllStackPanel();
            spCommonProperty.Visibility = System.Windows.Visibility.Visible;
            spMarginProperty.Visibility = System.Windows.Visibility.Visible;
            spLabelProperty.Visibility = System.Windows.Visibility.Visible;
            spHyperlinkProperty.Visibility = System.Windows.Visibility.Visible;
            spAlignProperty.Visibility = System.Windows.Visibility.Visible;
            spFontStyleProperty.Visibility = System.Windows.Visibility.Visible;
            spUnderlineProperty.Visibility = System.Windows.Visibility.Collapsed;

            HyperlinkButton hyperlinkbutton = sender as HyperlinkButton;

            lblElementName.Text = hyperlinkbutton.Name as string;
            lblElementType.Text = controlTypeParse(hyperlinkbutton.GetType().Name);
            preswitch(hyperlinkbutton.GetType().Name, (hyperlinkbutton.Tag ?? "").ToString(), hyperlinkbutton.Name);

            txtElementLeftMargin.Text = hyperlinkbutton.Margin.Left.ToString();
            txtElementTopMargin.Text = hyperlinkbutton.Margin.Top.ToString();
            txtElementRightMargin.Text = hyperlinkbutton.Margin.Right.ToString();
            txtElementBottomMargin.Text = hyperlinkbutton.Margin.Bottom.ToString();

            // Content and Foreground are read without a null check, so the hyperlink needs text
            // content and a solid brush before it can be selected.
            txtText.Text = hyperlinkbutton.Content.ToString();
            txtFontSizeValue.Text = hyperlinkbutton.FontSize.ToString();
            txtColorValue.Text = (hyperlinkbutton.Foreground as SolidColorBrush).Color.ToString();
            txtColor.Background = hyperlinkbutton.Foreground;

            if (hyperlinkbutton.FontWeight == FontWeights.Bold)
            {
                imgBorderStyleChange(imgTextBoldBorder, 1);
            }
            else
            {
                imgBorderStyleChange(imgTextBoldBorder, 0);
            }
            if (hyperlinkbutton.FontStyle == FontStyles.Italic)
            {
                imgBorderStyleChange(imgTextItalicBorder, 1);
            }
            else
            {
                imgBorderStyleChange(imgTextItalicBorder, 0);
            }
            if (hyperlinkbutton.HorizontalAlignment == System.Windows.HorizontalAlignment.Left)
            {
                imgBorderStyleChange(imgTextAlignLeftBorder, 1);
                imgBorderStyleChange(imgTextAlignCenterBorder, 0);
                imgBorderStyleChange(imgTextAlignRightBorder, 0);
            }
            else if (hyperlinkbutton.HorizontalAlignment == System.Windows.HorizontalAlignment.Center)
            {
                imgBorderStyleChange(imgTextAlignLeftBorder, 0);
                imgBorderStyleChange(imgTextAlignCenterBorder, 1);
                imgBorderStyleChange(imgTextAlignRightBorder, 0);
            }
            else if (hyperlinkbutton.HorizontalAlignment == System.Windows.HorizontalAlignment.Right)
            {
                imgBorderStyleChange(imgTextAlignLeftBorder, 0);
                imgBorderStyleChange(imgTextAlignCenterBorder, 0);
                imgBorderStyleChange(imgTextAlignRightBorder, 1);
            }
            if (hyperlinkbutton.Parent as WrapPanel != null)
            {
                WrapPanel wp;
                wp = hyperlinkbutton.Parent as WrapPanel;
                WrapPanelVerticalAlignmentSetting(wp);

            }
            comboBoxFont.SelectedItem = comboBoxFont.Items.Where(p => (p as SFonts).FontValue == hyperlinkbutton.FontFamily.ToString()).First();


            // Setting txtUrl.Text raises txtUrl_TextChanged, which writes the same URL back to the
            // control named in lblElementName. That label is filled earlier in this method, so the
            // write-back targets this control.
            txtUrl.Text = hyperlinkbutton.Tag.ToString();
            // The target choices reuse the SFonts item type, with FontValue holding the target
            // name. FirstOrDefault leaves nothing selected when TargetName matches no entry,
            // instead of throwing the way the font lookup does.
            comboBoxTarget.SelectedItem = comboBoxTarget.Items.Where(p => (p as SFonts).FontValue == hyperlinkbutton.TargetName).FirstOrDefault();
            if (hyperlinkbutton.Parent as WrapPanel != null)
            {
                spVAlignProperty.Visibility = System.Windows.Visibility.Visible;
                cellPropertyFind(hyperlinkbutton);
            }
        }

        /// <summary>
        /// Copies the edited URL into the Tag of the selected hyperlink. The selected control is
        /// found by the name shown in lblElementName, and nothing is written when that name
        /// resolves to some other kind of control.
        /// </summary>
        private void txtUrl_TextChanged(object sender, TextChangedEventArgs e)
        {
            // objectElement is cleared first so that a failed search cannot leave behind a control
            // found by an earlier lookup.
            objectElement = null;
            FindInVisualTree(0, spWorkzone, lblElementName.Text);
            if (objectElement != null && objectElement is HyperlinkButton)
            {
                HyperlinkButton hb = objectElement as HyperlinkButton;
                hb.Tag = txtUrl.Text as string;
            }
        }

        #endregion

        #region button events
        /// <summary>
        /// Saves the design by serializing borderWorkzoneRoot with XamlParser.Write into the host
        /// page's "xmlstr" element, then clicking the page's "btnUpload" element. The host page
        /// does the actual upload.
        /// </summary>
        private void okbtn_Click(object sender, RoutedEventArgs e)
        {
            HtmlElement he = HtmlPage.Document.GetElementById("xmlstr");
            if (he != null)
            {
                he.SetAttribute("value", XamlParser.Write(borderWorkzoneRoot));
            }
            else
            {
                // Returns without clicking upload, so the host page is never asked to save when
                // the serialized XAML had nowhere to go.
                MessageBox.Show("Data pool can't be found!"); return;
            }

            HtmlElement h = HtmlPage.Document.GetElementById("btnUpload");
            if (h != null)
            {
                h.Invoke("Click");
            }
            else
            {
                MessageBox.Show("Save function can't be found!");
            }

        }

        /// <summary>
        /// Highlights the hovered toolbar border. Only border01 and border02 recolor their labels:
        /// border01 its function-button label, and border02 the adjust label plus the six name and
        /// value label pairs. Border_MouseLeave restores every brush set here.
        /// </summary>
        private void Border_MouseEnter(object sender, MouseEventArgs e)
        {
            Border bd = sender as Border;
            bd.Background = new SolidColorBrush(ToColor("#FFC1CCF1"));
            if ((sender as Border).Name == "border01")
            {
                lblFunctionButton.Foreground = new SolidColorBrush(ToColor("#FF000080"));
            }
            else if ((sender as Border).Name == "border02")
            {
                lblAdjust.Foreground = new SolidColorBrush(ToColor("#FF000080"));
                lbl01.Foreground = new SolidColorBrush(ToColor("#FF000080"));
                lbl02.Foreground = new SolidColorBrush(ToColor("#FF000080"));
                lbl03.Foreground = new SolidColorBrush(ToColor("#FF000080"));
                lbl04.Foreground = new SolidColorBrush(ToColor("#FF000080"));
                lbl05.Foreground = new SolidColorBrush(ToColor("#FF000080"));
                lbl06.Foreground = new SolidColorBrush(ToColor("#FF000080"));
                lbl01v.Foreground = new SolidColorBrush(ToColor("#FF000080"));
                lbl02v.Foreground = new SolidColorBrush(ToColor("#FF000080"));
                lbl03v.Foreground = new SolidColorBrush(ToColor("#FF000080"));
                lbl04v.Foreground = new SolidColorBrush(ToColor("#FF000080"));
                lbl05v.Foreground = new SolidColorBrush(ToColor("#FF000080"));
                lbl06v.Foreground = new SolidColorBrush(ToColor("#FF000080"));
            }

        }

        /// <summary>
        /// Undoes Border_MouseEnter by clearing the border's background and giving the same labels
        /// their resting foreground color.
        /// </summary>
        private void Border_MouseLeave(object sender, MouseEventArgs e)
        {
            Border bd = sender as Border;
            bd.Background = null;
            if ((sender as Border).Name == "border01")
            {
                lblFunctionButton.Foreground = new SolidColorBrush(ToColor("#FFF0F8FF"));
            }
            else if ((sender as Border).Name == "border02")
            {
                lblAdjust.Foreground = new SolidColorBrush(ToColor("#FFF0F8FF"));
                lbl01.Foreground = new SolidColorBrush(ToColor("#FFF0F8FF"));
                lbl02.Foreground = new SolidColorBrush(ToColor("#FFF0F8FF"));
                lbl03.Foreground = new SolidColorBrush(ToColor("#FFF0F8FF"));
                lbl04.Foreground = new SolidColorBrush(ToColor("#FFF0F8FF"));
                lbl05.Foreground = new SolidColorBrush(ToColor("#FFF0F8FF"));
                lbl06.Foreground = new SolidColorBrush(ToColor("#FFF0F8FF"));
                lbl01v.Foreground = new SolidColorBrush(ToColor("#FFF0F8FF"));
                lbl02v.Foreground = new SolidColorBrush(ToColor("#FFF0F8FF"));
                lbl03v.Foreground = new SolidColorBrush(ToColor("#FFF0F8FF"));
                lbl04v.Foreground = new SolidColorBrush(ToColor("#FFF0F8FF"));
                lbl05v.Foreground = new SolidColorBrush(ToColor("#FFF0F8FF"));
                lbl06v.Foreground = new SolidColorBrush(ToColor("#FFF0F8FF"));
            }
        }

        /// <summary>
        /// Closing is delegated to the host page's "btnClose" element. Only a message is shown when
        /// that element is absent.
        /// </summary>
        private void closebtn_Click(object sender, RoutedEventArgs e)
        {
            HtmlElement he = HtmlPage.Document.GetElementById("btnClose");
            if (he != null)
            {
                he.Invoke("Click");
            }
            else
            {
                MessageBox.Show("Close function can't be found!");
            }


        }

        /// <summary>
        /// Moves the control named in lbl03v so it sits directly before the control named in
        /// lbl06v. Nothing happens unless both labels hold a name and both controls are found.
        /// </summary>
        private void switchbtn_Click(object sender, RoutedEventArgs e)
        {
            if (lbl03v.Text == string.Empty || lbl06v.Text == string.Empty)
            {
                return;
            }
            objectElement = null;
            FrameworkElement f01 = null;
            FrameworkElement f02 = null;
            FindInVisualTree(0, spWorkzone, lbl03v.Text);
            if (objectElement != null)
            {
                f01 = objectElement as FrameworkElement;
            }
            FindInVisualTree(0, spWorkzone, lbl06v.Text);
            if (objectElement != null)
            {
                f02 = objectElement as FrameworkElement;
            }

            // The f01 != f02 test keeps a control from being moved relative to itself.
            if (f01 != null && f02 != null && f01 != f02)
            {
                if (f01.Parent == f02.Parent)
                {
                    // f01 is removed before f02's index is read, so the index already reflects the
                    // removal. With children [A,B,C], moving A before C removes A to give [B,C],
                    // finds C at index 1 and produces [B,A,C]. Moving C before A gives [C,A,B].
                    Panel p = f01.Parent as Panel;
                    p.Children.Remove(f01);
                    p.Children.Insert(p.Children.IndexOf(f02), f01);
                }
                else
                {
                    // A control that is not a Grid can go straight into f02's parent. Both parents
                    // are assumed to be Panels.
                    if (!(f01 is Grid))
                    {
                        Panel p01 = f01.Parent as Panel;
                        Panel p02 = f02.Parent as Panel;
                        p01.Children.Remove(f01);
                        p02.Children.Insert(p02.Children.IndexOf(f02), f01);
                    }
                    else
                    {
                        objectElement = null;
                        // When f01 is a Grid, f02 is searched for inside it. A match means f02 is
                        // nested within f01, and moving the Grid would place it inside its own
                        // descendant.
                        FindInVisualTree(0, f01, f02.Name);
                        if (objectElement != null)
                        {
                            // The message language comes from the page's "lang" query parameter
                            // and defaults to 3 (English) when that key is absent. int.Parse
                            // throws if the value is not a number.
                            int lang = 3;
                            foreach (string key in HtmlPage.Document.QueryString.Keys)
                            {
                                if (key == "lang") { lang = int.Parse(HtmlPage.Document.QueryString[key]); }
                            }
                            string msg = "";
                            switch (lang)
                            {
                                case 1:
                                    msg = "控件间存在嵌套关系，无法移动。";
                                    break;
                                case 2:
                                    msg = "控件間存在嵌套關系，無法移動。";
                                    break;
                                case 3:
                                    msg = "Controls nested within each other, unable to move.";
                                    break;
                                case 4:
                                    msg = "コントロールが移動することができ、お互いの内にネスト。";
                                    break;
                                case 5:
                                    msg = "控件间存在嵌套关系，无法移动。";
                                    break;
                                default:
                                    msg = "컨트롤을 이동할 수 없습니다, \u200B\u200B서로 중첩.";
                                    break;
                            }
                            MessageBox.Show(msg);
                            return;
                        }
                        else
                        {
                            Panel p01 = f01.Parent as Panel;
                            Panel p02 = f02.Parent as Panel;
                            p01.Children.Remove(f01);
                            p02.Children.Insert(p02.Children.IndexOf(f02), f01);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears all six value labels, including lbl03v and lbl06v, so switchbtn_Click returns
        /// immediately until new controls are chosen.
        /// </summary>
        private void restbtn_Click(object sender, RoutedEventArgs e)
        {
            lbl01v.Text = string.Empty;
            lbl02v.Text = string.Empty;
            lbl03v.Text = string.Empty;
            lbl04v.Text = string.Empty;
            lbl05v.Text = string.Empty;
            lbl06v.Text = string.Empty;
        }


        #endregion
    }
}
