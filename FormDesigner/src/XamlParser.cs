/*
 * Serializes a Silverlight element tree into an indented XAML string by reading each element's
 * properties through reflection. Write accepts only a Border named "borderWorkzoneRoot" and passes
 * its child to WriteChildren. WriteChildren recurses through panels, grids and borders and picks,
 * per control type, which helpers run. writePropertiesAndEvents writes a fixed list of attributes
 * for each control type plus the attached Grid positions, while writeCLRProperties writes every
 * readable and writable property. writeBrushes, writeCollections and writeDeepCollections write
 * nested property elements, and all helpers share one XmlWriter, so each element's attributes must
 * be written before its first child element.
 */
namespace FormDesigner
{
    using System;
    using System.Text;
    using System.Xml;
    using System.Windows;
    using System.Windows.Controls;
    using System.Reflection;
    using SilverlightContrib.Controls;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using System.Text.RegularExpressions;

    /// <summary>
    /// The xaml parser which gets the xaml layout
    /// </summary>
    public partial class XamlParser
    {
        /// <summary>
        /// Returns the xaml layout of the given root object.
        /// </summary>
        /// <param name="obj">the root element</param>
        /// <returns>a xaml string</returns>
        public static string Write(DependencyObject obj)
        {
            // Building the Xaml Structure
            StringBuilder result = new StringBuilder();
            // The output starts with an XML declaration and is indented; everything is written
            // into the StringBuilder, which becomes the return value.
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = false;
            settings.Indent = true;
            XmlWriter xaml = XmlWriter.Create(result, settings);

            // Any other root, including a Border with a different name, gets no element at all, so
            // the result holds no XAML content.
            if (obj is Border)
            {
                Border root = obj as Border;

                if (root.Name == "borderWorkzoneRoot")
                {
                    // The root element takes its runtime type name, so a Border root opens a
                    // "Border" element.
                    xaml.WriteStartElement(obj.GetType().Name);
                    // Attributes are written before writeBrushes and WriteChildren open child
                    // elements, because XmlWriter cannot add attributes to an element once its
                    // content has started.
                    writePropertiesAndEvents(obj, xaml);
                    writeBrushes(obj, xaml);
                    // An empty Border has a null Child, which WriteChildren ignores; the root then
                    // closes with only attributes and brushes.
                    WriteChildren(root.Child, xaml);
                    xaml.WriteEndElement();
                }
            }

            // Flushing and closing pushes all buffered output into the StringBuilder and closes
            // any elements still open before the text is read.
            xaml.Flush();
            xaml.Close();

            return result.ToString();
        }

