// Stand-in for DevExpress.Xpf.Printing.DocumentCommandProvider (DevExpress WPF printing): the
// commands of a document preview, with the actions that customise its ribbon.
using System.Collections.ObjectModel;
using DevExpress.Xpf.Bars;

namespace DevExpress.Xpf.Printing
{
    public class DocumentCommandProvider
    {
        public ObservableCollection<IControllerAction> RibbonActions { get; } = new ObservableCollection<IControllerAction>();
    }
}
