using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using FenlaNor.BusinessLogic;
using FenlaNor.Common;

/// <summary>
/// A form control of a work item: its id, its kind (1 DropDownList, 2 TextBox/date, 5 CheckBox,
/// 6 RadioButton, as WorkContent stores them) or, from a flow step's FormControls list, its
/// designer type name and whether the step may edit it.
/// </summary>
public class LControl
{
    public string ControlID { get; set; }
    public int ControlType { get; set; }
    public string ControlTypeName { get; set; }
    public bool CanAccess { get; set; }

    public LControl(string controlID, int controlType)
    {
        this.ControlID = controlID;
        this.ControlType = controlType;
        this.CanAccess = true;
    }

    public LControl(string controlID, string controlTypeName, bool canAccess)
    {
        this.ControlID = controlID;
        this.ControlTypeName = controlTypeName;
        this.CanAccess = canAccess;
    }
}

/// <summary>
/// One StepPanel of a flow as FlowRuleCheck reads it.
/// </summary>
public class SimpleStep
{
    public string StepID { get; set; }
    public string ChildID { get; set; }
    public string ParentID { get; set; }
    public string StepType { get; set; }
    public string CountersignType { get; set; }
}

/// <summary>
/// Use situation codes as Constants stores them.
/// </summary>
public enum EnIsInUse
{
    InUse = Constants.USESITUATION_INUSE,
    Unused = Constants.USESITUATION_UNUSED
}

/// <summary>
/// Enums of the workflow pages, from Constants' values.
/// </summary>
public static class EnumManager
{
    public enum Language
    {
        zh_CN = Constants.LANGUAGE_SIMPLE,
        zh_TW = Constants.LANGUAGE_TRADITIONAL,
        en_US = Constants.LANGUAGE_ENGLISH,
        ja_JP = Constants.LANGUAGE_JAPANESE,
        ko_KR = Constants.LANGUAGE_KOREAN
    }

    public static class EventType
    {
        public const string FORMGROUP_ACTION = Constants.LOG_FORMGROUP;
        public const string WORKFLOWGROUP_ACTION = Constants.LOG_WORKFLOWGROUP;
        public const string WORKFLOW_ACTION = Constants.LOG_WORKFLOW;
    }

    public enum FormStatus
    {
        All = Constants.FORM_ALL,
        Draft = Constants.FORM_DRAFT,
        Final = Constants.FORM_FINAL
    }

    public enum WorkFlowStatus
    {
        All = Constants.WORKFLOW_ALL,
        Draft = Constants.WORKFLOW_DRAFT,
        Final = Constants.WORKFLOW_FINAL
    }

    public enum WorkFlowType
    {
        FixedFlow = Constants.WORKFLOW_FIXED,
        FreeFlow = Constants.WORKFLOW_FREE
    }

    /// <summary>
    /// The flow rule codes FlowRuleCheck finds, as ErrorPage shows them.
    /// </summary>
    public enum ProcessError
    {
        NSTEP = Constants.ERROR_WF_1,
        NOWEND = Constants.ERROR_WF_2,
        WRONGCHILD = Constants.ERROR_WF_3,
        WRONGPARENT = Constants.ERROR_WF_4,
        CTYPEERROR1 = Constants.ERROR_WF_5,
        CTYPEERROR2 = Constants.ERROR_WF_6,
        CTYPEERROR3 = Constants.ERROR_WF_7,
        CTYPEERROR4 = Constants.ERROR_WF_8
    }

    public enum UndefinedData
    {
        MaxLogLength = 50
    }
}

public static class EnumApp
{
    public enum TreeType
    {
        Form = 1,
        WorkFlow = 2
    }

