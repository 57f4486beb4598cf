/*
 * Wraps a FormTitleSetting as an IFormTitleSettingView by copying its six fields. Every property
 * has a public setter, so a view can be edited after construction, and since the values are Guids,
 * ints and immutable strings, such edits never reach the source setting.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using TalraLio.Client.AddIns.Profiling.HostView.Form;
using TalraLio.Client.API.Model;

namespace TalraLio.Client.AddIns.Profiling.Host.Adapters.FormAdapters
{
    [ExcludeFromCodeCoverage]
    public class FormTitleSettingsViewToViewAdapter : IFormTitleSettingView
    {
        public FormTitleSettingsViewToViewAdapter(FormTitleSetting setting)
        {
            Id = setting.Id;
            InstanceId = setting.InstanceId;
            Prefix = setting.Prefix;
            Order = setting.Order;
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
}
