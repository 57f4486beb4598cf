using TalraLio.Client.Common.Infrastructure.FormFieldOptions;

namespace TalraLio.Client.Forms.DataProviders.Interfaces
{
    /// <summary>
    /// Keeps the author a secretary last chose.
    /// </summary>
    public interface IPersistedAuthorDataProvider
    {
        /// <summary>
        /// The author a secretary last chose, or null.
        /// </summary>
        UserSearchFieldOption GetPersistedAuthorDetails();

        void SaveAuthorForSecretary(UserSearchFieldOption author);
    }
}
