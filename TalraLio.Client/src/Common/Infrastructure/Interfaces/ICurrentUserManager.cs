using TalraLio.Client.API.Model;

namespace TalraLio.Client.Common.Infrastructure.Interfaces
{
    /// <summary>
    /// The signed-in user; handed in by the client application.
    /// </summary>
    public interface ICurrentUserManager
    {
        User CurrentUser { get; }

        /// <summary>
        /// Whether the signed-in user may create Now tasks.
        /// </summary>
        bool CanUserCreateNowTasks();
    }
}
