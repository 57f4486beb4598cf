// Stand-in for DevExpress.XtraReports.UI.XtraReport (DevExpress reports): a report of bands and their
// controls with its printing system. Making the document raises each band's and control's
// BeforePrint; the pages are not drawn.
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public class XtraReport : Component, ISupportInitialize
    {
        public PrintingSystem PrintingSystem { get; } = new PrintingSystem();

        public BandCollection Bands { get; } = new BandCollection();

        public string Version { get; set; }

        public void CreateDocument(bool buildPagesInBackground)
        {
            foreach (var control in Bands.SelectMany(band => new XRControl[] { band }.Concat(band.Controls)))
            {
                control.OnBeforePrint();
            }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
