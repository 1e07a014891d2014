using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.Pkcs;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Security;

namespace Dorvafen.ScriptExchange.Common.Certificates
{
    /// <summary>
    /// Reads the certificates of a password-protected PKCS#12 key store file.
    /// </summary>
    internal class PsiCertificateManager : IDisposable
    {
        #region PROPERTIES

        /// <summary>
        /// The certificates loaded from the key store; null once disposed.
        /// </summary>
        private X509Certificate2Collection _certificates;

        #endregion PROPERTIES

        /// <summary>
        /// Loads the key store through the platform's loader, so a wrong password or a missing file
        /// fails as it fails and a certificate with a private key comes with it. Mono's loader keeps
        /// only one certificate of the file, so the others are added from the file's certificate
        /// bags.
        /// </summary>
        internal PsiCertificateManager(string storePath, string storePassword)
        {
            _certificates = new X509Certificate2Collection();
            _certificates.Import(storePath, storePassword, X509KeyStorageFlags.Exportable);

            foreach (byte[] rawData in ReadCertificateBags(storePath, storePassword))
            {
                X509Certificate2 certificate = new X509Certificate2(rawData);
                if (FindPsiCertificateByThumbprint(certificate.Thumbprint) == null)
                {
                    _certificates.Add(certificate);
                }
            }
        }

        #region METHODS

        internal X509Certificate2[] ListPsiCertificates()
        {
            X509Certificate2[] certificates = new X509Certificate2[_certificates.Count];
            _certificates.CopyTo(certificates, 0);
            return certificates;
        }

        /// <summary>
        /// Returns the certificate with the given thumbprint, or null when the store has none.
        /// </summary>
        internal X509Certificate2 FindPsiCertificateByThumbprint(string thumbprint)
        {
            foreach (X509Certificate2 certificate in _certificates)
            {
                if (string.Equals(certificate.Thumbprint, thumbprint, StringComparison.OrdinalIgnoreCase))
                {
                    return certificate;
                }
            }
            return null;
        }

        /// <summary>
        /// Releases the loaded store; the certificates already handed out stay usable.
        /// </summary>
        public void Dispose()
        {
            _certificates = null;
        }

        #endregion METHODS

        #region PRIVATE METHODS

        /// <summary>
        /// The DER encoding of each certificate in the PKCS#12 file, from its plain and its
        /// password-encrypted contents.
        /// </summary>
        private static IEnumerable<byte[]> ReadCertificateBags(string storePath, string storePassword)
        {
            Pfx pfx = Pfx.GetInstance(File.ReadAllBytes(storePath));
            AuthenticatedSafe authenticatedSafe = AuthenticatedSafe.GetInstance(Asn1OctetString.GetInstance(pfx.AuthSafe.Content).GetOctets());

            foreach (ContentInfo contentInfo in authenticatedSafe.GetContentInfo())
            {
                byte[] safeContents;
                if (contentInfo.ContentType.Equals(PkcsObjectIdentifiers.EncryptedData))
                {
                    EncryptedData encryptedData = EncryptedData.GetInstance(contentInfo.Content);
                    IBufferedCipher cipher = (IBufferedCipher)PbeUtilities.CreateEngine(encryptedData.EncryptionAlgorithm);
                    cipher.Init(false, PbeUtilities.GenerateCipherParameters(encryptedData.EncryptionAlgorithm, storePassword.ToCharArray()));
                    safeContents = cipher.DoFinal(encryptedData.Content.GetOctets());
                }
                else
                {
                    safeContents = Asn1OctetString.GetInstance(contentInfo.Content).GetOctets();
                }

                foreach (Asn1Encodable bag in Asn1Sequence.GetInstance(safeContents))
                {
                    SafeBag safeBag = SafeBag.GetInstance(bag);
                    if (safeBag.BagID.Equals(PkcsObjectIdentifiers.CertBag))
                    {
                        yield return Asn1OctetString.GetInstance(CertBag.GetInstance(safeBag.BagValue).CertValue).GetOctets();
                    }
                }
            }
        }

        #endregion PRIVATE METHODS
    }
}
