using System;

namespace TalraLio.Client.Common.Infrastructure.Forms.FormFieldOptions
{
    /// <summary>
    /// The id and name a field shows, such as the user a task was requested by.
    /// </summary>
    public class FieldInfo
    {
        public FieldInfo(Guid id, string displayName)
        {
            Id = id;
            DisplayName = displayName;
        }

        public Guid Id { get; }

        public string DisplayName { get; }
    }
}
