// The generated service-reference types that the first commit's proxy (FormContentService.cs,
// FormContentServiceClient.cs) names but does not hold: the data contracts and the *CompletedEventArgs.
// The data contracts match what the site's FormContentService serves: classes in the global namespace marked
// [DataContract] with no namespace, hence the default contract namespace below; lists arrive as arrays.
namespace FlowDesigner.ServiceReferenceData {
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    [DataContract(Name = "ControlInfo", Namespace = "http://schemas.datacontract.org/2004/07/")]
    public partial class ControlInfo : INotifyPropertyChanged {
        /// <summary>
        /// Each backing field is written only through its property setter, so every change made in
        /// code raises PropertyChanged; the fields carry no [DataMember], so the serializer reads
        /// and writes through the properties instead.
        /// </summary>
        private string controlID;
        private string controlName;
        private string controlType;
        private bool hasPermission;

        /// <summary>
        /// [DataMember] with no Name makes the property name the element name on the wire, so
        /// renaming a property here breaks matching with the service's data; the string passed to
        /// Changed must also equal the property name, or bound views miss the update.
        /// </summary>
        [DataMember] public string ControlID { get { return controlID; } set { controlID = value; Changed("ControlID"); } }
        [DataMember] public string ControlName { get { return controlName; } set { controlName = value; Changed("ControlName"); } }
        [DataMember] public string ControlType { get { return controlType; } set { controlType = value; Changed("ControlType"); } }
        [DataMember] public bool HasPermission { get { return hasPermission; } set { hasPermission = value; Changed("HasPermission"); } }

