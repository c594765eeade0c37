#pragma warning disable 1591

namespace Lorvator.Plugin.BlackBoard.Properties {
    
    
    [global::System.Configuration.SettingsProviderAttribute(typeof(BlackBoardCustomSettingsProvider))]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool isSetup {
            get {
                return ((bool)(this["isSetup"]));
            }
            set {
                this["isSetup"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://lms-server.example/webapps/ws/services/")]
        public string serverURL {
            get {
                return ((string)(this["serverURL"]));
            }
            set {
                this["serverURL"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://lms-server.example:80/webapps/ws/services/Context.WS")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::System.Configuration.LocalFileSettingsProvider))]
        public string Lorvator_Plugin_BlackBoard_Proxy_BbContext_Context_WS {
            get {
                return ((string)(this["Lorvator_Plugin_BlackBoard_Proxy_BbContext_Context_WS"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string userName {
            get {
                return ((string)(this["userName"]));
            }
            set {
                this["userName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string password {
            get {
                return ((string)(this["password"]));
            }
            set {
                this["password"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://lms-server.example:80/webapps/ws/services/Course.WS")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::System.Configuration.LocalFileSettingsProvider))]
        public string Lorvator_Plugin_BlackBoard_Proxy_BbCourse_Course_WS {
            get {
                return ((string)(this["Lorvator_Plugin_BlackBoard_Proxy_BbCourse_Course_WS"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://lms-server.example:80/webapps/ws/services/CourseMembership.WS")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::System.Configuration.LocalFileSettingsProvider))]
        public string Lorvator_Plugin_BlackBoard_Proxy_BbCourseMembership_CourseMembership_WS {
            get {
                return ((string)(this["Lorvator_Plugin_BlackBoard_Proxy_BbCourseMembership_CourseMembership_WS"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://lms-server.example:80/webapps/ws/services/User.WS")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::System.Configuration.LocalFileSettingsProvider))]
        public string Lorvator_Plugin_BlackBoard_Proxy_BbUser_User_WS {
            get {
                return ((string)(this["Lorvator_Plugin_BlackBoard_Proxy_BbUser_User_WS"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://lms-server.example:80/webapps/ws/services/Gradebook.WS")]
        [global::System.Configuration.SettingsProviderAttribute(typeof(global::System.Configuration.LocalFileSettingsProvider))]
        public string Lorvator_Plugin_BlackBoard_Proxy_BbGradebook_Gradebook_WS {
            get {
                return ((string)(this["Lorvator_Plugin_BlackBoard_Proxy_BbGradebook_Gradebook_WS"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool remember {
            get {
                return ((bool)(this["remember"]));
            }
            set {
                this["remember"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string assignmentName {
            get {
                return ((string)(this["assignmentName"]));
            }
            set {
                this["assignmentName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool showUserID {
            get {
                return ((bool)(this["showUserID"]));
            }
            set {
                this["showUserID"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://lms-server.example:80/webapps/ws/services/Context.WS")]
        public string Lorvator_Plugin_BlackBoard_BbContext_Context_WS {
            get {
                return ((string)(this["Lorvator_Plugin_BlackBoard_BbContext_Context_WS"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://lms-server.example:80/webapps/ws/services/Course.WS")]
        public string Lorvator_Plugin_BlackBoard_BbCourse_Course_WS {
            get {
                return ((string)(this["Lorvator_Plugin_BlackBoard_BbCourse_Course_WS"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://lms-server.example:80/webapps/ws/services/CourseMembership.WS")]
        public string Lorvator_Plugin_BlackBoard_BbCourseMembership_CourseMembership_WS {
            get {
                return ((string)(this["Lorvator_Plugin_BlackBoard_BbCourseMembership_CourseMembership_WS"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://lms-server.example:80/webapps/ws/services/Gradebook.WS")]
        public string Lorvator_Plugin_BlackBoard_BbGradebook_Gradebook_WS {
            get {
                return ((string)(this["Lorvator_Plugin_BlackBoard_BbGradebook_Gradebook_WS"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://lms-server.example:80/webapps/ws/services/User.WS")]
        public string Lorvator_Plugin_BlackBoard_BbUser_User_WS {
            get {
                return ((string)(this["Lorvator_Plugin_BlackBoard_BbUser_User_WS"]));
            }
        }
        
        public Settings() {
        }
    }
}

#pragma warning restore 1591
