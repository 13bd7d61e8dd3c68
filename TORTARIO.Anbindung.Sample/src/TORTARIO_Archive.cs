using System;
using System.Security.Cryptography.X509Certificates;
using System.Net;
using TORTARIO.Anbindung.Sample.ArchiveService;

namespace TORTARIO.Anbindung.Sample
{
    /// <summary>
    /// Wraps the archive web service in the same way as TORTARIO_Receiver: a new Archive proxy for each
    /// call, with the optional proxy and the client certificate.
    /// </summary>
    public class TORTARIO_Archive
    {
        readonly X509Certificate2 _serviceCert;
        readonly WebProxy _webProxy;

        public TORTARIO_Archive(X509Certificate2 serviceCert, WebProxy webProxy)
        {
            _serviceCert = serviceCert;
            _webProxy = webProxy;
        }

        /// <summary>
        /// Leaves the web proxy null, so calls go out over the default route.
        /// </summary>
        public TORTARIO_Archive(X509Certificate2 serviceCert)
        {
            _serviceCert = serviceCert;
        }

        public X509Certificate2 ServiceCert
        {
             get { return _serviceCert; }
        }

        public WebProxy WebProxy
        {
            get { return _webProxy; }
        }

        public FileVO3 GetDocument(FileVO3 file)
        {
            using (Archive archive = new Archive())
            {
                if (WebProxy != null)
                {
                    // Setze Proxy
                    archive.Proxy = WebProxy;
                }
                // Setze das Service - Zertifikat (inklusive der privaten Schluessel)
                archive.ClientCertificates.Add(ServiceCert);

                // Only SysObjectID is read from the passed file; the lookup is always in Invoices
                // as a Document.
                return archive.GetDocument(file.SysObjectID, ArchiveNameType.Invoices, DocumentTypeType.Document);
            }
        }

        public FileVO3[] GetDocumentList(Guid docId, bool retrieveContent)
        {
            using (Archive archive = new Archive())
            {
                if (WebProxy != null)
                {
                    // Setze Proxy
                    archive.Proxy = WebProxy;
                }
                // Setze das Service - Zertifikat (inklusive der privaten Schluessel)
                archive.ClientCertificates.Add(ServiceCert);

                // Asks for at most 20 entries starting at position 0, so a document with more
                // entries comes back cut short. retrieveContent decides whether file content is
                // included.
                return archive.GetDocumentList(docId, ArchiveNameType.Invoices, DocumentTypeType.Document, 20, 0, retrieveContent);
            }
        }

        public DateTime GetServerTime()
        {
            using (Archive archive = new Archive())
            {
                if (WebProxy != null)
                {
                    // Setze Proxy
                    archive.Proxy = WebProxy;
                }
                // Setze das Service - Zertifikat (inklusive der privaten Schluessel)
                archive.ClientCertificates.Add(ServiceCert);
                return archive.GetServerTime();
            }
        }

        public string GetServiceVersion()
        {
            using (Archive archive = new Archive())
            {
                if (WebProxy != null)
                {
                    // Setze Proxy
                    archive.Proxy = WebProxy;
                }
                // Setze das Service - Zertifikat (inklusive der privaten Schluessel)
                archive.ClientCertificates.Add(ServiceCert);
                return archive.GetServiceVersion();
            }
        }

        /// <summary>
        /// docId is the Guid returned by one of the TORTARIO_Receiver archive calls.
        /// </summary>
        public FileVO3 GetSignature(Guid docId)
        {
            using (Archive archive = new Archive())
            {
                if (WebProxy != null)
                {
                    // Setze Proxy
                    archive.Proxy = WebProxy;
                }
                // Setze das Service - Zertifikat (inklusive der privaten Schluessel)
                archive.ClientCertificates.Add(ServiceCert);

                return archive.GetSignature(docId, ArchiveNameType.Invoices, DocumentTypeType.Document);
            }
        }

        public FileVO3 GetVerification(Guid docId)
        {
            using (Archive archive = new Archive())
            {
                if (WebProxy != null)
                {
                    // Setze Proxy
                    archive.Proxy = WebProxy;
                }
                // Setze das Service - Zertifikat (inklusive der privaten Schluessel)
                archive.ClientCertificates.Add(ServiceCert);

                // Uses the same fixed Invoices archive and Document type as the other lookups, so
                // documents stored elsewhere are not found here.
                return archive.GetVerification(docId, ArchiveNameType.Invoices, DocumentTypeType.Document);
            }
        }
    }
}
