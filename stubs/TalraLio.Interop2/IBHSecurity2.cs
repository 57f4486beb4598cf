// Stand-in for TalraLio.Interop2.IBHSecurity2 of the product's BHF file COM control: only the
// member the product's code calls.
namespace TalraLio.Interop2
{
    public interface IBHSecurity2
    {
        void IsFileEncrypted(out int isFileEncrypted);
    }
}
