// Stand-in for DevExpress.XtraReports.UI.BottomMarginBand (DevExpress reports): the band in a page's bottom margin.
namespace DevExpress.XtraReports.UI
{
    public class BottomMarginBand : Band
    {
    }
}
