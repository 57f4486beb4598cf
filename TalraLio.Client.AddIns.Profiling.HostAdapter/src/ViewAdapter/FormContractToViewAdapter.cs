/*
 * Turns a form contract tree into host views, going from form to pages to sections to control
 * containers, then to controls and container properties. Each adapter copies its scalar fields in
 * its constructor. Each child collection is a deferred LINQ Select over the contract's list, so
 * child adapters are built anew on every enumeration and read the contract at that moment. Only
 * the top-level form adapter takes a ContractHandle; the nested adapters hold none.
 */
using System;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using TalraLio.Client.AddIns.Profiling.Contract.Form;
using TalraLio.Client.AddIns.Profiling.HostView.Form;

namespace TalraLio.Client.AddIns.Profiling.HostAdapter.ViewAdapter
{
    [ExcludeFromCodeCoverage]
    [HostAdapter]
    public class FormContractToHostViewAdapter : IFormHostView
    {
        public readonly IFormContract _contract;
        public readonly ContractHandle _handle;

        public FormContractToHostViewAdapter(IFormContract contract)
        {
            _contract = contract;
            // Kept in a field so the lifetime token on the form contract lasts as long as this
            // adapter does.
            _handle = new ContractHandle(contract);

            Id = contract.Id;
            InstanceId = contract.InstanceId;
            Version = contract.Version;
            Deleted = contract.Deleted;
            // Select(Convert) binds to the overload taking IFormTitleSettingContract because of
            // the element type. Since Select is deferred, nothing is converted until
            // FormTitleSettings is enumerated, and two enumerations yield two separate sets of
            // adapter objects.
            FormTitleSettings = CollectionAdapters.ToIList(contract.FormTitleSettings).Select(Convert);
            // Pages are deferred in the same way; each enumeration builds new page adapters, and
            // each page builds its own sections only when they are enumerated.
            Pages = CollectionAdapters.ToIList(contract.Pages).Select(Convert);
        }

        /// <summary>
        /// Method group passed to Select for Pages; it returns one new page adapter per page
        /// contract.
        /// </summary>
        private static IFormPageView Convert(IFormPageContract page)
        {
            return new FormPageViewContractToHostViewAdapter(page);
        }

        private static IFormTitleSettingView Convert(IFormTitleSettingContract setting)
        {
            return new FormTitleSettingsContractToHostViewAdapter(setting);
        }

        public Guid Id { get; set; }
        public Guid InstanceId { get; set; }
        public int Version { get; set; }
        public bool Deleted { get; set; }
        /// <summary>
        /// The private setter means only the constructor assigns the title settings.
        /// </summary>
        public IEnumerable<IFormTitleSettingView> FormTitleSettings { get; private set; }
        public IEnumerable<IFormPageView> Pages { get; set; }
    }

    /// <summary>
    /// Copies a title setting's six scalar fields at construction and keeps no reference to the
    /// contract afterwards.
    /// </summary>
    public class FormTitleSettingsContractToHostViewAdapter : IFormTitleSettingView
    {
        public FormTitleSettingsContractToHostViewAdapter(IFormTitleSettingContract setting)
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

    public class FormPageViewContractToHostViewAdapter : IFormPageView
    {
        public FormPageViewContractToHostViewAdapter(IFormPageContract page)
        {
            Id = page.Id;
            InstanceId = page.InstanceId;
            Name = page.Name;
            Order = page.Order;
            Deleted = page.Deleted;
            Version = page.Version;
            // The same deferred projection as the form's pages: section adapters are created per
            // enumeration, not here.
            Sections = CollectionAdapters.ToIList(page.Sections).Select(Convert);
        }

        private static IFormSectionView Convert(IFormSectionContract section)
        {
            return new FormSectionViewToHostViewAdapter(section);
        }

