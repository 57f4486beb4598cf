// Stand-in for TalraLio.Interop2.BHRecorderCtrlClass, the product's recorder COM control. The
// product only creates it (which, on Windows, registers the product's wave formats) and releases
// it; a recording device is not rebuilt here.
namespace TalraLio.Interop2
{
    public class BHRecorderCtrlClass
    {
    }
}
