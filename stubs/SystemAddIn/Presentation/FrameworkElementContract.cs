// Part of the stand-in for MAF's WPF adapters (System.Windows.Presentation), which Mono lacks.
using System.AddIn.Contract;
using System.Windows;

namespace System.AddIn.Pipeline
{
    /// <summary>
    /// The contract a panel crosses the pipeline as.
    /// </summary>
    internal class FrameworkElementContract : ContractBase, INativeHandleContract
    {
        public FrameworkElementContract(FrameworkElement element)
        {
            Element = element;
        }

        public FrameworkElement Element { get; }
    }
}
