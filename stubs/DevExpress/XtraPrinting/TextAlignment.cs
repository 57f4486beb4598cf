// Stand-in for DevExpress.XtraPrinting.TextAlignment (DevExpress printing): where a control's text sits.
namespace DevExpress.XtraPrinting
{
    public enum TextAlignment
    {
        TopLeft,
    }
}
