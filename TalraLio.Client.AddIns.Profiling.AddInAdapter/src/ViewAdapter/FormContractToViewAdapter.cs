/*
 * Wraps a form contract as an IForm view. Scalar fields are copied once in the constructor. Title
 * settings and pages are exposed as lazy LINQ projections over the contract's lists, and the
 * Convert overload that matches each element type wraps every item.
 */
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using TalraLio.Client.AddIns.Profiling.AddInView.Form;
using TalraLio.Client.AddIns.Profiling.Contract.Form;
using System;

namespace TalraLio.Client.AddIns.Profiling.AddInAdapter.ViewAdapter
{
    [AddInAdapter]
    [ExcludeFromCodeCoverage]
    public class FormContractToViewAdapter : IForm
    {
        private readonly IFormContract _contract;
        private readonly ContractHandle _handle;

        public FormContractToViewAdapter(IFormContract contract)
        {
            _contract = contract;
            // Holding this handle keeps the form contract alive. The deferred projections below
            // still read the contract's lists after the constructor has returned.
            _handle = new ContractHandle(contract);

            Id = contract.Id;
            InstanceId = contract.InstanceId;
            Version = contract.Version;
            Deleted = contract.Deleted;
            // Select is deferred, so each enumeration reads the contract list again and builds new
            // adapter objects. For example, two passes over Pages give two different sets of
            // FormPageContactToViewAdapter instances.
            FormTitleSettings = CollectionAdapters.ToIList(contract.FormTitleSettings).Select(Convert);
            Pages = CollectionAdapters.ToIList(contract.Pages).Select(Convert);
        }
        
        private static IFormTitleSetting Convert(IFormTitleSettingContract control)
        {
            return new FormTitleSettingsContractToViewAdapter(control);
        }

        private static IFormPage Convert(IFormPageContract control)
        {
            return new FormPageContactToViewAdapter(control);
        }

        public Guid Id { get; set; }
        public Guid InstanceId { get; set; }
        public int Version { get; set; }
        public bool Deleted { get; set; }
        public IEnumerable<IFormTitleSetting> FormTitleSettings { get; set; }
        public IEnumerable<IFormPage> Pages { get; set; }
    }
}