        public Guid Id { get; set; }
        public Guid InstanceId { get; set; }
        public string Name { get; set; }
        public int Order { get; set; }
        /// <summary>
        /// This is a get-only auto property, so Version can be set only in the constructor.
        /// </summary>
        public short Version { get; }
        public bool Deleted { get; set; }
        public IEnumerable<IFormSectionView> Sections { get; set; }
    }

    public class FormSectionViewToHostViewAdapter : IFormSectionView
    {
        public FormSectionViewToHostViewAdapter(IFormSectionContract section)
        {
            Id = section.Id;
            PageId = section.PageId;
            Order = section.Order;
            Name = section.Name;
            Deleted = section.Deleted;
            Version = section.Version;
            // Control containers are projected lazily as well; the public static Convert below is
            // what Select calls for each container contract.
            ControlContainers = CollectionAdapters.ToIList(section.ControlContainers).Select(Convert);
        }

        public static IFormControlContainerView Convert(IFormControlContainerContract controlContainer)
        {
            return new FormControlContainerToHostViewAdapter(controlContainer);
        }

        public Guid Id { get; set; }
        public Guid PageId { get; set; }
        public int Order { get; set; }
        public string Name { get; set; }
        public short Version { get; }
        public bool Deleted { get; set; }
        public IEnumerable<IFormControlContainerView> ControlContainers { get; set; }
    }

    public class FormControlContainerToHostViewAdapter : IFormControlContainerView
    {
        public FormControlContainerToHostViewAdapter(IFormControlContainerContract control)
        {
            Id = control.Id;
            SectionId = control.SectionId;
            Type = control.Type;
            Deleted = control.Deleted;
            Version = control.Version;
            // There are two Convert overloads, and the compiler picks the one matching each list's
            // element type: IFormControlContract for Controls and
            // IControlContainerPropertyContract for Properties.
            Controls = CollectionAdapters.ToIList(control.Controls).Select(Convert);
            Properties = CollectionAdapters.ToIList(control.Properties).Select(Convert);
        }

        private static IFormControlView Convert(IFormControlContract control)
        {
            return new FormControlToHostViewAdapter(control);
        }

        private static IControlContainerPropertyView Convert(
            IControlContainerPropertyContract controlContainerProperty)
        {
            return new ControlContainerPropertyToHostViewAdapter(controlContainerProperty);
        }

        public Guid Id { get; set; }
        public Guid SectionId { get; set; }
        public int Type { get; set; }
        public short Version { get; }
        public bool Deleted { get; set; }
        public IEnumerable<IFormControlView> Controls { get; set; }
        public IEnumerable<IControlContainerPropertyView> Properties { get; set; }
    }

    /// <summary>
    /// This leaf adapter has no child collections; its constructor copies fifteen fields. SourceId,
    /// ParentId and FilterControlId are nullable Guids and stay null when the contract gives null.
    /// </summary>
    public class FormControlToHostViewAdapter : IFormControlView
    {
        public FormControlToHostViewAdapter(IFormControlContract control)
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
            Deleted = control.Deleted;
            Version = control.Version;
            FilterControlId = control.FilterControlId;
        }

        public Guid Id { get; set; }
        public Guid ContainerId { get; set; }
        public Guid? SourceId { get; set; }
        public Guid? ParentId { get; set; }
        public Guid? FilterControlId { get; set; }
        public string DisplayName { get; set; }
        public int Type { get; set; }
        public int Order { get; set; }
        public string DefaultValue { get; set; }
        public bool Required { get; set; }
        /// <summary>
        /// Visible has a private setter, so outside code can read it but not change it.
        /// </summary>
        public bool Visible { get; private set; }
        public string CustomAttributeName { get; set; }
        public bool MRUEnabled { get; set; }
        public short Version { get; }
        public bool Deleted { get; set; }
    }

    /// <summary>
    /// Copies the property's id, the id of its owning container and its value, with no further
    /// conversion.
    /// </summary>
    public class ControlContainerPropertyToHostViewAdapter : IControlContainerPropertyView
    {
        public ControlContainerPropertyToHostViewAdapter(IControlContainerPropertyContract property)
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
