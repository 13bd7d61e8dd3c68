namespace TORTARIO.Anbindung.Sample.ReceiverService {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ReceiverSoap", Namespace="https://sds.example/sds/service")]
    public partial class Receiver : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public Receiver() {
            this.Url = global::TORTARIO.Anbindung.Sample.Properties.Settings.Default.TORTARIO_Anbindung_Sample_ReceiverService_Receiver;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://sds.example/sds/service/GetServerTime", RequestNamespace="https://sds.example/sds/service", ResponseNamespace="https://sds.example/sds/service", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.DateTime GetServerTime() {
            object[] results = this.Invoke("GetServerTime", new object[0]);
            return ((System.DateTime)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://sds.example/sds/service/GetServiceVersion", RequestNamespace="https://sds.example/sds/service", ResponseNamespace="https://sds.example/sds/service", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetServiceVersion() {
            object[] results = this.Invoke("GetServiceVersion", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://sds.example/sds/service/SignCompressArchive", RequestNamespace="https://sds.example/sds/service", ResponseNamespace="https://sds.example/sds/service", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Guid SignCompressArchive(FileVO file, signatureProfileType profile, ArchiveVO archive) {
            object[] results = this.Invoke("SignCompressArchive", new object[] {
                        file,
                        profile,
                        archive});
            return ((System.Guid)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://sds.example/sds/service/SignVerifyCompressArchive", RequestNamespace="https://sds.example/sds/service", ResponseNamespace="https://sds.example/sds/service", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Guid SignVerifyCompressArchive(FileVO file, signatureProfileType profile, ArchiveVO archive) {
            object[] results = this.Invoke("SignVerifyCompressArchive", new object[] {
                        file,
                        profile,
                        archive});
            return ((System.Guid)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://sds.example/sds/service/VerifyCompressArchive", RequestNamespace="https://sds.example/sds/service", ResponseNamespace="https://sds.example/sds/service", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Guid VerifyCompressArchive(FileVO file, verificationLevelType level, ArchiveVO archive) {
            object[] results = this.Invoke("VerifyCompressArchive", new object[] {
                        file,
                        level,
                        archive});
            return ((System.Guid)(results[0]));
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://sds.example/sds/service")]
    public partial class FileVO {
        
        private string fileNameField;
        
        private byte[] dataField;
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://sds.example/sds/service")]
    public partial class ArchiveVO {
        
        private ArchiveNameType archiveNameField;
        
        private Document documentField;
        
        /// <remarks/>
        public ArchiveNameType ArchiveName {
            get {
                return this.archiveNameField;
            }
            set {
                this.archiveNameField = value;
            }
        }
        
        /// <remarks/>
        public Document Document {
            get {
                return this.documentField;
            }
            set {
                this.documentField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://sds.example/sds/service")]
    public partial class Document {
        
        private DocumentTypeType documentTypeField;
        
        private ArchiSigType archiSigField;
        
        private ArchivableType archivableField;
        
        /// <remarks/>
        public DocumentTypeType DocumentType {
            get {
                return this.documentTypeField;
            }
            set {
                this.documentTypeField = value;
            }
        }
        
        /// <remarks/>
        public ArchiSigType ArchiSig {
            get {
                return this.archiSigField;
            }
            set {
                this.archiSigField = value;
            }
        }
        
        /// <remarks/>
        public ArchivableType Archivable {
            get {
                return this.archivableField;
            }
            set {
                this.archivableField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://sds.example/sds/service")]
    public enum ArchiveNameType {
        
        /// <remarks/>
        Invoices,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://sds.example/sds/service")]
    public enum DocumentTypeType {
        
        /// <remarks/>
        Document,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://sds.example/sds/service")]
    public enum ArchiSigType {
        
        /// <remarks/>
        @false,
        
        /// <remarks/>
        @true,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://sds.example/sds/service")]
    public enum ArchivableType {
        
        /// <remarks/>
        @false,
        
        /// <remarks/>
        @true,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://sds.example/sds/service")]
    public enum signatureProfileType {
        
        /// <remarks/>
        Simple,
        
        /// <remarks/>
        Advanced,
        
        /// <remarks/>
        Qualified,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://sds.example/sds/service")]
    public enum verificationLevelType {
        
        /// <remarks/>
        Live,
    }
}
