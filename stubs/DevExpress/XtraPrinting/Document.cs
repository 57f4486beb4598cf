// Stand-in for DevExpress.XtraPrinting.Document (DevExpress printing): the printed document's
// settings. The pages are not drawn.
namespace DevExpress.XtraPrinting
{
    public class Document
    {
        /// <summary>
        /// The number of pages across that the document is scaled to fit, or 0 for no scaling.
        /// </summary>
        public int AutoFitToPagesWidth { get; set; }
    }
}
