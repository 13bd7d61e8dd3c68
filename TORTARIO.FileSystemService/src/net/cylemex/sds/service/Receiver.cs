/*
 * Client for the receiver service's SignCompressArchive only. It posts file, profile and archive
 * in that order through the inherited Invoke and returns the Guid from the reply. Url is not set
 * here, so it must be assigned before calling.
 */
namespace TORTARIO.FileSystemService.net.cylemex.sds.service {
    [System.Web.Services.WebServiceBindingAttribute(Name="ReceiverSoap", Namespace="https://sds.example/sds/service")]
    public partial class Receiver : System.Web.Services.Protocols.SoapHttpClientProtocol {
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://sds.example/sds/service/SignCompressArchive", RequestNamespace="https://sds.example/sds/service", ResponseNamespace="https://sds.example/sds/service", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Guid SignCompressArchive(FileVO file, signatureProfileType profile, ArchiveVO archive) {
            object[] results = this.Invoke("SignCompressArchive", new object[] {
                        file,
                        profile,
                        archive});
            // The unboxing cast needs a Guid in results[0]; a value of any other type throws
            // InvalidCastException.
            return ((System.Guid)(results[0]));
        }
    }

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
    /// The @ only lets C# name the members false and true; the XmlSerializer writes them as those
    /// words.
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

    /// <summary>
    /// Chosen by name in the XML, so Simple, Advanced and Qualified must match the service's
    /// values.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://sds.example/sds/service")]
    public enum signatureProfileType {
        Simple,
        Advanced,
        Qualified,
    }
}
