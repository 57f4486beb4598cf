// Stand-in for TalraLio.Interop2.IBHSecurity3 of the product's BHF file COM control: only the
// member the product's code calls.
namespace TalraLio.Interop2
{
    public interface IBHSecurity3
    {
        /// <summary>
        /// Site details for files created or opened afterwards; mode 0 writes files unencrypted.
        /// </summary>
        void SetSecureSiteDetails(byte[] siteId, int encryptionMode);
    }
}
