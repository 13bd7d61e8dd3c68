namespace TORTARIO.Anbindung.Sample.ArchiveService {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ArchiveSoap", Namespace="http://cylemex.net/Archive.Export")]
    public partial class Archive : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public Archive() {
            this.Url = global::TORTARIO.Anbindung.Sample.Properties.Settings.Default.TORTARIO_Anbindung_Sample_ArchiveService_Archive;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://cylemex.net/Archive.Export/GetDocument", RequestNamespace="http://cylemex.net/Archive.Export", ResponseNamespace="http://cylemex.net/Archive.Export", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FileVO3 GetDocument(string sysObjectID, ArchiveNameType archiveName, DocumentTypeType documentType) {
            object[] results = this.Invoke("GetDocument", new object[] {
                        sysObjectID,
                        archiveName,
                        documentType});
            return ((FileVO3)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://cylemex.net/Archive.Export/GetDocumentList", RequestNamespace="http://cylemex.net/Archive.Export", ResponseNamespace="http://cylemex.net/Archive.Export", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FileVO3[] GetDocumentList(System.Guid docId, ArchiveNameType archiveName, DocumentTypeType documentType, int pageSize, int startPos, bool retrieveContent) {
            object[] results = this.Invoke("GetDocumentList", new object[] {
                        docId,
                        archiveName,
                        documentType,
                        pageSize,
                        startPos,
                        retrieveContent});
            return ((FileVO3[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://cylemex.net/Archive.Export/GetServerTime", RequestNamespace="http://cylemex.net/Archive.Export", ResponseNamespace="http://cylemex.net/Archive.Export", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.DateTime GetServerTime() {
            object[] results = this.Invoke("GetServerTime", new object[0]);
            return ((System.DateTime)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://cylemex.net/Archive.Export/GetServiceVersion", RequestNamespace="http://cylemex.net/Archive.Export", ResponseNamespace="http://cylemex.net/Archive.Export", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetServiceVersion() {
            object[] results = this.Invoke("GetServiceVersion", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://cylemex.net/Archive.Export/GetSignature", RequestNamespace="http://cylemex.net/Archive.Export", ResponseNamespace="http://cylemex.net/Archive.Export", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FileVO3 GetSignature(System.Guid docId, ArchiveNameType archiveName, DocumentTypeType documentType) {
            object[] results = this.Invoke("GetSignature", new object[] {
                        docId,
                        archiveName,
                        documentType});
            return ((FileVO3)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://cylemex.net/Archive.Export/GetVerification", RequestNamespace="http://cylemex.net/Archive.Export", ResponseNamespace="http://cylemex.net/Archive.Export", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FileVO3 GetVerification(System.Guid docId, ArchiveNameType archiveName, DocumentTypeType documentType) {
            object[] results = this.Invoke("GetVerification", new object[] {
                        docId,
                        archiveName,
                        documentType});
            return ((FileVO3)(results[0]));
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://cylemex.net/Archive.Export")]
    public partial class FileVO3 {
        
        private string sysObjectIDField;
        
        /// <remarks/>
        public string SysObjectID {
            get {
                return this.sysObjectIDField;
            }
            set {
                this.sysObjectIDField = value;
            }
        }

        
        private string fileNameField;
        
        /// <remarks/>
        public string FileName {
            get {
                return this.fileNameField;
            }
            set {
                this.fileNameField = value;
            }
        }

        
        private byte[] dataField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://cylemex.net/Archive.Export")]
    public partial class ConditionParam {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://cylemex.net/Archive.Export")]
    public partial class DocReq {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://cylemex.net/Archive.Export")]
    public partial class ArchiveResp {
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://cylemex.net/Archive.Export")]
    public enum ArchiveNameType {
        
        /// <remarks/>
        Invoices,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://cylemex.net/Archive.Export")]
    public enum DocumentTypeType {
        
        /// <remarks/>
        Document,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://cylemex.net/Archive.Export")]
    public enum SortOrderType {
        
        /// <remarks/>
        ASC,
    }
}
