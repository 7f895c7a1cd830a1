/*
 * Localizes the designer's captions and rebuilds a saved form from its XAML text. initUI and
 * controlTypeParse each read the lang query-string parameter, defaulting to 3, and pick one of
 * five caption sets: simplified Chinese, traditional Chinese, English, Japanese or Korean.
 * preswitch uses controlTypeParse to fill one of two side-by-side type/name/ID slots, toggling the
 * shared leftright field so that successive picks alternate between the slots. initForm walks the
 * markup forward with a single XmlReader to restore the workzone background and margin. It then
 * hands that same reader to initFormContent, which passes each remaining control element to a
 * per-type builder that targets the given panel.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Markup;
using System.Windows.Browser;
using System.Text.RegularExpressions;
using System.Xml;
using System.IO.IsolatedStorage;

namespace FormDesigner
{
    public partial class MainPage : UserControl
    {
        /// <summary>
        /// Sets every caption of the designer for the language chosen in the URL, then copies
        /// shared captions to their duplicate controls.
        /// </summary>
        private void initUI()
        {
            // Defaults to 3, the English set, when the page URL has no lang parameter. The loop
            // keeps the value of the last key equal to lang. A value that is not an integer makes
            // int.Parse throw FormatException, which propagates out of this method before any
            // caption is set.
            int iLang = 3;
            foreach (string key in HtmlPage.Document.QueryString.Keys)
            {
                if (key == "lang")
                {
                    iLang = int.Parse(HtmlPage.Document.QueryString[key]);
                }
            }
            // Values other than 1 to 5 match no case, so the primary captions keep the text they
            // already had. The copying after the switch then spreads those existing texts to the
            // duplicate controls.
            switch (iLang)
            {
                // Simplified Chinese captions for the system buttons, position adjustment panel,
                // control box, property panel and page layout panel.
                case 1:
                    lblFunctionButton.Text = "系统按钮";
                    lblButtonSave.Text = "保存";
                    lblButtonQuit.Text = "退出";

                    lblAdjust.Text = "控件位置调整";
                    lbl01.Text = "类型：";
                    lbl02.Text = "名称：";
                    lblButtonSwitch.Text = "移至";

                    lblControlBox.Text = "控件箱";
                    lblLabel.Text = "标签";
                    lblTextBox.Text = "文本框";
                    lblTable.Text = "表格";
                    lblLink.Text = "超链接";
                    lblDateTime.Text = "日期";
                    lblCombobox.Text = "下拉选择框";
                    lblCheckBox.Text = "复选框";
                    lblRadio.Text = "单选按钮";
                    lblPicture.Text = "图片";

                    lblControlProperties.Text = "控件属性";
                    btnElementDelete.Content = "删除控件";
                    lblWidth.Text = "宽度：";
                    lblHeight.Text = "高度：";
                    lblMargins.Text = "边距：";
                    lblLeft.Text = "左：";
                    lblRight.Text = "右：";
                    lblTop.Text = "顶：";
                    lblBottom.Text = "底：";
                    lblOptions.Text = "选项：";
                    btnComboBoxItemAdd.Content = "增加项";
                    btnComboBoxItemDel.Content = "删除项";
                    chkMultiLine.Content = "允许多行";
                    chkAutoWrap.Content = "自动换行";
                    chkHorScrollBar.Content = "水平滚动条";
                    chkVerScrollBar.Content = "垂直滚动条";
                    lblBorder.Text = "边框：";
                    lblColor.Text = "颜色：";
                    BorderColorSelectButton.Content = "选择";

                    lblTabelBackground.Text = "表格背景：";

                    lblText.Text = "文本：";
                    lblFontSize.Text = "尺寸：";
                    lblFontFamily.Text = "字体：";
                    lblEffect.Text = "装饰：";

                    lblTarget.Text = "目标：";

                    lblRowSpan.Text = "单元格跨行：";
                    lblColSpan.Text = "单元格跨列：";
                    lblCellBackground.Text = "单元格背景：";

                    lblPageLayout.Text = "页面布局";
                    lblPageBackground.Text = "页面背景：";

                    lblButtonRest.Text = "重置";
                    lblAlign.Text = "对齐：";

                    lblFormMessage.Text = "定稿状态下不允许修改。";
                    break;
                // Traditional Chinese captions, covering the same panels as the simplified set.
                case 2:
                    lblFunctionButton.Text = "系統按鈕";
                    lblButtonSave.Text = "保存";
                    lblButtonQuit.Text = "退出";

                    lblAdjust.Text = "控件位置調整";
                    lbl01.Text = "類型：";
                    lbl02.Text = "名稱：";
                    lblButtonSwitch.Text = "移至";

                    lblControlBox.Text = "控件箱";
                    lblLabel.Text = "標簽";
                    lblTextBox.Text = "文本框";
                    lblTable.Text = "表格";
                    lblLink.Text = "超鏈接";
                    lblDateTime.Text = "日期";
                    lblCombobox.Text = "下拉選擇框";
                    lblCheckBox.Text = "復選框";
                    lblRadio.Text = "單選按鈕";
                    lblPicture.Text = "圖片";

                    lblControlProperties.Text = "控件屬性";
                    btnElementDelete.Content = "刪除控件";
                    lblWidth.Text = "寬度：";
                    lblHeight.Text = "高度：";
                    lblMargins.Text = "邊距：";
                    lblLeft.Text = "左：";
                    lblRight.Text = "右：";
                    lblTop.Text = "頂：";
                    lblBottom.Text = "底：";
                    lblOptions.Text = "選項：";
                    btnComboBoxItemAdd.Content = "增加項";
                    btnComboBoxItemDel.Content = "刪除項";
                    chkMultiLine.Content = "允许多行";
                    chkAutoWrap.Content = "自動換行";
                    chkHorScrollBar.Content = "水平滾動條";
                    chkVerScrollBar.Content = "垂直滾動條";
                    lblBorder.Text = "邊框：";
                    lblColor.Text = "顏色：";
                    BorderColorSelectButton.Content = "選擇";

                    lblTabelBackground.Text = "表格背景：";

                    lblText.Text = "文本：";
                    lblFontSize.Text = "尺寸：";
                    lblFontFamily.Text = "字體：";
                    lblEffect.Text = "裝飾：";

                    lblTarget.Text = "目標：";

                    lblRowSpan.Text = "單元格跨行：";
                    lblColSpan.Text = "單元格跨列：";
                    lblCellBackground.Text = "單元格背景：";

                    lblPageLayout.Text = "页面布局";
                    lblPageMargins.Text = "頁邊距：";
                    lblPageBackground.Text = "頁面背景：";

                    lblButtonRest.Text = "重置";
                    lblAlign.Text = "對齊：";

                    lblFormMessage.Text = "定稿狀態下不允許修改。";
                    break;
                // English captions; this is also the set used when lang is absent.
                case 3:
                    lblFunctionButton.Text = "System Button";
                    lblButtonSave.Text = "Save";
                    lblButtonQuit.Text = "Exit";

                    lblAdjust.Text = "Controls Postion Adjustment";
                    lbl01.Text = "Type:";
                    lbl02.Text = "Name:";
                    lblButtonSwitch.Text = "Move";

                    lblControlBox.Text = "Control Box";
                    lblLabel.Text = "Label";
                    lblTextBox.Text = "Textbox";
                    lblTable.Text = "Table";
                    lblLink.Text = "Hyperlinks";
                    lblDateTime.Text = "Date";
                    lblCombobox.Text = "ComboBox";
                    lblCheckBox.Text = "Checkbox";
                    lblRadio.Text = "RadioButton";
                    lblPicture.Text = "Image";

                    lblControlProperties.Text = "Control Properties";
                    btnElementDelete.Content = "Delete Controls";
                    lblWidth.Text = "Width:";
                    lblHeight.Text = "Height:";
                    lblMargins.Text = "Margins:";
                    lblLeft.Text = "Left:";
                    lblRight.Text = "Right:";
                    lblTop.Text = "Top:";
                    lblBottom.Text = "Bottom:";
                    lblOptions.Text = "Options:";
                    btnComboBoxItemAdd.Content = "Add items";
                    btnComboBoxItemDel.Content = "Delete items";
                    chkMultiLine.Content = "Multiple lines";
                    chkAutoWrap.Content = "Word Wrap";
                    chkHorScrollBar.Content = "Horizontal scrollbar";
                    chkVerScrollBar.Content = "Vertical scrollbar";
                    lblBorder.Text = "Border:";
                    lblColor.Text = "Colors:";
                    BorderColorSelectButton.Content = "Choose";

                    lblTabelBackground.Text = "Table Background:";


                    lblText.Text = "Text:";
                    lblFontSize.Text = "Size:";
                    lblFontFamily.Text = "Font:";

                    lblEffect.Text = "Decorate:";

                    lblTarget.Text = "Target：";

                    lblRowSpan.Text = "Cell rowspan:";
                    lblColSpan.Text = "Cell columnspan:";
                    lblCellBackground.Text = "Cell background:";

                    lblPageLayout.Text = "Page Layout";
                    lblPageMargins.Text = "Page margins:";
                    lblPageBackground.Text = "Page Background:";

                    lblButtonRest.Text = "Reset";
                    lblAlign.Text = "Align:";

                    lblFormMessage.Text = "Under the finalized state can not be modified.";
                    break;
                // Japanese captions for the same panels.
                case 4:
                    lblFunctionButton.Text = "システムボタン";
                    lblButtonSave.Text = "保存";
                    lblButtonQuit.Text = "やめる";

                    lblAdjust.Text = "コントロールの位置を調整する";
                    lbl01.Text = "タイプ：";
                    lbl02.Text = "名称：";
                    lblButtonSwitch.Text = "移動";

                    lblControlBox.Text = "制御箱";
                    lblLabel.Text = "ラベル";
                    lblTextBox.Text = "テキストボックス";
                    lblTable.Text = "表";
                    lblLink.Text = "ハイパーリンク";
                    lblDateTime.Text = "日付";
                    lblCombobox.Text = "コンボ";
                    lblCheckBox.Text = "チェックボックス";
                    lblRadio.Text = "ラジオボタン";
                    lblPicture.Text = "映像";

                    lblControlProperties.Text = "コントロールのプロパティ";
                    btnElementDelete.Content = "コントロールを削除する";
                    lblWidth.Text = "幅：";
                    lblHeight.Text = "高さ";
                    lblMargins.Text = "マージン：";
                    lblLeft.Text = "左：";
                    lblRight.Text = "右：";
                    lblTop.Text = "上：";
                    lblBottom.Text = "下：";
                    lblOptions.Text = "オプション：";
                    btnComboBoxItemAdd.Content = "アイテムを追加";
                    btnComboBoxItemDel.Content = "アイテムを削除";
                    chkMultiLine.Content = "複数行を許可";
                    chkAutoWrap.Content = "ワードラップ";
                    chkHorScrollBar.Content = "水平スクロールバー";
                    chkVerScrollBar.Content = "垂直スクロールバー";
                    lblBorder.Text = "ボーダー：";
                    lblColor.Text = "色：";
                    BorderColorSelectButton.Content = "選ぶ";

                    lblTabelBackground.Text = "表の背景：";

                    lblText.Text = "テキスト：";
                    lblFontSize.Text = "サイズ：";
                    lblFontFamily.Text = "フォント：";

                    lblEffect.Text = "装飾：";

                    lblTarget.Text = "ターゲット：";

                    lblRowSpan.Text = "行スパン：";
                    lblColSpan.Text = "カラムスパン：";
                    lblCellBackground.Text = "セルの背景：";

                    lblPageLayout.Text = "ページレイアウト";
                    lblPageMargins.Text = "ページの余白：";
                    lblPageBackground.Text = "ページの背景：";

                    lblButtonRest.Text = "リセット";
                    lblAlign.Text = "整列：";

                    lblFormMessage.Text = "ファイナライズ状態で変更することはできません。";
                    break;
                // Korean captions for the same panels.
                case 5:
                    lblFunctionButton.Text = "시스템 버튼";
                    lblButtonSave.Text = "저장";
                    lblButtonQuit.Text = "종료";

                    lblAdjust.Text = "컨트롤의 위치를 조정";
                    lbl01.Text = "유형 :";
                    lbl02.Text = "이름 :";
                    lblButtonSwitch.Text = "이동할";

                    lblControlBox.Text = "컨트롤 박스";
                    lblLabel.Text = "상표";
                    lblTextBox.Text = "텍스트 상자";
                    lblTable.Text = "테이블";
                    lblLink.Text = "하이퍼 링크";
                    lblDateTime.Text = "날짜";
                    lblCombobox.Text = "콤보";
                    lblCheckBox.Text = "체크 박스";
                    lblRadio.Text = "라디오 버튼";
                    lblPicture.Text = "그림";

                    lblControlProperties.Text = "컨트롤 속성";
                    btnElementDelete.Content = "삭제 컨트롤";
                    lblWidth.Text = "폭 :";
                    lblHeight.Text = "신장 :";
                    lblMargins.Text = "마진 :";
                    lblLeft.Text = "왼쪽 :";
                    lblRight.Text = "오른쪽 :";
                    lblTop.Text = "정상 :";
                    lblBottom.Text = "바닥 :";
                    lblOptions.Text = "옵션 :";
                    btnComboBoxItemAdd.Content = "항목을 추가";
                    btnComboBoxItemDel.Content = "항목 삭제";
                    chkMultiLine.Content = "여러 줄을 허용";
                    chkAutoWrap.Content = "워드 랩";
                    chkHorScrollBar.Content = "가로 스크롤 막대";
                    chkVerScrollBar.Content = "세로 스크롤 막대";
                    lblBorder.Text = "테두리 :";
                    lblColor.Text = "색깔 :";
                    BorderColorSelectButton.Content = "선택";

                    lblTabelBackground.Text = "테이블 배경 :";

                    lblText.Text = "텍스트 :";
                    lblFontSize.Text = "사이즈 :";
                    lblFontFamily.Text = "글꼴 :";

                    lblEffect.Text = "장식 :";

                    lblTarget.Text = "목표 :";

                    lblRowSpan.Text = "행에 스팬 :";
                    lblColSpan.Text = "컬럼 경간 :";
                    lblCellBackground.Text = "셀 배경 :";

                    lblPageLayout.Text = "페이지 레이아웃";
                    lblPageMargins.Text = "페이지 여백 :";
                    lblPageBackground.Text = "페이지 배경 :";

                    lblButtonRest.Text = "재설정";
                    lblAlign.Text = "정렬 :";

                    lblFormMessage.Text = "확정 된 상태에서 수정할 수 없습니다.";
                    break;
            }

            // Secondary captions are copied from the primary ones rather than set in each case, so
            // they follow whichever language was applied above; this copying must stay after the
            // switch. lbl04 and lbl05 take the same type and name captions as lbl01 and lbl02,
            // beside the second slot that preswitch fills.
            lbl04.Text = lbl01.Text;
            lbl05.Text = lbl02.Text;

            lblType.Text = lbl01.Text;
            lblName.Text = lbl02.Text;

            // Each colour-picker button reuses the border picker's caption, and lblColor2 reuses
            // the colour caption. A new picker therefore needs only one copy line here instead of
            // an entry in all five cases.
            GridBackGroundSelectButton.Content = BorderColorSelectButton.Content;
            lblColor2.Text = lblColor.Text;
            GridBackGroundSelectButton.Content = BorderColorSelectButton.Content;

            CellColorSelectButton.Content = BorderColorSelectButton.Content;

            // The second set of margin side labels, left, right, top and bottom, mirrors the first
            // set in the current language.
            lblLeft2.Text = lblLeft.Text;
            lblRight2.Text = lblRight.Text;
            lblTop2.Text = lblTop.Text;
            lblBottom2.Text = lblBottom.Text;

            FormColorSelectButton.Content = BorderColorSelectButton.Content;

            ColorSelectButton.Content = BorderColorSelectButton.Content;
        }

        /// <summary>
        /// Shows a control's localized type, name and ID in one of two slots, lbl01v to lbl03v or
        /// lbl04v to lbl06v. leftright picks the slot and is then flipped. Example: with leftright
        /// true, picking ID a fills slot one and sets leftright false. Picking ID b then fills slot
        /// two and sets leftright true. Picking a or b again changes nothing.
        /// </summary>
        private void preswitch(string strType, string strName, string strID)
        {
            // IDs are compared as text against both slots. A control already shown in either slot
            // is ignored and leftright is not flipped, so one control never occupies both slots.
            if (lbl03v.Text != strID && lbl06v.Text != strID)
            {
                if (leftright)
                {
                    lbl01v.Text = controlTypeParse(strType);
                    // Hyperlink buttons get an empty name field; only their type and ID are shown.
                    if (strType == "HyperlinkButton")
                    {
                        lbl02v.Text = "";
                    }
                    else
                    {
                        lbl02v.Text = strName;
                    }
                    lbl03v.Text = strID;
                }
                else
                {
                    lbl04v.Text = controlTypeParse(strType);
                    if (strType == "HyperlinkButton")
                    {
                        lbl05v.Text = "";
                    }
                    else
                    {
                        lbl05v.Text = strName;
                    }
                    lbl06v.Text = strID;
                }
                // The flip happens only after a slot was filled, so the next new control goes to
                // the other slot.
                leftright = !leftright;
            }
        }

        /// <summary>
        /// Maps a control's type name to the caption for the current language. Each call reads lang
        /// from the query string the same way initUI does, with the same default of 3 and the same
        /// FormatException on a non-integer value. Type names outside the eight listed, and any
        /// lang outside 1 to 5, fall through and return strType unchanged; for example, Image
        /// returns Image in every language.
        /// </summary>
        private string controlTypeParse(string strType)
        {
            int iLang = 3;
            foreach (string key in HtmlPage.Document.QueryString.Keys)
            {
                if (key == "lang")
                {
                    iLang = int.Parse(HtmlPage.Document.QueryString[key]);
                }
            }
            // Starts as the raw type name so unmapped input passes through unchanged.
            string result = strType;
            switch (iLang)
            {
                // Simplified Chinese; each word matches the control box caption initUI sets for
                // lang 1.
                case 1:
                    if (strType == "TextBlock")
                        result = "标签";
                    else if (strType == "TextBox")
                        result = "文本框";
                    else if (strType == "Grid")
                        result = "表格";
                    else if (strType == "HyperlinkButton")
                        result = "超链接";
                    else if (strType == "DatePicker")
                        result = "日期";
                    else if (strType == "ComboBox")
                        result = "下拉选择框";
                    else if (strType == "CheckBox")
                        result = "复选框";
                    else if (strType == "RadioButton")
                        result = "单选按钮";
                    break;
                // Traditional Chinese; each word matches the control box caption initUI sets for
                // lang 2.
                case 2:
                    if (strType == "TextBlock")
                        result = "標簽";
                    else if (strType == "TextBox")
                        result = "文本框";
                    else if (strType == "Grid")
                        result = "表格";
                    else if (strType == "HyperlinkButton")
                        result = "超鏈接";
                    else if (strType == "DatePicker")
                        result = "日期";
                    else if (strType == "ComboBox")
                        result = "下拉選擇框";
                    else if (strType == "CheckBox")
                        result = "復選框";
                    else if (strType == "RadioButton")
                        result = "單選按鈕";
                    break;
                // English. ComboBox and RadioButton map to themselves, so the result differs from
                // the input only for the other six types.
                case 3:
                    if (strType == "TextBlock")
                        result = "Label";
                    else if (strType == "TextBox")
                        result = "Textbox";
                    else if (strType == "Grid")
                        result = "Table";
                    else if (strType == "HyperlinkButton")
                        result = "Hyperlinks";
                    else if (strType == "DatePicker")
                        result = "Date";
                    else if (strType == "ComboBox")
                        result = "ComboBox";
                    else if (strType == "CheckBox")
                        result = "Checkbox";
                    else if (strType == "RadioButton")
                        result = "RadioButton";
                    break;
                // Japanese; each word matches the control box caption initUI sets for lang 4.
                case 4:
                    if (strType == "TextBlock")
                        result = "ラベル";
                    else if (strType == "TextBox")
                        result = "テキストボックス";
                    else if (strType == "Grid")
                        result = "表";
                    else if (strType == "HyperlinkButton")
                        result = "ハイパーリンク";
                    else if (strType == "DatePicker")
                        result = "日付";
                    else if (strType == "ComboBox")
                        result = "コンボ";
                    else if (strType == "CheckBox")
                        result = "チェックボックス";
                    else if (strType == "RadioButton")
                        result = "ラジオボタン";
                    break;
                // Korean; each word matches the control box caption initUI sets for lang 5.
                case 5:
                    if (strType == "TextBlock")
                        result = "상표";
                    else if (strType == "TextBox")
                        result = "텍스트 상자";
                    else if (strType == "Grid")
                        result = "테이블";
                    else if (strType == "HyperlinkButton")
                        result = "하이퍼 링크";
                    else if (strType == "DatePicker")
                        result = "날짜";
                    else if (strType == "ComboBox")
                        result = "콤보";
                    else if (strType == "CheckBox")
                        result = "체크 박스";
                    else if (strType == "RadioButton")
                        result = "라디오 버튼";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Reads the saved form markup as an XML fragment with one forward-only reader and runs
        /// four scans in a fixed order, each starting where the previous one stopped. The scans
        /// find the element whose xName is borderWorkzoneRoot, then the next Border.Background,
        /// then the next SolidColorBrush, then the element whose xName is spWorkzone. The reader
        /// never rewinds, so the markup must keep that order. If an anchor is missing, the reader
        /// reaches the end, every later scan finds nothing and initFormContent builds no controls.
        /// </summary>
        private void initForm(string formstr)
        {
            XmlReaderSettings xSettings = new XmlReaderSettings();
            // Fragment conformance lets the text hold more than one top-level element. Skipping
            // whitespace and comments leaves only the nodes the scans test.
            xSettings.ConformanceLevel = ConformanceLevel.Fragment;
            xSettings.IgnoreWhitespace = true;
            xSettings.IgnoreComments = true;

            XmlReader xaml = XmlReader.Create(new StringReader(formstr), xSettings);

            // found is reused by the first and fourth scans and is reset between them.
            bool found = false;
            int i;

            while (xaml.Read())
            {
                if (xaml.NodeType == XmlNodeType.Element)
                {
                    // The comparison uses the attribute's qualified Name, so only an attribute
                    // written exactly as xName matches; an x:Name attribute would not.
                    for (i = 0; i < xaml.AttributeCount; i++)
                    {
                        xaml.MoveToAttribute(i);
                        if (xaml.Name == "xName" && xaml.Value == "borderWorkzoneRoot")
                        {
                            found = true;
                            break;
                        }
                    }
                }
                // The for loop's break only leaves the attribute loop; this check ends the element
                // scan. The reader is left on the matching attribute, and the next Read moves past
                // that element.
                if (found)
                {
                    break;
                }
            }

            while (xaml.Read())
            {
                // Only the first Border.Background after the root anchor is used, whichever
                // element it belongs to.
                if (xaml.NodeType == XmlNodeType.Element && xaml.LocalName == "Border.Background")
                {
                    break;
                }
            }

            while (xaml.Read())
            {
                // The brush's Color attribute goes through ToColor and becomes the root's
                // background. If no SolidColorBrush follows, this scan consumes the rest of the
                // markup, and the spWorkzone scan and the control building then find nothing.
                if (xaml.NodeType == XmlNodeType.Element && xaml.LocalName == "SolidColorBrush")
                {
                    borderWorkzoneRoot.Background =
                        new SolidColorBrush(ToColor(xaml.GetAttribute("Color")));
                    break;
                }
            }

            // found is reset so the fourth scan starts clean. margin ends up holding the last
            // Margin attribute seen on any element read up to and including spWorkzone.
            found = false;

            string margin = string.Empty;

            while (xaml.Read())
            {
                if (xaml.NodeType == XmlNodeType.Element)
                {
                    // The attribute loop does not stop at the xName match. spWorkzone's own Margin
                    // is therefore read whatever the order of its attributes, and it overwrites
                    // any earlier element's Margin.
                    for (i = 0; i < xaml.AttributeCount; i++)
                    {
                        xaml.MoveToAttribute(i);
                        if (xaml.Name == "Margin")
                        {
                            margin = xaml.Value;
                        }
                        else if (xaml.Name == "xName" && xaml.Value == "spWorkzone")
                        {
                            found = true;
                        }
                    }
                }
                if (found)
                {
                    break;
                }
            }

            // An empty margin, meaning no Margin attribute was met, leaves spWorkzone's current
            // margin as it is.
            if (margin != string.Empty)
            {
                // The value must hold four comma-separated numbers in left, top, right, bottom
                // order, matching Thickness's constructor; 10,20,10,20 gives left 10, top 20,
                // right 10 and bottom 20. Fewer than four parts throws IndexOutOfRangeException,
                // and a non-numeric part throws FormatException.
                string[] sPara = Regex.Split(margin, ",");
                spWorkzone.Margin =
                    new Thickness(
                        double.Parse(sPara[0]), double.Parse(sPara[1]),
                        double.Parse(sPara[2]), double.Parse(sPara[3])
                    );
            }

            // The reader now sits just past the spWorkzone anchor, so only the markup after it is
            // turned into controls inside spWorkzone.
            initFormContent(xaml, spWorkzone);
        }

        /// <summary>
        /// Reads forward until the reader is exhausted. Each element whose local name is one of
        /// eight control types goes to the matching builder along with the shared reader and the
        /// target panel. Any other element, such as a wrapper, a property element or an unlisted
        /// control name, is read past with no effect. Because the builders share the reader, nodes
        /// a builder reads are not seen again by this loop, and builders are called in document
        /// order.
        /// </summary>
        public void initFormContent(XmlReader xaml, Panel ParentObject)
        {
            while (xaml.Read())
            {
                // LocalName ignores any namespace prefix, so prefixed and unprefixed control
                // elements match alike.
                if (xaml.NodeType == XmlNodeType.Element)
                {
                    if (xaml.LocalName == "ComboBox")
                    {
                        initFormContent_ComboBox(xaml, ParentObject);
                    }
                    else if (xaml.LocalName == "TextBlock")
                    {
                        initFormContent_TextBlock(xaml, ParentObject);
                    }
                    else if (xaml.LocalName == "TextBox")
                    {
                        initFormContent_TextBox(xaml, ParentObject);
                    }
                    else if (xaml.LocalName == "HyperlinkButton")
                    {
                        initFormContent_HyperlinkButton(xaml, ParentObject);
                    }
                    else if (xaml.LocalName == "DatePicker")
                    {
                        initFormContent_DatePicker(xaml, ParentObject);
                    }
                    else if (xaml.LocalName == "CheckBox")
                    {
                        initFormContent_CheckBox(xaml, ParentObject);
                    }
                    else if (xaml.LocalName == "RadioButton")
                    {
                        initFormContent_RadioButton(xaml, ParentObject);
                    }
                    else if (xaml.LocalName == "Grid")
                    {
                        initFormContent_Grid(xaml, ParentObject);
                    }
                }
            }
        }
    }
}