    /// <summary>
    /// Message catalogue keys of the workflow pages.
    /// </summary>
    public static class LanguageKeyConstants
    {
        public const string COMMON_BUTTON_CANCEL = "common.button.Cancel";
        public const string COMMON_BUTTON_DELETE = "common.button.Delete";
        public const string COMMON_BUTTON_OK = "common.button.OK";
        public const string COMMON_BUTTON_RESTORETODRAFT = "common.button.RestoreToDraft";
        public const string COMMON_BUTTON_RETURN = "common.button.Return";
        public const string COMMON_BUTTON_SAVE = "common.button.Save";
        public const string COMMON_BUTTON_SAVEASFINAL = "common.button.SaveAsFinal";
        public const string COMMON_LABEL_COLON = "common.label.Colon";
        public const string COMMON_LABEL_DELETECONFIRMATION = "common.label.DeleteConfirmation";
        public const string COMMON_LABEL_PLEASESELECT = "common.label.PleaseSelect";
        public const string COMMON_MESSAGE_DELETEWARNING = "common.message.DeleteWarning";
        public const string COMMON_MESSAGE_FORMNEEDSELECT = "common.message.FormNeedSelect";
        public const string COMMON_MESSAGE_WORKFLOWNAMENEED = "common.message.WorkFlowNameNeed";
        public const string COMMON_WORKFLOW_DRAFT = "common.workflow.Draft";
        public const string COMMON_WORKFLOW_EDITWORKFLOWINFO = "common.workflow.EditWorkFlowInfo";
        public const string COMMON_WORKFLOW_FINAL = "common.workflow.Final";
        public const string COMMON_WORKFLOW_FIXEDFLOW = "common.workflow.FixedFlow";
        public const string COMMON_WORKFLOW_FLOWSTATUS = "common.workflow.FlowStatus";
        public const string COMMON_WORKFLOW_FLOWTYPE = "common.workflow.FlowType";
        public const string COMMON_WORKFLOW_FORMGROUP = "common.workflow.FormGroup";
        public const string COMMON_WORKFLOW_FORMNAME = "common.workflow.FormName";
        public const string COMMON_WORKFLOW_FREEFLOW = "common.workflow.FreeFlow";
        public const string COMMON_WORKFLOW_UNGROUPED = "common.workflow.Ungrouped";
        public const string COMMON_WORKFLOW_USAGECOUNT = "common.workflow.UsageCount";
        public const string COMMON_WORKFLOW_WORKFLOWDESIGNER = "common.workflow.WorkFlowDesigner";
        public const string COMMON_WORKFLOW_WORKFLOWGROUP = "common.workflow.WorkFlowGroup";
        public const string COMMON_WORKFLOW_WORKFLOWNAME = "common.workflow.WorkFlowName";
    }
}

/// <summary>
/// Language ids of the workflow group pages. Khmer is not among the program's languages; the pages
/// use it as their fallback, which is English here, as the other workflow pages fall back.
/// </summary>
public enum Enu_Languages
{
    ChineseSimplified = Constants.LANGUAGE_SIMPLE,
    ChineseTraditional = Constants.LANGUAGE_TRADITIONAL,
    English = Constants.LANGUAGE_ENGLISH,
    Japanese = Constants.LANGUAGE_JAPANESE,
    Korean = Constants.LANGUAGE_KOREAN,
    Khmer = Constants.LANGUAGE_ENGLISH
}

/// <summary>
/// Language ids of the workflow add and list pages.
/// </summary>
public enum CurrentLanguage
{
    ChineseSimplified = Constants.LANGUAGE_SIMPLE,
    ChineseTraditional = Constants.LANGUAGE_TRADITIONAL,
    English = Constants.LANGUAGE_ENGLISH,
    Japanese = Constants.LANGUAGE_JAPANESE,
    Korean = Constants.LANGUAGE_KOREAN
}

/// <summary>
/// The "type" of WorkFlowList.aspx: the published workflows a user may start (from NewWork), or the
/// group's workflows to manage (from WorkFlowGroup and WorkFlowAdd, the tree type WorkFlow).
/// </summary>
public enum Enu_WorkFlowType
{
    WaitForMe = 1,
    MyList = 2
}

public enum WorkFlowListType
{
    WaitForMe = Enu_WorkFlowType.WaitForMe,
    MyList = Enu_WorkFlowType.MyList
}

/// <summary>
/// Workflow types as Constants stores them.
/// </summary>
public enum WorkFlowType
{
    Defined = Constants.WORKFLOW_FIXED,
    Free = Constants.WORKFLOW_FREE
}

/// <summary>
/// Form status codes as Constants stores them.
/// </summary>
public enum FormStatus
{
    All = Constants.FORM_ALL,
    Editing = Constants.FORM_DRAFT,
    Released = Constants.FORM_FINAL
}

/// <summary>
/// Workflow status codes as Constants stores them.
/// </summary>
public enum WorkFlowStatus
{
    All = Constants.WORKFLOW_ALL,
    Editing = Constants.WORKFLOW_DRAFT,
    Released = Constants.WORKFLOW_FINAL
}

/// <summary>
/// The lists of ProcessWorksFind.WorkType: started by me, waiting for me, approved by me.
/// </summary>
public enum WorkType
{
    Initiate = 1,
    Approval = 2,
    Approved = 3
}

