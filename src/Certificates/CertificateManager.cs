/*
 * Hands out certificates by thumbprint from a static cache, filling it from either a Windows
 * certificate store or a path-and-password store through the two internal managers, and passes
 * installs and listings straight to the Windows manager. Both public GetCertificate overloads
 * funnel into the private one, which normalises the thumbprint and then, under a single lock,
 * checks the cache and on a miss loads and adds. The cache is keyed only by normalised thumbprint,
 * so once a certificate is cached, later calls with the same thumbprint get it back whichever
 * store they name. Nothing is ever removed from the cache.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using Dorvafen.ScriptExchange.Common.Exceptions;
using System.Collections.Generic;
using System.Linq;

namespace Dorvafen.ScriptExchange.Common.Certificates
{
    public static class CertificateManager
    {
        #region PROPERTIES

        /// <summary>
        /// This cache has the below mentioned structure
        /// <Key<Thumbprint>, Value<X509certificate>>
        /// </summary>
        private static Dictionary<string, X509Certificate2> _certificates;
        /// <summary>
        /// Held while the cache is read, loaded and added to, so threads that ask for the same
        /// thumbprint together load it once and add it once.
        /// </summary>
        private static readonly object _certificatesLock = new object();
        /// <summary>
        /// Created on first use; in the code here it is read only inside the lock in
        /// GetCertificate.
        /// </summary>
        private static Dictionary<string, X509Certificate2> Certificates
        {
            get
            {
                if (_certificates == null)
                {
                    _certificates = new Dictionary<string, X509Certificate2>();
                }

                return _certificates;
            }
        }

        #endregion PROPERTIES

        #region METHODS

        public static X509Certificate2 GetCertificate(string thumbprint, StoreName storeName, StoreLocation storeLocation)
        {
            return GetCertificate(thumbprint, CertificateStoreType.WindowsStore, null, null, storeName, storeLocation);
        }

        public static X509Certificate2 GetCertificate(string thumbprint, string storePath, string storePassword)
        {
            return GetCertificate(thumbprint, CertificateStoreType.PKIStore, storePath, storePassword);
        }

        public static X509Certificate2[] GetPKICertificates(string pkistorelocation, string pkistorepassword)
        {
            // The using block disposes the PsiCertificateManager only after ListPsiCertificates
            // has returned the array.
            using (PsiCertificateManager psiCertificateManager = new PsiCertificateManager(pkistorelocation, pkistorepassword))
            {
                return psiCertificateManager.ListPsiCertificates();
            }
        }

        static X509Certificate2 GetCertificate(string thumbprint, CertificateStoreType storeType, string pkiStorePath, string pkiStorePassword, StoreName? windowsStoreName = null, StoreLocation? windowsStoreLocation = null)
        {
            // Example: "ab:cd 12" becomes "ABCD12", so differently written forms of one thumbprint
            // hit the same cache entry.
            thumbprint = FormatThumbprint(thumbprint);

            X509Certificate2 certificate;

            lock (_certificatesLock)
            {
                // Scans every entry rather than using the dictionary's key lookup; at most one
                // entry can match because the keys are unique.
                var certQuery = from c in Certificates
                                where c.Key == thumbprint
                                select c;

                // On a miss, load from the requested store and cache what it finds under its own
                // normalised thumbprint.
                if (certQuery.Count() == 0)
                {
                    switch (storeType)
                    {
                        case CertificateStoreType.PKIStore:
                            certificate = PKICertificateManager.GetCertificateFromPKIStore(thumbprint, pkiStorePath, pkiStorePassword);
                            break;

                        case CertificateStoreType.WindowsStore:
                            // windowsStoreName and windowsStoreLocation have values here because
                            // the only caller that chooses WindowsStore passes both; a null would
                            // make .Value throw InvalidOperationException.
                            certificate = WindowsCertificateManager.GetCertificateFromWindowsStore(thumbprint, windowsStoreName.Value, windowsStoreLocation.Value);
                            break;

                        default:
                            // Neither public overload passes any other store type; this case
                            // yields null, which is not cached.
                            certificate = null;
                            break;
                    }
                    // The key comes from the loaded certificate, not from the argument, and is
                    // normalised the same way the lookup key is. A thumbprint that the store does not
                    // hold gives null, which is returned and not cached.
                    if (certificate != null)
                    {
                        Certificates.Add(FormatThumbprint(certificate.Thumbprint), certificate);
                    }
                }
                else
                {
                    certificate = certQuery.First().Value;
                }
            }
            return certificate;
        }

        static string FormatThumbprint(string thumbprint)
        {
            // ToUpper follows the current culture; a null thumbprint throws NullReferenceException
            // here, before the lock is taken.
            thumbprint = thumbprint.ToUpper();
            thumbprint = thumbprint.Replace(" ", "").Replace(":", "");
            return thumbprint;
        }

        public static void InstallWindowsCertificate(string certificateFileName)
        {
            WindowsCertificateManager.InstallCertificate(certificateFileName);
        }

        public static X509Certificate2 InstallWindowsCertificate(string certificateFileName, string password)
        {
            return WindowsCertificateManager.InstallCertificate(certificateFileName, password);
        }

        public static string InstallWindowsCertificateGetThumbPrint(string certificateFileName, string password)
        {
            X509Certificate2 cert = InstallWindowsCertificate(certificateFileName, password);
            // Returned as the certificate reports it, not passed through FormatThumbprint.
            return cert.Thumbprint;
        }

        public static void InstallWindowsCertificate(int storeName, string certificateFileName)
        {
            // The int is cast to StoreName, and the store is opened in LocalMachine.
            WindowsCertificateManager.InstallCertificate(storeName, certificateFileName);
        }

        public static X509Certificate2Collection GetPrivateCertificatesFromWindowsStore()
        {
            return WindowsCertificateManager.GetPrivateCertificatesFromWindowsStore();
        }

        #endregion METHODS
    }
}
