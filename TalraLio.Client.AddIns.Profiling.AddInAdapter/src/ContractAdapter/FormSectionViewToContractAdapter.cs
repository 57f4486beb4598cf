/*
 * Wraps a form section view as a contract, copying its identity, owning page, order, name, version
 * and deleted flag. Its control containers are converted at once through the container adapter, so
 * the section contract holds a fully built list rather than a lazy view.
 */
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using TalraLio.Client.AddIns.Profiling.AddInView.Form;
using TalraLio.Client.AddIns.Profiling.Contract.Form;

namespace TalraLio.Client.AddIns.Profiling.AddInAdapter.ContractAdapter
{
    [ExcludeFromCodeCoverage]
    public class FormSectionViewToContractAdapter : ContractBase, IFormSectionContract
    {

        public FormSectionViewToContractAdapter(IFormSection formSection)
        {
            Id = formSection.Id;
            PageId = formSection.PageId;
            Order = formSection.Order;
            Name = formSection.Name;
            Version = formSection.Version;
            Deleted = formSection.Deleted;
            // ToList forces every container, and through it every control and property, to be
            // adapted before the constructor returns.
            ControlContainers = CollectionAdapters.ToIListContract(formSection.ControlContainers.Select(Convert).ToList());
        }

        private static IFormControlContainerContract Convert(IFormControlContainer formControl)
        {
            return new FormControlContainerViewToContractAdapter(formControl);
        }

        public System.Guid Id { get; set; }

        public System.Guid PageId { get; set; }

        public int Order { get; set; }

        public string Name { get; set; }

        public short Version { get; set; }

        public bool Deleted { get; set; }

        public IListContract<IFormControlContainerContract> ControlContainers { get; set; }
    }
}
