/*
 * Sits at the top of the form adapter tree. It copies a form view's identity, instance, version
 * and deleted flag, then converts its title settings and pages. Pages convert their sections,
 * sections their containers, and containers their controls and properties, so one constructor call
 * builds the full contract graph in memory.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using TalraLio.Client.AddIns.Profiling.AddInView.Form;
using TalraLio.Client.AddIns.Profiling.Contract.Form;

namespace TalraLio.Client.AddIns.Profiling.AddInAdapter.ContractAdapter
{
    [AddInAdapter]
    [ExcludeFromCodeCoverage]
    public class FormViewToContractAdapter : ContractBase, IFormContract
    {
        private readonly IForm _view;

        public FormViewToContractAdapter(IForm view)
        {
            _view = view;

            Id = view.Id;
            InstanceId = view.InstanceId;
            Version = view.Version;
            Deleted = view.Deleted;
            // Both collections are enumerated now; an exception from any nested adapter stops
            // construction of the whole form.
            FormTitleSettings = CollectionAdapters.ToIListContract(view.FormTitleSettings.Select(Convert).ToList());
            Pages = CollectionAdapters.ToIListContract(view.Pages.Select(Convert).ToList());
        }

        private static IFormTitleSettingContract Convert(IFormTitleSetting setting)
        {
            return new FormTitleSettingViewToContractAdapter(setting);
        }

        private static IFormPageContract Convert(IFormPage page)
        {
            return new FormPageViewToContractAdapter(page);
        }

        public Guid Id { get; set; }

        public Guid InstanceId { get; set; }

        public int Version { get; set; }

        public bool Deleted { get; set; }

        public IListContract<IFormTitleSettingContract> FormTitleSettings { get; set; }

        public IListContract<IFormPageContract> Pages { get; set; }
    }
}
