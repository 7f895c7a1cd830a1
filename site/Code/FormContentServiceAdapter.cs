/*
 * Exposes form metadata to service clients. GetControls builds a Controls list from a workflow's
 * stored form markup by keeping only its input elements. GetEndUsers, GetWorkgroups and GetRoles
 * return static instances that are created once when the service type initializes and are shared
 * by every call. Each kept element becomes a ControlInfo, and its data-contract members are what
 * the client receives.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Runtime.Serialization;
using FenlaNor.BusinessLogic.ValueObject;
using FenlaNor.BusinessLogic;
using System.Xml;


[SilverlightFaultBehavior]
[ServiceContract(Namespace = "")]
[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
public class FormContentService
{
    /// <summary>
    /// Created once for the type and returned by reference on each call, so all requests share the
    /// same instance.
    /// </summary>
    private static EndUsers endusers = new EndUsers();
    private static Workgroups workgroups = new Workgroups();
    private static Roles roles = new Roles();

    [OperationContract]
    public void DoWork()
    {
        return;
    }

    [OperationContract]
    public Controls GetControls(string flowid)
    {
        Controls ret = new Controls(flowid);
        return ret;
    }

    [OperationContract]
    public EndUsers GetEndUsers()
    {
        return endusers;
    }

    [OperationContract]
    public Workgroups GetWorkgroups()
    {
        return workgroups;
    }

    [OperationContract]
    public Roles GetRoles()
    {
        return roles;
    }
}

// collections of controls
public class Controls : List<ControlInfo>
{
    public Controls()
    {
    }

    /// <summary>
    /// The list stays empty when no form content is found for flowid.
    /// </summary>
    public Controls(string flowid)
    {
        ProcessFormContentFind objFindFormContent = new ProcessFormContentFind();
        objFindFormContent.WorkFlowID = flowid;
        objFindFormContent.Invoke();

        ControlInfo objCtlInfo = new ControlInfo();
        if (objFindFormContent.IsFormContentFound)
        {
            XmlReaderSettings setting = new XmlReaderSettings();
            // Fragment conformance lets the content hold several top-level elements without the
            // reader throwing.
            setting.ConformanceLevel = ConformanceLevel.Fragment;
            setting.IgnoreWhitespace = true;
            setting.IgnoreComments = true;

            XmlReader reader = XmlReader.Create(new System.IO.StringReader(objFindFormContent.ContentFinal), setting);
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    // LocalName ignores any namespace prefix, so prefixed tags with these five
                    // names are kept too. Other elements are skipped, but their children are still
                    // read.
                    if (reader.LocalName == "ComboBox" 
                        || reader.LocalName == "TextBox" 
                        || reader.LocalName == "DatePicker"
                        || reader.LocalName == "CheckBox"
                        || reader.LocalName == "RadioButton"
                        )
                    {
                        objCtlInfo = new ControlInfo();
                        // GetAttribute returns null for a missing attribute, so ControlID or
                        // ControlName may be null. Every control starts with HasPermission set to
                        // true.
                        objCtlInfo.ControlID = reader.GetAttribute("xName");
                        objCtlInfo.ControlName = reader.GetAttribute("Tag");
                        objCtlInfo.ControlType = reader.LocalName;
                        objCtlInfo.HasPermission = true;
                        Add(objCtlInfo);
                    }

                }
            }
        }
    }
}

[DataContract, DataContractFormat]
public class ControlInfo
{
    [DataMember]
    public string ControlID { get; set; }
    [DataMember]
    public string ControlName { get; set; }
    [DataMember]
    public string ControlType { get; set; }
    [DataMember]
    public bool HasPermission { get; set; }
}
