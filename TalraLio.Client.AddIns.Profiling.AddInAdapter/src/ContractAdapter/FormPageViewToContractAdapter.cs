/*
 * Converts a form page view into a contract, copying its identity, instance, name, order, flags
 * and version, and building a contract list of its sections. Each section is wrapped by the
 * section adapter, which in turn converts its containers, so constructing one page builds the
 * whole subtree beneath it.
 */
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using TalraLio.Client.AddIns.Profiling.AddInView.Form;
using TalraLio.Client.AddIns.Profiling.Contract.Form;
using IFormPageContract = TalraLio.Client.AddIns.Profiling.Contract.Form.IFormPageContract;

namespace TalraLio.Client.AddIns.Profiling.AddInAdapter.ContractAdapter
{
    [ExcludeFromCodeCoverage]
    public class FormPageViewToContractAdapter : ContractBase, IFormPageContract
    {

        public FormPageViewToContractAdapter(IFormPage page)
        {
            Id = page.Id;
            InstanceId = page.InstanceId;
            Name = page.Name;
            Order = page.Order;
            Deleted = page.Deleted;
            Version = page.Version;
            Sections = CollectionAdapters.ToIListContract(page.Sections.Select(Convert).ToList());
        }

        private static IFormSectionContract Convert(IFormSection control)
        {
            return new FormSectionViewToContractAdapter(control);
        }

        public System.Guid Id { get; set; }

        public System.Guid InstanceId { get; set; }

        public string Name { get; set; }

        public int Order { get; set; }

        public short Version { get; set; }

        public bool Deleted { get; set; }

        public IListContract<IFormSectionContract> Sections { get; set; }
    }
}
