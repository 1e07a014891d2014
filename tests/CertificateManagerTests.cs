/*
 * Checks CertificateManager against LocalMachine stores and the PKCS#12 and .cer files in the Data
 * folder. It covers thumbprint lookups in stores and key store files, and the cache that makes
 * repeated and concurrent lookups return one instance. It also covers installs into TrustedPeople
 * or a store given by number, and which private certificates are read from TrustedPeople and in
 * what order. Certificates a test adds are removed through RemoveFromStore, whose result also
 * serves as the check that an install landed.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Dorvafen.ScriptExchange.Common.Certificates;
using Xunit;

namespace Dorvafen.ScriptExchange.Common.Tests
{
    /// <summary>
    /// Runs against Mono's LocalMachine stores, one test at a time; each test removes what it adds.
    /// </summary>
    [Collection("Certificate stores")]
    public class CertificateManagerTests
    {
        #region PROPERTIES

        /// <summary>
        /// Password of all three .pfx files; c.cer is read without one.
        /// </summary>
        const string Password = "keystore-password";
        /// <summary>
        /// A and B are both in keystore.pfx and B alone in b.pfx; C is in c.cer and D in d.pfx, and
        /// lookups use D as a thumbprint the store does not hold.
        /// </summary>
        const string ThumbprintA = "AD0947793A34629ECBF0DC7F3F9B40865A7A1086";
        const string ThumbprintB = "57775BE265159211A2AAE774DEC33A6E0D1F0245";
        const string ThumbprintC = "5E419AD40ECCDAA0FEA678FF3C6C577B31B4AEE8";
        const string ThumbprintD = "C92EC86A8A57B7B0C8386CAA3CC4A7606636E2B3";

        #endregion PROPERTIES

        #region TESTS

        [Fact]
        public void GetCertificate_FindsStoreCertificateByThumbprintInAnyFormat_ThenServesItFromCache()
        {
            // C is removed in finally before the asserts, so the later lookup by the plain
            // thumbprint can only be answered from the cache.
            X509Certificate2 certificateC = new X509Certificate2(DataFile("c.cer"));
            AddToStore(StoreName.My, certificateC);
            X509Certificate2 found;
            try
            {
                // Lowercase with spaces and colons; the lookup must still match it to the
                // uppercase thumbprint.
                found = CertificateManager.GetCertificate("5e 41 9a d4:0e:cc da a0 fe a6 78 ff 3c 6c 57 7b 31 b4 ae e8", StoreName.My, StoreLocation.LocalMachine);
            }
            finally
            {
                RemoveFromStore(StoreName.My, ThumbprintC);
            }

            Assert.Equal(ThumbprintC, found.Thumbprint);
            // Same instance although C has already left the store, so the first result was cached.
            Assert.Same(found, CertificateManager.GetCertificate(ThumbprintC, StoreName.My, StoreLocation.LocalMachine));
            Assert.Null(CertificateManager.GetCertificate(ThumbprintD, StoreName.My, StoreLocation.LocalMachine));
        }

        [Fact]
        public void GetCertificate_LoadsAKeyStoreCertificateOnce_WhenThreadsAskForItTogether()
        {
            Barrier barrier = new Barrier(8);
            // The barrier releases all eight lookups at once, so any race in loading shows up as
            // differing instances. LongRunning gives each lookup its own thread, since otherwise
            // the barrier would wait forever for tasks a small pool has not yet started.
            Task<X509Certificate2>[] lookups = Enumerable.Range(0, 8).Select(i => Task.Factory.StartNew(() =>
            {
                barrier.SignalAndWait();
                return CertificateManager.GetCertificate(ThumbprintB, DataFile("b.pfx"), Password);
            }, TaskCreationOptions.LongRunning)).ToArray();

            X509Certificate2[] found = lookups.Select(t => t.Result).ToArray();
            Assert.All(found, c => Assert.Same(found[0], c));
        }

        [Fact]
        public void KeyStore_ListsBothCertificates_FindsOneByThumbprint_AndRefusesAWrongPassword()
        {
            X509Certificate2[] certificates = CertificateManager.GetPKICertificates(DataFile("keystore.pfx"), Password);
            // Sorted descending for a fixed order, which puts A's thumbprint before B's.
            Assert.Equal(new[] { ThumbprintA, ThumbprintB }, certificates.Select(c => c.Thumbprint).OrderByDescending(t => t));

            X509Certificate2 certificateA = CertificateManager.GetCertificate(ThumbprintA.ToLower(), DataFile("keystore.pfx"), Password);
            Assert.Equal("CN=Dorvafen Test A", certificateA.Subject);
            Assert.True(certificateA.HasPrivateKey);
            Assert.Null(CertificateManager.GetCertificate(ThumbprintD, DataFile("keystore.pfx"), Password));

            // ThrowsAny also accepts any subclass the platform throws for a wrong password.
            Assert.ThrowsAny<CryptographicException>(() => CertificateManager.GetPKICertificates(DataFile("keystore.pfx"), "wrong-password"));
        }

        [Fact]
        public void InstallWindowsCertificate_PutsACerFileIntoTrustedPeople()
        {
            CertificateManager.InstallWindowsCertificate(DataFile("c.cer"));

            // A true result both confirms that C landed in TrustedPeople and removes it.
            Assert.True(RemoveFromStore(StoreName.TrustedPeople, ThumbprintC));
        }

        [Fact]
        public void InstallWindowsCertificate_PutsAKeyStoreIntoTrustedPeople_AndReturnsItsCertificate()
        {
            X509Certificate2 installed = CertificateManager.InstallWindowsCertificate(DataFile("b.pfx"), Password);
            Assert.Equal(ThumbprintB, installed.Thumbprint);
            Assert.True(installed.HasPrivateKey);
            Assert.True(RemoveFromStore(StoreName.TrustedPeople, ThumbprintB));

            Assert.Equal(ThumbprintB, CertificateManager.InstallWindowsCertificateGetThumbPrint(DataFile("b.pfx"), Password));
            Assert.True(RemoveFromStore(StoreName.TrustedPeople, ThumbprintB));
        }

        [Fact]
        public void InstallWindowsCertificate_PutsACerFileIntoTheNumberedStore()
        {
            // The store is given as the StoreName value cast to int; the last check shows C did
            // not also go to TrustedPeople.
            CertificateManager.InstallWindowsCertificate((int)StoreName.AddressBook, DataFile("c.cer"));

            Assert.True(RemoveFromStore(StoreName.AddressBook, ThumbprintC));
            Assert.False(RemoveFromStore(StoreName.TrustedPeople, ThumbprintC));
        }

        [Fact]
        public void GetPrivateCertificatesFromWindowsStore_KeepsValidCertificatesWithAKey_LatestExpiryFirst()
        {
            X509Certificate2Collection keyStore = new X509Certificate2Collection();
            keyStore.Import(DataFile("keystore.pfx"), Password, X509KeyStorageFlags.Exportable);
            // Only one certificate in keystore.pfx has a key, and Single takes it as A.
            X509Certificate2 certificateA = keyStore.Cast<X509Certificate2>().Single(c => c.HasPrivateKey);
            X509Certificate2 certificateB = new X509Certificate2(DataFile("b.pfx"), Password, X509KeyStorageFlags.Exportable);
            X509Certificate2 certificateC = new X509Certificate2(DataFile("c.cer"));
            // All key-bearing certificates load as Exportable because PersistPrivateKey exports
            // their private parameters.
            X509Certificate2 expiredD = new X509Certificate2(DataFile("d.pfx"), Password, X509KeyStorageFlags.Exportable);
            X509Certificate2[] withKeys = { certificateA, certificateB, expiredD };
            RSACryptoServiceProvider[] keys = withKeys.Select(PersistPrivateKey).ToArray();
            try
            {
                foreach (X509Certificate2 certificate in new[] { certificateA, certificateC, expiredD, certificateB })
                {
                    AddToStore(StoreName.TrustedPeople, certificate);
                }

                X509Certificate2Collection found = CertificateManager.GetPrivateCertificatesFromWindowsStore();

                // C has no key and D is expired, so only B and A are expected, with B first.
                Assert.Equal(new[] { ThumbprintB, ThumbprintA }, found.Cast<X509Certificate2>().Select(c => c.Thumbprint));
            }
            finally
            {
                foreach (string thumbprint in new[] { ThumbprintA, ThumbprintB, ThumbprintC, ThumbprintD })
                {
                    RemoveFromStore(StoreName.TrustedPeople, thumbprint);
                }
                foreach (RSACryptoServiceProvider key in keys)
                {
                    // Clearing with persistence turned off deletes the key containers from the
                    // machine key store.
                    key.PersistKeyInCsp = false;
                    key.Clear();
                }
            }
        }

        #endregion TESTS

        #region PRIVATE METHODS

        static string DataFile(string name)
        {
            // Data files are expected in a Data folder beside the test assembly.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", name);
        }

        static void AddToStore(StoreName storeName, X509Certificate2 certificate)
        {
            X509Store store = new X509Store(storeName, StoreLocation.LocalMachine);
            store.Open(OpenFlags.ReadWrite);
            store.Add(certificate);
            store.Close();
        }

        /// <summary>
        /// Removes the certificate and tells whether the store held it.
        /// </summary>
        static bool RemoveFromStore(StoreName storeName, string thumbprint)
        {
            X509Store store = new X509Store(storeName, StoreLocation.LocalMachine);
            store.Open(OpenFlags.ReadWrite);
            // validOnly is false, so expired certificates such as D are found and removed too.
            X509Certificate2Collection found = store.Certificates.Find(X509FindType.FindByThumbprint, thumbprint, false);
            store.RemoveRange(found);
            store.Close();
            return found.Count > 0;
        }

        /// <summary>
        /// Mono attaches a private key to a store certificate only when the key is persisted in
        /// its machine key store, in the container named after the certificate's hash.
        /// </summary>
        static RSACryptoServiceProvider PersistPrivateKey(X509Certificate2 certificate)
        {
            // BitConverter gives dash-separated hex, and dropping the dashes makes the container
            // name.
            string container = BitConverter.ToString(new Mono.Security.X509.X509Certificate(certificate.RawData).Hash).Replace("-", "");
            RSACryptoServiceProvider key = new RSACryptoServiceProvider(new CspParameters { KeyContainerName = container, Flags = CspProviderFlags.UseMachineKeyStore });
            // Set before the import so the imported key is written to the container and stays
            // there.
            key.PersistKeyInCsp = true;
            key.ImportParameters(((RSA)certificate.PrivateKey).ExportParameters(true));
            return key;
        }

        #endregion PRIVATE METHODS
    }
}
