/*
 * Wraps the receiver web service so that each public method opens a new Receiver proxy, applies
 * the optional WebProxy, adds the service certificate, makes one call and disposes the proxy. The
 * three upload methods first read the whole file into a FileVO. They also build an ArchiveVO aimed
 * at the Invoices archive, with document type Document and both ArchiSig and Archivable set to
 * false. They then send both and return the Guid the service gives back. Calls share only the
 * certificate and proxy fixed at construction, so they need no particular order.
 */
using System;
using System.Net;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using TORTARIO.Anbindung.Sample.ReceiverService;

namespace TORTARIO.Anbindung.Sample
{
    public class TORTARIO_Receiver
    {
        readonly X509Certificate2 _serviceCert;
        /// <summary>
        /// Null when the one-argument constructor is used; each method then skips setting a proxy
        /// and keeps the Receiver's default.
        /// </summary>
        readonly WebProxy _webProxy;

        public TORTARIO_Receiver(X509Certificate2 serviceCert, WebProxy webProxy)
        {
            _serviceCert = serviceCert;
            _webProxy = webProxy;
        }

        /// <summary>
        /// Leaves _webProxy null, so calls go out without an explicit proxy.
        /// </summary>
        public TORTARIO_Receiver(X509Certificate2 serviceCert)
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

        public DateTime GetServerTime()
        {
            using (Receiver receiver = new Receiver())
            {
                // Proxy and certificate must be applied before the service call, since the request
                // is sent by that call.
                if (WebProxy != null)
                {
                    // Setze Proxy
                    receiver.Proxy = WebProxy;
                }
                // Setze das Service - Zertifikat (inklusive der privaten Schluessel)
                receiver.ClientCertificates.Add(ServiceCert);
                return receiver.GetServerTime();
            }
        }

        public string GetServiceVersion()
        {
            using (Receiver receiver = new Receiver())
            {
                if (WebProxy != null)
                {
                    // Setze Proxy
                    receiver.Proxy = WebProxy;
                }
                // Setze das Service - Zertifikat (inklusive der privaten Schluessel)
                receiver.ClientCertificates.Add(ServiceCert);
                return receiver.GetServiceVersion();
            }
        }

        /// <summary>
        /// The file is read fully into memory before any connection is made, so a missing or
        /// unreadable file throws from File.ReadAllBytes and no request is sent.
        /// </summary>
        public Guid SignCompressArchive(string fileName, signatureProfileType profile)
        {
            // fileName beinhaltet den gesamten Pfad und den Dateinamen
            FileVO fileVO = new FileVO();
            // Only the name part is sent, e.g. C:\in\rg.pdf becomes rg.pdf; the full path is still
            // used for reading.
            fileVO.FileName = Path.GetFileName(fileName);
            // Datei in ein Charstream umwandeln
            fileVO.Data = System.IO.File.ReadAllBytes(fileName);

            // These archive settings are repeated in all three upload methods; a change meant for
            // all of them must be made in each.
            ArchiveVO archive = new ArchiveVO();
            archive.ArchiveName = ArchiveNameType.Invoices;
            archive.Document = new Document();
            archive.Document.DocumentType = DocumentTypeType.Document;
            archive.Document.ArchiSig = ArchiSigType.@false;
            archive.Document.Archivable = ArchivableType.@false;

            using (Receiver receiver = new Receiver())
            {
                if (WebProxy != null)
                {
                    // Setze Proxy
                    receiver.Proxy = WebProxy;
                }
                // Setze das Service - Zertifikat (inklusive der privaten Schluessel)
                receiver.ClientCertificates.Add(ServiceCert);

                // Proxy and certificate set above belong only to this Receiver instance, which is
                // disposed once the Guid comes back.
                return receiver.SignCompressArchive(fileVO, profile, archive);
            }
        }

        /// <summary>
        /// Builds the same request as SignCompressArchive and differs only in the service operation
        /// it calls.
        /// </summary>
        public Guid SignVerifyCompressArchive(string fileName, signatureProfileType profile)
        {
            // fileName beinhaltet den gesamten Pfad und den Dateinamen
            FileVO fileVO = new FileVO();
            fileVO.FileName = Path.GetFileName(fileName);
            // Datei in ein Charstream umwandeln
            fileVO.Data = System.IO.File.ReadAllBytes(fileName);

            ArchiveVO archive = new ArchiveVO();
            archive.ArchiveName = ArchiveNameType.Invoices;
            archive.Document = new Document();
            archive.Document.DocumentType = DocumentTypeType.Document;
            archive.Document.ArchiSig = ArchiSigType.@false;
            archive.Document.Archivable = ArchivableType.@false;

            using (Receiver receiver = new Receiver())
            {
                if (WebProxy != null)
                {
                    // Setze Proxy
                    receiver.Proxy = WebProxy;
                }
                // Setze das Service - Zertifikat (inklusive der privaten Schluessel)
                receiver.ClientCertificates.Add(ServiceCert);

                return receiver.SignVerifyCompressArchive(fileVO, profile, archive);
            }
        }

        /// <summary>
        /// Builds the same FileVO and ArchiveVO as the two signing methods.
        /// </summary>
        public Guid VerifyCompressArchive(string fileName, signatureProfileType profile)
        {
            // fileName beinhaltet den gesamten Pfad und den Dateinamen
            FileVO fileVO = new FileVO();
            fileVO.FileName = Path.GetFileName(fileName);
            // Datei in ein Charstream umwandeln
            fileVO.Data = System.IO.File.ReadAllBytes(fileName);

            ArchiveVO archive = new ArchiveVO();
            archive.ArchiveName = ArchiveNameType.Invoices;
            archive.Document = new Document();
            archive.Document.DocumentType = DocumentTypeType.Document;
            archive.Document.ArchiSig = ArchiSigType.@false;
            archive.Document.Archivable = ArchivableType.@false;

            using (Receiver receiver = new Receiver())
            {
                if (WebProxy != null)
                {
                    // Setze Proxy
                    receiver.Proxy = WebProxy;
                }
                // Setze das Service - Zertifikat (inklusive der privaten Schluessel)
                receiver.ClientCertificates.Add(ServiceCert);

                // The verification level is fixed to Live here.
                return receiver.VerifyCompressArchive(fileVO, verificationLevelType.Live, archive);
            }
        }
    }
}