        /// <summary>
        /// Writes the children of the given dependency object using the given xaml writer.
        /// </summary>
        /// <param name="obj">the root element</param>
        /// <param name="xaml">the xaml writer to use</param>
        public static void WriteChildren(DependencyObject obj, XmlWriter xaml)
        {
            // Guards the recursion against empty borders, whose Child is null.
            if (obj == null)
            {
                return;
            }

            // StackPanel and WrapPanel
            if (obj is StackPanel || obj is WrapPanel)
            {
                // Panels write their whitelisted attributes, then their brushes, then each child
                // recursively in collection order, so the XAML keeps the visual order of the
                // children.
                xaml.WriteStartElement(obj.GetType().Name);
                writePropertiesAndEvents(obj, xaml);
                writeBrushes(obj, xaml);

                Panel pan = obj as Panel;
                UIElementCollection col = pan.Children;

                for (int i = 0; i < col.Count; i++)
                {
                    WriteChildren(col[i], xaml);
                }

                xaml.WriteEndElement();
            }
            // Grid
            else if (obj is Grid)
            {
                // Grid gets no writeBrushes call, so its brush properties are never written.
                // writeCollections writes its RowDefinitions and ColumnDefinitions, and any
                // transform group, before the child elements.
                xaml.WriteStartElement(obj.GetType().Name);
                writePropertiesAndEvents(obj, xaml);
                writeCollections(obj, xaml);

                Grid pan = obj as Grid;
                UIElementCollection col = pan.Children;

                for (int i = 0; i < col.Count; i++)
                {
                    WriteChildren(col[i], xaml);
                }

                xaml.WriteEndElement();
            }
            // Border
            else if (obj is Border)
            {
                xaml.WriteStartElement(obj.GetType().Name);
                writePropertiesAndEvents(obj, xaml);
                writeBrushes(obj, xaml);

                // A Border holds at most one child; a null Child yields an element with no nested
                // content.
                Border b = obj as Border;
                WriteChildren(b.Child, xaml);

                xaml.WriteEndElement();
            }
            // TextBlock and HyperlinkButton
            else if (obj is TextBlock || obj is HyperlinkButton)
            {
                // Leaf controls are not recursed into; their text or content is carried only by
                // the attributes that writePropertiesAndEvents selects.
                xaml.WriteStartElement(obj.GetType().Name);
                writePropertiesAndEvents(obj, xaml);
                writeBrushes(obj, xaml);
                xaml.WriteEndElement();
            }
            // RadioButton and CheckBox
            else if (obj is RadioButton || obj is CheckBox)
            {
                xaml.WriteStartElement(obj.GetType().Name);
                writePropertiesAndEvents(obj, xaml);
                // RadioButton and CheckBox both derive from ToggleButton, so this cast succeeds
                // for either type. IsChecked is a nullable bool, so only a true value writes the
                // attribute; false and null write nothing.
                System.Windows.Controls.Primitives.ToggleButton chkBox = obj as System.Windows.Controls.Primitives.ToggleButton;
                if (chkBox.IsChecked == true)
                {
                    xaml.WriteAttributeString("IsChecked", "true");
                }

                // Brushes come after IsChecked, so the attribute is added before any brush
                // property element opens.
                writeBrushes(obj, xaml);
                xaml.WriteEndElement();
            }
            // TextBox, GridSplitter, DatePicker
            else if (obj is TextBox || obj is GridSplitter || obj is DatePicker)
            {
                // These controls write attributes only; no brush or collection elements are
                // produced for them.
                xaml.WriteStartElement(obj.GetType().Name);
                writePropertiesAndEvents(obj, xaml);
                xaml.WriteEndElement();
            }
            // ComboBox
            else if (obj is ComboBox)
            {
                // Every item becomes a ComboBoxItem whose Content is the item's ToString text; for
                // example, a string item "Red" gives a ComboBoxItem with Content="Red".
                xaml.WriteStartElement(obj.GetType().Name);
                writePropertiesAndEvents(obj, xaml);

                ComboBox comboBox = obj as ComboBox;
                ItemCollection collection = comboBox.Items;

                for (int i = 0; i < collection.Count; i++)
                {
                    xaml.WriteStartElement("ComboBoxItem");
                    xaml.WriteAttributeString("Content", collection[i].ToString());

                    // The comparison is on object references, so only the exact instance held in
                    // SelectedItem is marked selected.
                    if (comboBox.SelectedItem == collection[i])
                    {
                        xaml.WriteAttributeString("IsSelected", "true");
                    }

                    xaml.WriteEndElement();
                }

                xaml.WriteEndElement();
            }
            // Everything else
            else
            {
                // Unlisted types fall back to generic reflection: every read-write property
                // becomes an attribute, then brushes and collections are added. No attached Grid
                // positions are written on this path.
                xaml.WriteStartElement(obj.GetType().Name);
                writeCLRProperties(obj, xaml);
                writeBrushes(obj, xaml);

                writeCollections(obj, xaml);

                xaml.WriteEndElement();
            }
        }

