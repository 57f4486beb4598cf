using System;

namespace TalraLio.Client.API.Model
{
    /// <summary>
    /// One part of a generated title: Prefix, the custom attribute's value and Suffix, in Order.
    /// </summary>
    public class FormTitleSetting
    {
        public Guid Id { get; set; }

        public Guid InstanceId { get; set; }

        public int Order { get; set; }

        public string Prefix { get; set; }

        public string CustomAttribute { get; set; }

        public string Suffix { get; set; }
    }
}