        /// <summary>
        /// The setters raise this event on every assignment, even when the new value equals the old
        /// one.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// With no handler attached the event is null, so the check keeps setters from throwing
        /// NullReferenceException, including when the serializer assigns members before anyone
        /// subscribes.
        /// </summary>
        private void Changed(string name) { if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(name)); }
    }

    [DataContract(Name = "UserInfo", Namespace = "http://schemas.datacontract.org/2004/07/")]
    public partial class UserInfo : INotifyPropertyChanged {
        /// <summary>
        /// The pattern matches ControlInfo: private fields, serialized through properties whose
        /// setters notify.
        /// </summary>
        private string departmentName;
        private string endUserName;
        private string endUserID;
        private bool hasPermission;

        /// <summary>
        /// The wire names come from these property names, as in ControlInfo.
        /// </summary>
        [DataMember] public string DepartmentName { get { return departmentName; } set { departmentName = value; Changed("DepartmentName"); } }
        [DataMember] public string EndUserName { get { return endUserName; } set { endUserName = value; Changed("EndUserName"); } }
        [DataMember] public string EndUserID { get { return endUserID; } set { endUserID = value; Changed("EndUserID"); } }
        [DataMember] public bool HasPermission { get { return hasPermission; } set { hasPermission = value; Changed("HasPermission"); } }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// This has the same null guard as ControlInfo.Changed, so setters are harmless when
        /// nothing is bound.
        /// </summary>
        private void Changed(string name) { if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(name)); }
    }

    [DataContract(Name = "WorkgroupInfo", Namespace = "http://schemas.datacontract.org/2004/07/")]
    public partial class WorkgroupInfo : INotifyPropertyChanged {
        /// <summary>
        /// The pattern matches ControlInfo, except that WorkgroupType is an int rather than a
        /// string.
        /// </summary>
        private string workgroupID;
        private string workgroupName;
        private int workgroupType;
        private bool hasPermission;

        [DataMember] public string WorkgroupID { get { return workgroupID; } set { workgroupID = value; Changed("WorkgroupID"); } }
        [DataMember] public string WorkgroupName { get { return workgroupName; } set { workgroupName = value; Changed("WorkgroupName"); } }
        /// <summary>
        /// The int arrives from the service as sent; nothing here checks it against a known set of
        /// values.
        /// </summary>
        [DataMember] public int WorkgroupType { get { return workgroupType; } set { workgroupType = value; Changed("WorkgroupType"); } }
        [DataMember] public bool HasPermission { get { return hasPermission; } set { hasPermission = value; Changed("HasPermission"); } }

        public event PropertyChangedEventHandler PropertyChanged;
        private void Changed(string name) { if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(name)); }
    }

    [DataContract(Name = "RoleInfo", Namespace = "http://schemas.datacontract.org/2004/07/")]
    public partial class RoleInfo : INotifyPropertyChanged {
        /// <summary>
        /// RoleInfo carries five separate name fields, each serialized and notified on its own.
        /// </summary>
        private string roleID;
        private string roleName1;
        private string roleName2;
        private string roleName3;
        private string roleName4;
        private string roleName5;
        private bool systemPreset;
        private string roleType;
        private bool hasPermission;

        [DataMember] public string RoleID { get { return roleID; } set { roleID = value; Changed("RoleID"); } }
        /// <summary>
        /// Each RoleNameN setter notifies with its own name, so a view bound to one of them
        /// refreshes only when that one changes.
        /// </summary>
        [DataMember] public string RoleName1 { get { return roleName1; } set { roleName1 = value; Changed("RoleName1"); } }
        [DataMember] public string RoleName2 { get { return roleName2; } set { roleName2 = value; Changed("RoleName2"); } }
        [DataMember] public string RoleName3 { get { return roleName3; } set { roleName3 = value; Changed("RoleName3"); } }
        [DataMember] public string RoleName4 { get { return roleName4; } set { roleName4 = value; Changed("RoleName4"); } }
        [DataMember] public string RoleName5 { get { return roleName5; } set { roleName5 = value; Changed("RoleName5"); } }
        /// <summary>
        /// This is a plain bool flag from the service, notified like the other members.
        /// </summary>
        [DataMember] public bool SystemPreset { get { return systemPreset; } set { systemPreset = value; Changed("SystemPreset"); } }
        [DataMember] public string RoleType { get { return roleType; } set { roleType = value; Changed("RoleType"); } }
        [DataMember] public bool HasPermission { get { return hasPermission; } set { hasPermission = value; Changed("HasPermission"); } }

        public event PropertyChangedEventHandler PropertyChanged;
        private void Changed(string name) { if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(name)); }
    }

    public partial class GetControlsCompletedEventArgs : AsyncCompletedEventArgs {
        /// <summary>
        /// The array is stored as passed to the constructor and is read only by Result.
        /// </summary>
        private readonly object[] results;
        /// <summary>
        /// Exception, cancellation and userState go to AsyncCompletedEventArgs, which exposes them
        /// as Error, Cancelled and UserState; userState lets a handler tell which call finished.
        /// </summary>
        public GetControlsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// RaiseExceptionIfNecessary throws InvalidOperationException if the call was cancelled,
        /// and TargetInvocationException wrapping Error if it failed, before the array is touched;
        /// a null or empty results array only fails here, on read, not in the constructor.
        /// </summary>
        public ObservableCollection<ControlInfo> Result { get { RaiseExceptionIfNecessary(); return (ObservableCollection<ControlInfo>)results[0]; } }
    }

    public partial class GetEndUsersCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;
        public GetEndUsersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Result behaves as in GetControlsCompletedEventArgs: it checks for cancellation or error
        /// first, then casts element 0.
        /// </summary>
        public ObservableCollection<UserInfo> Result { get { RaiseExceptionIfNecessary(); return (ObservableCollection<UserInfo>)results[0]; } }
    }

    public partial class GetWorkgroupsCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;
        public GetWorkgroupsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Result checks for cancellation or error, then casts element 0 to the workgroup
        /// collection.
        /// </summary>
        public ObservableCollection<WorkgroupInfo> Result { get { RaiseExceptionIfNecessary(); return (ObservableCollection<WorkgroupInfo>)results[0]; } }
    }

    public partial class GetRolesCompletedEventArgs : AsyncCompletedEventArgs {
        private readonly object[] results;
        public GetRolesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Result checks for cancellation or error, then casts element 0 to the role collection;
        /// reading it in a handler after a failed call throws instead of returning null.
        /// </summary>
        public ObservableCollection<RoleInfo> Result { get { RaiseExceptionIfNecessary(); return (ObservableCollection<RoleInfo>)results[0]; } }
    }
}
