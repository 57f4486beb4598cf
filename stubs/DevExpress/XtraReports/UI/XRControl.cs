// Stand-in for DevExpress.XtraReports.UI.XRControl (DevExpress reports): a report control with its
// bounds in report units and the BeforePrint event its report raises when making the document.
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public class XRControl
    {
        public event PrintEventHandler BeforePrint;

        public string Name { get; set; }

        public PointFloat LocationFloat { get; set; }

        public SizeF SizeF { get; set; }

        public float LeftF
        {
            get { return LocationFloat.X; }
            set { LocationFloat = new PointFloat(value, LocationFloat.Y); }
        }

        public float TopF
        {
            get { return LocationFloat.Y; }
            set { LocationFloat = new PointFloat(LocationFloat.X, value); }
        }

        public float WidthF
        {
            get { return SizeF.Width; }
            set { SizeF = new SizeF(value, SizeF.Height); }
        }

        public float HeightF
        {
            get { return SizeF.Height; }
            set { SizeF = new SizeF(SizeF.Width, value); }
        }

        public PaddingInfo Padding { get; set; }

        public TextAlignment TextAlignment { get; set; }

        internal void OnBeforePrint()
        {
            // A handler setting Cancel changes nothing in this stub, whereas DevExpress then
            // leaves the control out of the document.
            BeforePrint?.Invoke(this, new PrintEventArgs());
        }
    }
}
