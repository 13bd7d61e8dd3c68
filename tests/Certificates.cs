using System.IO;
using System.Security.Cryptography.X509Certificates;

namespace TORTARIO.Tests
{
    /// <summary>
    /// The stand-in CA and client certificate of stubs/make-certs.sh, made for the tests.
    /// </summary>
    static class Certificates
    {
        public const string Password = "tortario";
        public static readonly string Pfx = Path.Combine(TestEnv.BinDir, "client.pfx");

        static bool made;

        /// <summary>Makes a new CA and client certificate once a test run, so that Mono trusts the CA.</summary>
        public static void Make()
        {
            if (made)
                return;
            made = true;
            TestEnv.Run("bash", "\"" + Path.Combine(TestEnv.BinDir, "..", "..", "stubs", "make-certs.sh") + "\" \"" + TestEnv.BinDir + "\"");
        }

        /// <summary>The client certificate, as the programs take it: without its private key.</summary>
        public static X509Certificate2 Client()
        {
            Make();
            return new X509Certificate2(new X509Certificate2(Pfx, Password).Export(X509ContentType.Cert));
        }

        /// <summary>Adds the client certificate to LocalMachine\My, as an import does.</summary>
        public static X509Certificate2 Import()
        {
            Make();
            X509Certificate2 cert = new X509Certificate2(Pfx, Password, X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.PersistKeySet);
            X509Store store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
            store.Open(OpenFlags.ReadWrite);
            store.Add(cert);
            store.Close();
            return cert;
        }
    }
}
