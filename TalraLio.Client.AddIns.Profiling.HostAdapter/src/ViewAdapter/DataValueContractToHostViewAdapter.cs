/*
 * Wraps a data value contract from the add-in side as a host view by copying its seven fields into
 * local properties once, in the constructor. Later changes to the contract do not show up here,
 * and setting a property changes only the local copy.
 */
using System;
using System.AddIn.Pipeline;
using System.Diagnostics.CodeAnalysis;
using TalraLio.Client.AddIns.Profiling.Contract.DataValue;
using TalraLio.Client.AddIns.Profiling.HostView.Form;

namespace TalraLio.Client.AddIns.Profiling.HostAdapter.ViewAdapter
{
    [ExcludeFromCodeCoverage]
    [HostAdapter]
    public class DataValueContractToHostViewAdapter : IDataValueView
    {
        public readonly IDataValueContract _contract;
        public readonly ContractHandle _handle;

        public DataValueContractToHostViewAdapter(IDataValueContract contract)
        {
            _contract = contract;
            // The ContractHandle takes a lifetime token on the contract so it stays alive across
            // the add-in boundary for as long as this adapter holds the handle.
            _handle = new ContractHandle(contract);

            Id = contract.Id;
            IdType = contract.IdType;
            Order = contract.Order;
            SourceId = contract.SourceId;
            Value = contract.Value;
            Local = contract.Local;
            ParentId = contract.ParentId;
        }

        public string Id { get; set; }
        public int IdType { get; set; }
        public int Order { get; set; }
        public Guid SourceId { get; set; }
        public string Value { get; set; }
        public bool Local { get; set; }

        public string ParentId
        {
            get; set;
        }
    }
}
