/*
 * Wraps Blackboard's Context.WS SOAP service, which opens, logs in and closes the session that the
 * other Blackboard clients rely on. Each method hands its arguments to the base class's Invoke,
 * which builds the request body and returns the reply's values in a results array. initialize
 * starts a session and returns a string wrapped in initializeResponse. registerTool and loginTool
 * follow, and logout ends the session. The stub server in this document uses that string as the
 * session id and rejects calls to the other services until loginTool succeeds.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Lorvator.Plugin.BlackBoard.BbContext {
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [WebServiceBinding(Name="Context.WSSOAP11Binding", Namespace="http://context.ws.blackboard/")]
    public class ContextWS : Microsoft.Web.Services2.WebServicesClientProtocol {
        
        /// <remarks/>
        public ContextWS() {
            // The default endpoint comes from the application settings, and callers can assign Url
            // afterwards to reach another server.
            this.Url = global::Lorvator.Plugin.BlackBoard.Properties.Settings.Default.Lorvator_Plugin_BlackBoard_BbContext_Context_WS;
        }
        
        /// <remarks/>
        [SoapDocumentMethod("initialize", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Bare)]
        [return: XmlElement("initializeResponse", Namespace="http://context.ws.blackboard")]
        public initializeResponse initialize() {
            // Because the parameter style is bare and there are no parameters, the request body
            // carries no element. The reply's single initializeResponse element is the whole
            // result, so results[0] is that object rather than a string: a reply of
            // initializeResponse holding return abc gives @return abc.
            object[] results = this.Invoke("initialize", new object[0]);
            return ((initializeResponse)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethod("registerTool", RequestNamespace="http://context.ws.blackboard", ResponseNamespace="http://context.ws.blackboard", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void registerTool([XmlElement(IsNullable=true)] string clientVendorId, [XmlElement(IsNullable=true)] string clientProgramId, [XmlElement(IsNullable=true)] string registrationPassword, [XmlElement(IsNullable=true)] string description, [XmlElement(IsNullable=true)] string initialSharedSecret, [XmlElement("requiredToolMethods", IsNullable=true)] string[] requiredToolMethods, [XmlElement("requiredTicketMethods", IsNullable=true)] string[] requiredTicketMethods) {
            // Each array entry goes out as its own requiredToolMethods or requiredTicketMethods
            // element, with no wrapper. A null string goes out as a nil element because of
            // IsNullable.
            this.Invoke("registerTool", new object[] {
                        clientVendorId,
                        clientProgramId,
                        registrationPassword,
                        description,
                        initialSharedSecret,
                        requiredToolMethods,
                        requiredTicketMethods});
        }
        
        /// <remarks/>
        [SoapDocumentMethod("loginTool", RequestNamespace="http://context.ws.blackboard", ResponseNamespace="http://context.ws.blackboard", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void loginTool([XmlElement(IsNullable=true)] string password, [XmlElement(IsNullable=true)] string clientVendorId, [XmlElement(IsNullable=true)] string clientProgramId, [XmlElement(IsNullable=true)] string loginExtraInfo, long expectedLifeSeconds, [XmlIgnore()] bool expectedLifeSecondsSpecified, out bool @return, [XmlIgnore()] out bool returnSpecified) {
            // expectedLifeSeconds is sent only when expectedLifeSecondsSpecified is true, and the
            // flag itself never goes on the wire.
            object[] results = this.Invoke("loginTool", new object[] {
                        password,
                        clientVendorId,
                        clientProgramId,
                        loginExtraInfo,
                        expectedLifeSeconds,
                        expectedLifeSecondsSpecified});
            // The results array holds the out values in order: the return element's value, then
            // whether it was present. A login the service rejects with a SOAP fault makes Invoke
            // throw SoapException instead, so neither assignment runs.
            @return = ((bool)(results[0]));
            returnSpecified = ((bool)(results[1]));
        }
        
        /// <remarks/>
        [SoapDocumentMethod("logout", RequestNamespace="http://context.ws.blackboard", ResponseNamespace="http://context.ws.blackboard", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void logout() {
            this.Invoke("logout", new object[0]);
        }
    }
    
    /// <remarks/>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType=true, Namespace="http://context.ws.blackboard")]
    public partial class initializeResponse {
        
        /// <remarks/>
        [XmlElement(IsNullable=true)]
        public string @return { get; set; }
    }
}
