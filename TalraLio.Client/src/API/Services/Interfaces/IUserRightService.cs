using System;
using System.Collections.Generic;

namespace TalraLio.Client.API.Services.Interfaces
{
    /// <summary>
    /// The signed-in user's rights and group memberships (ids from PelriRo); handed in by the client
    /// application through the session.
    /// </summary>
    public interface IUserRightService
    {
        /// <summary>
        /// Raised when the server changes the user's rights; the argument is the sender.
        /// </summary>
        event Action<object> RightsModified;

        bool UserHasRight(Guid right);

        /// <summary>
        /// True when the user holds every one of the rights.
        /// </summary>
        bool UserHasSubsetOfRights(IEnumerable<Guid> rights);
    }
}
