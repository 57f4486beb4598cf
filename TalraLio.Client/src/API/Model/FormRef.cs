using System;

namespace TalraLio.Client.API.Model
{
    /// <summary>
    /// Identifies one version of a form definition.
    /// </summary>
    public class FormRef
    {
        public Guid Id { get; set; }

        public Guid InstanceId { get; set; }

        public int Version { get; set; }
    }
}