        /// <summary>
        /// Writes the properties and events of the given dependecy object.
        /// </summary>
        /// <param name="target">the dependency object</param>
        /// <param name="writer">the xml writer to use</param>
        private static void writePropertiesAndEvents(DependencyObject target, XmlWriter writer)
        {
            // Every public property is visited. Name is handled for all types; otherwise the first
            // type branch that matches the target decides which property names become attributes.
            PropertyInfo[] properties = target.GetType().GetProperties();

            foreach (PropertyInfo prop in properties)
            {
                // Name
                if (prop.Name == "Name")
                {
                    // An empty name writes nothing. A non-empty name is written under the plain
                    // attribute name "xName", which getSilverlightCompatibleXaml turns into
                    // "x:Name".
                    if (prop.GetValue(target, null).ToString() != "")
                    {
                        writer.WriteAttributeString("x" + prop.Name, prop.GetValue(target, null).ToString());
                    }
                }
                // Border
                else if (target is Border)
                {
                    // For a Border, only thickness and margin are written here; its brushes come
                    // from writeBrushes.
                    if (prop.Name == "BorderThickness" || prop.Name == "Margin")
                    {
                        writer.WriteAttributeString(prop.Name, prop.GetValue(target, null).ToString());
                    }
                }
                // StackPanel and WrapPanel
                else if (target is StackPanel || target is WrapPanel)
                {
                    if (prop.Name == "Orientation" || prop.Name == "Margin" || prop.Name == "HorizontalAlignment" || prop.Name == "VerticalAlignment")
                    {
                        writer.WriteAttributeString(prop.Name, prop.GetValue(target, null).ToString());
                    }
                }
                // TextBlock
                else if (target is TextBlock)
                {
                    if (prop.Name == "Text" || prop.Name == "FontSize" || prop.Name == "Margin" || prop.Name == "FontWeight" || prop.Name == "HorizontalAlignment" || prop.Name == "FontStyle" || prop.Name == "TextWrapping" || prop.Name == "FontFamily" || prop.Name == "TextDecorations")
                    {
                        // A null value is written as the literal text "null" rather than skipped;
                        // for example, a TextBlock with no FontFamily value would get
                        // FontFamily="null".
                        writer.WriteAttributeString(prop.Name, (prop.GetValue(target, null) ?? "null").ToString());
                    }
                }
                // TextBox
                else if (target is TextBox)
                {
                    if (prop.Name == "Height" || prop.Name == "Width" || prop.Name == "Margin" || prop.Name == "Text" || prop.Name == "HorizontalAlignment" || prop.Name == "Tag" || prop.Name == "AcceptsReturn" || prop.Name == "TextWrapping" || prop.Name == "HorizontalScrollBarVisibility" || prop.Name == "VerticalScrollBarVisibility")
                    {
                        // The same null-to-"null" rule applies to TextBox, so an unset Tag is
                        // written as Tag="null".
                        writer.WriteAttributeString(prop.Name, (prop.GetValue(target, null) ?? "null").ToString());
                    }
                }
                // Grid
                else if (target is Grid)
                {
                    if (prop.Name == "ShowGridLines" || prop.Name == "Margin")
                    {
                        writer.WriteAttributeString(prop.Name, prop.GetValue(target, null).ToString());
                    }
                }
                // Row- and ColumnDefinitions
                else if (target is RowDefinition || target is ColumnDefinition)
                {
                    // The list covers both definition kinds, but only properties that exist on the
                    // target match: a RowDefinition yields Height and MinHeight, and a
                    // ColumnDefinition yields Width and MinWidth.
                    if (prop.Name == "Height" || prop.Name == "MinHeight" || prop.Name == "Width" || prop.Name == "MinWidth")
                    {
                        writer.WriteAttributeString(prop.Name, prop.GetValue(target, null).ToString());
                    }
                }
                // GridSplitter
                else if (target is GridSplitter)
                {
                    if (prop.Name == "ShowsPreview" || prop.Name == "HorizontalAlignment" || prop.Name == "VerticalAlignment")
                    {
                        writer.WriteAttributeString(prop.Name, prop.GetValue(target, null).ToString());
                    }
                }
                // HyperlinkButton
                else if (target is HyperlinkButton)
                {
                    // Unlike TextBlock and TextBox, this branch and the ones below skip null
                    // values entirely.
                    if ((prop.Name == "Content" || prop.Name == "Margin" || prop.Name == "HorizontalAlignment" || prop.Name == "Tag" || prop.Name == "TargetName" || prop.Name == "FontSize" || prop.Name == "FontFamily" || prop.Name == "FontWeight" || prop.Name == "FontStyle") && prop.GetValue(target, null) != null)
                    {
                        writer.WriteAttributeString(prop.Name, prop.GetValue(target, null).ToString());
                    }
                }
                // DatePicker
                else if (target is DatePicker)
                {
                    // SelectedDate is written through the DateTime's ToString, so its text follows
                    // the current culture; a missing date is null and is skipped.
                    if ((prop.Name == "Tag" || prop.Name == "Width" || prop.Name == "Height" || prop.Name == "Margin" || prop.Name == "HorizontalAlignment" || prop.Name == "SelectedDate") && prop.GetValue(target, null) != null)
                    {
                        writer.WriteAttributeString(prop.Name, prop.GetValue(target, null).ToString());
                    }
                }
                // ComboBox
                else if (target is ComboBox)
                {
                    if ((prop.Name == "Tag" || prop.Name == "Margin" || prop.Name == "HorizontalAlignment" || prop.Name == "Width" || prop.Name == "Height") && prop.GetValue(target, null) != null)
                    {
                        writer.WriteAttributeString(prop.Name, prop.GetValue(target, null).ToString());
                    }
                }
                // RadioButton
                else if (target is RadioButton)
                {
                    if ((prop.Name == "Tag" || prop.Name == "Margin" || prop.Name == "HorizontalAlignment" || prop.Name == "Content" || prop.Name == "FontSize" || prop.Name == "FontFamily" || prop.Name == "FontWeight" || prop.Name == "FontStyle") && prop.GetValue(target, null) != null)
                    {
                        writer.WriteAttributeString(prop.Name, prop.GetValue(target, null).ToString());
                    }
                }
                // CheckBox
                else if (target is CheckBox)
                {
                    if ((prop.Name == "Tag" || prop.Name == "Margin" || prop.Name == "HorizontalAlignment" || prop.Name == "Content" || prop.Name == "FontSize" || prop.Name == "FontFamily" || prop.Name == "FontWeight" || prop.Name == "FontStyle") && prop.GetValue(target, null) != null)
                    {
                        writer.WriteAttributeString(prop.Name, prop.GetValue(target, null).ToString());
                    }
                }
            }

            // Events
            if (target is Border)
            {
                // After the property loop, attached properties and event handlers are added. The
                // workspace root Border gets only a MouseLeftButtonUp handler name and returns
                // early, so it never receives Grid position attributes.
                Border element = target as Border;

                if (element.Name == "borderWorkzoneRoot")
                {
                    writer.WriteAttributeString("MouseLeftButtonUp", "borderWorkzoneRoot_MouseLeftButtonUp");
                    return;
                }

                // Every other Border always gets all four Grid attachments, even outside a Grid,
                // where they read the defaults: row 0, column 0 and spans of 1.
                writer.WriteAttributeString("Grid.Row", Grid.GetRow(element).ToString());
                writer.WriteAttributeString("Grid.Column", Grid.GetColumn(element).ToString());
                writer.WriteAttributeString("Grid.RowSpan", Grid.GetRowSpan(element).ToString());
                writer.WriteAttributeString("Grid.ColumnSpan", Grid.GetColumnSpan(element).ToString());
            }
            else if (target is GridSplitter)
            {
                GridSplitter element = target as GridSplitter;

                // GridSplitter gets row, column and row span but no column span; no other control
                // type receives Grid attachments here.
                writer.WriteAttributeString("Grid.Row", Grid.GetRow(element).ToString());
                writer.WriteAttributeString("Grid.Column", Grid.GetColumn(element).ToString());
                writer.WriteAttributeString("Grid.RowSpan", Grid.GetRowSpan(element).ToString());
            }
        }

