using System;
using TalraLio.Client.Common.Infrastructure.Enum;

namespace TalraLio.Client.Forms.Interfaces
{
    /// <summary>
    /// The deadline fields of a deadline-managed task.
    /// </summary>
    public interface IDeadlineFieldsViewModel : IFormField
    {
        DeadlineOperation DeadlineOperation { get; set; }

        /// <summary>
        /// Called when the fields grow or shrink.
        /// </summary>
        Action SizeChanged { get; set; }
    }
}
