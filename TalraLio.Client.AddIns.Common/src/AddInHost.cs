using System;
using System.AddIn.Hosting;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TalraLio.Client.AddIns.Common.Wrappers;
using TalraLio.Client.API;

namespace TalraLio.Client.AddIns.Common
{
    /// <summary>
    /// Base of the add-in hosts: on the first read of AddIns it finds the add-ins in the pipeline's
    /// AddIns\AddInsPath folder, activates each, initialises it with the application's culture and
    /// hands it out wrapped. Every failure goes to the exception handler, and the add-ins that did
    /// start are still handed out.
    /// </summary>
    public abstract class AddInHost<THostView, TAddIn> where THostView : IHostView
    {
        private readonly IAddInStore _addInStore;
        private readonly IApplicationInfo _applicationInfo;
        private readonly IAddInExceptionHandler _exceptionHandler;
        private readonly ILoggerService _logger;
        private List<TAddIn> _addIns;

        protected AddInHost(ILoggerService logger)
            : this(new AddInStoreWrapper(), new ApplicationInfo(), new AddInExceptionHandler(logger), logger)
        {
        }

        protected AddInHost(IAddInStore addInStore, IApplicationInfo applicationInfo, IAddInExceptionHandler exceptionHandler, ILoggerService logger)
        {
            _addInStore = addInStore;
            _applicationInfo = applicationInfo;
            _exceptionHandler = exceptionHandler;
            _logger = logger;
        }

        /// <summary>
        /// The folder, under the pipeline's AddIns folder, that holds this host's add-ins.
        /// </summary>
        protected abstract string AddInsPath { get; }

        protected abstract TAddIn WrapAddIn(THostView addIn);

        public IEnumerable<TAddIn> AddIns => _addIns ?? (_addIns = LoadAddIns());

        private List<TAddIn> LoadAddIns()
        {
            var addIns = new List<TAddIn>();
            var pipelineRoot = _applicationInfo.PipelineRootPath;
            var addInsFolder = Path.Combine(pipelineRoot, "AddIns", AddInsPath);

            IList<AddInToken> tokens;
            try
            {
                var warnings = _addInStore.Update(pipelineRoot).Concat(_addInStore.UpdateAddIns(addInsFolder));
                foreach (var warning in warnings)
                {
                    _exceptionHandler.HandleException(new AddInException(AddInsPath, warning));
                }
                tokens = _addInStore.FindAddIns(typeof(THostView), pipelineRoot, addInsFolder);
            }
            catch (Exception exception)
            {
                _exceptionHandler.HandleException(exception);
                return addIns;
            }

            foreach (var token in tokens)
            {
                try
                {
                    var addIn = token.Activate<THostView>(AddInSecurityLevel.FullTrust);
                    addIn.Initialise(_applicationInfo.Culture);
                    addIns.Add(WrapAddIn(addIn));
                    _logger.Info($"Add-in {token.Name} started from {addInsFolder}.");
                }
                catch (Exception exception)
                {
                    _exceptionHandler.HandleException(exception);
                }
            }
            return addIns;
        }
    }
}
