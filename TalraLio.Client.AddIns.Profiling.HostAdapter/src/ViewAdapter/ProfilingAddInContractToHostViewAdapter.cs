/*
 * Presents the add-in's main contract to the host as IProfilingAddInHostView, with every member
 * forwarding to that contract. The user interface element and the data provider cross the boundary
 * in opposite directions: the former goes from contract to view, the latter from view to contract.
 */
using System;
using System.AddIn.Pipeline;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;
using TalraLio.Client.AddIns.Common;
using TalraLio.Client.AddIns.Profiling.Contract;
using TalraLio.Client.AddIns.Profiling.HostAdapter.ContractAdapter;
using TalraLio.Client.AddIns.Profiling.HostView;

namespace TalraLio.Client.AddIns.Profiling.HostAdapter.ViewAdapter
{
    [ExcludeFromCodeCoverage]
    [HostAdapter]
    public class ProfilingAddInContractToHostViewAdapter : IProfilingAddInHostView, IHostView
    {
        private readonly IProfilingAddInContract _contract;
        private ContractHandle _handle;

        public ProfilingAddInContractToHostViewAdapter(IProfilingAddInContract contract)
        {
            _contract = contract;
            // Stored so the lifetime token lasts as long as the adapter; nothing else in this
            // class reads the field.
            _handle = new ContractHandle(contract);
        }

        public void Initialise(CultureInfo culture)
        {
            _contract.Initialise(culture);
        }

        public Guid Id
        {
            get { return _contract.Id; }
        }

        public FrameworkElement UserControl
        {
            // Each read converts the contract's UI handle into a FrameworkElement anew through
            // FrameworkElementAdapters.
            get { return FrameworkElementAdapters.ContractToViewAdapter(_contract.UserControl); }
        }

        public string Name
        {
            get { return _contract.Name; }
        }

        public string Description
        {
            get { return _contract.Description; }
        }

        public void Activate(HostView.IProfilingDataProviderHostView profilingDataProvider)
        {
            // The host's provider view is wrapped as a contract so the add-in can call back into
            // the host through it.
            _contract.Activate(new ProfilingDataProviderViewToContractHostAdapter(profilingDataProvider));
        }

        public bool Validate()
        {
            return _contract.Validate();
        }

        public void Deactivate()
        {
            _contract.Deactivate();
        }

        public void Close()
        {
            _contract.Close();
        }

        public string GenerateTitle()
        {
            return _contract.GenerateTitle();
        }
    }
}
