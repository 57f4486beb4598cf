// Stand-in for DevExpress.XtraReports.UI.TopMarginBand (DevExpress reports): the band in a page's top margin.
namespace DevExpress.XtraReports.UI
{
    public class TopMarginBand : Band
    {
    }
}
