using System.ComponentModel;

namespace TalraLio.NetCommon
{
    /// <summary>
    /// Specifies the intended purpose of a certificate; the description holds the
    /// enhanced key usage object identifier.
    /// </summary>
    public enum CertificateType
    {
        /// <summary>
        /// Certificate used for server authentication.
        /// </summary>
        [Description("1.3.6.1.5.5.7.3.1")]
        ServerAuthentication = 0,

        /// <summary>
        /// Certificate used for client authentication.
        /// </summary>
        [Description("1.3.6.1.5.5.7.3.2")]
        ClientAuthentication = 1
    }
}
