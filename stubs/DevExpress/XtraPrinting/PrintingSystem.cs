// Stand-in for DevExpress.XtraPrinting.PrintingSystem (DevExpress printing): the page settings and
// document of a report.
namespace DevExpress.XtraPrinting
{
    public class PrintingSystem
    {
        public PageSettings PageSettings { get; } = new PageSettings();

        public Document Document { get; } = new Document();
    }
}
