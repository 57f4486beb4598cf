/*
 * Wraps one data value from the add-in view as a contract for the host side, copying its
 * identifier, type, order, source, text, local flag and parent in the constructor. The view
 * reference is kept, but the contract properties return only the copied values.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Diagnostics.CodeAnalysis;
using TalraLio.Client.AddIns.Profiling.AddInView.Form;
using TalraLio.Client.AddIns.Profiling.Contract.DataValue;

namespace TalraLio.Client.AddIns.Profiling.AddInAdapter.ContractAdapter
{
    /// <summary>
    /// Marked so the System.AddIn pipeline can discover this class as an adapter.
    /// </summary>
    [AddInAdapter]
    [ExcludeFromCodeCoverage]
    public class DataValueViewToContractAdapter : ContractBase, IDataValueContract
    {
        private readonly IDataValue _view;

        public DataValueViewToContractAdapter(IDataValue view)
        {
            _view = view;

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
