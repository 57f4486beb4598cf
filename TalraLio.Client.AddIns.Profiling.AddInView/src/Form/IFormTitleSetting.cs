/*
 * Describes one title setting of a form, pairing a custom attribute name with prefix and suffix
 * text and an Order.
 */
namespace TalraLio.Client.AddIns.Profiling.AddInView.Form
{
    using System;

    public interface IFormTitleSetting
    {
        Guid Id { get; set; }

        Guid InstanceId { get; set; }

        int Order { get; set; }

        string Prefix { get; set; }

        string CustomAttribute { get; set; }

        string Suffix { get; set; }
    }
}
