using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Lorvator.Plugin.BlackBoard.BbCourseMembership {
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [WebServiceBinding(Name="CourseMembership.WSSOAP11Binding", Namespace="http://coursemembership.ws.blackboard/")]
    [GeneratedCode("System.Web.Services", "4.0.30319.17929")]
    public class CourseMembershipWS : SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback initializeCourseMembershipWSOperationCompleted;
        
        private System.Threading.SendOrPostCallback saveCourseMembershipOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCourseMembershipOperationCompleted;
        
        private System.Threading.SendOrPostCallback saveGroupMembershipOperationCompleted;
        
        private System.Threading.SendOrPostCallback getServerVersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteCourseMembershipOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteGroupMembershipOperationCompleted;
        
        private System.Threading.SendOrPostCallback getGroupMembershipOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCourseRolesOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public CourseMembershipWS() {
            this.Url = global::Lorvator.Plugin.BlackBoard.Properties.Settings.Default.Lorvator_Plugin_BlackBoard_BbCourseMembership_CourseMembership_WS;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event initializeCourseMembershipWSCompletedEventHandler initializeCourseMembershipWSCompleted;
        
        /// <remarks/>
        public event saveCourseMembershipCompletedEventHandler saveCourseMembershipCompleted;
        
        /// <remarks/>
        public event getCourseMembershipCompletedEventHandler getCourseMembershipCompleted;
        
        /// <remarks/>
        public event saveGroupMembershipCompletedEventHandler saveGroupMembershipCompleted;
        
        /// <remarks/>
        public event getServerVersionCompletedEventHandler getServerVersionCompleted;
        
        /// <remarks/>
        public event deleteCourseMembershipCompletedEventHandler deleteCourseMembershipCompleted;
        
        /// <remarks/>
        public event deleteGroupMembershipCompletedEventHandler deleteGroupMembershipCompleted;
        
        /// <remarks/>
        public event getGroupMembershipCompletedEventHandler getGroupMembershipCompleted;
        
        /// <remarks/>
        public event getCourseRolesCompletedEventHandler getCourseRolesCompleted;
        
        /// <remarks/>
        [SoapDocumentMethod("initializeCourseMembershipWS", RequestNamespace="http://coursemembership.ws.blackboard", ResponseNamespace="http://coursemembership.ws.blackboard", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void initializeCourseMembershipWS(bool ignore, [XmlIgnore()] bool ignoreSpecified, out bool @return, [XmlIgnore()] out bool returnSpecified) {
            object[] results = this.Invoke("initializeCourseMembershipWS", new object[] {
                        ignore,
                        ignoreSpecified});
            @return = ((bool)(results[0]));
            returnSpecified = ((bool)(results[1]));
        }
        
        /// <remarks/>
        public void initializeCourseMembershipWSAsync(bool ignore, bool ignoreSpecified) {
            this.initializeCourseMembershipWSAsync(ignore, ignoreSpecified, null);
        }
        
        /// <remarks/>
        public void initializeCourseMembershipWSAsync(bool ignore, bool ignoreSpecified, object userState) {
            if ((this.initializeCourseMembershipWSOperationCompleted == null)) {
                this.initializeCourseMembershipWSOperationCompleted = new System.Threading.SendOrPostCallback(this.OninitializeCourseMembershipWSOperationCompleted);
            }
            this.InvokeAsync("initializeCourseMembershipWS", new object[] {
                        ignore,
                        ignoreSpecified}, this.initializeCourseMembershipWSOperationCompleted, userState);
        }
        
        private void OninitializeCourseMembershipWSOperationCompleted(object arg) {
            if ((this.initializeCourseMembershipWSCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.initializeCourseMembershipWSCompleted(this, new initializeCourseMembershipWSCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethod("saveCourseMembership", RequestNamespace="http://coursemembership.ws.blackboard", ResponseNamespace="http://coursemembership.ws.blackboard", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", IsNullable=true)]
        public string[] saveCourseMembership([XmlElement(IsNullable=true)] string courseId, [XmlElement("cmArray", IsNullable=true)] CourseMembershipVO[] cmArray) {
            object[] results = this.Invoke("saveCourseMembership", new object[] {
                        courseId,
                        cmArray});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void saveCourseMembershipAsync(string courseId, CourseMembershipVO[] cmArray) {
            this.saveCourseMembershipAsync(courseId, cmArray, null);
        }
        
        /// <remarks/>
        public void saveCourseMembershipAsync(string courseId, CourseMembershipVO[] cmArray, object userState) {
            if ((this.saveCourseMembershipOperationCompleted == null)) {
                this.saveCourseMembershipOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsaveCourseMembershipOperationCompleted);
            }
            this.InvokeAsync("saveCourseMembership", new object[] {
                        courseId,
                        cmArray}, this.saveCourseMembershipOperationCompleted, userState);
        }
        
        private void OnsaveCourseMembershipOperationCompleted(object arg) {
            if ((this.saveCourseMembershipCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.saveCourseMembershipCompleted(this, new saveCourseMembershipCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethod("getCourseMembership", RequestNamespace="http://coursemembership.ws.blackboard", ResponseNamespace="http://coursemembership.ws.blackboard", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", IsNullable=true)]
        public CourseMembershipVO[] getCourseMembership([XmlElement(IsNullable=true)] string courseId, [XmlElement(IsNullable=true)] MembershipFilter f) {
            object[] results = this.Invoke("getCourseMembership", new object[] {
                        courseId,
                        f});
            return ((CourseMembershipVO[])(results[0]));
        }
        
        /// <remarks/>
        public void getCourseMembershipAsync(string courseId, MembershipFilter f) {
            this.getCourseMembershipAsync(courseId, f, null);
        }
        
        /// <remarks/>
        public void getCourseMembershipAsync(string courseId, MembershipFilter f, object userState) {
            if ((this.getCourseMembershipOperationCompleted == null)) {
                this.getCourseMembershipOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCourseMembershipOperationCompleted);
            }
            this.InvokeAsync("getCourseMembership", new object[] {
                        courseId,
                        f}, this.getCourseMembershipOperationCompleted, userState);
        }
        
        private void OngetCourseMembershipOperationCompleted(object arg) {
            if ((this.getCourseMembershipCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getCourseMembershipCompleted(this, new getCourseMembershipCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethod("saveGroupMembership", RequestNamespace="http://coursemembership.ws.blackboard", ResponseNamespace="http://coursemembership.ws.blackboard", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", IsNullable=true)]
        public string[] saveGroupMembership([XmlElement(IsNullable=true)] string courseId, [XmlElement("g", IsNullable=true)] GroupMembershipVO[] g) {
            object[] results = this.Invoke("saveGroupMembership", new object[] {
                        courseId,
                        g});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void saveGroupMembershipAsync(string courseId, GroupMembershipVO[] g) {
            this.saveGroupMembershipAsync(courseId, g, null);
        }
        
        /// <remarks/>
        public void saveGroupMembershipAsync(string courseId, GroupMembershipVO[] g, object userState) {
            if ((this.saveGroupMembershipOperationCompleted == null)) {
                this.saveGroupMembershipOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsaveGroupMembershipOperationCompleted);
            }
            this.InvokeAsync("saveGroupMembership", new object[] {
                        courseId,
                        g}, this.saveGroupMembershipOperationCompleted, userState);
        }
        
        private void OnsaveGroupMembershipOperationCompleted(object arg) {
            if ((this.saveGroupMembershipCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.saveGroupMembershipCompleted(this, new saveGroupMembershipCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethod("getServerVersion", RequestNamespace="http://coursemembership.ws.blackboard", ResponseNamespace="http://coursemembership.ws.blackboard", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", IsNullable=true)]
        public VersionVO getServerVersion([XmlElement(IsNullable=true)] VersionVO unused) {
            object[] results = this.Invoke("getServerVersion", new object[] {
                        unused});
            return ((VersionVO)(results[0]));
        }
        
        /// <remarks/>
        public void getServerVersionAsync(VersionVO unused) {
            this.getServerVersionAsync(unused, null);
        }
        
        /// <remarks/>
        public void getServerVersionAsync(VersionVO unused, object userState) {
            if ((this.getServerVersionOperationCompleted == null)) {
                this.getServerVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetServerVersionOperationCompleted);
            }
            this.InvokeAsync("getServerVersion", new object[] {
                        unused}, this.getServerVersionOperationCompleted, userState);
        }
        
        private void OngetServerVersionOperationCompleted(object arg) {
            if ((this.getServerVersionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getServerVersionCompleted(this, new getServerVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethod("deleteCourseMembership", RequestNamespace="http://coursemembership.ws.blackboard", ResponseNamespace="http://coursemembership.ws.blackboard", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", IsNullable=true)]
        public string[] deleteCourseMembership([XmlElement(IsNullable=true)] string courseId, [XmlElement("ids", IsNullable=true)] string[] ids) {
            object[] results = this.Invoke("deleteCourseMembership", new object[] {
                        courseId,
                        ids});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void deleteCourseMembershipAsync(string courseId, string[] ids) {
            this.deleteCourseMembershipAsync(courseId, ids, null);
        }
        
        /// <remarks/>
        public void deleteCourseMembershipAsync(string courseId, string[] ids, object userState) {
            if ((this.deleteCourseMembershipOperationCompleted == null)) {
                this.deleteCourseMembershipOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteCourseMembershipOperationCompleted);
            }
            this.InvokeAsync("deleteCourseMembership", new object[] {
                        courseId,
                        ids}, this.deleteCourseMembershipOperationCompleted, userState);
        }
        
        private void OndeleteCourseMembershipOperationCompleted(object arg) {
            if ((this.deleteCourseMembershipCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.deleteCourseMembershipCompleted(this, new deleteCourseMembershipCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethod("deleteGroupMembership", RequestNamespace="http://coursemembership.ws.blackboard", ResponseNamespace="http://coursemembership.ws.blackboard", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", IsNullable=true)]
        public string[] deleteGroupMembership([XmlElement(IsNullable=true)] string courseId, [XmlElement("ids", IsNullable=true)] string[] ids) {
            object[] results = this.Invoke("deleteGroupMembership", new object[] {
                        courseId,
                        ids});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void deleteGroupMembershipAsync(string courseId, string[] ids) {
            this.deleteGroupMembershipAsync(courseId, ids, null);
        }
        
        /// <remarks/>
        public void deleteGroupMembershipAsync(string courseId, string[] ids, object userState) {
            if ((this.deleteGroupMembershipOperationCompleted == null)) {
                this.deleteGroupMembershipOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteGroupMembershipOperationCompleted);
            }
            this.InvokeAsync("deleteGroupMembership", new object[] {
                        courseId,
                        ids}, this.deleteGroupMembershipOperationCompleted, userState);
        }
        
        private void OndeleteGroupMembershipOperationCompleted(object arg) {
            if ((this.deleteGroupMembershipCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.deleteGroupMembershipCompleted(this, new deleteGroupMembershipCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethod("getGroupMembership", RequestNamespace="http://coursemembership.ws.blackboard", ResponseNamespace="http://coursemembership.ws.blackboard", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", IsNullable=true)]
        public GroupMembershipVO[] getGroupMembership([XmlElement(IsNullable=true)] string courseId, [XmlElement(IsNullable=true)] MembershipFilter f) {
            object[] results = this.Invoke("getGroupMembership", new object[] {
                        courseId,
                        f});
            return ((GroupMembershipVO[])(results[0]));
        }
        
        /// <remarks/>
        public void getGroupMembershipAsync(string courseId, MembershipFilter f) {
            this.getGroupMembershipAsync(courseId, f, null);
        }
        
        /// <remarks/>
        public void getGroupMembershipAsync(string courseId, MembershipFilter f, object userState) {
            if ((this.getGroupMembershipOperationCompleted == null)) {
                this.getGroupMembershipOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetGroupMembershipOperationCompleted);
            }
            this.InvokeAsync("getGroupMembership", new object[] {
                        courseId,
                        f}, this.getGroupMembershipOperationCompleted, userState);
        }
        
        private void OngetGroupMembershipOperationCompleted(object arg) {
            if ((this.getGroupMembershipCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getGroupMembershipCompleted(this, new getGroupMembershipCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethod("getCourseRoles", RequestNamespace="http://coursemembership.ws.blackboard", ResponseNamespace="http://coursemembership.ws.blackboard", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", IsNullable=true)]
        public CourseMembershipRoleVO[] getCourseRoles([XmlArray(IsNullable=true), XmlArrayItem("roleIds", Namespace="http://coursemembership.ws.blackboard/xsd")] string[] f) {
            object[] results = this.Invoke("getCourseRoles", new object[] {
                        f});
            return ((CourseMembershipRoleVO[])(results[0]));
        }
        
        /// <remarks/>
        public void getCourseRolesAsync(string[] f) {
            this.getCourseRolesAsync(f, null);
        }
        
        /// <remarks/>
        public void getCourseRolesAsync(string[] f, object userState) {
            if ((this.getCourseRolesOperationCompleted == null)) {
                this.getCourseRolesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCourseRolesOperationCompleted);
            }
            this.InvokeAsync("getCourseRoles", new object[] {
                        f}, this.getCourseRolesOperationCompleted, userState);
        }
        
        private void OngetCourseRolesOperationCompleted(object arg) {
            if ((this.getCourseRolesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getCourseRolesCompleted(this, new getCourseRolesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://coursemembership.ws.blackboard/xsd")]
    public partial class CourseMembershipVO {
        
        /// <remarks/>
        [XmlElement(IsNullable=true)]
        public string courseId { get; set; }
        
        /// <remarks/>
        [XmlElement(IsNullable=true)]
        public string id { get; set; }
        
        /// <remarks/>
        [XmlElement(IsNullable=true)]
        public string roleId { get; set; }
        
        /// <remarks/>
        [XmlElement(IsNullable=true)]
        public string userId { get; set; }
    }
    
    /// <remarks/>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://coursemembership.ws.blackboard/xsd")]
    public partial class MembershipFilter {
        
        /// <remarks/>
        [XmlElement("userIds", IsNullable=true)]
        public string[] userIds { get; set; }
    }
    
    /// <remarks/>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://coursemembership.ws.blackboard/xsd")]
    public partial class GroupMembershipVO {
        
        /// <remarks/>
        [XmlElement(IsNullable=true)]
        public string courseMembershipId { get; set; }
        
        /// <remarks/>
        [XmlElement(IsNullable=true)]
        public string groupId { get; set; }
        
        /// <remarks/>
        [XmlElement(IsNullable=true)]
        public string groupMembershipId { get; set; }
    }
    
    /// <remarks/>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://coursemembership.ws.blackboard/xsd")]
    public partial class VersionVO {
        
        /// <remarks/>
        public long version { get; set; }
    }
    
    /// <remarks/>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://coursemembership.ws.blackboard/xsd")]
    public partial class CourseMembershipRoleVO {
        
        /// <remarks/>
        [XmlElement(IsNullable=true)]
        public string courseRoleDescription { get; set; }
        
        /// <remarks/>
        [XmlElement(IsNullable=true)]
        public string roleIdentifier { get; set; }
    }
    
    /// <remarks/>
    public delegate void initializeCourseMembershipWSCompletedEventHandler(object sender, initializeCourseMembershipWSCompletedEventArgs e);
    
    /// <remarks/>
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class initializeCourseMembershipWSCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal initializeCourseMembershipWSCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool @return {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public bool returnSpecified {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[1]));
            }
        }
    }
    
    /// <remarks/>
    public delegate void saveCourseMembershipCompletedEventHandler(object sender, saveCourseMembershipCompletedEventArgs e);
    
    /// <remarks/>
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class saveCourseMembershipCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal saveCourseMembershipCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    public delegate void getCourseMembershipCompletedEventHandler(object sender, getCourseMembershipCompletedEventArgs e);
    
    /// <remarks/>
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class getCourseMembershipCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getCourseMembershipCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public CourseMembershipVO[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CourseMembershipVO[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    public delegate void saveGroupMembershipCompletedEventHandler(object sender, saveGroupMembershipCompletedEventArgs e);
    
    /// <remarks/>
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class saveGroupMembershipCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal saveGroupMembershipCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    public delegate void getServerVersionCompletedEventHandler(object sender, getServerVersionCompletedEventArgs e);
    
    /// <remarks/>
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class getServerVersionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getServerVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public VersionVO Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((VersionVO)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    public delegate void deleteCourseMembershipCompletedEventHandler(object sender, deleteCourseMembershipCompletedEventArgs e);
    
    /// <remarks/>
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class deleteCourseMembershipCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal deleteCourseMembershipCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    public delegate void deleteGroupMembershipCompletedEventHandler(object sender, deleteGroupMembershipCompletedEventArgs e);
    
    /// <remarks/>
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class deleteGroupMembershipCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal deleteGroupMembershipCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    public delegate void getGroupMembershipCompletedEventHandler(object sender, getGroupMembershipCompletedEventArgs e);
    
    /// <remarks/>
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class getGroupMembershipCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getGroupMembershipCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public GroupMembershipVO[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GroupMembershipVO[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    public delegate void getCourseRolesCompletedEventHandler(object sender, getCourseRolesCompletedEventArgs e);
    
    /// <remarks/>
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    public partial class getCourseRolesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getCourseRolesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public CourseMembershipRoleVO[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CourseMembershipRoleVO[])(this.results[0]));
            }
        }
    }
}
