/*
 * Rebuilds designer form controls from an XAML-like XML description that is read forward-only
 * through an XmlReader. Each initFormContent_ method expects the reader on its element's start
 * tag. It reads that element's attributes, builds the control, attaches the designer's mouse
 * handlers, then reads forward past any property elements it needs and appends the control to the
 * panel it is given. initFormContent_Grid handles layout: it builds rows, columns, splitters and
 * bordered cells. It re-parses each cell's WrapPanel content with a second reader and sends each
 * child element, by name, to the matching method, including itself for nested grids. The reader's
 * position is the only state these methods share, so each caller goes on from wherever the called
 * method left the reader.
 */
#region Using directives
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using System.Windows.Controls.Primitives;
using System.Text.RegularExpressions;
using System.Xml;
using System.Windows.Resources;
using System.Collections.Generic;
#endregion

namespace FormDesigner
{
    /// <summary>
    /// 将XML转换为控件
    /// </summary>
    public partial class MainPage
    {
        /// <summary>
        /// Builds a Grid from the element under the reader and reads forward until the matching
        /// Grid end tag, turning each recognised child element into a row, a column, a splitter or
        /// a bordered cell. The finished grid is added to ParentObject.
        /// </summary>
        public void initFormContent_Grid(XmlReader xaml, Panel ParentObject)
        {
            // The Grid's own attributes are read first, while the reader still sits on its start
            // tag; once Read is called, GetAttribute refers to other nodes.
            Grid grid = new Grid();
            grid.ShowGridLines = bool.Parse(xaml.GetAttribute("ShowGridLines").ToString());
            // Margin must be present and hold four comma-separated numbers in left, top, right,
            // bottom order; for example "10,5,10,5" gives a Thickness of 10 left, 5 top, 10 right
            // and 5 bottom.
            string[] margin = Regex.Split(xaml.GetAttribute("Margin").ToString(), ",");
            grid.Margin = new Thickness(double.Parse(margin[0]), double.Parse(margin[1]), double.Parse(margin[2]), double.Parse(margin[3]));
            // The name comes from the xName attribute; when that attribute is absent GetAttribute
            // returns null.
            grid.Name = xaml.GetAttribute("xName");
            // The end-tag test only ever meets this grid's own end tag, because the content of a
            // nested grid is consumed by ReadInnerXml inside the WrapPanel branch and never passes
            // through this reader.
            while (xaml.Read())
            {
                if ((xaml.NodeType == XmlNodeType.EndElement) && (xaml.LocalName == "Grid"))
                {
                    break;
                }
                else if ((xaml.NodeType == XmlNodeType.Element) && (xaml.LocalName == "RowDefinition"))
                {
                    // Each RowDefinition element adds a row with default height; its attributes
                    // are not read.
                    grid.RowDefinitions.Add(new RowDefinition());
                }
                else if ((xaml.NodeType == XmlNodeType.Element) && (xaml.LocalName == "ColumnDefinition"))
                {
                    ColumnDefinition columnd = new ColumnDefinition();
                    // Width and MinWidth must both be present on every ColumnDefinition.
                    string width = xaml.GetAttribute("Width").ToString();
                    // A star width has its number taken from before the '*', so "2*" gives IndexOf
                    // 1, Remove(1) leaves "2", and the column gets 2 star units.
                    if (width.IndexOf('*') > -1)
                    {
                        columnd.Width = new GridLength(double.Parse(width.Remove(width.IndexOf('*'))), GridUnitType.Star);
                    }
                    else
                    {
                        // Any width without a star becomes a fixed GridLength of 1 pixel, whatever
                        // number the attribute holds.
                        columnd.Width = new GridLength(1);
                    }
                    columnd.MinWidth = double.Parse(xaml.GetAttribute("MinWidth").ToString());
                    grid.ColumnDefinitions.Add(columnd);
                }
                else if ((xaml.NodeType == XmlNodeType.Element) && (xaml.LocalName == "GridSplitter"))
                {
                    // The splitter always stretches to fill its cell. ShowsPreview, Grid.Row,
                    // Grid.Column and Grid.RowSpan are required, but Grid.ColumnSpan is not read.
                    GridSplitter gridsplitter = new GridSplitter();
                    gridsplitter.ShowsPreview = bool.Parse(xaml.GetAttribute("ShowsPreview").ToString());
                    gridsplitter.HorizontalAlignment = HorizontalAlignment.Stretch;
                    gridsplitter.VerticalAlignment = VerticalAlignment.Stretch;
                    // Grid.Row and Grid.Column index into the row and column definitions added
                    // earlier, so those definitions must come before the splitter in the XML for
                    // the placement to match.
                    Grid.SetRow(gridsplitter, int.Parse(xaml.GetAttribute("Grid.Row").ToString()));
                    Grid.SetColumn(gridsplitter, int.Parse(xaml.GetAttribute("Grid.Column").ToString()));
                    Grid.SetRowSpan(gridsplitter, int.Parse(xaml.GetAttribute("Grid.RowSpan").ToString()));
                    grid.Children.Add(gridsplitter);
                }
                else if ((xaml.NodeType == XmlNodeType.Element) && (xaml.LocalName == "Border"))
                {
                    Border border = new Border();
                    // Both BorderThickness and Margin use the same four-number, comma-separated
                    // form as the grid's Margin, and all four Grid placement attributes must be
                    // present on a Border.
                    string[] borderthickness = Regex.Split(xaml.GetAttribute("BorderThickness").ToString(), ",");
                    border.BorderThickness = new Thickness(double.Parse(borderthickness[0]), double.Parse(borderthickness[1]), double.Parse(borderthickness[2]), double.Parse(borderthickness[3]));
                    string[] borderMargin = Regex.Split(xaml.GetAttribute("Margin").ToString(), ",");
                    border.Margin = new Thickness(double.Parse(borderMargin[0]), double.Parse(borderMargin[1]), double.Parse(borderMargin[2]), double.Parse(borderMargin[3]));
                    Grid.SetRow(border, int.Parse(xaml.GetAttribute("Grid.Row").ToString()));
                    Grid.SetColumn(border, int.Parse(xaml.GetAttribute("Grid.Column").ToString()));
                    Grid.SetRowSpan(border, int.Parse(xaml.GetAttribute("Grid.RowSpan").ToString()));
                    Grid.SetColumnSpan(border, int.Parse(xaml.GetAttribute("Grid.ColumnSpan").ToString()));

                    // From here on, the border's content is read as a fixed sequence of forward
                    // scans: first Border.BorderBrush, then its brush, the StackPanel, its
                    // background, and finally the WrapPanel. Each scan stops at the first matching
                    // element after the previous one. If an element is missing, its scan runs to
                    // the end of the input and the later scans find nothing.
                    while (xaml.Read())
                    {
                        if ((xaml.NodeType == XmlNodeType.Element) && (xaml.LocalName == "Border.BorderBrush"))
                        {
                            break;
                        }
                    }
                    // The first SolidColorBrush after Border.BorderBrush supplies the border
                    // colour, converted from its Color attribute through ToColor.
                    while (xaml.Read())
                    {
                        if ((xaml.NodeType == XmlNodeType.Element) && (xaml.LocalName == "SolidColorBrush"))
                        {
                            border.BorderBrush = new SolidColorBrush(ToColor(xaml.GetAttribute("Color")));
                            break;
                        }
                    }
                    // The StackPanel is created before its element is found, so the later
                    // background scan and the WrapPanel step have an object to configure even if
                    // the element never turns up.
                    StackPanel stackpanel = new StackPanel();

                    // Only "Vertical" and "Horizontal" change the orientation; any other value
                    // keeps the StackPanel's default.
                    while (xaml.Read())
                    {
                        if ((xaml.NodeType == XmlNodeType.Element) && (xaml.LocalName == "StackPanel"))
                        {
                            string orientation = xaml.GetAttribute("Orientation");
                            if (orientation == "Vertical") { stackpanel.Orientation = System.Windows.Controls.Orientation.Vertical; }
                            else if (orientation == "Horizontal") { stackpanel.Orientation = System.Windows.Controls.Orientation.Horizontal; }
                            stackpanel.HorizontalAlignment = HorizontalAlignment.Stretch;
                            stackpanel.VerticalAlignment = VerticalAlignment.Stretch;
                            break;
                        }
                    }
                    // This scan and the one below set the StackPanel's background from the first
                    // SolidColorBrush after StackPanel.Background, the same way the border brush
                    // is read.
                    while (xaml.Read())
                    {
                        if ((xaml.NodeType == XmlNodeType.Element) && (xaml.LocalName == "StackPanel.Background"))
                        {
                            break;
                        }
                    }
                    while (xaml.Read())
                    {
                        if ((xaml.NodeType == XmlNodeType.Element) && (xaml.LocalName == "SolidColorBrush"))
                        {
                            stackpanel.Background = new SolidColorBrush(ToColor(xaml.GetAttribute("Color")));
                            break;
                        }
                    }
                    // The StackPanel is attached to the border only inside this WrapPanel branch.
                    // When no WrapPanel follows, the border is added to the grid with no child and
                    // no StackPanel handlers.
                    while (xaml.Read())
                    {
                        if ((xaml.NodeType == XmlNodeType.Element) && (xaml.LocalName == "WrapPanel"))
                        {
                            WrapPanel wrappanel = new WrapPanel();
                            wrappanel.Orientation = System.Windows.Controls.Orientation.Horizontal;
                            // The WrapPanel is always horizontal. Its alignments are set only for
                            // the four named values and otherwise keep their defaults.
                            string HorizontalAlignment = xaml.GetAttribute("HorizontalAlignment");
                            if (HorizontalAlignment == "Left") { wrappanel.HorizontalAlignment = System.Windows.HorizontalAlignment.Left; }
                            else if (HorizontalAlignment == "Center") { wrappanel.HorizontalAlignment = System.Windows.HorizontalAlignment.Center; }
                            else if (HorizontalAlignment == "Right") { wrappanel.HorizontalAlignment = System.Windows.HorizontalAlignment.Right; }
                            else if (HorizontalAlignment == "Stretch") { wrappanel.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch; }

                            // The same local variable is reused to hold the VerticalAlignment
                            // attribute value.
                            HorizontalAlignment = xaml.GetAttribute("VerticalAlignment");
                            if (HorizontalAlignment == "Top") { wrappanel.VerticalAlignment = System.Windows.VerticalAlignment.Top; }
                            else if (HorizontalAlignment == "Center") { wrappanel.VerticalAlignment = System.Windows.VerticalAlignment.Center; }
                            else if (HorizontalAlignment == "Bottom") { wrappanel.VerticalAlignment = System.Windows.VerticalAlignment.Bottom; }
                            else if (HorizontalAlignment == "Stretch") { wrappanel.VerticalAlignment = System.Windows.VerticalAlignment.Stretch; }

                            // Fragment conformance together with skipping whitespace and comments
                            // lets the second reader parse the extracted inner markup and return
                            // only element and text nodes to the dispatch loop below.
                            XmlReaderSettings settings = new XmlReaderSettings();
                            settings.ConformanceLevel = ConformanceLevel.Fragment;
                            settings.IgnoreWhitespace = true;
                            settings.IgnoreComments = true;
                            // ReadInnerXml returns the WrapPanel's content as a string and moves
                            // the outer reader past the WrapPanel end tag. Wrapping the string in
                            // a synthetic WrapPanel root gives the second reader a single root
                            // element, and the outer grid loop resumes after this cell.
                            XmlReader XmlReaderwrap = XmlReader.Create(new StringReader("<WrapPanel>" + xaml.ReadInnerXml() + "</WrapPanel>"), settings);
                            // The second reader finds WrapPanel.Background and its SolidColorBrush
                            // in the same sequential way the outer reader found the StackPanel's.
                            while (XmlReaderwrap.Read())
                            {
                                if ((XmlReaderwrap.NodeType == XmlNodeType.Element) && (XmlReaderwrap.LocalName == "WrapPanel.Background"))
                                {
                                    break;
                                }
                            }
                            while (XmlReaderwrap.Read())
                            {
                                if ((XmlReaderwrap.NodeType == XmlNodeType.Element) && (XmlReaderwrap.LocalName == "SolidColorBrush"))
                                {
                                    wrappanel.Background = new SolidColorBrush(ToColor(XmlReaderwrap.GetAttribute("Color")));
                                    break;
                                }
                            }
                            // Every remaining element is handed by local name to its builder,
                            // which adds the control to the WrapPanel. Each builder advances this
                            // same reader, so the loop resumes after whatever that builder
                            // consumed, and element names with no branch here are passed over.
                            while (XmlReaderwrap.Read())
                            {
                                if (XmlReaderwrap.NodeType == XmlNodeType.Element)
                                {
                                    if (XmlReaderwrap.LocalName == "TextBlock")
                                    {
                                        initFormContent_TextBlock(XmlReaderwrap, wrappanel);
                                    }
                                    else if (XmlReaderwrap.LocalName == "ComboBox")
                                    {
                                        initFormContent_ComboBox(XmlReaderwrap, wrappanel);
                                    }
                                    else if (XmlReaderwrap.LocalName == "TextBox")
                                    {
                                        initFormContent_TextBox(XmlReaderwrap, wrappanel);
                                    }
                                    else if (XmlReaderwrap.LocalName == "HyperlinkButton")
                                    {
                                        initFormContent_HyperlinkButton(XmlReaderwrap, wrappanel);
                                    }
                                    else if (XmlReaderwrap.LocalName == "DatePicker")
                                    {
                                        initFormContent_DatePicker(XmlReaderwrap, wrappanel);
                                    }
                                    else if (XmlReaderwrap.LocalName == "CheckBox")
                                    {
                                        initFormContent_CheckBox(XmlReaderwrap, wrappanel);
                                    }
                                    else if (XmlReaderwrap.LocalName == "RadioButton")
                                    {
                                        initFormContent_RadioButton(XmlReaderwrap, wrappanel);
                                    }
                                    else if (XmlReaderwrap.LocalName == "Grid")
                                    {
                                        // A nested Grid recurses with the second reader and adds
                                        // its grid to the WrapPanel. Its own ReadInnerXml calls
                                        // then consume its cells in turn.
                                        initFormContent_Grid(XmlReaderwrap, wrappanel);
                                    }
                                }
                            }
                            // The right-button-down and left-button-up handlers are attached to
                            // the StackPanel, which fills the border, rather than to the WrapPanel
                            // or the child controls.
                            stackpanel.MouseRightButtonDown += new MouseButtonEventHandler(stackpanel_MouseRightButtonDown);
                            stackpanel.MouseLeftButtonUp += new MouseButtonEventHandler(stackpanel_MouseLeftButtonUp);
                            stackpanel.Children.Add(wrappanel);
                            border.Child = stackpanel;
                            break;
                        }
                    }
                    // The border is added to the grid even when the border's content scans found
                    // nothing, so the cell is always created.
                    grid.Children.Add(border);
                }
            }
            // The left-button handler and the context menu are attached only after all content is
            // built, and the grid becomes visible only when it is added to ParentObject at the
            // end.
            grid.MouseLeftButtonDown += new MouseButtonEventHandler(grid_MouseLeftButtonDown);
            // CreateGridRightButtonMenu is called once for each grid, so every grid, nested ones
            // included, gets its own ContextMenu instance.
            ContextMenu _contextMenu = this.CreateGridRightButtonMenu();
            ContextMenuService.SetContextMenu(grid, _contextMenu);
            ParentObject.Children.Add(grid);
        }

