// Stand-in for DevExpress.XtraReports.UI.Band (DevExpress reports): a band of a report, holding controls.
namespace DevExpress.XtraReports.UI
{
    public abstract class Band : XRControl
    {
        public XRControlCollection Controls { get; } = new XRControlCollection();
    }
}
