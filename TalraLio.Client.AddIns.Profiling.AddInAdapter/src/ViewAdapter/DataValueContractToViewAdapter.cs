/*
 * Turns a data value contract received across the add-in boundary into an IDataValue view by
 * copying its seven fields once in the constructor. The setters change only this copy, and nothing
 * is written back to the contract.
 */
using System.AddIn.Pipeline;
using System.Diagnostics.CodeAnalysis;
using TalraLio.Client.AddIns.Profiling.AddInView.Form;
using TalraLio.Client.AddIns.Profiling.Contract.DataValue;

namespace TalraLio.Client.AddIns.Profiling.AddInAdapter.ViewAdapter
{
    [AddInAdapter]
    [ExcludeFromCodeCoverage]
    public class DataValueContractToViewAdapter : IDataValue
    {
        private readonly IDataValueContract _contract;
        private readonly ContractHandle _handle;

        public DataValueContractToViewAdapter(IDataValueContract contract)
        {
            _contract = contract;
            // The ContractHandle takes a lifetime token on the contract, which keeps the remote
            // object alive for as long as this adapter holds the handle.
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
        public System.Guid SourceId { get; set; }
        public string Value { get; set; }
        public bool Local { get; set; }
        public string ParentId { get; set; }
    }
}
