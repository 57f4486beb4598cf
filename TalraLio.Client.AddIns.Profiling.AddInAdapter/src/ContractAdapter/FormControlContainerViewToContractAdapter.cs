/*
 * Converts one form control container view into its contract. Scalar fields are copied, and the
 * child controls and properties are converted right away into contract lists. Each child goes
 * through one of the two Convert overloads, chosen by element type, so the nested adapters are all
 * built while this constructor runs.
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
    public class FormControlContainerViewToContractAdapter : ContractBase, IFormControlContainerContract
    {
        public FormControlContainerViewToContractAdapter(IFormControlContainer formControl)
        {
            Id = formControl.Id;
            SectionId = formControl.SectionId;
            Type = formControl.Type;
            Deleted = formControl.Deleted;
            Version = formControl.Version;
            // ToList runs the conversion here, so a null Controls or Properties collection makes
            // Select throw in the constructor rather than later.
            Controls = CollectionAdapters.ToIListContract(formControl.Controls.Select(Convert).ToList());
            Properties = CollectionAdapters.ToIListContract(formControl.Properties.Select(Convert).ToList());
        }

        /// <summary>
        /// Picked by overload resolution for the Controls sequence; the other overload serves
        /// Properties.
        /// </summary>
        private static IFormControlContract Convert(IFormControl control)
        {
            return new FormControlViewToContractAdapter(control);
        }

        private static IControlContainerPropertyContract Convert(IControlContainerProperty control)
        {
            return new ControlContainerPropertyViewToContractAdapter(control);
        }

        public System.Guid Id { get; set; }

        public System.Guid SectionId { get; set; }

        public int Type { get; set; }

        public short Version { get; set; }

        public bool Deleted { get; set; }

        public IListContract<IFormControlContract> Controls { get; set; }

        public IListContract<IControlContainerPropertyContract> Properties { get; set; }
    }
}
