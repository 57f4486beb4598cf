using System;

namespace TalraLio.Client.Forms.Interfaces
{
    /// <summary>
    /// The field where the requester asks for a deadline.
    /// </summary>
    public interface IRequestedDeadlineSelectionViewModel : IFormField
    {
        /// <summary>
        /// Called with the date the user requested.
        /// </summary>
        Action<DateTime?> DateUpdated { get; set; }

        TimeSpan EffortEstimate { get; set; }
    }
}
