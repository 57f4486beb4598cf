/*
 * Exposes one API data value model through the form view interface by reading every property
 * straight from the wrapped model on each access, so later changes to the model show through.
 */
using System;
using TalraLio.Client.AddIns.Profiling.HostView.Form;

namespace TalraLio.Client.AddIns.Profiling.Host.Adapters
{
    public class DataValueViewModelToViewAdapter : IDataValueView
    {
        private readonly TalraLio.Client.API.Model.DataValue _view;

        public DataValueViewModelToViewAdapter(TalraLio.Client.API.Model.DataValue view)
        {
            _view = view;
        }
        public string Id => _view.Id;
        public int IdType => _view.IdType;
        public int Order => _view.Order;
        public Guid SourceId => _view.SourceId;
        public string Value => _view.Value;
        public bool Local => _view.Local;
        public string ParentId => _view.ParentId;
    }
}
