// Stand-in for DevExpress.XtraReports.UI.XRPictureBox (DevExpress reports): a report control showing
// an image, sized as its Sizing says when drawn (drawing is not rebuilt).
using System.Drawing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public class XRPictureBox : XRControl
    {
        public Image Image { get; set; }

        public ImageSizeMode Sizing { get; set; }
    }
}
