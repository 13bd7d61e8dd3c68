namespace TORTARIO.FileSystemService.net.cylemex.sds.archive {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ArchiveSoap", Namespace="http://cylemex.net/Archive.Export")]
    public partial class Archive : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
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
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://cylemex.net/Archive.Export")]
    public partial class FileVO3 {
        
        private string sysObjectIDField;
        
        private string fileNameField;
        
        private byte[] dataField;
        
        /// <remarks/>
        public string SysObjectID {
            get {
                return this.sysObjectIDField;
            }
            set {
                this.sysObjectIDField = value;
            }
        }
        
        /// <remarks/>
        public string FileName {
            get {
                return this.fileNameField;
            }
            set {
                this.fileNameField = value;
            }
        }
        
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
}