        /// <summary>
        /// Writes the normal CLR properties of the given dependency object.
        /// </summary>
        /// <param name="target">the dependency object</param>
        /// <param name="writer">the xml writer to use</param>
        private static void writeCLRProperties(DependencyObject target, XmlWriter writer)
        {
            // writeCLRProperties writes every public property that can be read and written as an
            // attribute, with no per-type whitelist. deepCollections is recomputed for each
            // property and marks values whose text is only a type name, so they are not written as
            // attributes.
            PropertyInfo[] properties = target.GetType().GetProperties();
            bool deepCollections = false;

            foreach (PropertyInfo prop in properties)
            {
                deepCollections = XamlHelper.hasDeepCollections(target, prop);

                if (prop.Name == "Name")
                {
                    // Name follows the same xName rule as in writePropertiesAndEvents.
                    if (prop.GetValue(target, null).ToString() != "")
                    {
                        writer.WriteAttributeString("x" + prop.Name, prop.GetValue(target, null).ToString());
                    }
                }
                else if (prop.Name != "Parent")
                {
                    // Parent is excluded above, and read-only properties are skipped here.
                    if (prop.CanRead && prop.CanWrite)
                    {
                        // A property is written only if its value is non-null, its type's base is
                        // not named Collection`1, its type is not Brush, and its value is not
                        // "deep". Brushes are handled by writeBrushes and collections by
                        // writeCollections.
                        if ((prop.GetValue(target, null) != null) && (prop.PropertyType.BaseType == null || prop.PropertyType.BaseType.Name != "Collection`1") && (prop.PropertyType.Name != "Brush") && (!deepCollections))
                        {
                            string obj = (prop.GetValue(target, null)).ToString();

                            // Values whose text is "Infinity" or "NaN" are dropped; for example, a
                            // Width left as NaN writes no Width attribute, while a Width of 120
                            // writes Width="120".
                            if (!obj.Equals("Infinity") && !obj.Equals("NaN"))
                            {
                                writer.WriteAttributeString(prop.Name, prop.GetValue(target, null).ToString());
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the dependecy properties of the given dependecy object.
        /// </summary>
        /// <param name="target">the dependency object</param>
        /// <param name="writer">the xml writer to use</param>
        private static void writeDPs(DependencyObject target, XmlWriter writer)
        {
            // Each catch swallows any exception from its block. If one call fails, the attributes
            // written before it in the same block stay and the rest of that block is lost; a null
            // value also fails at its ToString call.
            try
            {
                writer.WriteAttributeString("Canvas.Left", target.GetValue(Canvas.LeftProperty).ToString());
                writer.WriteAttributeString("Canvas.Top", target.GetValue(Canvas.TopProperty).ToString());
                writer.WriteAttributeString("Canvas.ZIndex", target.GetValue(Canvas.ZIndexProperty).ToString());
            }
            catch
            {
                // dp not found
            }

            // Storyboard attachments are tried separately, so a failure in the Canvas block does
            // not stop them.
            try
            {
                writer.WriteAttributeString("Storyboard.TargetName", target.GetValue(Storyboard.TargetNameProperty).ToString());
                writer.WriteAttributeString("Storyboard.TargetProperty", target.GetValue(Storyboard.TargetPropertyProperty).ToString());
            }
            catch
            {
                // dp not found
            }
        }

        /// <summary>
        /// Writes the brushes of the given dependecy object.
        /// </summary>
        /// <param name="target">the dependency object</param>
        /// <param name="writer">the xml writer to use</param>
        private static void writeBrushes(DependencyObject target, XmlWriter writer)
        {
            // Brushes
            PropertyInfo[] properties = target.GetType().GetProperties();

            // Only properties whose type is named exactly "Brush" are handled. A null value is
            // replaced by a plain object, whose text "System.Object" is then rejected, so unset
            // brushes write nothing.
            foreach (PropertyInfo prop in properties)
            {
                if (prop.PropertyType.Name == "Brush")
                {
                    object brush = prop.GetValue(target, null) ?? new object();

                    if (brush.ToString() != "" && brush.ToString() != "System.Object")
                    {
                        // The outer property element is named from the runtime type and the
                        // property, for example "Border.Background".
                        writer.WriteStartElement(prop.ReflectedType.Name + "." + prop.Name);
                        // The inner element name is the fourth dot-separated part of the brush's
                        // text; for example, "System.Windows.Media.SolidColorBrush" gives
                        // "SolidColorBrush". A text with fewer than four parts makes the index
                        // throw.
                        writer.WriteStartElement(brush.ToString().Split('.')[3]);

                        // The brush's own attributes come first, then nested deep values and
                        // collections, keeping attributes ahead of child elements.
                        writeCLRProperties(brush as DependencyObject, writer);
                        writeDeepCollections(brush as DependencyObject, writer);
                        writeCollections(brush as DependencyObject, writer);

                        writer.WriteEndElement();
                        writer.WriteEndElement();
                    }
                }
            }
        }

        /// <summary>
        /// Writes the collections of the given dependecy object.
        /// </summary>
        /// <param name="target">the dependency object</param>
        /// <param name="writer">the xml writer to use</param>
        private static void writeCollections(DependencyObject target, XmlWriter writer)
        {
            // Needed because callers pass "item as DependencyObject", which is null for items that
            // are not dependency objects.
            if (target == null)
            {
                return;
            }

            // collection holds the name of the property element currently open for the property
            // being walked; "" means none is open. Count and items are read through reflection on
            // the property's declared type.
            PropertyInfo[] properties = target.GetType().GetProperties();
            int count;
            object item;
            string collection = "";

            foreach (PropertyInfo prop in properties)
            {
                // Parent is excluded so the walk never climbs back up to an ancestor and recurses
                // without end.
                if (prop.Name != "Parent" && prop.PropertyType.BaseType != null)
                {
                    if (prop.PropertyType.BaseType.Name == "Collection`1")
                    {
                        count = (int)prop.PropertyType.InvokeMember("get_Count", BindingFlags.GetProperty, null, prop.GetValue(target, null), null);

                        for (int i = 0; i < count; i++)
                        {
                            item = prop.PropertyType.InvokeMember("get_Item", BindingFlags.GetProperty, null, prop.GetValue(target, null), new object[] { i });

                            // Items without their own collections are written directly under the
                            // target element. The property-element wrapper opens at the first item
                            // that has collections and stays open for every later item; for
                            // example, items [A without, B with, C without] put A outside the
                            // wrapper and both B and C inside it.
                            if (XamlHelper.hasCollections(item as DependencyObject))
                            {
                                if (collection != prop.ReflectedType.Name + "." + prop.Name)
                                {
                                    if (collection != "")
                                    {
                                        writer.WriteEndElement();
                                    }

                                    collection = prop.ReflectedType.Name + "." + prop.Name;
                                    writer.WriteStartElement(collection);
                                }

                                // Each item element is named by its runtime type. Its attributes,
                                // meaning CLR properties and then Canvas and Storyboard
                                // attachments, come before its brush and collection elements.
                                writer.WriteStartElement(item.GetType().Name);

                                writeCLRProperties(item as DependencyObject, writer);
                                writeDPs(item as DependencyObject, writer);
                                writeBrushes(item as DependencyObject, writer);
                                writeCollections(item as DependencyObject, writer);

                                writer.WriteEndElement();
                            }
                            else
                            {
                                // Items without collections still get deep values written in place
                                // of nested collections.
                                writer.WriteStartElement(item.GetType().Name);

                                writeCLRProperties(item as DependencyObject, writer);
                                writeDPs(item as DependencyObject, writer);
                                writeBrushes(item as DependencyObject, writer);
                                writeDeepCollections(item as DependencyObject, writer);

                                writer.WriteEndElement();
                            }
                        }

                        // The wrapper closes after the last item and the marker resets, so the
                        // next property starts with no wrapper open.
                        if (collection != "")
                        {
                            writer.WriteEndElement();
                            collection = "";
                        }
                    }
                    else if ((prop.Name == "RowDefinitions")||(prop.Name == "ColumnDefinitions"))
                    {
                        // Row and column definitions are matched by property name. They reach this
                        // branch only when their collection type's base is not named Collection`1.
                        // Items without collections use the per-type whitelist from
                        // writePropertiesAndEvents, so only the height and width settings are
                        // written for them.
                        count = (int)prop.PropertyType.InvokeMember("get_Count", BindingFlags.GetProperty, null, prop.GetValue(target, null), null);

                        for (int i = 0; i < count; i++)
                        {
                            item = prop.PropertyType.InvokeMember("get_Item", BindingFlags.GetProperty, null, prop.GetValue(target, null), new object[] { i });

                            if (XamlHelper.hasCollections(item as DependencyObject))
                            {
                                if (collection != prop.ReflectedType.Name + "." + prop.Name)
                                {
                                    if (collection != "")
                                    {
                                        writer.WriteEndElement();
                                    }

                                    collection = prop.ReflectedType.Name + "." + prop.Name;
                                    writer.WriteStartElement(collection);
                                }

                                writer.WriteStartElement(item.GetType().Name);

                                writeCLRProperties(item as DependencyObject, writer);
                                writeDPs(item as DependencyObject, writer);
                                writeBrushes(item as DependencyObject, writer);
                                writeCollections(item as DependencyObject, writer);

                                writer.WriteEndElement();
                            }
                            else
                            {
                                writer.WriteStartElement(item.GetType().Name);
                                writePropertiesAndEvents(item as DependencyObject, writer);

                                writeDPs(item as DependencyObject, writer);
                                writeBrushes(item as DependencyObject, writer);
                                writeDeepCollections(item as DependencyObject, writer);

                                writer.WriteEndElement();
                            }
                        }

                        if (collection != "")
                        {
                            writer.WriteEndElement();
                            collection = "";
                        }
                    }
                    else if (prop.PropertyType.Name == "Transform")
                    {
                        // A transform is written only when the value is a TransformGroup with at
                        // least one child. A null value, any other transform type or an empty
                        // group is skipped; the child count is read through reflection.
                        item = prop.GetValue(target, null);

                        if (item == null || item.GetType().ToString() != "System.Windows.Media.TransformGroup" || Convert.ToInt32(item.GetType().GetProperty("Children").GetValue(item, null).GetType().GetProperty("Count").GetValue(item.GetType().GetProperty("Children").GetValue(item, null), null)) == 0)
                        {
                            continue;
                        }

                        // The result is nested as, for example, Border.RenderTransform containing
                        // a TransformGroup element.
                        writer.WriteStartElement(prop.ReflectedType.Name + "." + prop.Name);
                        writer.WriteStartElement(item.GetType().Name);
                        // Recursing into the group writes its collection-typed properties inside
                        // the TransformGroup element.
                        writeCollections(item as DependencyObject, writer);
                        writer.WriteEndElement();
                        writer.WriteEndElement();
                    }
                }
            }
        }

        /// <summary>
        /// Writes the deep collections of the given dependecy object.
        /// </summary>
        /// <param name="target">the dependency object</param>
        /// <param name="writer">the xml writer to use</param>
        private static void writeDeepCollections(DependencyObject target, XmlWriter writer)
        {
            // Only non-collection, non-Transform properties are considered, because
            // writeCollections already covers those two kinds.
            PropertyInfo[] properties = target.GetType().GetProperties();
            object obj;

            foreach (PropertyInfo prop in properties)
            {
                if ((prop.PropertyType.BaseType == null || prop.PropertyType.BaseType.Name != "Collection`1") && prop.PropertyType.Name != "Transform")
                {
                    if (XamlHelper.hasDeepCollections(target, prop))
                    {
                        obj = prop.GetValue(target, null);

                        // The type check is an exact match, so the value must be a
                        // DependencyObject instance itself; instances of derived types do not
                        // pass.
                        if ((obj != null) && obj.GetType().Equals(typeof(DependencyObject)))
                        {
                            // This wrapper element is named by the property name alone, without
                            // the owning type prefix used elsewhere.
                            writer.WriteStartElement(prop.Name);
                            writeCollections(obj as DependencyObject, writer);
                            writer.WriteEndElement();
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Some special helper methods for the xaml parser.
    /// </summary>
    internal class XamlHelper
    {

        /// <summary>
        /// Checks if the given dependency object has collections as properties.
        /// </summary>
        /// <param name="obj">the dependency object</param>
        /// <returns>true, if collections were found</returns>
        internal static bool hasCollections(DependencyObject obj)
        {
            // Returns true at the first non-Parent property whose type's base is named
            // Collection`1 or whose type is named Transform. The check uses the declared type,
            // even if the value is null. obj must not be null, because GetType is called on it.
            PropertyInfo[] properties = obj.GetType().GetProperties();

            foreach (PropertyInfo prop in properties)
            {
                if (prop.Name != "Parent")
                {
                    if ((prop.PropertyType.BaseType != null && prop.PropertyType.BaseType.Name == "Collection`1") || prop.PropertyType.Name == "Transform")
                    {

                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Checks if the given dependency object has deep collections.
        /// </summary>
        /// <param name="obj">the dependency object</param>
        /// <param name="prop">the property to look up</param>
        /// <returns>true, if collections were found</returns>
        internal static bool hasDeepCollections(DependencyObject obj, PropertyInfo prop)
        {
            // A null object or an array-typed property is never deep.
            if (obj == null || prop.PropertyType.IsArray)
            {
                return false;
            }

            // A value counts as deep when its text starts with "System.", which is typically the
            // case when ToString returns only the full type name. A null value becomes a plain
            // object whose text "System.Object" also counts as deep, while a number such as 12
            // gives "12" and does not.
            return (Convert.ToString(prop.GetValue(obj, null) ?? new object())).StartsWith("System.");
        }

        /// <summary>
        /// This method checks the compatibility to Silverlight standard and changes
        /// some incompatible xaml attributes.
        /// </summary>
        /// <param name="xaml">the xaml string</param>
        /// <returns>a silverlight compatible xaml string</returns>
        internal static string getSilverlightCompatibleXaml(string xaml)
        {
            // The pattern matches bare opening or closing tags ending in ".Children", such as
            // "<Grid.Children>" or "</StackPanel.Children>". These tags are removed while the
            // elements inside them stay; tags with attributes or a self-closing form do not match.
            Regex rgx = new Regex(@"(\<(/)?\w+\.Children\>)");

            // The "xName" replacement is plain text replacement across the whole string, so every
            // occurrence becomes "x:Name", including any inside attribute values.
            return rgx.Replace(xaml, "").Replace("xName", "x:Name");
        }
    }
}
