// Stand-in for TalraLio.Interop2.IBHSecurity of the product's BHF file COM control: only the
// members the product's code calls.
namespace TalraLio.Interop2
{
    public interface IBHSecurity
    {
        void GetPasswordProtected(ref int isPasswordProtected);

        void CheckPassword(string password);
    }
}
