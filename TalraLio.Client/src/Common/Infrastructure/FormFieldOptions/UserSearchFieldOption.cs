using System;

namespace TalraLio.Client.Common.Infrastructure.FormFieldOptions
{
    /// <summary>
    /// A user found by a user search.
    /// </summary>
    public class UserSearchFieldOption : FormFieldOption
    {
        public Guid? OfficeId { get; set; }
    }
}
