// Stand-in for DevExpress.Xpf.Printing.DocumentPreviewControl (DevExpress WPF printing): a preview
// of a document source with its ribbon's commands. The preview is not rendered.
using System.Windows.Controls;

namespace DevExpress.Xpf.Printing
{
    public class DocumentPreviewControl : Control
    {
        public object DocumentSource { get; set; }

        public DocumentCommandProvider ActualCommandProvider { get; } = new DocumentCommandProvider();
    }
}
