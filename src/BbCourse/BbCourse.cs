/*
 * Wraps Blackboard's Course.WS SOAP service and the two types it exchanges. getCourse sends a
 * CourseFilter and returns the matching courses as CourseVO records of id and name. The stub
 * server in this document rejects both calls unless the Context.WS session has logged in. It
 * answers getCourse only for filterType 5 with searchKey CourseInstructor and searchOperator
 * Equals. It matches searchValue against user names and returns the courses in which such a user
 * holds the instructor role.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Lorvator.Plugin.BlackBoard.BbCourse {
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [WebServiceBinding(Name="Course.WSSOAP11Binding", Namespace="http://course.ws.blackboard/")]
    public class CourseWS : Microsoft.Web.Services2.WebServicesClientProtocol {
        
        /// <remarks/>
        public CourseWS() {
            this.Url = global::Lorvator.Plugin.BlackBoard.Properties.Settings.Default.Lorvator_Plugin_BlackBoard_BbCourse_Course_WS;
        }
        
        /// <remarks/>
        [SoapDocumentMethod("initializeCourseWS", RequestNamespace="http://course.ws.blackboard", ResponseNamespace="http://course.ws.blackboard", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void initializeCourseWS(bool ignore, [XmlIgnore()] bool ignoreSpecified, out bool @return, [XmlIgnore()] out bool returnSpecified) {
            // ignore is sent only when ignoreSpecified is true. The reply's return value comes
            // back in the out pair, the value first and its presence second.
            object[] results = this.Invoke("initializeCourseWS", new object[] {
                        ignore,
                        ignoreSpecified});
            @return = ((bool)(results[0]));
            returnSpecified = ((bool)(results[1]));
        }
        
        /// <remarks/>
        [SoapDocumentMethod("getCourse", RequestNamespace="http://course.ws.blackboard", ResponseNamespace="http://course.ws.blackboard", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", IsNullable=true)]
        public CourseVO[] getCourse([XmlElement(IsNullable=true)] CourseFilter filter) {
            // The filter's int and long members reach the request only when their Specified flags
            // are set. A CourseFilter with filterType 5 but filterTypeSpecified false therefore
            // sends no filterType, and the stub then faults. A null filter goes out as a nil
            // element.
            object[] results = this.Invoke("getCourse", new object[] {
                        filter});
            // The array holds one CourseVO for each return element of the reply.
            return ((CourseVO[])(results[0]));
        }
    }
    
    /// <remarks/>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://course.ws.blackboard/xsd")]
    public partial class CourseFilter {
        
        /// <remarks/>
        public int filterType { get; set; }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool filterTypeSpecified { get; set; }
        
        /// <remarks/>
        public long searchDate { get; set; }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool searchDateSpecified { get; set; }
        
        /// <remarks/>
        [XmlElement(IsNullable=true)]
        public string searchDateOperator { get; set; }
        
        /// <remarks/>
        [XmlElement(IsNullable=true)]
        public string searchKey { get; set; }
        
        /// <remarks/>
        [XmlElement(IsNullable=true)]
        public string searchOperator { get; set; }
        
        /// <remarks/>
        [XmlElement(IsNullable=true)]
        public string searchValue { get; set; }
    }
    
    /// <remarks/>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://course.ws.blackboard/xsd")]
    public partial class CourseVO {
        
        /// <remarks/>
        [XmlElement(IsNullable=true)]
        public string id { get; set; }
        
        /// <remarks/>
        [XmlElement(IsNullable=true)]
        public string name { get; set; }
    }
}
