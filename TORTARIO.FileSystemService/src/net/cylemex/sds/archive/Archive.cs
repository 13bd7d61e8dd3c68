/*
 * Client for the archive service's GetDocumentList only. It posts the six arguments in order
 * through the inherited Invoke and casts the first result to an array of FileVO3, whose Data
 * arrives as base64. No constructor assigns Url, so a caller must set it before the first call.
 */
namespace TORTARIO.FileSystemService.net.cylemex.sds.archive {
    [System.Web.Services.WebServiceBindingAttribute(Name="ArchiveSoap", Namespace="http://cylemex.net/Archive.Export")]
    public partial class Archive : System.Web.Services.Protocols.SoapHttpClientProtocol {
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://cylemex.net/Archive.Export/GetDocumentList", RequestNamespace="http://cylemex.net/Archive.Export", ResponseNamespace="http://cylemex.net/Archive.Export", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FileVO3[] GetDocumentList(System.Guid docId, ArchiveNameType archiveName, DocumentTypeType documentType, int pageSize, int startPos, bool retrieveContent) {
            object[] results = this.Invoke("GetDocumentList", new object[] {
                        docId,
                        archiveName,
                        documentType,
                        pageSize,
                        startPos,
                        retrieveContent});
            // A result of another type throws InvalidCastException here; a null result passes
            // through as null.
            return ((FileVO3[])(results[0]));
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://cylemex.net/Archive.Export")]
    public partial class FileVO3 {
        public string SysObjectID { get; set; }

        public string FileName { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Data { get; set; }
    }

    /// <summary>
    /// Written by member name; the receiver namespace has its own ArchiveNameType, which is a
    /// separate type.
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
}