        /// <summary>
        /// Builds a RadioButton from the attributes on the reader's current element, reads forward
        /// to its foreground brush, and adds it to ParentObject.
        /// </summary>
        public void initFormContent_RadioButton(XmlReader xaml, Panel ParentObject)
        {
            RadioButton radio = new RadioButton();
            radio.Content = xaml.GetAttribute("Content");
            // FontSize, FontFamily and Margin must be present; FontSize is parsed as a whole
            // number, so a value such as "12.5" fails to parse.
            radio.FontSize = int.Parse(xaml.GetAttribute("FontSize").ToString());
            radio.FontFamily = new FontFamily(xaml.GetAttribute("FontFamily"));
            string HorizontalAlignment = xaml.GetAttribute("HorizontalAlignment");
            if (HorizontalAlignment == "Left") { radio.HorizontalAlignment = System.Windows.HorizontalAlignment.Left; }
            else if (HorizontalAlignment == "Center") { radio.HorizontalAlignment = System.Windows.HorizontalAlignment.Center; }
            else if (HorizontalAlignment == "Right") { radio.HorizontalAlignment = System.Windows.HorizontalAlignment.Right; }
            string[] margin = Regex.Split(xaml.GetAttribute("Margin").ToString(), ",");
            radio.Margin = new Thickness(double.Parse(margin[0]), double.Parse(margin[1]), double.Parse(margin[2]), double.Parse(margin[3]));
            radio.Name = xaml.GetAttribute("xName");
            radio.Tag = xaml.GetAttribute("Tag");
            // IsChecked is optional: the null-coalescing default makes a missing attribute parse
            // as "false".
            radio.IsChecked = bool.Parse(xaml.GetAttribute("IsChecked") ?? "false");
            if (xaml.GetAttribute("FontWeight") == "Bold") { radio.FontWeight = System.Windows.FontWeights.Bold; }
            else if (xaml.GetAttribute("FontWeight") == "Normal") { radio.FontWeight = System.Windows.FontWeights.Normal; }
            if (xaml.GetAttribute("FontStyle") == "Italic") { radio.FontStyle = System.Windows.FontStyles.Italic; }
            else if (xaml.GetAttribute("FontStyle") == "Normal") { radio.FontStyle = System.Windows.FontStyles.Normal; }
            // Passing true for handledEventsToo makes the designer's handler run even when the
            // RadioButton marks its own left-button-down event as handled.
            radio.AddHandler(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventHandler(radiobutton_MouseLeftButtonDown), true);
            // The foreground is taken from the first SolidColorBrush after RadioButton.Foreground.
            // If that property element is absent, the scan reads to the end of the input the
            // caller is reading.
            while (xaml.Read())
            {
                if ((xaml.NodeType == XmlNodeType.Element) && (xaml.LocalName == "RadioButton.Foreground"))
                {
                    break;
                }
            }
            while (xaml.Read())
            {
                if ((xaml.NodeType == XmlNodeType.Element) && (xaml.LocalName == "SolidColorBrush"))
                {
                    radio.Foreground = new SolidColorBrush(ToColor(xaml.GetAttribute("Color")));
                    break;
                }
            }
            // The RadioButton is added after the reader has moved past its brush, so the calling
            // loop goes on from after that SolidColorBrush element.
            ParentObject.Children.Add(radio);
        }

