/*
 * Looks up one certificate by thumbprint through a PsiCertificateManager opened with a path and
 * password, and disposes that manager before returning whatever its find method gave.
 */
using System.Security.Cryptography.X509Certificates;

namespace Dorvafen.ScriptExchange.Common.Certificates
{
    internal static class PKICertificateManager
    {
        internal static X509Certificate2 GetCertificateFromPKIStore(string thumbprint, string storePath, string storePassword)
        {
            X509Certificate2 cert = null;

            using (PsiCertificateManager psiCertificateManager = new PsiCertificateManager(storePath, storePassword))
            {
                cert = psiCertificateManager.FindPsiCertificateByThumbprint(thumbprint);
            }
            return cert;
        }
    }
}
