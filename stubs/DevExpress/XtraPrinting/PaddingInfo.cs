// Stand-in for DevExpress.XtraPrinting.PaddingInfo (DevExpress printing): the padding of a report
// control. Padding only affects drawing, which is not rebuilt, so its values are not kept.
namespace DevExpress.XtraPrinting
{
    public struct PaddingInfo
    {
        public PaddingInfo(int left, int right, int top, int bottom, float dpi)
        {
        }
    }
}