        /// <summary>
        /// Builds a CheckBox in the same way as the RadioButton builder: required font and margin
        /// attributes, optional IsChecked, a handledEventsToo mouse handler, and a foreground read
        /// from CheckBox.Foreground.
        /// </summary>
        public void initFormContent_CheckBox(XmlReader xaml, Panel ParentObject)
        {
            CheckBox checkbox = new CheckBox();
            checkbox.Content = xaml.GetAttribute("Content");
            checkbox.FontSize = int.Parse(xaml.GetAttribute("FontSize").ToString());
            checkbox.FontFamily = new FontFamily(xaml.GetAttribute("FontFamily"));
            string HorizontalAlignment = xaml.GetAttribute("HorizontalAlignment");
            if (HorizontalAlignment == "Left") { checkbox.HorizontalAlignment = System.Windows.HorizontalAlignment.Left; }
            else if (HorizontalAlignment == "Center") { checkbox.HorizontalAlignment = System.Windows.HorizontalAlignment.Center; }
            else if (HorizontalAlignment == "Right") { checkbox.HorizontalAlignment = System.Windows.HorizontalAlignment.Right; }
            string[] margin = Regex.Split(xaml.GetAttribute("Margin").ToString(), ",");
            checkbox.Margin = new Thickness(double.Parse(margin[0]), double.Parse(margin[1]), double.Parse(margin[2]), double.Parse(margin[3]));
            checkbox.Name = xaml.GetAttribute("xName");
            checkbox.Tag = xaml.GetAttribute("Tag");
            // A missing IsChecked leaves the box unchecked, because null is replaced by "false"
            // before parsing.
            checkbox.IsChecked = bool.Parse(xaml.GetAttribute("IsChecked") ?? "false");
            if (xaml.GetAttribute("FontWeight") == "Bold") { checkbox.FontWeight = System.Windows.FontWeights.Bold; }
            else if (xaml.GetAttribute("FontWeight") == "Normal") { checkbox.FontWeight = System.Windows.FontWeights.Normal; }
            if (xaml.GetAttribute("FontStyle") == "Italic") { checkbox.FontStyle = System.Windows.FontStyles.Italic; }
            else if (xaml.GetAttribute("FontStyle") == "Normal") { checkbox.FontStyle = System.Windows.FontStyles.Normal; }
            // The handler is registered with handledEventsToo set to true, because the CheckBox
            // handles left-button-down itself.
            checkbox.AddHandler(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventHandler(checkbox_MouseLeftButtonDown), true);
            while (xaml.Read())
            {
                if ((xaml.NodeType == XmlNodeType.Element) && (xaml.LocalName == "CheckBox.Foreground"))
                {
                    break;
                }
            }
            while (xaml.Read())
            {
                if ((xaml.NodeType == XmlNodeType.Element) && (xaml.LocalName == "SolidColorBrush"))
                {
                    checkbox.Foreground = new SolidColorBrush(ToColor(xaml.GetAttribute("Color")));
                    break;
                }
            }
            ParentObject.Children.Add(checkbox);
        }

