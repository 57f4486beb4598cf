/*
 * Turns a Form into the root IFormHostView of the adapter tree. Header fields are copied at
 * construction, and FormTitleSettings and Pages become lazy projections whose elements are wrapped
 * in title-setting and page adapters, which in turn wrap sections, containers and controls.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using TalraLio.Client.AddIns.Profiling.HostView.Form;
using TalraLio.Client.API.Model;

namespace TalraLio.Client.AddIns.Profiling.Host.Adapters.FormAdapters
{
    [ExcludeFromCodeCoverage]
    public class FormModelToViewAdapter : IFormHostView
    {
        public FormModelToViewAdapter(Form view)
        {
            // Id, InstanceId and Version are read through a FormRef reference to the form, while
            // FormTitleSettings, Pages and Deleted are read from Form itself.
            FormRef formRef = view;
            Id = formRef.Id;
            InstanceId = formRef.InstanceId;
            Version = formRef.Version;
            FormTitleSettings = view.FormTitleSettings.Select(Convert);
            Pages = view.Pages.Select(Convert);
            Deleted = view.Deleted;
        }

        private static IFormPageView Convert(FormPage page)
        {
            return new FormPageViewToViewAdapter(page);
        }

        private static IFormTitleSettingView Convert(FormTitleSetting setting)
        {
            return new FormTitleSettingsViewToViewAdapter(setting);
        }

        public Guid Id { get; private set; }
        public Guid InstanceId { get; private set; }
        public int Version { get; private set; }
        public bool Deleted { get; private set; }
        public IEnumerable<IFormTitleSettingView> FormTitleSettings { get; private set; }
        public IEnumerable<IFormPageView> Pages { get; private set; }
    }
}
