// Stand-in for DevExpress.XtraReports.UI.DetailBand (DevExpress reports): the band printed for each record.
namespace DevExpress.XtraReports.UI
{
    public class DetailBand : Band
    {
    }
}
