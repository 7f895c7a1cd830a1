using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace FlowDesigner.ServiceReferenceData {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="", ConfigurationName="ServiceReferenceData.FormContentService")]
    public interface FormContentService {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:FormContentService/DoWork", ReplyAction="urn:FormContentService/DoWorkResponse")]
        System.IAsyncResult BeginDoWork(System.AsyncCallback callback, object asyncState);
        
        void EndDoWork(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:FormContentService/GetControls", ReplyAction="urn:FormContentService/GetControlsResponse")]
        System.IAsyncResult BeginGetControls(string flowid, System.AsyncCallback callback, object asyncState);
        
        ObservableCollection<ControlInfo> EndGetControls(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:FormContentService/GetEndUsers", ReplyAction="urn:FormContentService/GetEndUsersResponse")]
        System.IAsyncResult BeginGetEndUsers(System.AsyncCallback callback, object asyncState);
        
        ObservableCollection<UserInfo> EndGetEndUsers(System.IAsyncResult result);

        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:FormContentService/GetWorkgroups", ReplyAction="urn:FormContentService/GetWorkgroupsResponse")]
        System.IAsyncResult BeginGetWorkgroups(System.AsyncCallback callback, object asyncState);
        
        ObservableCollection<WorkgroupInfo> EndGetWorkgroups(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:FormContentService/GetRoles", ReplyAction="urn:FormContentService/GetRolesResponse")]
        System.IAsyncResult BeginGetRoles(System.AsyncCallback callback, object asyncState);
        
        ObservableCollection<RoleInfo> EndGetRoles(System.IAsyncResult result);
    }
}
