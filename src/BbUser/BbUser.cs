/*
 * Wraps Blackboard's User.WS SOAP service: initializeUserWS, then getUser with a UserFilter.
 * getUser returns UserVO records carrying an id, a studentId, the insRoles strings and an optional
 * extendedInfo with given and family names. The stub server in this document answers getUser only
 * for filterType 4. It returns the users who hold a membership in any of the filter's courseId
 * values.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Lorvator.Plugin.BlackBoard.BbUser {
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [WebServiceBinding(Name="User.WSSOAP11Binding", Namespace="http://user.ws.blackboard/")]
    public class UserWS : Microsoft.Web.Services2.WebServicesClientProtocol {
        
        /// <remarks/>
        public UserWS() {
            // The default endpoint comes from the application settings, and callers can assign Url
            // afterwards to reach another server.
            this.Url = global::Lorvator.Plugin.BlackBoard.Properties.Settings.Default.Lorvator_Plugin_BlackBoard_BbUser_User_WS;
        }
        
        /// <remarks/>
        [SoapDocumentMethod("initializeUserWS", RequestNamespace="http://user.ws.blackboard", ResponseNamespace="http://user.ws.blackboard", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void initializeUserWS(bool ignore, [XmlIgnore()] bool ignoreSpecified, out bool @return, [XmlIgnore()] out bool returnSpecified) {
            // ignore is sent only when ignoreSpecified is true, and the out pair gives the return
            // value, then whether it was present.
            object[] results = this.Invoke("initializeUserWS", new object[] {
                        ignore,
                        ignoreSpecified});
            @return = ((bool)(results[0]));
            returnSpecified = ((bool)(results[1]));
        }
        
        /// <remarks/>
        [SoapDocumentMethod("getUser", RequestNamespace="http://user.ws.blackboard", ResponseNamespace="http://user.ws.blackboard", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", IsNullable=true)]
        public UserVO[] getUser([XmlElement(IsNullable=true)] UserFilter filter) {
            // The filter's courseId array goes out as one courseId element per entry, so one call
            // can ask about several courses. A filterType set without filterTypeSpecified is not
            // sent.
            object[] results = this.Invoke("getUser", new object[] {
                        filter});
            // extendedInfo stays null when a reply element has no extendedInfo child, so the names
            // are reachable only after a null check.
            return ((UserVO[])(results[0]));
        }
    }
    
    /// <remarks/>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://user.ws.blackboard/xsd")]
    public partial class UserFilter {
        
        /// <remarks/>
        [XmlElement("courseId", IsNullable=true)]
        public string[] courseId { get; set; }
        
        /// <remarks/>
        public int filterType { get; set; }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool filterTypeSpecified { get; set; }
    }
    
    /// <remarks/>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://user.ws.blackboard/xsd")]
    public partial class UserVO {
        
        /// <remarks/>
        [XmlElement(IsNullable=true)]
        public UserExtendedInfoVO extendedInfo { get; set; }
        
        /// <remarks/>
        [XmlElement(IsNullable=true)]
        public string id { get; set; }
        
        /// <remarks/>
        [XmlElement("insRoles", IsNullable=true)]
        public string[] insRoles { get; set; }
        
        /// <remarks/>
        [XmlElement(IsNullable=true)]
        public string studentId { get; set; }
    }
    
    /// <remarks/>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://user.ws.blackboard/xsd")]
    public partial class UserExtendedInfoVO {
        
        /// <remarks/>
        [XmlElement(IsNullable=true)]
        public string familyName { get; set; }
        
        /// <remarks/>
        [XmlElement(IsNullable=true)]
        public string givenName { get; set; }
    }
}
