/*
 * Copies a host-side data value into a contract object that the add-in pipeline can pass across
 * the isolation boundary. Each field is read from the view once, in the constructor, and then held
 * by this object.
 */
using System;
using System.AddIn.Pipeline;
using System.Diagnostics.CodeAnalysis;
using TalraLio.Client.AddIns.Profiling.Contract.DataValue;
using TalraLio.Client.AddIns.Profiling.HostView.Form;

namespace TalraLio.Client.AddIns.Profiling.HostAdapter.ContractAdapter
{
    [HostAdapter]
    [ExcludeFromCodeCoverage]
    public class DataValueViewToContractHostAdapter : ContractBase, IDataValueContract
    {
        private readonly IDataValueView _view;

        public DataValueViewToContractHostAdapter(IDataValueView view)
        {
            _view = view;

            // Values are copied at construction, so later changes to the view are not seen here.
            // Setting a property does not write back to the view.
            Id = view.Id;
            IdType = view.IdType;
            Order = view.Order;
            SourceId = view.SourceId;
            Value = view.Value;
            Local = view.Local;
            ParentId = view.ParentId;
        }

        public string Id { get; set; }

        public int IdType { get; set; }

        public int Order { get; set; }

        public Guid SourceId { get; set; }

        public string Value { get; set; }

        public bool Local { get; set; }

        public string ParentId { get; set; }
    }
}
