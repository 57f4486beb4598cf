// Stand-in for TalraLio.Interop2.BHFFile, the coclass interface of the product's BHF file COM
// control.
namespace TalraLio.Interop2
{
    public interface BHFFile : IBHCommand
    {
    }
}
