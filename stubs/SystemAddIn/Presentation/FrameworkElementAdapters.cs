// Stand-in for System.AddIn.Pipeline.FrameworkElementAdapters (MAF's WPF adapters), which Mono lacks.
using System.AddIn.Contract;
using System.Windows;

namespace System.AddIn.Pipeline
{
    /// <summary>
    /// Carries a panel across the pipeline. WPF is not rebuilt here: every add-in runs in the host's
    /// domain, so the contract holds the element itself and hands the same element back.
    /// </summary>
    public static class FrameworkElementAdapters
    {
        public static INativeHandleContract ViewToContractAdapter(FrameworkElement root)
        {
            return root == null ? null : new FrameworkElementContract(root);
        }

        public static FrameworkElement ContractToViewAdapter(INativeHandleContract nativeHandleContract)
        {
            return (nativeHandleContract as FrameworkElementContract)?.Element;
        }
    }
}