        /// <summary>
        /// Builds a DatePicker from attributes only; it reads no child elements, so the reader
        /// stays on the DatePicker's start tag.
        /// </summary>
        public void initFormContent_DatePicker(XmlReader xaml, Panel ParentObject)
        {
            DatePicker datepicker = new DatePicker();
            // Width and Height are required and must be whole numbers.
            datepicker.Width = int.Parse(xaml.GetAttribute("Width").ToString());
            datepicker.Height = int.Parse(xaml.GetAttribute("Height").ToString());
            string HorizontalAlignment = xaml.GetAttribute("HorizontalAlignment");
            if (HorizontalAlignment == "Left") { datepicker.HorizontalAlignment = System.Windows.HorizontalAlignment.Left; }
            else if (HorizontalAlignment == "Center") { datepicker.HorizontalAlignment = System.Windows.HorizontalAlignment.Center; }
            else if (HorizontalAlignment == "Right") { datepicker.HorizontalAlignment = System.Windows.HorizontalAlignment.Right; }
            string[] margin = Regex.Split(xaml.GetAttribute("Margin").ToString(), ",");
            datepicker.Margin = new Thickness(double.Parse(margin[0]), double.Parse(margin[1]), double.Parse(margin[2]), double.Parse(margin[3]));
            datepicker.Name = xaml.GetAttribute("xName");
            datepicker.Tag = xaml.GetAttribute("Tag");
            // An absent or unparseable SelectedDate is swallowed here, leaving the picker with no
            // selected date instead of ending the load.
            try
            {
                datepicker.SelectedDate = DateTime.Parse(xaml.GetAttribute("SelectedDate").ToString());
            }
            catch { }
            // handledEventsToo is true so the designer still gets left-button-down after the
            // DatePicker has handled the event.
            datepicker.AddHandler(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventHandler(datepicker_MouseLeftButtonDown), true);
            ParentObject.Children.Add(datepicker);
        }

