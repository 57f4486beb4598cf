/*
 * Presents an add-in's view to the host as the profiling add-in contract. Host calls are passed on
 * to the view, and most are wrapped so that any exception is replaced by an AddInException built
 * from the add-in's name and the original message. Activate wraps the host's data provider in a
 * view adapter before the add-in sees it. Id, Name and Description are read from the view on each
 * access.
 */
using System;
using System.AddIn.Pipeline;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using TalraLio.Client.AddIns.Common;
using TalraLio.Client.AddIns.Profiling.AddInAdapter.ViewAdapter;
using TalraLio.Client.AddIns.Profiling.AddInView;
using TalraLio.Client.AddIns.Profiling.Contract;

namespace TalraLio.Client.AddIns.Profiling.AddInAdapter.ContractAdapter
{
    [AddInAdapter]
    [ExcludeFromCodeCoverage]
    public class ProfilingAddInViewToContractAdapter : ContractBase, IProfilingAddInContract
    {
        private readonly IAddInView _view;

        public ProfilingAddInViewToContractAdapter(IAddInView view)
        {
            _view = view;
        }

        public void Initialise(CultureInfo culture)
        {
            try
            {
                _view.Initialise(culture);
            }
            catch (Exception ex)
            {
                // Reads _view.Name while handling the failure, so the message identifies which
                // add-in failed.
                throw new AddInException(_view.Name, ex.Message);
            }

        }

        /// <summary>
        /// Converts the view's WPF element into a native handle contract the host can display; the
        /// conversion runs again on every read.
        /// </summary>
        public System.AddIn.Contract.INativeHandleContract UserControl
        {
            get
            {
                try
                {
                    return FrameworkElementAdapters.ViewToContractAdapter(_view.UserControl);
                }
                catch (Exception ex)
                {

                    throw new AddInException(_view.Name, ex.Message);
                }
            }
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

        public void Activate(Contract.IProfilingDataProviderContract dataProvider)
        {
            try
            {
                // The host's provider contract is wrapped here, so the add-in deals only with view
                // types.
                _view.Activate(new ProfilingDataProviderContractToViewAdapter(dataProvider));
            }
            catch (Exception ex)
            {
                throw new AddInException(_view.Name, ex.Message);
            }
        }

        /// <summary>
        /// Passed on without the try/catch the other calls use, so any exception from the view
        /// reaches the host unchanged.
        /// </summary>
        public void Deactivate()
        {
            _view.Deactivate();
        }

        /// <summary>
        /// A throw from the view surfaces as AddInException, not as a false result.
        /// </summary>
        public bool Validate()
        {
            try
            {
                return _view.Validate();
            }
            catch (Exception ex)
            {
                throw new AddInException(_view.Name, ex.Message);
            }
        }

        public void Close()
        {
            try
            {
                _view.Close();
            }
            catch (Exception ex)
            {
                throw new AddInException(_view.Name, ex.Message);
            }
        }

        public string GenerateTitle()
        {
            try
            {
                return _view.GenerateTitle();
            }
            catch (Exception ex)
            {
                throw new AddInException(_view.Name, ex.Message);
            }
        }
    }
}
