/*
 * Turns a host form definition into a tree of contract objects. The form holds title settings and
 * pages, each page holds sections, each section holds control containers, and each container holds
 * controls and properties. Each level's constructor copies its scalar fields. It then builds the
 * level below by mapping the view's child collection through a private static Convert overload, so
 * the whole tree is built eagerly when the top form adapter is created. Child collections are
 * wrapped with CollectionAdapters.ToIListContract so they travel through the pipeline as
 * IListContract instances, and nothing is written back to the views.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using TalraLio.Client.AddIns.Profiling.Contract.Form;
using TalraLio.Client.AddIns.Profiling.HostView.Form;

namespace TalraLio.Client.AddIns.Profiling.HostAdapter.ContractAdapter
{
    [HostAdapter]
    [ExcludeFromCodeCoverage]
    public class FormViewToContractHostAdapter : ContractBase, IFormContract
    {
        private readonly IFormHostView _view;

        /// <summary>
        /// The view and both of its child collections must be non-null: a null collection makes
        /// Select throw ArgumentNullException. An empty collection gives an empty list contract.
        /// </summary>
        public FormViewToContractHostAdapter(IFormHostView view)
        {
            _view = view;

            Id = view.Id;
            InstanceId = view.InstanceId;
            Version = view.Version;
            Deleted = view.Deleted;
            // ToList is needed because ToIListContract takes an IList; it also means every title
            // setting adapter is created here, in the view's enumeration order.
            FormTitleSettings = CollectionAdapters.ToIListContract(view.FormTitleSettings.Select(Convert).ToList());
            Pages = CollectionAdapters.ToIListContract(view.Pages.Select(Convert).ToList());
        }

        /// <summary>
        /// The two Convert overloads are chosen by the element type of the sequence passed to
        /// Select. Here, IFormPageView items become page adapters and IFormTitleSettingView items
        /// become title setting adapters.
        /// </summary>
        private static IFormPageContract Convert(IFormPageView pageView)
        {
            return new FormPageViewToContractHostAdapter(pageView);
        }

        private static IFormTitleSettingContract Convert(IFormTitleSettingView pageView)
        {
            return new FormTitleSettingsViewToContractHostAdapter(pageView);
        }

        public Guid Id { get; set; }

        public Guid InstanceId { get; set; }

        public int Version { get; set; }

        public bool Deleted { get; set; }

        public IListContract<IFormTitleSettingContract> FormTitleSettings { get; set; }

        public IListContract<IFormPageContract> Pages { get; set; }
    }

    /// <summary>
    /// Flat copy of one title setting. It has no child collection, so this branch of the tree ends
    /// here.
    /// </summary>
    public class FormTitleSettingsViewToContractHostAdapter : ContractBase, IFormTitleSettingContract
    {
        public FormTitleSettingsViewToContractHostAdapter(IFormTitleSettingView setting)
        {
            Id = setting.Id;
            InstanceId = setting.InstanceId;
            Order = setting.Order;
            Prefix = setting.Prefix;
            CustomAttribute = setting.CustomAttribute;
            Suffix = setting.Suffix;
        }

        public Guid Id { get; set; }

        public Guid InstanceId { get; set; }

        public int Order { get; set; }

        public string Prefix { get; set; }

        public string CustomAttribute { get; set; }

        public string Suffix { get; set; }
    }

    /// <summary>
    /// Page level of the tree: copies the page's scalar fields and adapts its Sections through the
    /// section adapter below.
    /// </summary>
    public class FormPageViewToContractHostAdapter : ContractBase, IFormPageContract
    {
        public FormPageViewToContractHostAdapter(IFormPageView pageView)
        {
            Id = pageView.Id;
            InstanceId = pageView.InstanceId;
            Name = pageView.Name;
            Order = pageView.Order;
            Version = pageView.Version;
            Deleted = pageView.Deleted;
            // Sections are listed in the view's enumeration order. The Order field is copied as
            // data and is not used to sort.
            Sections = CollectionAdapters.ToIListContract(pageView.Sections.Select(Convert).ToList());
        }

        private static IFormSectionContract Convert(IFormSectionView sectionView)
        {
            return new FormSectionViewToContractHostAdapter(sectionView);
        }

        public Guid Id { get; set; }

        public Guid InstanceId { get; set; }

        public string Name { get; set; }

        public int Order { get; set; }

        public short Version { get; set; }

        public bool Deleted { get; set; }

        public IListContract<IFormSectionContract> Sections { get; set; }
    }

    /// <summary>
    /// Section level: copies its fields, including the owning PageId, and adapts each control
    /// container in turn.
    /// </summary>
    public class FormSectionViewToContractHostAdapter : ContractBase, IFormSectionContract
    {
        public FormSectionViewToContractHostAdapter(IFormSectionView sectionView)
        {
            Id = sectionView.Id;
            PageId = sectionView.PageId;
            Order = sectionView.Order;
            Name = sectionView.Name;
            Deleted = sectionView.Deleted;
            Version = sectionView.Version;
            ControlContainers = CollectionAdapters.ToIListContract(sectionView.ControlContainers.Select(Convert).ToList());
        }

        private static IFormControlContainerContract Convert(IFormControlContainerView container)
        {
            return new FormControlContainerViewToContractHostAdapter(container);
        }

        public Guid Id { get; set; }

        public Guid PageId { get; set; }

        public int Order { get; set; }

        public string Name { get; set; }

        public short Version { get; set; }

        public bool Deleted { get; set; }

        public IListContract<IFormControlContainerContract> ControlContainers { get; set; }
    }

    /// <summary>
    /// Container level with two child lists, controls and properties, each built from its own view
    /// collection. Neither collection may be null.
    /// </summary>
    public class FormControlContainerViewToContractHostAdapter : ContractBase, IFormControlContainerContract
    {
        public FormControlContainerViewToContractHostAdapter(IFormControlContainerView control)
        {
            Id = control.Id;
            SectionId = control.SectionId;
            Type = control.Type;
            Deleted = control.Deleted;
            Version = control.Version;
            Controls = CollectionAdapters.ToIListContract(control.Controls.Select(Convert).ToList());
            // Resolves to the IControlContainerPropertyView overload of Convert because of the
            // element type, while the line above resolves to the IFormControlView overload.
            Properties = CollectionAdapters.ToIListContract(control.Properties.Select(Convert).ToList());
        }

        private static IFormControlContract Convert(IFormControlView control)
        {
            return new FormControlContractViewToContractHostAdapter(control);
        }

        private static IControlContainerPropertyContract Convert(IControlContainerPropertyView control)
        {
            return new ControlContainerPropertyContractViewToContractHostAdapter(control);
        }

        public Guid Id { get; set; }

        public Guid SectionId { get; set; }

        public int Type { get; set; }

        public short Version { get; set; }

        public bool Deleted { get; set; }

        public IListContract<IFormControlContract> Controls { get; set; }

        public IListContract<IControlContainerPropertyContract> Properties { get; set; }
    }

    /// <summary>
    /// Leaf adapter for one control, copying fifteen fields. The nullable Guid fields SourceId,
    /// ParentId and FilterControlId keep null as null, so a missing link stays distinguishable on
    /// the add-in side.
    /// </summary>
    public class FormControlContractViewToContractHostAdapter : ContractBase, IFormControlContract
    {
        public FormControlContractViewToContractHostAdapter(IFormControlView control)
        {
            Id = control.Id;
            ContainerId = control.ContainerId;
            SourceId = control.SourceId;
            DisplayName = control.DisplayName;
            Type = control.Type;
            Order = control.Order;
            DefaultValue = control.DefaultValue;
            Required = control.Required;
            Visible = control.Visible;
            CustomAttributeName = control.CustomAttributeName;
            ParentId = control.ParentId;
            MRUEnabled = control.MRUEnabled;
            Version = control.Version;
            Deleted = control.Deleted;
            FilterControlId = control.FilterControlId;
        }

        public Guid Id { get; set; }

        public Guid ContainerId { get; set; }

        public Guid? SourceId { get; set; }

        public Guid? ParentId { get; set; }

        public string DisplayName { get; set; }

        public int Type { get; set; }

        public int Order { get; set; }

        public string DefaultValue { get; set; }

        public bool Required { get; set; }

        public bool Visible { get; set; }

        public string CustomAttributeName { get; set; }

        public bool MRUEnabled { get; set; }

        public short Version { get; set; }

        public bool Deleted { get; set; }

        public Guid? FilterControlId { get; set; }
    }

    /// <summary>
    /// Leaf adapter for one container property: its id, the id of the owning container and its
    /// value string.
    /// </summary>
    public class ControlContainerPropertyContractViewToContractHostAdapter : ContractBase, IControlContainerPropertyContract
    {
        public ControlContainerPropertyContractViewToContractHostAdapter(IControlContainerPropertyView property)
        {
            Id = property.Id;
            ContainerId = property.ContainerId;
            Value = property.Value;
        }

        public Guid Id { get; set; }

        public Guid ContainerId { get; set; }

        public string Value { get; set; }
    }
}
