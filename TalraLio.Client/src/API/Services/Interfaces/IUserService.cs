using System;
using TalraLio.Client.API.Model;

namespace TalraLio.Client.API.Services.Interfaces
{
    /// <summary>
    /// Looks up users; handed in by the client application through the session. A failed look-up
    /// throws ApiException.
    /// </summary>
    public interface IUserService
    {
        /// <summary>
        /// The signed-in user; refresh reads them from the server again instead of the session's
        /// copy.
        /// </summary>
        User GetCurrentUser(bool refresh = false);

        User GetUser(Guid userId);

        /// <summary>
        /// Refresh reads the user from the server again instead of the session's copy.
        /// </summary>
        User GetUser(Guid userId, bool refresh);
    }
}
