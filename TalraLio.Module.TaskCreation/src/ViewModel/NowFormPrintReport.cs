/*
 * A report that prints one image on the page. Before the picture box prints, its handler moves the
 * box to the top-left corner and resizes it so that the image fits the usable page area without
 * changing its aspect ratio.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace TalraLio.Module.TaskCreation.ViewModel
{
    public class NowFormPrintReport : XtraReport
    {
        private IContainer components = null;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        public XRPictureBox xrPictureBox1;

        public NowFormPrintReport()
        {
            InitializeComponent();
        }

        private void xrPictureBox1_BeforePrint(object sender, PrintEventArgs e)
        {
            float marginsLeftRight = 0;
            Image img = xrPictureBox1.Image;
            // Both scale factors are float divisions, because marginsLeftRight is a float. Here it
            // is zero, so it trims nothing from the usable size.
            float scaleWidth = (PrintingSystem.PageSettings.UsablePageSizeInPixels.Width - marginsLeftRight) / img.Width;
            float scaleHeight = (PrintingSystem.PageSettings.UsablePageSizeInPixels.Height - marginsLeftRight) / img.Height;
            // Takes the smaller factor so the image fits both ways. For example, a usable area of
            // 800x1000 and an image of 1600x1000 give 0.5 and 1.0, so the scale is 0.5 and the box
            // becomes 800x500.
            float scale = scaleWidth > scaleHeight ? scaleHeight : scaleWidth;
            xrPictureBox1.LeftF = 0;
            xrPictureBox1.TopF = 0;
            xrPictureBox1.WidthF = img.Width * scale;
            xrPictureBox1.HeightF = img.Height * scale;
            xrPictureBox1.Sizing = ImageSizeMode.ZoomImage;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            
            base.Dispose(disposing);
        }

        #region Designer generated code

        private void InitializeComponent()
        {
            Detail = new DevExpress.XtraReports.UI.DetailBand();
            TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            xrPictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPictureBox1});
            Detail.HeightF = 100F;
            Detail.Name = "Detail";
            Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // TopMargin
            // 
            TopMargin.HeightF = 100F;
            TopMargin.Name = "TopMargin";
            TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            BottomMargin.HeightF = 100F;
            BottomMargin.Name = "BottomMargin";
            BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrPictureBox1
            // 
            xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(201.0417F, 10.00001F);
            xrPictureBox1.Name = "xrPictureBox1";
            xrPictureBox1.SizeF = new System.Drawing.SizeF(100F, 23F);
            xrPictureBox1.BeforePrint += xrPictureBox1_BeforePrint;
            // 
            // NowFormPrintReport
            // 
            Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            Detail,
            TopMargin,
            BottomMargin});
            Version = "17.1";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
