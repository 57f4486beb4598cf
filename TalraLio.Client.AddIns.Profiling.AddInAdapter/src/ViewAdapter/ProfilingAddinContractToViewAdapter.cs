/*
 * Presents an add-in contract to the host as an IAddInView. Lifecycle calls (Initialise, Activate,
 * Deactivate, Close), validation and title generation are forwarded directly to the contract. The
 * host's data provider is wrapped into a contract on the way in, and the add-in's UI element is
 * wrapped back into a WPF FrameworkElement on the way out.
 */
using System;
using System.AddIn.Pipeline;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;
using TalraLio.Client.AddIns.Profiling.AddInAdapter.ContractAdapter;
using TalraLio.Client.AddIns.Profiling.AddInView;
using TalraLio.Client.AddIns.Profiling.Contract;

namespace TalraLio.Client.AddIns.Profiling.AddInAdapter.ViewAdapter
{
    [AddInAdapter]
    [ExcludeFromCodeCoverage]
    public class ProfilingAddinContractToViewAdapter : IAddInView
    {
        private readonly IProfilingAddInContract _contract;
        private readonly ContractHandle _handle;

        public ProfilingAddinContractToViewAdapter(IProfilingAddInContract contract)
        {
            _contract = contract;
            // The handle keeps the add-in contract alive while the host holds this view.
            _handle = new ContractHandle(contract);
        }
        
        public void Initialise(CultureInfo culture) => _contract.Initialise(culture);
        /// <summary>
        /// The conversion runs on every read of UserControl rather than being cached here.
        /// </summary>
        public FrameworkElement UserControl => FrameworkElementAdapters.ContractToViewAdapter(_contract.UserControl);
        public string Name => _contract.Name;
        public string Description => _contract.Description;
        public Guid Id => _contract.Id;

        public void Activate(IProfilingDataProvider dataProvider)
        {
            // The host-side data provider must be wrapped in a view-to-contract adapter before it
            // can cross back to the add-in.
            _contract.Activate(new ProfilingDataProviderViewToContractAdapter(dataProvider));
        }

        public void Deactivate() => _contract.Deactivate();
        public void Close() => _contract.Close();
        public bool Validate() => _contract.Validate();
        public string GenerateTitle() => _contract.GenerateTitle();
    }
}
