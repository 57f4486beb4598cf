using System;

namespace TalraLio.Client.Forms.Interfaces
{
    /// <summary>
    /// A field whose value is chosen from options.
    /// </summary>
    public interface IMultipleChoiceFormField : IFormField
    {
        bool IsSorted { get; set; }

        /// <summary>
        /// Reloads the options for an author (Guid.Empty: the signed-in user).
        /// </summary>
        void Update(Guid authorId);

        void SetItemByOptionId(Guid optionId);

        void LoadFieldData();
    }
}
