using System;
using System.Collections.Generic;

namespace TalraLio.Client.API.Model
{
    /// <summary>
    /// A user of the system.
    /// </summary>
    public class User
    {
        public Guid UserGuid { get; set; }

        public string DisplayName { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        /// <summary>
        /// The user's roles, as TalraLio.NetCommon.UserRole flags.
        /// </summary>
        public int Type { get; set; }

        public Guid? OfficeId { get; set; }

        /// <summary>
        /// The first address is the main one.
        /// </summary>
        public IList<string> UserEmails { get; set; } = new List<string>();
    }
}
