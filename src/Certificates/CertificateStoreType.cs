namespace Dorvafen.ScriptExchange.Common.Certificates
{
    /// <summary>
    /// The kind of store a certificate is looked up in: a password-protected key store file or a
    /// Windows certificate store.
    /// </summary>
    public enum CertificateStoreType
    {
        PKIStore,
        WindowsStore
    }
}
