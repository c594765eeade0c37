/*
 * Wraps Blackboard's Gradebook.WS SOAP service and its filter and value types, for reading columns
 * and grades, saving and deleting columns, and saving grades, each within one course id. Columns
 * (ColumnVO) and scores (ScoreVO) keep the same shape for reading and writing. Their value-type
 * members, such as possible, visible, manualScore and status, are sent only when the matching
 * Specified flag is true. The stub server in this document rejects every call here,
 * initializeGradebookWS included, unless the Context.WS session has logged in.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Lorvator.Plugin.BlackBoard.BbGradebook {
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [WebServiceBinding(Name="Gradebook.WSSOAP11Binding", Namespace="http://gradebook.ws.blackboard/")]
    public class GradebookWS : Microsoft.Web.Services2.WebServicesClientProtocol {
        
        /// <remarks/>
        public GradebookWS() {
            this.Url = global::Lorvator.Plugin.BlackBoard.Properties.Settings.Default.Lorvator_Plugin_BlackBoard_BbGradebook_Gradebook_WS;
        }
        
        /// <remarks/>
        [SoapDocumentMethod("initializeGradebookWS", RequestNamespace="http://gradebook.ws.blackboard", ResponseNamespace="http://gradebook.ws.blackboard", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public void initializeGradebookWS(bool ignore, [XmlIgnore()] bool ignoreSpecified, out bool @return, [XmlIgnore()] out bool returnSpecified) {
            // ignore is sent only when ignoreSpecified is set, and the out pair gives the return
            // value, then whether it was present.
            object[] results = this.Invoke("initializeGradebookWS", new object[] {
                        ignore,
                        ignoreSpecified});
            @return = ((bool)(results[0]));
            returnSpecified = ((bool)(results[1]));
        }
        
        /// <remarks/>
        [SoapDocumentMethod("getGradebookColumns", RequestNamespace="http://gradebook.ws.blackboard", ResponseNamespace="http://gradebook.ws.blackboard", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", IsNullable=true)]
        public ColumnVO[] getGradebookColumns([XmlElement(IsNullable=true)] string courseId, [XmlElement(IsNullable=true)] ColumnFilter filter) {
            // ColumnFilter's filterType is left out unless filterTypeSpecified is true, and its
            // ids go out as separate ids elements. The stub server in this document accepts only
            // filterType 1 and returns every column of the course, whatever ids holds.
            object[] results = this.Invoke("getGradebookColumns", new object[] {
                        courseId,
                        filter});
            return ((ColumnVO[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethod("getGrades", RequestNamespace="http://gradebook.ws.blackboard", ResponseNamespace="http://gradebook.ws.blackboard", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", IsNullable=true)]
        public ScoreVO[] getGrades([XmlElement(IsNullable=true)] string courseId, [XmlElement(IsNullable=true)] ScoreFilter filter) {
            // ScoreFilter names one column and the users wanted. The stub server in this document
            // accepts only filterType 2 and returns the course's scores in that column for the
            // listed userIds, so an empty userIds list yields nothing there.
            object[] results = this.Invoke("getGrades", new object[] {
                        courseId,
                        filter});
            return ((ScoreVO[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethod("saveColumns", RequestNamespace="http://gradebook.ws.blackboard", ResponseNamespace="http://gradebook.ws.blackboard", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", IsNullable=true)]
        public string[] saveColumns([XmlElement(IsNullable=true)] string courseId, [XmlElement("columns", IsNullable=true)] ColumnVO[] columns) {
            // Each ColumnVO goes out as its own columns element. A column's possible points reach
            // the service only with possibleSpecified true: possible 10 with the flag false sends
            // no possible element at all. visible and visibleInBook behave the same way.
            object[] results = this.Invoke("saveColumns", new object[] {
                        courseId,
                        columns});
            // The returned strings correspond to the saved columns. The stub server in this
            // document returns one id per column and gives a new id to each column sent without an
            // id, or with an id it doesn't hold.
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethod("deleteColumns", RequestNamespace="http://gradebook.ws.blackboard", ResponseNamespace="http://gradebook.ws.blackboard", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", IsNullable=true)]
        public string[] deleteColumns([XmlElement(IsNullable=true)] string courseId, [XmlElement("ids", IsNullable=true)] string[] ids, bool deleteScores, [XmlIgnore()] bool deleteScoresSpecified) {
            // deleteScores goes into the request only when deleteScoresSpecified is true, and each
            // id is sent as its own ids element.
            object[] results = this.Invoke("deleteColumns", new object[] {
                        courseId,
                        ids,
                        deleteScores,
                        deleteScoresSpecified});
            // The returned strings are what the service reports as deleted. In the stub server in
            // this document, ids of columns outside the course are left out.
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethod("saveGrades", RequestNamespace="http://gradebook.ws.blackboard", ResponseNamespace="http://gradebook.ws.blackboard", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", IsNullable=true)]
        public string[] saveGrades([XmlElement(IsNullable=true)] string courseId, [XmlElement("grades", IsNullable=true)] ScoreVO[] grades, bool onlyIfEmpty, [XmlIgnore()] bool onlyIfEmptySpecified) {
            // onlyIfEmpty is sent only with onlyIfEmptySpecified true. In each ScoreVO,
            // manualScore, status and exempt also need their Specified flags, or the service never
            // sees them.
            object[] results = this.Invoke("saveGrades", new object[] {
                        courseId,
                        grades,
                        onlyIfEmpty,
                        onlyIfEmptySpecified});
            // The stub server in this document faults when a grade names a column the course
            // lacks. Otherwise it replaces that user's earlier score in the same column and
            // returns one id per saved grade.
            return ((string[])(results[0]));
        }
    }
    
    /// <remarks/>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://gradebook.ws.blackboard/xsd")]
    public partial class ColumnFilter {
        
        /// <remarks/>
        public int filterType { get; set; }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool filterTypeSpecified { get; set; }
        
        /// <remarks/>
        [XmlElement("ids", IsNullable=true)]
        public string[] ids { get; set; }
    }
    
    /// <remarks/>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://gradebook.ws.blackboard/xsd")]
    public partial class ColumnVO {
        
        /// <remarks/>
        [XmlElement(IsNullable=true)]
        public string calculationType { get; set; }
        
        /// <remarks/>
        [XmlElement(IsNullable=true)]
        public string columnName { get; set; }
        
        /// <remarks/>
        [XmlElement(IsNullable=true)]
        public string courseId { get; set; }
        
        /// <remarks/>
        [XmlElement(IsNullable=true)]
        public string id { get; set; }
        
        /// <remarks/>
        public double possible { get; set; }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool possibleSpecified { get; set; }
        
        /// <remarks/>
        public bool visible { get; set; }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool visibleSpecified { get; set; }
        
        /// <remarks/>
        public bool visibleInBook { get; set; }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool visibleInBookSpecified { get; set; }
    }
    
    /// <remarks/>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://gradebook.ws.blackboard/xsd")]
    public partial class ScoreFilter {
        
        /// <remarks/>
        [XmlElement(IsNullable=true)]
        public string columnId { get; set; }
        
        /// <remarks/>
        public int filterType { get; set; }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool filterTypeSpecified { get; set; }
        
        /// <remarks/>
        [XmlElement("userIds", IsNullable=true)]
        public string[] userIds { get; set; }
    }
    
    /// <remarks/>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://gradebook.ws.blackboard/xsd")]
    public partial class ScoreVO {
        
        /// <remarks/>
        [XmlElement(IsNullable=true)]
        public string columnId { get; set; }
        
        /// <remarks/>
        [XmlElement(IsNullable=true)]
        public string courseId { get; set; }
        
        /// <remarks/>
        public bool exempt { get; set; }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool exemptSpecified { get; set; }
        
        /// <remarks/>
        [XmlElement(IsNullable=true)]
        public string grade { get; set; }
        
        /// <remarks/>
        [XmlElement(IsNullable=true)]
        public string manualGrade { get; set; }
        
        /// <remarks/>
        public double manualScore { get; set; }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool manualScoreSpecified { get; set; }
        
        /// <remarks/>
        public int status { get; set; }
        
        /// <remarks/>
        [XmlIgnore()]
        public bool statusSpecified { get; set; }
        
        /// <remarks/>
        [XmlElement(IsNullable=true)]
        public string userId { get; set; }
    }
}
