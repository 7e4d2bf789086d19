namespace Caltavia.Common
{
    /// <summary>
    /// What a trusted-root lookup found: the store could not be read, it holds no such root, or
    /// the root was found.
    /// </summary>
    public enum CertificateAutorityRequestStatus
    {
        NotAccessible,
        NotExists,
        Exists,
    }
}
