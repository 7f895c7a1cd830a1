/*
 * Serializes the flow design canvas into an indented XML string. Write emits content only for a
 * Canvas named "canvasRoot"; for anything else, no element is written. The root element takes the
 * canvas type name and its attributes. It then holds one empty element per StepPanel child, in
 * Children order, and other children are skipped. Attributes come from reflecting over public
 * properties. Collections are flattened into bracketed, comma-separated groups, and scalars are
 * written with ToString.
 */
using System.Text;
using System.Windows;
using System.Xml;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Markup;
using System.Reflection;
using System.Windows.Controls;

namespace FlowDesigner
{
    public class FlowXamlParser
    {
        /// <summary>
        /// Returns the XML built in memory; the caller gets a string, not a stream.
        /// </summary>
        public static string Write(DependencyObject obj)
        {
            StringBuilder sb = new StringBuilder();
            XmlWriterSettings s = new XmlWriterSettings();
            // A false value keeps the XML declaration, which is emitted ahead of the first
            // element.
            s.OmitXmlDeclaration = false;
            s.Indent = true;
            XmlWriter xaml = XmlWriter.Create(sb, s);

            if (obj is Canvas)
            {
                Canvas c = (obj as Canvas);
                if (c.Name == "canvasRoot")
                {
                    xaml.WriteStartElement(obj.GetType().Name);
                    writePropertiesAndEvents(obj, xaml);
                    WriteChildren(obj, xaml);
                    xaml.WriteEndElement();
                }
            }   
            // Flushing before reading sb pushes any buffered output into the builder; without it,
            // the string could be incomplete.
            xaml.Flush();
            xaml.Close();

            return sb.ToString();
        }

        /// <summary>
        /// Each step becomes a self-closing element whose data lives entirely in attributes, so
        /// nested content is never produced.
        /// </summary>
        public static void WriteChildren(DependencyObject obj, XmlWriter xaml)
        {
            if (obj is Canvas)
            {
                Canvas c = (obj as Canvas);
                UIElementCollection childs = c.Children;
                for (int i = 0; i < childs.Count; i++)
                {
                    if (childs[i] is StepPanel)
                    {
                        StepPanel step = childs[i] as StepPanel;
                        xaml.WriteStartElement(step.GetType().Name);
                        writePropertiesAndEvents(step, xaml);
                        xaml.WriteEndElement();
                    }
                }
            }
        }

        /// <summary>
        /// Walks every public property of the target. Name is written as an "xName" attribute when
        /// non-empty. For a StepPanel, only the properties named in the branches below produce
        /// attributes, so any other property is dropped. For the canvas, only Name is written.
        /// </summary>
        private static void writePropertiesAndEvents(DependencyObject target, XmlWriter writer)
        {
            PropertyInfo[] props = target.GetType().GetProperties();
            foreach (PropertyInfo prop in props)
            {
                if (prop.Name == "Name")
                {
                    if (prop.GetValue(target, null).ToString() != "")
                    {
                        // The prefix is joined without a colon, so a Name of "step1" becomes
                        // xName="step1".
                        writer.WriteAttributeString("x" + prop.Name, prop.GetValue(target, null).ToString());
                    }
                }
                else if(target is StepPanel)
                {
                    StepPanel sp = target as StepPanel;
                    // Declared inside the loop body, so each property starts with an empty string.
                    string v = "";
                    if (prop.Name == "ParentStep")
                    {
                        v = "";
                        foreach (RelationStep pstep in sp.ParentStep)
                        {
                            // Two parents, ("s1","l1") and ("s2","l2"), give "[s1,l1][s2,l2]"; an
                            // empty collection gives an empty attribute.
                            v += "[" + pstep.StepID + "," + pstep.LineID + "]";
                        }
                        writer.WriteAttributeString(prop.Name, v);
                    }
                    else if (prop.Name == "ChildStep")
                    {
                        v = "";
                        foreach (RelationStep cstep in sp.ChildStep)
                        {
                            v += "[" + cstep.StepID + "," + cstep.LineID + "]";
                        }
                        writer.WriteAttributeString(prop.Name, v);
                    }
                    else if (prop.Name == "FormControls")
                    {
                        foreach (FlowDesigner.ServiceReferenceData.ControlInfo control in 
                            sp.FormControls)
                        {
                            // Field order is ID, name, type, then the permission flag as "True" or
                            // "False"; a reader must split in this same order.
                            v += "[" + control.ControlID + "," + control.ControlName + "," +
                                control.ControlType + "," +
                                control.HasPermission.ToString() + "]";
                        }
                            writer.WriteAttributeString(prop.Name, v);
                    }
                    else if (prop.Name == "EndUserList")
                    {
                        foreach (FlowDesigner.ServiceReferenceData.UserInfo user in
                            sp.EndUserList)
                        {
                            // Department comes first here, before user ID and name, unlike the
                            // ID-first order of the other lists.
                            v += "[" + user.DepartmentName + "," + user.EndUserID + "," + user.EndUserName + "," +
                                user.HasPermission.ToString() + "]";
                        }
                            writer.WriteAttributeString(prop.Name, v);
                    }
                    else if (prop.Name == "WorkgroupList")
                    {
                        foreach (FlowDesigner.ServiceReferenceData.WorkgroupInfo wg in
                            sp.WorkgroupList)
                        {
                            v += "[" + wg.WorkgroupID + "," + wg.WorkgroupName + "," + wg.WorkgroupType + "," +
                                wg.HasPermission.ToString() + "]";
                        }
                            writer.WriteAttributeString(prop.Name, v);
                    }
                    else if (prop.Name == "RoleList")
                    {
                        foreach (FlowDesigner.ServiceReferenceData.RoleInfo role in
                            sp.RoleList)
                        {
                            // Nine fields per role: ID, five names, the preset flag, the type,
                            // then permission.
                            v += "[" + role.RoleID + "," + role.RoleName1 + "," + role.RoleName2 + "," + role.RoleName3
                                + "," + role.RoleName4 + "," + role.RoleName5
                                + "," + role.SystemPreset + "," + role.RoleType + "," +
                                role.HasPermission.ToString() + "]";
                        }
                            writer.WriteAttributeString(prop.Name, v);
                    }
                    else if (prop.Name == "StepType" || prop.Name == "StepMemo" || prop.Name == "CLeft" || prop.Name == "CTop" || prop.Name == "CountersignType")
                    {
                        // Enums are written by member name, so a CountersignType of StartStep
                        // appears as "StartStep", not 1.
                        writer.WriteAttributeString(prop.Name, prop.GetValue(target, null).ToString());
                    }
                }
            }
        }
    }
}