/// <summary>
/// System log action types of the workflow pages.
/// </summary>
public static class SystemLogList
{
    public const string FORMGROUP_ACTION = Constants.LOG_FORMGROUP;
    public const string WORKFLOWGROUP_ACTION = Constants.LOG_WORKFLOWGROUP;
    public const string WORKFLOW_ACTION = Constants.LOG_WORKFLOW;
}

/// <summary>
/// A workgroup as the flow designer's service client reads it.
/// </summary>
[DataContract(Name = "WorkgroupInfo", Namespace = "http://schemas.datacontract.org/2004/07/")]
public class WorkgroupInfo
{
    [DataMember]
    public string WorkgroupID { get; set; }
    [DataMember]
    public string WorkgroupName { get; set; }
    [DataMember]
    public int WorkgroupType { get; set; }
    [DataMember]
    public bool HasPermission { get; set; }
}

/// <summary>
/// The system workgroups, loaded as EndUsers loads the users.
/// </summary>
public class Workgroups : List<WorkgroupInfo>
{
    public Workgroups()
    {
        Workgroup group = new Workgroup();
        group.WorkgroupType = Constants.WORKGROUP_SYSTEM;
        ProcessWorkgroupsByType proc = new ProcessWorkgroupsByType();
        proc.Workgroup = group;
        proc.Invoke();
        if (proc.IsFound)
        {
            foreach (DataRow row in proc.ResultSet.Tables[0].Rows)
            {
                WorkgroupInfo info = new WorkgroupInfo();
                info.WorkgroupID = row["WorkgroupID"].ToString();
                info.WorkgroupName = row["WorkgroupName"].ToString();
                info.WorkgroupType = int.Parse(row["WorkgroupType"].ToString());
                info.HasPermission = false;
                this.Add(info);
            }
        }
    }
}

/// <summary>
/// A role as the flow designer's service client reads it.
/// </summary>
[DataContract(Name = "RoleInfo", Namespace = "http://schemas.datacontract.org/2004/07/")]
public class RoleInfo
{
    [DataMember]
    public string RoleID { get; set; }
    [DataMember]
    public string RoleName1 { get; set; }
    [DataMember]
    public string RoleName2 { get; set; }
    [DataMember]
    public string RoleName3 { get; set; }
    [DataMember]
    public string RoleName4 { get; set; }
    [DataMember]
    public string RoleName5 { get; set; }
    [DataMember]
    public bool SystemPreset { get; set; }
    [DataMember]
    public string RoleType { get; set; }
    [DataMember]
    public bool HasPermission { get; set; }
}

/// <summary>
/// All roles.
/// </summary>
public class Roles : List<RoleInfo>
{
    public Roles()
    {
        ProcessRolesFind proc = new ProcessRolesFind();
        proc.Invoke();
        if (proc.IsFound)
        {
            foreach (DataRow row in proc.ResultSet.Tables[0].Rows)
            {
                RoleInfo info = new RoleInfo();
                info.RoleID = row["RoleID"].ToString();
                info.RoleName1 = row["RoleName1"].ToString();
                info.RoleName2 = row["RoleName2"].ToString();
                info.RoleName3 = row["RoleName3"].ToString();
                info.RoleName4 = row["RoleName4"].ToString();
                info.RoleName5 = row["RoleName5"].ToString();
                info.SystemPreset = bool.Parse(row["SystemPreset"].ToString());
                info.RoleType = row["RoleType"].ToString();
                info.HasPermission = false;
                this.Add(info);
            }
        }
    }
}

/// <summary>
/// Service behaviour that returns faults with HTTP status 200, so a Silverlight client can read them.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public class SilverlightFaultBehaviorAttribute : Attribute, IServiceBehavior
{
    public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase,
        System.Collections.ObjectModel.Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
    {
    }

    public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
    {
        foreach (ChannelDispatcherBase channelDispatcherBase in serviceHostBase.ChannelDispatchers)
        {
            ChannelDispatcher channelDispatcher = channelDispatcherBase as ChannelDispatcher;
            if (channelDispatcher == null)
            {
                continue;
            }
            foreach (EndpointDispatcher endpointDispatcher in channelDispatcher.Endpoints)
            {
                endpointDispatcher.DispatchRuntime.MessageInspectors.Add(new SilverlightFaultMessageInspector());
            }
        }
    }

    public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
    {
    }

    private class SilverlightFaultMessageInspector : IDispatchMessageInspector
    {
        public object AfterReceiveRequest(ref System.ServiceModel.Channels.Message request, IClientChannel channel, InstanceContext instanceContext)
        {
            return null;
        }

        public void BeforeSendReply(ref System.ServiceModel.Channels.Message reply, object correlationState)
        {
            if (reply != null && reply.IsFault)
            {
                HttpResponseMessageProperty property = new HttpResponseMessageProperty();
                property.StatusCode = System.Net.HttpStatusCode.OK;
                reply.Properties[HttpResponseMessageProperty.Name] = property;
            }
        }
    }
}

