/*
 * Presents a host-side profiling add-in view as the contract that the pipeline passes across the
 * isolation boundary. Every member forwards to the view. Two members translate types on the way:
 * the WPF user control is turned into a native handle contract, and the data provider contract
 * given to Activate is wrapped back into a host view before the view receives it.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;
using TalraLio.Client.AddIns.Profiling.Contract;
using TalraLio.Client.AddIns.Profiling.HostAdapter.ViewAdapter;
using TalraLio.Client.AddIns.Profiling.HostView;

namespace TalraLio.Client.AddIns.Profiling.HostAdapter.ContractAdapter
{
    [HostAdapter]
    [ExcludeFromCodeCoverage]
    public class ProfilingAddInViewToContractHostAdapter : ContractBase, IProfilingAddInContract
    {
        private readonly IProfilingAddInHostView _view;

        public ProfilingAddInViewToContractHostAdapter(IProfilingAddInHostView view)
        {
            _view = view;
        }

        public void Initialise(CultureInfo culture)
        {
            _view.Initialise(culture);
        }

        public INativeHandleContract UserControl
        {
            // Each read calls FrameworkElementAdapters again over the view's current UserControl,
            // so a new handle contract is produced per access.
            get { return FrameworkElementAdapters.ViewToContractAdapter(_view.UserControl); }
        }

        public Guid Id
        {
            get { return _view.Id; }
        }

        public string Name
        {
            get { return _view.Name; }
        }

        public string Description
        {
            get { return _view.Description; }
        }

        public void Activate(IProfilingDataProviderContract profilingDataProvider)
        {
            // The incoming provider contract is wrapped rather than copied, so calls the view
            // makes on the provider go back through that contract.
            _view.Activate(new ProfilingDataProviderContractToHostViewAdapter(profilingDataProvider));
        }

        public void Deactivate()
        {
            _view.Deactivate();
        }

        public bool Validate()
        {
            return _view.Validate();
        }

        public void Close()
        {
            _view.Close();
        }

        public string GenerateTitle()
        {
            return _view.GenerateTitle();
        }
    }
}
