namespace TORTARIO.FileSystemService.net.cylemex.sds.service {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ReceiverSoap", Namespace="https://sds.example/sds/service")]
    public partial class Receiver : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://sds.example/sds/service/SignCompressArchive", RequestNamespace="https://sds.example/sds/service", ResponseNamespace="https://sds.example/sds/service", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Guid SignCompressArchive(FileVO file, signatureProfileType profile, ArchiveVO archive) {
            object[] results = this.Invoke("SignCompressArchive", new object[] {
                        file,
                        profile,
                        archive});
            return ((System.Guid)(results[0]));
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
}
