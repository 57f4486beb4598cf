/*
 * Copies a form title setting contract into an IFormTitleSetting view. Identifier, instance
 * identifier, order, prefix, custom attribute and suffix are read once in the constructor. Later
 * changes to the contract are not seen, and assignments affect only this copy.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using TalraLio.Client.AddIns.Profiling.AddInView.Form;
using TalraLio.Client.AddIns.Profiling.Contract.Form;

namespace TalraLio.Client.AddIns.Profiling.AddInAdapter.ViewAdapter
{
    [ExcludeFromCodeCoverage]
    public class FormTitleSettingsContractToViewAdapter : IFormTitleSetting
    {
        public FormTitleSettingsContractToViewAdapter(IFormTitleSettingContract setting) 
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
}
