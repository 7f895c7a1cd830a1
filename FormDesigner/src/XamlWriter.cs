/*
 * Serializes a live WPF object tree to an XAML string by reflection. Write opens a root element
 * named after the object's type, then runs four passes in a fixed order. Readable and writable
 * properties and the attached Canvas and Storyboard values become attributes, then Brush
 * properties and collection properties become nested elements. The collection pass recurses by
 * running the same passes on each item, and the brush and deep-collection passes reuse them for
 * nested objects. One XmlWriter is threaded through every call, so each method must close every
 * element it opens.
 */
using System;
using System.Windows;
using System.Windows.Markup;
using System.Xml;
using System.Text;
using System.Windows.Controls;
using System.Reflection;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Linq;
using System.Globalization;

namespace FormDesigner
{
    /// <summary>
    /// Class that provides simmilar to WPF XamlWriter the ability 
    /// to write plain XAML from any live DependencyObject
    /// </summary>

    public class XamlWriter
    {
        /// <summary>
        /// Write xaml from specified parent element
        /// </summary>
        public static string Write(DependencyObject parent)
        {
            // The XmlWriter appends into this builder, and its text is only complete after the
            // Flush and Close below.
            StringBuilder xaml = new StringBuilder();

            XmlWriterSettings settings = new XmlWriterSettings()
            {
                OmitXmlDeclaration = false,
                Indent = true,
            };


            XmlWriter writer = XmlWriter.Create(xaml, settings);


            // The two attribute passes run before the brush and collection passes because an
            // XmlWriter rejects an attribute once child content has started.
            writer.WriteStartElement(parent.GetType().Name);

            writeCLRProperties(parent, writer);
            writeDPs(parent, writer);
            writeBrushes(parent, writer);
            writeCollections(parent, writer);

            writer.WriteEndElement();
            writer.Flush();
            writer.Close();

            return XamlHelper.getSilverlightCompatibleXaml(xaml.ToString());
        }

