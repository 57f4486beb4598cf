/*
 * Copies one form title setting into a contract: its identity, owning instance, order, and the
 * prefix, custom attribute and suffix strings. The form adapter creates one for each entry of the
 * view's FormTitleSettings, and the values are fixed at construction.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Diagnostics.CodeAnalysis;
using TalraLio.Client.AddIns.Profiling.AddInView.Form;
using TalraLio.Client.AddIns.Profiling.Contract.Form;

namespace TalraLio.Client.AddIns.Profiling.AddInAdapter.ContractAdapter
{
    [ExcludeFromCodeCoverage]
    public class FormTitleSettingViewToContractAdapter : ContractBase, IFormTitleSettingContract
    {

        public FormTitleSettingViewToContractAdapter(IFormTitleSetting setting)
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

        /// <summary>
        /// Carries the view's order value unchanged; no sorting happens here.
        /// </summary>
        public int Order { get; set; }

        public string Prefix { get; set; }

        public string CustomAttribute { get; set; }

        public string Suffix { get; set; }
    }
}
