/*
 * Credentials that also name a certificate.
 */
namespace TalraLio.Core.Credentials
{
    public interface ICertificateCredentials : ICredentials
    {
        string CertificateName { get; }
    }
}