        /// <summary>
        /// Builds a HyperlinkButton from the same font, alignment, margin and Tag attributes as the
        /// other buttons, then reads forward to its HyperlinkButton.Foreground brush.
        /// </summary>
        public void initFormContent_HyperlinkButton(XmlReader xaml, Panel ParentObject)
        {
            HyperlinkButton hyper = new HyperlinkButton();
            // TargetName and Content may be absent and are then set to null; only FontSize,
            // FontFamily and Margin are required.
            hyper.TargetName = xaml.GetAttribute("TargetName");
            hyper.Content = xaml.GetAttribute("Content");
            hyper.FontSize = int.Parse(xaml.GetAttribute("FontSize").ToString());
            hyper.FontFamily = new FontFamily(xaml.GetAttribute("FontFamily"));
            string HorizontalAlignment = xaml.GetAttribute("HorizontalAlignment");
            if (HorizontalAlignment == "Left") { hyper.HorizontalAlignment = System.Windows.HorizontalAlignment.Left; }
            else if (HorizontalAlignment == "Center") { hyper.HorizontalAlignment = System.Windows.HorizontalAlignment.Center; }
            else if (HorizontalAlignment == "Right") { hyper.HorizontalAlignment = System.Windows.HorizontalAlignment.Right; }
            string[] margin = Regex.Split(xaml.GetAttribute("Margin").ToString(), ",");
            hyper.Margin = new Thickness(double.Parse(margin[0]), double.Parse(margin[1]), double.Parse(margin[2]), double.Parse(margin[3]));
            hyper.Name = xaml.GetAttribute("xName");
            hyper.Tag = xaml.GetAttribute("Tag");
            if (xaml.GetAttribute("FontWeight") == "Bold") { hyper.FontWeight = System.Windows.FontWeights.Bold; }
            else if (xaml.GetAttribute("FontWeight") == "Normal") { hyper.FontWeight = System.Windows.FontWeights.Normal; }
            if (xaml.GetAttribute("FontStyle") == "Italic") { hyper.FontStyle = System.Windows.FontStyles.Italic; }
            else if (xaml.GetAttribute("FontStyle") == "Normal") { hyper.FontStyle = System.Windows.FontStyles.Normal; }
            hyper.AddHandler(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventHandler(hyperlinkbutton_MouseLeftButtonDown), true);
            while (xaml.Read())
            {
                if ((xaml.NodeType == XmlNodeType.Element) && (xaml.LocalName == "HyperlinkButton.Foreground"))
                {
                    break;
                }
            }
            while (xaml.Read())
            {
                if ((xaml.NodeType == XmlNodeType.Element) && (xaml.LocalName == "SolidColorBrush"))
                {
                    hyper.Foreground = new SolidColorBrush(ToColor(xaml.GetAttribute("Color")));
                    break;
                }
            }
            ParentObject.Children.Add(hyper);
        }

