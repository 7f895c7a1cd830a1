namespace FlowDesigner.ServiceReferenceData {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class FormContentServiceClient : System.ServiceModel.ClientBase<FormContentService>, FormContentService {
        
        private System.ServiceModel.ClientBase<FormContentService>.BeginOperationDelegate onBeginDoWorkDelegate;
        
        private System.ServiceModel.ClientBase<FormContentService>.EndOperationDelegate onEndDoWorkDelegate;
        
        private System.Threading.SendOrPostCallback onDoWorkCompletedDelegate;
        
        private System.ServiceModel.ClientBase<FormContentService>.BeginOperationDelegate onBeginGetControlsDelegate;
        
        private System.ServiceModel.ClientBase<FormContentService>.EndOperationDelegate onEndGetControlsDelegate;
        
        private System.Threading.SendOrPostCallback onGetControlsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<FormContentService>.BeginOperationDelegate onBeginGetEndUsersDelegate;
        
        private System.ServiceModel.ClientBase<FormContentService>.EndOperationDelegate onEndGetEndUsersDelegate;
        
        private System.Threading.SendOrPostCallback onGetEndUsersCompletedDelegate;

        private System.ServiceModel.ClientBase<FormContentService>.BeginOperationDelegate onBeginGetWorkgroupsDelegate;

        private System.ServiceModel.ClientBase<FormContentService>.EndOperationDelegate onEndGetWorkgroupsDelegate;

        private System.Threading.SendOrPostCallback onGetWorkgroupsCompletedDelegate;

        private System.ServiceModel.ClientBase<FormContentService>.BeginOperationDelegate onBeginGetRolesDelegate;

        private System.ServiceModel.ClientBase<FormContentService>.EndOperationDelegate onEndGetRolesDelegate;

        private System.Threading.SendOrPostCallback onGetRolesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<FormContentService>.BeginOperationDelegate onBeginOpenDelegate;
        
        private System.ServiceModel.ClientBase<FormContentService>.EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<FormContentService>.BeginOperationDelegate onBeginCloseDelegate;
        
        private System.ServiceModel.ClientBase<FormContentService>.EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DoWorkCompleted;

        public event System.EventHandler<GetControlsCompletedEventArgs> GetControlsCompleted;

        public event System.EventHandler<GetEndUsersCompletedEventArgs> GetEndUsersCompleted;

        public event System.EventHandler<GetWorkgroupsCompletedEventArgs> GetWorkgroupsCompleted;

        public event System.EventHandler<GetRolesCompletedEventArgs> GetRolesCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        public FormContentServiceClient() : base(ClientConfig.Binding(null), ClientConfig.Address(null)) {
        }
        
        public FormContentServiceClient(string endpointConfigurationName) : 
                base(ClientConfig.Binding(endpointConfigurationName), ClientConfig.Address(endpointConfigurationName)) {
        }
        
        public FormContentServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(ClientConfig.Binding(endpointConfigurationName), new System.ServiceModel.EndpointAddress(remoteAddress)) {
        }
        
        public FormContentServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(ClientConfig.Binding(endpointConfigurationName), remoteAddress) {
        }
        
        public FormContentServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }


        /// <summary>
        /// Gets or sets the cookies associated with this instance.
        /// </summary>
        public System.Net.CookieContainer CookieContainer {
            get {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    return httpCookieContainerManager.CookieContainer;
                }
                else {
                    return null;
                }
            }
            set {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else {
                    throw new System.InvalidOperationException("无法设置 CookieContainer。请确保绑定包含 HttpCookieContainerBindingElement。");
                }
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult FormContentService.BeginDoWork(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDoWork(callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void FormContentService.EndDoWork(System.IAsyncResult result) {
            base.Channel.EndDoWork(result);
        }
        
        private System.IAsyncResult OnBeginDoWork(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((FormContentService)(this)).BeginDoWork(callback, asyncState);
        }
        
        private object[] OnEndDoWork(System.IAsyncResult result) {
            ((FormContentService)(this)).EndDoWork(result);
            return null;
        }
        
        private void OnDoWorkCompleted(object state) {
            if ((this.DoWorkCompleted != null)) {
                System.ServiceModel.ClientBase<FormContentService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<FormContentService>.InvokeAsyncCompletedEventArgs)(state));
                this.DoWorkCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void DoWorkAsync() {
            this.DoWorkAsync(null);
        }
        
        /// <remarks/>
        public void DoWorkAsync(object userState) {
            if ((this.onBeginDoWorkDelegate == null)) {
                this.onBeginDoWorkDelegate = new System.ServiceModel.ClientBase<FormContentService>.BeginOperationDelegate(this.OnBeginDoWork);
            }
            if ((this.onEndDoWorkDelegate == null)) {
                this.onEndDoWorkDelegate = new System.ServiceModel.ClientBase<FormContentService>.EndOperationDelegate(this.OnEndDoWork);
            }
            if ((this.onDoWorkCompletedDelegate == null)) {
                this.onDoWorkCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDoWorkCompleted);
            }
            base.InvokeAsync(this.onBeginDoWorkDelegate, null, this.onEndDoWorkDelegate, this.onDoWorkCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult FormContentService.BeginGetControls(string flowid, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetControls(flowid, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<ControlInfo> FormContentService.EndGetControls(System.IAsyncResult result) {
            return base.Channel.EndGetControls(result);
        }
        
        private System.IAsyncResult OnBeginGetControls(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string flowid = ((string)(inValues[0]));
            return ((FormContentService)(this)).BeginGetControls(flowid, callback, asyncState);
        }
        
        private object[] OnEndGetControls(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<ControlInfo> retVal = ((FormContentService)(this)).EndGetControls(result);
            return new object[] {
                        retVal};
        }
        
        private void OnGetControlsCompleted(object state) {
            if ((this.GetControlsCompleted != null)) {
                System.ServiceModel.ClientBase<FormContentService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<FormContentService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetControlsCompleted(this, new GetControlsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetControlsAsync(string flowid) {
            this.GetControlsAsync(flowid, null);
        }
        
        /// <remarks/>
        public void GetControlsAsync(string flowid, object userState) {
            if ((this.onBeginGetControlsDelegate == null)) {
                this.onBeginGetControlsDelegate = new System.ServiceModel.ClientBase<FormContentService>.BeginOperationDelegate(this.OnBeginGetControls);
            }
            if ((this.onEndGetControlsDelegate == null)) {
                this.onEndGetControlsDelegate = new System.ServiceModel.ClientBase<FormContentService>.EndOperationDelegate(this.OnEndGetControls);
            }
            if ((this.onGetControlsCompletedDelegate == null)) {
                this.onGetControlsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetControlsCompleted);
            }
            base.InvokeAsync(this.onBeginGetControlsDelegate, new object[] {
                        flowid}, this.onEndGetControlsDelegate, this.onGetControlsCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult FormContentService.BeginGetEndUsers(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetEndUsers(callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<UserInfo> FormContentService.EndGetEndUsers(System.IAsyncResult result) {
            return base.Channel.EndGetEndUsers(result);
        }
        
        private System.IAsyncResult OnBeginGetEndUsers(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((FormContentService)(this)).BeginGetEndUsers(callback, asyncState);
        }
        
        private object[] OnEndGetEndUsers(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<UserInfo> retVal = ((FormContentService)(this)).EndGetEndUsers(result);
            return new object[] {
                        retVal};
        }
        
        private void OnGetEndUsersCompleted(object state) {
            if ((this.GetEndUsersCompleted != null)) {
                System.ServiceModel.ClientBase<FormContentService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<FormContentService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetEndUsersCompleted(this, new GetEndUsersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void GetEndUsersAsync() {
            this.GetEndUsersAsync(null);
        }

        /// <remarks/>
        public void GetEndUsersAsync(object userState) {
            if ((this.onBeginGetEndUsersDelegate == null)) {
                this.onBeginGetEndUsersDelegate = new System.ServiceModel.ClientBase<FormContentService>.BeginOperationDelegate(this.OnBeginGetEndUsers);
            }
            if ((this.onEndGetEndUsersDelegate == null)) {
                this.onEndGetEndUsersDelegate = new System.ServiceModel.ClientBase<FormContentService>.EndOperationDelegate(this.OnEndGetEndUsers);
            }
            if ((this.onGetEndUsersCompletedDelegate == null)) {
                this.onGetEndUsersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetEndUsersCompleted);
            }
            base.InvokeAsync(this.onBeginGetEndUsersDelegate, null, this.onEndGetEndUsersDelegate, this.onGetEndUsersCompletedDelegate, userState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult FormContentService.BeginGetWorkgroups(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetWorkgroups(callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<WorkgroupInfo> FormContentService.EndGetWorkgroups(System.IAsyncResult result) {
            return base.Channel.EndGetWorkgroups(result);
        }

        private System.IAsyncResult OnBeginGetWorkgroups(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            return ((FormContentService)(this)).BeginGetWorkgroups(callback, asyncState);
        }

        private object[] OnEndGetWorkgroups(System.IAsyncResult result)
        {
            System.Collections.ObjectModel.ObservableCollection<WorkgroupInfo> retVal = ((FormContentService)(this)).EndGetWorkgroups(result);
            return new object[] {
            retVal};
        }

        private void OnGetWorkgroupsCompleted(object state)
        {
            if ((this.GetWorkgroupsCompleted != null))
            {
                System.ServiceModel.ClientBase<FormContentService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<FormContentService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetWorkgroupsCompleted(this, new GetWorkgroupsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void GetWorkgroupsAsync()
        {
            this.GetWorkgroupsAsync(null);
        }

        /// <remarks/>
        public void GetWorkgroupsAsync(object userState)
        {
            if ((this.onBeginGetWorkgroupsDelegate == null))
            {
                this.onBeginGetWorkgroupsDelegate = new System.ServiceModel.ClientBase<FormContentService>.BeginOperationDelegate(this.OnBeginGetWorkgroups);
            }
            if ((this.onEndGetWorkgroupsDelegate == null))
            {
                this.onEndGetWorkgroupsDelegate = new System.ServiceModel.ClientBase<FormContentService>.EndOperationDelegate(this.OnEndGetWorkgroups);
            }
            if ((this.onGetWorkgroupsCompletedDelegate == null))
            {
                this.onGetWorkgroupsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetWorkgroupsCompleted);
            }
            base.InvokeAsync(this.onBeginGetWorkgroupsDelegate, null, this.onEndGetWorkgroupsDelegate, this.onGetWorkgroupsCompletedDelegate, userState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult FormContentService.BeginGetRoles(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRoles(callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<RoleInfo> FormContentService.EndGetRoles(System.IAsyncResult result) {
            return base.Channel.EndGetRoles(result);
        }

        private System.IAsyncResult OnBeginGetRoles(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            return ((FormContentService)(this)).BeginGetRoles(callback, asyncState);
        }

        private object[] OnEndGetRoles(System.IAsyncResult result)
        {
            System.Collections.ObjectModel.ObservableCollection<RoleInfo> retVal = ((FormContentService)(this)).EndGetRoles(result);
            return new object[] {
            retVal};
        }

        private void OnGetRolesCompleted(object state)
        {
            if ((this.GetRolesCompleted != null))
            {
                System.ServiceModel.ClientBase<FormContentService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<FormContentService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetRolesCompleted(this, new GetRolesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <remarks/>
        public void GetRolesAsync()
        {
            this.GetRolesAsync(null);
        }

        /// <remarks/>
        public void GetRolesAsync(object userState)
        {
            if ((this.onBeginGetRolesDelegate == null))
            {
                this.onBeginGetRolesDelegate = new System.ServiceModel.ClientBase<FormContentService>.BeginOperationDelegate(this.OnBeginGetRoles);
            }
            if ((this.onEndGetRolesDelegate == null))
            {
                this.onEndGetRolesDelegate = new System.ServiceModel.ClientBase<FormContentService>.EndOperationDelegate(this.OnEndGetRoles);
            }
            if ((this.onGetRolesCompletedDelegate == null))
            {
                this.onGetRolesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRolesCompleted);
            }
            base.InvokeAsync(this.onBeginGetRolesDelegate, null, this.onEndGetRolesDelegate, this.onGetRolesCompletedDelegate, userState);
        }

        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                System.ServiceModel.ClientBase<FormContentService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<FormContentService>.InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        /// <remarks/>
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new System.ServiceModel.ClientBase<FormContentService>.BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new System.ServiceModel.ClientBase<FormContentService>.EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                System.ServiceModel.ClientBase<FormContentService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<FormContentService>.InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        /// <remarks/>
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new System.ServiceModel.ClientBase<FormContentService>.BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new System.ServiceModel.ClientBase<FormContentService>.EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override FormContentService CreateChannel() {
            return new FormContentServiceClientChannel(this);
        }

        /// <summary>
        /// Implementation of the channel used when communicating with the service.
        /// </summary>
        private class FormContentServiceClientChannel : System.ServiceModel.ClientBase<FormContentService>.ChannelBase<FormContentService>, FormContentService {
            
            public FormContentServiceClientChannel(System.ServiceModel.ClientBase<FormContentService> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginDoWork(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("DoWork", _args, callback, asyncState);
                return _result;
            }
            
            public void EndDoWork(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("DoWork", _args, result);
            }
            
            public System.IAsyncResult BeginGetControls(string flowid, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = flowid;
                System.IAsyncResult _result = base.BeginInvoke("GetControls", _args, callback, asyncState);
                return _result;
            }
            
            public System.Collections.ObjectModel.ObservableCollection<ControlInfo> EndGetControls(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<ControlInfo> _result = ((System.Collections.ObjectModel.ObservableCollection<ControlInfo>)(base.EndInvoke("GetControls", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetEndUsers(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetEndUsers", _args, callback, asyncState);
                return _result;
            }
            
            public System.Collections.ObjectModel.ObservableCollection<UserInfo> EndGetEndUsers(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<UserInfo> _result = ((System.Collections.ObjectModel.ObservableCollection<UserInfo>)(base.EndInvoke("GetEndUsers", _args, result)));
                return _result;
            }

        public System.IAsyncResult BeginGetWorkgroups(System.AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[0];
            System.IAsyncResult _result = base.BeginInvoke("GetWorkgroups", _args, callback, asyncState);
            return _result;
        }

        public System.Collections.ObjectModel.ObservableCollection<WorkgroupInfo> EndGetWorkgroups(System.IAsyncResult result)
        {
            object[] _args = new object[0];
            System.Collections.ObjectModel.ObservableCollection<WorkgroupInfo> _result = ((System.Collections.ObjectModel.ObservableCollection<WorkgroupInfo>)(base.EndInvoke("GetWorkgroups", _args, result)));
            return _result;
        }

        public System.IAsyncResult BeginGetRoles(System.AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[0];
            System.IAsyncResult _result = base.BeginInvoke("GetRoles", _args, callback, asyncState);
            return _result;
        }

        public System.Collections.ObjectModel.ObservableCollection<RoleInfo> EndGetRoles(System.IAsyncResult result)
        {
            object[] _args = new object[0];
            System.Collections.ObjectModel.ObservableCollection<RoleInfo> _result = ((System.Collections.ObjectModel.ObservableCollection<RoleInfo>)(base.EndInvoke("GetRoles", _args, result)));
            return _result;
        }
    }
    }
}