        /// <summary>
        /// Writes each public property that can be written as a simple attribute; collection, Brush
        /// and deep-collection properties are left to the element passes.
        /// </summary>
        private static void writeCLRProperties(DependencyObject target, XmlWriter writer)
        {
            foreach (PropertyInfo info in target.GetType().GetProperties())
            {
                // XamlHelper decides whether the value holds nested collections; such properties
                // are written as elements by writeDeepCollections instead.
                bool hasDeep = XamlHelper.hasDeepCollections(target, info);

                if (info.Name == "Name")
                {                    
                    // An empty name is skipped so that no blank name attribute is emitted.
                    if (info.GetValue(target,null).ToString() != "") {
                        writer.WriteAttributeString("x" + info.Name, info.GetValue(target, null).ToString());
                    }
                }
                else if (info.Name != "Parent" && info.CanRead && info.CanWrite && info.GetValue(target, null) != null && (info.PropertyType.BaseType == null || info.PropertyType.BaseType.Name != "Collection`1") && info.PropertyType.Name != "Brush" && !hasDeep)
                {
                    // Invariant culture keeps number formatting independent of the machine, so
                    // 12.5 is written as "12.5" and not "12,5".
                    string value = Convert.ToString(info.GetValue(target, null), CultureInfo.InvariantCulture);
                    // Values that format as Infinity or NaN are dropped, so an unset size such as
                    // a NaN Width produces no attribute.
                    if (!value.Equals("Infinity") && !value.Equals("NaN"))
                    {
                        writer.WriteAttributeString(info.Name, value);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the attached Canvas placement values and the Storyboard targeting values as
        /// attributes, with the two groups tried independently.
        /// </summary>
        private static void writeDPs(DependencyObject target, XmlWriter writer)
        {
            try
            {
                // If any read here throws, for example because ToString is called on a null value
                // or target is null, the remaining attributes in this block are skipped silently.
                writer.WriteAttributeString("Canvas.Left", target.GetValue(Canvas.LeftProperty).ToString());
                writer.WriteAttributeString("Canvas.Top", target.GetValue(Canvas.TopProperty).ToString());
                writer.WriteAttributeString("Canvas.ZIndex", target.GetValue(Canvas.ZIndexProperty).ToString());

            }
            catch
            {
            }

            try
            {
                // Storyboard targeting has its own try block, so a failure in the Canvas block
                // does not stop it and a failure here does not undo that block.
                writer.WriteAttributeString("Storyboard.TargetName", target.GetValue(Storyboard.TargetNameProperty).ToString());
                writer.WriteAttributeString("Storyboard.TargetProperty", target.GetValue(Storyboard.TargetPropertyProperty).ToString());              
            }
            catch
            {
            }
        }


        //store brushes

        private static void writeBrushes(DependencyObject target, XmlWriter writer)
        {
            // Writes each property whose declared type is named Brush as a property element that
            // holds the brush's own element and its contents.
            PropertyInfo[] properties = target.GetType().GetProperties();
            
            foreach (PropertyInfo property in properties)
            {
                if (property.PropertyType.Name == "Brush")
                {
                    object brush;
                    // A null brush becomes a plain object, whose string form System.Object fails
                    // the check below, so unset brushes write nothing.
                    object tmpObj = property.GetValue(target, null) ?? new object();
                    brush = tmpObj;

                    if (tmpObj.ToString() != "" && (brush.ToString() != "System.Object"))
                    {
                        // ReflectedType is the runtime type whose properties were listed, so a
                        // Background property on a Button yields Button.Background.
                        writer.WriteStartElement(property.ReflectedType.Name + "." + property.Name);
                        // The element name is the fourth dot-separated part of the brush's string
                        // form, so System.Windows.Media.LinearGradientBrush gives
                        // LinearGradientBrush; a string with fewer than four parts throws here.
                        writer.WriteStartElement(brush.ToString().Split(new char[] { '.' })[3]);                        
                        // Attributes come first and nested collections after, which keeps the rule
                        // that attributes precede content inside the brush element.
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
        /// Writes every collection property item by item and, for a Transform property holding a
        /// TransformGroup, the group's children.
        /// </summary>
        private static void writeCollections(DependencyObject target, XmlWriter writer)
        {
            // Callers pass the results of as-casts, so an item that is not a DependencyObject
            // arrives as null and is skipped here.
            if (target == null) return;

            foreach (PropertyInfo info in target.GetType().GetProperties())
            {
                // Tracks the property-element wrapper that is currently open; because it is
                // declared inside the loop, it starts empty for each property.
                string lastNodeStart = "";

                // A property type counts as a collection only when its direct base type is named
                // Collection`1; deeper inheritance is not matched.
                if (info.Name != "Parent" && info.PropertyType.BaseType != null && info.PropertyType.BaseType.Name == "Collection`1")
                {
                    // Count and the indexer are invoked by name through reflection, so any
                    // Collection<T> works without knowing T, and the collection is read from the
                    // property again for each item.
                    int count = (int)info.PropertyType.InvokeMember("get_Count",
                                                                      BindingFlags.InvokeMethod,
                                                                      null,
                                                                      info.GetValue(target, null),
                                                                      null);
                    object obj;

                    for (int i = 0; i < count; i++)
                    {
                        obj =  info.PropertyType.InvokeMember("get_Item",
                                                               BindingFlags.InvokeMethod,
                                                               null,
                                                               info.GetValue(target, null),
                                                               new object[] { i });

                        // Items that hold collections themselves go inside an Owner.Property
                        // wrapper opened at the first such item; once open, it stays open until
                        // the loop ends, so later items of either kind nest inside it.
                        if(XamlHelper.hasCollections(obj as DependencyObject)) {
                            if (lastNodeStart != info.ReflectedType.Name + "." + info.Name)
                            {
                                if (lastNodeStart != "")
                                {
                                    writer.WriteEndElement();
                                }

                                lastNodeStart = info.ReflectedType.Name + "." + info.Name;
                                writer.WriteStartElement(lastNodeStart);                               
                            }
                            // Each such item is written with the full set of passes, recursing
                            // into its own collections.
                            writer.WriteStartElement(obj.GetType().Name);
                            writeCLRProperties(obj as DependencyObject, writer);
                            writeDPs(obj as DependencyObject, writer);
                            writeBrushes(obj as DependencyObject, writer);
                            writeCollections(obj as DependencyObject, writer);
                            writer.WriteEndElement();
                        } else
                        {
                            // Items without collections are written in place, and their deep
                            // collections are written instead of recursing into collections.
                            writer.WriteStartElement(obj.GetType().Name);
                            writeCLRProperties(obj as DependencyObject, writer);
                            writeDPs(obj as DependencyObject, writer);
                            writeBrushes(obj as DependencyObject, writer);
                            writeDeepCollections(obj as DependencyObject, writer);
                            writer.WriteEndElement();
                        }
                       
                    }

                    // Closes the wrapper if one was opened, so the element nesting stays balanced
                    // before the next property.
                    if (lastNodeStart != "")
                    {
                        writer.WriteEndElement();
                        lastNodeStart = "";
                    }

                } 
                else if (info.PropertyType.Name == "Transform")
                {
                    object transformGroup = info.GetValue(target, null);
                    // Only a TransformGroup with at least one child is written, its Count read by
                    // reflection from Children, so an empty group or a single Transform writes
                    // nothing.
                    if (transformGroup != null && 
                        (transformGroup.GetType().ToString() == "System.Windows.Media.TransformGroup") &&
                        (int)transformGroup.GetType().GetProperty("Children").GetValue(transformGroup, null).GetType().GetProperty("Count").GetValue(transformGroup.GetType().GetProperty("Children").GetValue(transformGroup, null), null) != 0
                        )
                    {
                        writer.WriteStartElement(info.ReflectedType.Name + "." + info.Name);
                        writer.WriteStartElement(transformGroup.GetType().Name);
                        // The recursive call writes the group's Children collection inside the
                        // TransformGroup element.
                        writeCollections(transformGroup as DependencyObject, writer);
                        writer.WriteEndElement();
                        writer.WriteEndElement();
                    }
                }
            }
        }

        /// <summary>
        /// Writes properties that XamlHelper reports as holding deep collections, using the bare
        /// property name as the element name.
        /// </summary>
        private static void writeDeepCollections(DependencyObject target, XmlWriter writer)
        {
            
            foreach (PropertyInfo info in target.GetType().GetProperties())
            {
                if ((info.PropertyType.BaseType == null || info.PropertyType.BaseType.Name != "Collection`1") && info.PropertyType.Name != "Transform" && XamlHelper.hasDeepCollections(target,info))
                {                               
                     
                            object obj = info.GetValue(target, null);
                            
                            // The value's runtime type is compared with DependencyObject exactly,
                            // so values of derived types are not written here.
                            if (obj != null &&  obj.GetType().Equals(typeof(DependencyObject))) {
                                writer.WriteStartElement(info.Name);
                                writeCollections(obj as DependencyObject, writer);
                                writer.WriteEndElement();
                            }
                   
                }                
            }
        }
    }
}