        /// <summary>
        /// Builds a TextBox by walking the element's attributes by index. Any attribute that is
        /// missing keeps the TextBox default, unlike the builders that call
        /// GetAttribute(...).ToString() on required names.
        /// </summary>
        public void initFormContent_TextBox(XmlReader xaml, Panel ParentObject)
        {
            TextBox textbox = new TextBox();
            // MoveToAttribute leaves the reader on an attribute node. The caller's next Read moves
            // on from there to the node after this element, so no extra positioning is needed.
            for (int i = 0; i < xaml.AttributeCount; i++)
            {
                xaml.MoveToAttribute(i);
                if (xaml.Name == "AcceptsReturn")
                {
                    // bool.Parse accepts "True" or "False" in any letter case; any other value
                    // throws.
                    textbox.AcceptsReturn = bool.Parse(xaml.Value);
                }
                else if (xaml.Name == "TextWrapping")
                {
                    if (xaml.Value == "Wrap") { textbox.TextWrapping = System.Windows.TextWrapping.Wrap; }
                    else if (xaml.Value == "NoWrap") { textbox.TextWrapping = System.Windows.TextWrapping.NoWrap; }
                }
                else if (xaml.Name == "Text")
                {
                    textbox.Text = xaml.Value;
                }
                else if (xaml.Name == "HorizontalScrollBarVisibility")
                {
                    if (xaml.Value == "Disabled") { textbox.HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled; }
                    else if (xaml.Value == "Auto") { textbox.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto; }
                }
                else if (xaml.Name == "VerticalScrollBarVisibility")
                {
                    if (xaml.Value == "Disabled") { textbox.VerticalScrollBarVisibility = ScrollBarVisibility.Disabled; }
                    else if (xaml.Value == "Auto") { textbox.VerticalScrollBarVisibility = ScrollBarVisibility.Auto; }
                }
                else if (xaml.Name == "Width")
                {
                    // Width and Height, when present, must be whole numbers, because int.Parse
                    // rejects "120.5".
                    textbox.Width = int.Parse(xaml.Value);
                }
                else if (xaml.Name == "Height")
                {
                    textbox.Height = int.Parse(xaml.Value);
                }
                else if (xaml.Name == "HorizontalAlignment")
                {
                    string HorizontalAlignment = xaml.Value;
                    if (HorizontalAlignment == "Left") { textbox.HorizontalAlignment = System.Windows.HorizontalAlignment.Left; }
                    else if (HorizontalAlignment == "Center") { textbox.HorizontalAlignment = System.Windows.HorizontalAlignment.Center; }
                    else if (HorizontalAlignment == "Right") { textbox.HorizontalAlignment = System.Windows.HorizontalAlignment.Right; }
                }
                else if (xaml.Name == "Margin")
                {
                    // Margin, when present, needs four comma-separated numbers, the same as in the
                    // other builders.
                    string[] margin = Regex.Split(xaml.Value, ",");
                    textbox.Margin = new Thickness(double.Parse(margin[0]), double.Parse(margin[1]), double.Parse(margin[2]), double.Parse(margin[3]));
                }
                else if (xaml.Name == "xName")
                {
                    textbox.Name = xaml.Value;
                }
                else if (xaml.Name == "Tag")
                {
                    textbox.Tag = xaml.Value;
                }
            }
            // The TextBox handles left-button-down itself, so the designer handler is registered
            // with handledEventsToo set to true.
            textbox.AddHandler(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventHandler(textbox_MouseLeftButtonDown), true);
            ParentObject.Children.Add(textbox);
        }

