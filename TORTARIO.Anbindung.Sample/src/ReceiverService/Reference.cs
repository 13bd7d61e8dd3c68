/*
 * Client proxy for the receiver SOAP service, whose three file operations each return a Guid.
 * Every method passes its arguments by position to the inherited Invoke, which posts a
 * document/literal wrapped request to Url, and then casts results[0] to the declared return type.
 * The constructor reads Url from the application settings. FileVO and ArchiveVO carry the file and
 * the archive target. The enums are serialized by member name, and their XML namespace makes them
 * separate types from the archive proxy's enums of the same names.
 */
namespace TORTARIO.Anbindung.Sample.ReceiverService {
    [System.Web.Services.WebServiceBindingAttribute(Name="ReceiverSoap", Namespace="https://sds.example/sds/service")]
    public partial class Receiver : System.Web.Services.Protocols.SoapHttpClientProtocol {
        public Receiver() {
            // Assigned only at construction; to use another endpoint, a caller overwrites Url
            // afterwards.
            this.Url = global::TORTARIO.Anbindung.Sample.Properties.Settings.Default.TORTARIO_Anbindung_Sample_ReceiverService_Receiver;
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://sds.example/sds/service/GetServerTime", RequestNamespace="https://sds.example/sds/service", ResponseNamespace="https://sds.example/sds/service", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.DateTime GetServerTime() {
            // With no arguments, the wrapped request is an empty element named GetServerTime.
            object[] results = this.Invoke("GetServerTime", new object[0]);
            return ((System.DateTime)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://sds.example/sds/service/GetServiceVersion", RequestNamespace="https://sds.example/sds/service", ResponseNamespace="https://sds.example/sds/service", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetServiceVersion() {
            object[] results = this.Invoke("GetServiceVersion", new object[0]);
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://sds.example/sds/service/SignCompressArchive", RequestNamespace="https://sds.example/sds/service", ResponseNamespace="https://sds.example/sds/service", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Guid SignCompressArchive(FileVO file, signatureProfileType profile, ArchiveVO archive) {
            // file, profile and archive go out as child elements in this order. The Guid returned
            // has the type that the archive proxy's methods take as docId.
            object[] results = this.Invoke("SignCompressArchive", new object[] {
                        file,
                        profile,
                        archive});
            return ((System.Guid)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://sds.example/sds/service/SignVerifyCompressArchive", RequestNamespace="https://sds.example/sds/service", ResponseNamespace="https://sds.example/sds/service", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Guid SignVerifyCompressArchive(FileVO file, signatureProfileType profile, ArchiveVO archive) {
            object[] results = this.Invoke("SignVerifyCompressArchive", new object[] {
                        file,
                        profile,
                        archive});
            return ((System.Guid)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://sds.example/sds/service/VerifyCompressArchive", RequestNamespace="https://sds.example/sds/service", ResponseNamespace="https://sds.example/sds/service", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Guid VerifyCompressArchive(FileVO file, verificationLevelType level, ArchiveVO archive) {
            // Takes a verificationLevelType in place of a signature profile; that enum's only
            // member is Live, so every call asks for that level.
            object[] results = this.Invoke("VerifyCompressArchive", new object[] {
                        file,
                        level,
                        archive});
            return ((System.Guid)(results[0]));
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://sds.example/sds/service")]
    public partial class FileVO {
        public string FileName { get; set; }

        /// <summary>
        /// Carried as base64 in the XML, so a 3-byte file takes 4 characters and every file grows
        /// by about a third on the wire.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Data { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://sds.example/sds/service")]
    public partial class ArchiveVO {
        public ArchiveNameType ArchiveName { get; set; }

        /// <summary>
        /// If Document is left null, the XmlSerializer omits the element instead of sending the
        /// type and flags.
        /// </summary>
        public Document Document { get; set; }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://sds.example/sds/service")]
    public partial class Document {
        public DocumentTypeType DocumentType { get; set; }

        public ArchiSigType ArchiSig { get; set; }

        public ArchivableType Archivable { get; set; }
    }

    /// <summary>
    /// Same member as the archive proxy's ArchiveNameType, but a separate type in another XML
    /// namespace, so a value must be converted, for example by name, to cross from one proxy to the
    /// other.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://sds.example/sds/service")]
    public enum ArchiveNameType {
        Invoices,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://sds.example/sds/service")]
    public enum DocumentTypeType {
        Document,
    }

    /// <summary>
    /// These are enums rather than bools, so the XML gets the member names false and true; the @
    /// only lets C# use the keywords as identifiers.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://sds.example/sds/service")]
    public enum ArchiSigType {
        @false,
        @true,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://sds.example/sds/service")]
    public enum ArchivableType {
        @false,
        @true,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://sds.example/sds/service")]
    public enum signatureProfileType {
        /// <summary>
        /// Written to the XML by name, so Simple, Advanced and Qualified must match the service's
        /// spelling; their numeric values play no part.
        /// </summary>
        Simple,
        Advanced,
        Qualified,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://sds.example/sds/service")]
    public enum verificationLevelType {
        Live,
    }
}