/// <summary>
/// Answers FormContentService.svc: the flow designer's SOAP 1.1 calls (basicHttpBinding, actions
/// urn:FormContentService/{operation}, as its ServiceReferences.ClientConfig expects) run the
/// FormContentService operation of that name, and its result goes back in the envelope WCF writes
/// (data contracts of namespace http://schemas.datacontract.org/2004/07/). Mono's own WCF host is not
/// used: its listener thread brings the whole server process down when the application reloads.
/// </summary>
public class FormContentServiceHandler : System.Web.IHttpHandler
{
    private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";

    public bool IsReusable
    {
        get { return true; }
    }

    public void ProcessRequest(System.Web.HttpContext context)
    {
        if (context.Request.HttpMethod != "POST")
        {
            context.Response.ContentType = "text/html";
            context.Response.Write("<html><head><title>Service FormContentService</title></head><body><p>FormContentService: DoWork, GetControls, GetEndUsers, GetWorkgroups, GetRoles.</p></body></html>");
            return;
        }

        System.Xml.Linq.XElement operation = null;
        try
        {
            System.Xml.Linq.XDocument envelope = System.Xml.Linq.XDocument.Load(context.Request.InputStream);
            System.Xml.Linq.XElement body = envelope.Root.Element(System.Xml.Linq.XName.Get("Body", SoapNamespace));
            if (body != null)
            {
                foreach (System.Xml.Linq.XElement element in body.Elements())
                {
                    operation = element;
                    break;
                }
            }
        }
        catch (System.Xml.XmlException)
        {
        }

        FormContentService service = new FormContentService();
        object result = null;
        Type resultType = null;
        string name = operation == null ? "" : operation.Name.LocalName;
        switch (name)
        {
            case "DoWork":
                service.DoWork();
                break;
            case "GetControls":
                System.Xml.Linq.XElement flowid = operation.Element(System.Xml.Linq.XName.Get("flowid", ""));
                result = service.GetControls(flowid == null ? null : flowid.Value);
                resultType = typeof(Controls);
                break;
            case "GetEndUsers":
                result = service.GetEndUsers();
                resultType = typeof(EndUsers);
                break;
            case "GetWorkgroups":
                result = service.GetWorkgroups();
                resultType = typeof(Workgroups);
                break;
            case "GetRoles":
                result = service.GetRoles();
                resultType = typeof(Roles);
                break;
            default:
                WriteFault(context, "The message's action is not an operation of FormContentService.");
                return;
        }

        context.Response.ContentType = "text/xml; charset=utf-8";
        System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
        settings.Encoding = new System.Text.UTF8Encoding(false);
        using (System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(context.Response.OutputStream, settings))
        {
            writer.WriteStartElement("s", "Envelope", SoapNamespace);
            writer.WriteStartElement("s", "Body", SoapNamespace);
            writer.WriteStartElement(name + "Response", "");
            if (result != null)
            {
                DataContractSerializer serializer = new DataContractSerializer(resultType, name + "Result", "");
                serializer.WriteObject(writer, result);
            }
            writer.WriteEndElement();
            writer.WriteEndElement();
            writer.WriteEndElement();
        }
    }

    private static void WriteFault(System.Web.HttpContext context, string reason)
    {
        // Faults go back with status 200, as SilverlightFaultBehavior makes WCF send them.
        context.Response.ContentType = "text/xml; charset=utf-8";
        context.Response.Write("<s:Envelope xmlns:s=\"" + SoapNamespace + "\"><s:Body><s:Fault><faultcode>s:Client</faultcode><faultstring>" +
            System.Web.HttpUtility.HtmlEncode(reason) + "</faultstring></s:Fault></s:Body></s:Envelope>");
    }
}

// FormContentServiceAdapter names this namespace in a using; none of its types are used.
namespace FenlaNor.BusinessLogic.ValueObject
{
}
