/*
 * Reads certificates from Windows X509 stores and installs them there, mostly in the LocalMachine
 * TrustedPeople store that GetDefaultCertificateStore builds. Each method opens its store, does
 * one find or add, and closes it before returning. A lookup by thumbprint gives a certificate only
 * when exactly one matches. The private-key listing filters for the certificates valid now and
 * sorts them by expiry, latest first.
 */
using System;
using System.Security.Cryptography.X509Certificates;

namespace Dorvafen.ScriptExchange.Common.Certificates
{
    internal static class WindowsCertificateManager
    {

        #region METHODS

        internal static X509Certificate2 GetCertificateFromWindowsStore(string thumbprint, StoreName storeName, StoreLocation storeLocation)
        {
            X509Store store;
            X509Certificate2Collection certificatecollection;
            X509Certificate2 cert = null;

            store = new X509Store(storeName, storeLocation);
            store.Open(OpenFlags.ReadOnly);
            // Because validOnly is false, expired or untrusted certificates still match.
            certificatecollection = store.Certificates.Find(X509FindType.FindByThumbprint, thumbprint, false);

            // Zero matches and more than one match both leave cert null, so an ambiguous
            // thumbprint looks the same as a missing one.
            if (certificatecollection.Count == 1)
            {
                cert = certificatecollection[0];
            }
            store.Close();
            return cert;
        }

        internal static X509Certificate2 GetCertificateFromWindowsStore(string thumbprint)
        {
            return GetCertificateFromWindowsStore(thumbprint, StoreName.TrustedPeople, StoreLocation.LocalMachine);
        }

        static X509Store GetDefaultCertificateStore()
        {
            return new X509Store(StoreName.TrustedPeople, StoreLocation.LocalMachine);
        }

        internal static void InstallCertificate(int storeName, string certificateFileName)
        {
            X509Store mycertStore = GetDefaultCertificateStore(storeName);

            mycertStore.Open(OpenFlags.ReadWrite);
            // Loaded from the file without a password or key storage flags, unlike the password
            // overload.
            X509Certificate2 cert = new X509Certificate2(certificateFileName);
            mycertStore.Add(cert);
            mycertStore.Close();
        }

        static X509Store GetDefaultCertificateStore(int storeName)
        {
            return new X509Store((StoreName)storeName, StoreLocation.LocalMachine);
        }

        internal static X509Certificate2Collection GetPrivateCertificatesFromWindowsStore()
        {
            X509Store mystore = GetDefaultCertificateStore();
            mystore.Open(OpenFlags.ReadOnly);
            // FindByTimeValid with local DateTime.Now keeps the certificates whose validity period
            // covers the present moment; validOnly false skips chain checks.
            X509Certificate2Collection validcertificates = mystore.Certificates.Find(X509FindType.FindByTimeValid, DateTime.Now, false);
            mystore.Close();

            // keep the ones with a private key
            // order by expiry descending
            X509Certificate2Collection privatecertificates = new X509Certificate2Collection();

            foreach (X509Certificate2 certificate in validcertificates)
            {
                if (certificate.HasPrivateKey)
                {
                    // Builds privatecertificates by insertion, so the list stays ordered by
                    // NotAfter, latest first. Example with expiries 9 and 5 held: a 3 is below the
                    // last entry and is appended; a 7 fails against 9, succeeds against 5 and goes
                    // in at index 1, giving 9, 7, 5, 3.
                    if (privatecertificates.Count == 0)
                        privatecertificates.Add(certificate);
                    else
                    {
                        int count = privatecertificates.Count;
                        X509Certificate2 lastcertificate = privatecertificates[count - 1];

                        if (certificate.NotAfter < lastcertificate.NotAfter)
                            privatecertificates.Add(certificate);
                        else
                        {
                            for (int i = 0; i < privatecertificates.Count; i++)
                            {
                                // Reaching this loop means the new expiry is at least the last
                                // entry's, so the test holds by the final index at the latest and
                                // every certificate is placed; an equal expiry goes ahead of the
                                // existing one.
                                if (certificate.NotAfter >= privatecertificates[i].NotAfter)
                                {
                                    privatecertificates.Insert(i, certificate);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return privatecertificates;
        }

        #endregion METHODS

        #region PRIVATE METHODS

        internal static void InstallCertificate(string certificateFileName)
        {
            X509Certificate2 cert;
            X509Store mycertStore = GetDefaultCertificateStore();

            mycertStore.Open(OpenFlags.ReadWrite);
            cert = new X509Certificate2(certificateFileName);
            mycertStore.Add(cert);
            mycertStore.Close();
        }

        internal static X509Certificate2 InstallCertificate(string certificateFileName, string password)
        {
            X509Certificate2 cert;
            X509Store mycertStore = GetDefaultCertificateStore();

            mycertStore.Open(OpenFlags.ReadWrite);
            // PersistKeySet keeps the private key after the certificate object is released, so the
            // installed certificate stays usable. MachineKeySet keeps it in the machine's key store,
            // as the store is LocalMachine's, so other accounts and services can use it.
            // Exportable lets the key be exported again later.
            cert = new X509Certificate2(certificateFileName, password, X509KeyStorageFlags.Exportable | X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.PersistKeySet);
            mycertStore.Add(cert);
            mycertStore.Close();

            // The object returned is the one just added; InstallWindowsCertificateGetThumbPrint
            // reads its Thumbprint.
            return cert;
        }

        #endregion PRIVATE METHODS
    }
}
