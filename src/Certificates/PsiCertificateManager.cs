using System;
using System.Security.Cryptography.X509Certificates;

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
        /// Loads the key store; a wrong password or a missing file fails as the platform's loader
        /// fails.
        /// </summary>
        internal PsiCertificateManager(string storePath, string storePassword)
        {
            _certificates = new X509Certificate2Collection();
            _certificates.Import(storePath, storePassword, X509KeyStorageFlags.Exportable);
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
    }
}
