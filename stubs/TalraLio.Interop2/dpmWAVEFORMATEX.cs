// Stand-in for TalraLio.Interop2.dpmWAVEFORMATEX, the wave format structure of the dictation
// device control; the product's code only names the type.
namespace TalraLio.Interop2
{
    public struct dpmWAVEFORMATEX
    {
    }
}
