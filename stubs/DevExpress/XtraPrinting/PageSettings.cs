// Stand-in for DevExpress.XtraPrinting.PageSettings (DevExpress printing): the paper of a printing
// system's pages. Only A4 and Letter paper sizes are known; any other kind is measured as A4.
using System.Drawing;
using System.Drawing.Printing;

namespace DevExpress.XtraPrinting
{
    public class PageSettings
    {
        public PaperKind PaperKind { get; set; } = PaperKind.A4;

        /// <summary>
        /// The paper less one-inch margins, at 96 pixels an inch.
        /// </summary>
        public SizeF UsablePageSizeInPixels
        {
            get
            {
                // In hundredths of an inch.
                var paper = PaperKind == PaperKind.Letter ? new SizeF(850, 1100) : new SizeF(827, 1169);
                return new SizeF((paper.Width - 200) * 0.96F, (paper.Height - 200) * 0.96F);
            }
        }
    }
}
