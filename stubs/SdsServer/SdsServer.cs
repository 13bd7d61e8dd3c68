// Stand-in for the SDS signature and archive server (receiver and archive web services), which
// this machine lacks. A small SOAP 1.1 document/literal server on 127.0.0.1 for the operations
// that the sample and the FileSystemService call. It stores each submitted file compressed under
// a new document GUID and signs it with a key of its own (RSA-SHA256).
// Usage: SdsServer.exe [port] [processing delay in seconds]
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace SdsStandIn
{
    class Document
    {
        public string FileName;
        public byte[] Compressed;
        public byte[] Signature;
        public DateTime Stored;
    }

    class SdsServer
    {
        const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        const string ReceiverNs = "https://sds.example/sds/service";
        const string ArchiveNs = "http://cylemex.net/Archive.Export";
        const string Version = "SDS stand-in 1.0";

        readonly Dictionary<Guid, Document> documents = new Dictionary<Guid, Document>();
        readonly RSACryptoServiceProvider key = new RSACryptoServiceProvider(2048);
        readonly TimeSpan delay;

        SdsServer(TimeSpan delay)
        {
            this.delay = delay;
        }

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8731;
            double delay = args.Length > 1 ? double.Parse(args[1]) : 0;
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("SDS stand-in listening on http://127.0.0.1:{0}/", port);
            new SdsServer(TimeSpan.FromSeconds(delay)).Serve(listener);
        }

        void Serve(HttpListener listener)
        {
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                int status = 200;
                string body;
                try
                {
                    XDocument request = XDocument.Load(context.Request.InputStream);
                    XElement call = request.Root.Element(XName.Get("Body", SoapNs)).Elements().First();
                    Console.WriteLine("{0:T} {1}", DateTime.Now, call.Name.LocalName);
                    body = Envelope(Dispatch(call));
                }
                catch (Exception ex)
                {
                    status = 500;
                    body = Envelope(new XElement(XName.Get("Fault", SoapNs),
                        new XElement("faultcode", "soap:Server"),
                        new XElement("faultstring", ex.Message)));
                }
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                context.Response.StatusCode = status;
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        static string Envelope(XElement content)
        {
            XElement envelope = new XElement(XName.Get("Envelope", SoapNs),
                new XAttribute(XNamespace.Xmlns + "soap", SoapNs),
                new XElement(XName.Get("Body", SoapNs), content));
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + envelope.ToString(SaveOptions.DisableFormatting);
        }

        static string Arg(XElement call, string name)
        {
            XElement e = call.Elements().FirstOrDefault(x => x.Name.LocalName == name);
            if (e == null)
                throw new ArgumentException("missing " + name);
            return e.Value;
        }

        XElement Dispatch(XElement call)
        {
            XNamespace ns = call.Name.Namespace;
            string op = call.Name.LocalName;
            object result;
            switch (op)
            {
                case "GetServerTime":
                    result = XmlConvert.ToString(DateTime.Now, XmlDateTimeSerializationMode.Local);
                    break;
                case "GetServiceVersion":
                    result = Version;
                    break;
                case "SignCompressArchive":
                case "SignVerifyCompressArchive":
                case "VerifyCompressArchive":
                    XElement file = call.Elements().First(x => x.Name.LocalName == "file");
                    result = Store(Arg(file, "FileName"), Convert.FromBase64String(Arg(file, "Data"))).ToString();
                    break;
                case "GetSignature":
                    result = Entry(ns, new Guid(Arg(call, "docId")), 1);
                    break;
                case "GetVerification":
                    result = Entry(ns, new Guid(Arg(call, "docId")), 2);
                    break;
                case "GetDocumentList":
                    {
                        Guid id = new Guid(Arg(call, "docId"));
                        bool content = XmlConvert.ToBoolean(Arg(call, "retrieveContent"));
                        int size = int.Parse(Arg(call, "pageSize"));
                        int start = int.Parse(Arg(call, "startPos"));
                        result = Entries(Find(id), id).Skip(start).Take(size).Select(e => FileVO3(ns, "FileVO3", e, content)).ToArray();
                        break;
                    }
                case "GetDocument":
                    {
                        string[] parts = Arg(call, "sysObjectID").Split(':');
                        result = Entry(ns, new Guid(parts[0]), int.Parse(parts[1]));
                        break;
                    }
                default:
                    throw new NotSupportedException("unknown operation " + op);
            }
            XElement r = new XElement(ns + (op + "Result"), result);
            return new XElement(ns + (op + "Response"), r);
        }

        Guid Store(string fileName, byte[] data)
        {
            Document doc = new Document();
            doc.FileName = fileName;
            doc.Stored = DateTime.Now;
            doc.Signature = key.SignData(data, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            using (MemoryStream ms = new MemoryStream())
            {
                using (GZipStream zip = new GZipStream(ms, CompressionMode.Compress))
                    zip.Write(data, 0, data.Length);
                doc.Compressed = ms.ToArray();
            }
            Guid id = Guid.NewGuid();
            lock (documents)
                documents[id] = doc;
            return id;
        }

        /// <summary>
        /// The stored document; unknown and not yet processed ones answer "no documents".
        /// </summary>
        Document Find(Guid id)
        {
            Document doc;
            lock (documents)
                documents.TryGetValue(id, out doc);
            if (doc == null || DateTime.Now - doc.Stored < delay)
                throw new KeyNotFoundException("no documents found for " + id);
            return doc;
        }

        /// <summary>
        /// A document's entries: the file, its signature and its verification report.
        /// </summary>
        Tuple<string, string, byte[]>[] Entries(Document doc, Guid id)
        {
            byte[] data;
            using (GZipStream zip = new GZipStream(new MemoryStream(doc.Compressed), CompressionMode.Decompress))
            using (MemoryStream ms = new MemoryStream())
            {
                zip.CopyTo(ms);
                data = ms.ToArray();
            }
            bool valid = key.VerifyData(data, doc.Signature, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            string report = string.Format("Document: {0}\r\nSize: {1} bytes\r\nSHA-256: {2}\r\nSignature: RSA-SHA256, {3}\r\nVerified: {4:u}\r\n",
                doc.FileName, data.Length, BitConverter.ToString(SHA256.Create().ComputeHash(data)).Replace("-", ""),
                valid ? "valid" : "INVALID", DateTime.UtcNow);
            return new[]
            {
                Tuple.Create(id + ":0", doc.FileName, data),
                Tuple.Create(id + ":1", doc.FileName + ".sig", doc.Signature),
                Tuple.Create(id + ":2", doc.FileName + ".verification.txt", Encoding.UTF8.GetBytes(report)),
            };
        }

        /// <summary>
        /// One entry with its content, as the children of a FileVO3 result.
        /// </summary>
        IEnumerable<XElement> Entry(XNamespace ns, Guid id, int index)
        {
            return FileVO3(ns, "FileVO3", Entries(Find(id), id)[index], true).Elements();
        }

        static XElement FileVO3(XNamespace ns, string name, Tuple<string, string, byte[]> entry, bool content)
        {
            XElement e = new XElement(ns + name,
                new XElement(ns + "SysObjectID", entry.Item1),
                new XElement(ns + "FileName", entry.Item2));
            if (content)
                e.Add(new XElement(ns + "Data", Convert.ToBase64String(entry.Item3)));
            return e;
        }
    }
}