        /// <summary>
        /// 将XML转换为TextBlock控件
        /// </summary>
        /// <param name="xaml"></param>
        /// <param name="ParentObject"></param>
        public void initFormContent_TextBlock(XmlReader xaml, Panel ParentObject)
        {
            // Like the TextBox builder, this walks the attributes by index, so each one is
            // optional. TextBlock gets plain += mouse handlers instead of AddHandler.
            TextBlock textblock = new TextBlock();
            for (int i = 0; i < xaml.AttributeCount; i++)
            {
                xaml.MoveToAttribute(i);
                if (xaml.Name == "FontSize")
                {
                    textblock.FontSize = int.Parse(xaml.Value);
                }
                else if (xaml.Name == "FontFamily")
                {
                    textblock.FontFamily = new FontFamily(xaml.Value);
                }
                else if (xaml.Name == "FontWeight")
                {
                    if (xaml.Value == "Bold") { textblock.FontWeight = System.Windows.FontWeights.Bold; }
                    else if (xaml.Value == "Normal") { textblock.FontWeight = System.Windows.FontWeights.Normal; }
                }
                else if (xaml.Name == "FontStyle")
                {
                    if (xaml.Value == "Italic") { textblock.FontStyle = System.Windows.FontStyles.Italic; }
                    else if (xaml.Value == "Normal") { textblock.FontStyle = System.Windows.FontStyles.Normal; }
                }
                else if (xaml.Name == "TextWrapping")
                {
                    if (xaml.Value == "Wrap") { textblock.TextWrapping = System.Windows.TextWrapping.Wrap; }
                    else if (xaml.Value == "NoWrap") { textblock.TextWrapping = System.Windows.TextWrapping.NoWrap; }
                }
                else if (xaml.Name == "HorizontalAlignment")
                {
                    string HorizontalAlignment = xaml.Value;
                    if (HorizontalAlignment == "Left") { textblock.HorizontalAlignment = System.Windows.HorizontalAlignment.Left; }
                    else if (HorizontalAlignment == "Center") { textblock.HorizontalAlignment = System.Windows.HorizontalAlignment.Center; }
                    else if (HorizontalAlignment == "Right") { textblock.HorizontalAlignment = System.Windows.HorizontalAlignment.Right; }
                }
                else if (xaml.Name == "Text")
                {
                    textblock.Text = xaml.Value;
                }
                else if (xaml.Name == "TextDecorations")
                {
                    // Any TextDecorations value other than "Underline" removes decorations by
                    // setting them to null.
                    if (xaml.Value == "Underline") { textblock.TextDecorations = System.Windows.TextDecorations.Underline; }
                    else
                    {
                        textblock.TextDecorations = null;
                    }
                }
                else if (xaml.Name == "Margin")
                {
                    string[] margin = Regex.Split(xaml.Value, ",");
                    textblock.Margin = new Thickness(double.Parse(margin[0]), double.Parse(margin[1]), double.Parse(margin[2]), double.Parse(margin[3]));
                }
                else if (xaml.Name == "xName")
                {
                    textblock.Name = xaml.Value;
                }
            }
            // Both left-button down and up handlers are attached, unlike the other controls in
            // this file, which get only a down handler.
            textblock.MouseLeftButtonDown += new MouseButtonEventHandler(TextBlock_MouseLeftButtonDown);
            textblock.MouseLeftButtonUp += new MouseButtonEventHandler(TextBlock_MouseLeftButtonUp);
            // The reader moves from the last attribute visited to the following nodes, looking for
            // TextBlock.Foreground; without that element, the scan reads to the end of the input.
            while (xaml.Read())
            {
                if ((xaml.NodeType == XmlNodeType.Element) && (xaml.LocalName == "TextBlock.Foreground"))
                {
                    break;
                }
            }
            // The flag lets the outer loop stop only after a SolidColorBrush that actually carries
            // a Color attribute has been applied. A brush without Color is passed over and the
            // scan continues to the next one.
            bool b = false;
            while (xaml.Read())
            {
                if ((xaml.NodeType == XmlNodeType.Element) && (xaml.LocalName == "SolidColorBrush"))
                {
                    // Color is found by walking the attributes instead of calling GetAttribute,
                    // and the inner break leaves only this attribute loop; the flag check below
                    // then ends the read loop.
                    for (int i = 0; i < xaml.AttributeCount; i++)
                    {
                        xaml.MoveToAttribute(i);
                        if (xaml.Name == "Color")
                        {
                            textblock.Foreground = new SolidColorBrush(ToColor(xaml.Value));
                            b = true;
                            break;
                        }
                    }
                }
                if (b) { break; }
            }
            // The TextBlock is added after its foreground has been read, and the caller continues
            // from after that SolidColorBrush.
            ParentObject.Children.Add(textblock);
        }
    }
}
