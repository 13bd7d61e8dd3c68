/*
 * Client proxy for the archive SOAP service. Each public method packs its arguments into an object
 * array and passes it, with the operation name, to the inherited Invoke, which posts a
 * document/literal wrapped request to Url and deserializes the reply; the method then casts the
 * first result. The XML-mapped classes and enums beside it are the shapes those requests and
 * replies carry. The constructor takes the endpoint from the application settings, so a caller
 * that wants another target sets Url after construction and before the first call.
 */
namespace TORTARIO.Anbindung.Sample.ArchiveService {
    [System.Web.Services.WebServiceBindingAttribute(Name="ArchiveSoap", Namespace="http://cylemex.net/Archive.Export")]
    public partial class Archive : System.Web.Services.Protocols.SoapHttpClientProtocol {
        public Archive() {
            // The setting is read once, here, so changing it later does not move a proxy that
            // already exists.
            this.Url = global::TORTARIO.Anbindung.Sample.Properties.Settings.Default.TORTARIO_Anbindung_Sample_ArchiveService_Archive;
        }

        /// <summary>
        /// The first attribute argument is the SOAPAction header. The request element is named
        /// GetDocument in RequestNamespace, with one child element per parameter, in the order of
        /// the array below.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://cylemex.net/Archive.Export/GetDocument", RequestNamespace="http://cylemex.net/Archive.Export", ResponseNamespace="http://cylemex.net/Archive.Export", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FileVO3 GetDocument(string sysObjectID, ArchiveNameType archiveName, DocumentTypeType documentType) {
            // Invoke matches the array to the parameters by position, so its order must follow the
            // signature; results[0] holds the operation's return value.
            object[] results = this.Invoke("GetDocument", new object[] {
                        sysObjectID,
                        archiveName,
                        documentType});
            return ((FileVO3)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://cylemex.net/Archive.Export/GetDocumentList", RequestNamespace="http://cylemex.net/Archive.Export", ResponseNamespace="http://cylemex.net/Archive.Export", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FileVO3[] GetDocumentList(System.Guid docId, ArchiveNameType archiveName, DocumentTypeType documentType, int pageSize, int startPos, bool retrieveContent) {
            // All six values go out in this order. A reply of the wrong shape fails at the array
            // cast below with InvalidCastException.
            object[] results = this.Invoke("GetDocumentList", new object[] {
                        docId,
                        archiveName,
                        documentType,
                        pageSize,
                        startPos,
                        retrieveContent});
            return ((FileVO3[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://cylemex.net/Archive.Export/GetServerTime", RequestNamespace="http://cylemex.net/Archive.Export", ResponseNamespace="http://cylemex.net/Archive.Export", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.DateTime GetServerTime() {
            // An empty argument array still yields a wrapped request element, just without
            // children.
            object[] results = this.Invoke("GetServerTime", new object[0]);
            return ((System.DateTime)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://cylemex.net/Archive.Export/GetServiceVersion", RequestNamespace="http://cylemex.net/Archive.Export", ResponseNamespace="http://cylemex.net/Archive.Export", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetServiceVersion() {
            object[] results = this.Invoke("GetServiceVersion", new object[0]);
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://cylemex.net/Archive.Export/GetSignature", RequestNamespace="http://cylemex.net/Archive.Export", ResponseNamespace="http://cylemex.net/Archive.Export", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FileVO3 GetSignature(System.Guid docId, ArchiveNameType archiveName, DocumentTypeType documentType) {
            // Like GetVerification, this call identifies the document by Guid, whereas GetDocument
            // takes a string sysObjectID.
            object[] results = this.Invoke("GetSignature", new object[] {
                        docId,
                        archiveName,
                        documentType});
            return ((FileVO3)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://cylemex.net/Archive.Export/GetVerification", RequestNamespace="http://cylemex.net/Archive.Export", ResponseNamespace="http://cylemex.net/Archive.Export", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FileVO3 GetVerification(System.Guid docId, ArchiveNameType archiveName, DocumentTypeType documentType) {
            object[] results = this.Invoke("GetVerification", new object[] {
                        docId,
                        archiveName,
                        documentType});
            return ((FileVO3)(results[0]));
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://cylemex.net/Archive.Export")]
    public partial class FileVO3 {
        public string SysObjectID { get; set; }


        public string FileName { get; set; }


        /// <summary>
        /// Sent as base64 text inside the XML, so every 3 bytes take 4 characters: a 300-byte file
        /// becomes 400 characters on the wire.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Data { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://cylemex.net/Archive.Export")]
    public partial class ConditionParam {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://cylemex.net/Archive.Export")]
    public partial class DocReq {
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://cylemex.net/Archive.Export")]
    public partial class ArchiveResp {
    }

    /// <summary>
    /// Enum members are written to the XML by name, so renaming Invoices changes what the service
    /// receives. This type is separate from the receiver proxy's ArchiveNameType of the same name,
    /// and a value cannot be passed from one to the other without conversion.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://cylemex.net/Archive.Export")]
    public enum ArchiveNameType {
        Invoices,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://cylemex.net/Archive.Export")]
    public enum DocumentTypeType {
        Document,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://cylemex.net/Archive.Export")]
    public enum SortOrderType {
        ASC,
    }
}
