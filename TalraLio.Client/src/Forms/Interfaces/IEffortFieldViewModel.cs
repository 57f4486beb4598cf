using System;
using System.Collections.Generic;

namespace TalraLio.Client.Forms.Interfaces
{
    /// <summary>
    /// The effort estimate: days, hours and minutes, each chosen from a list.
    /// </summary>
    public interface IEffortFieldViewModel : IFormField
    {
        IList<int> Days { get; }

        IList<int> Hours { get; }

        IList<int> Minutes { get; }

        int SelectedDays { get; set; }

        int SelectedHours { get; set; }

        int SelectedMinutes { get; set; }

        event EventHandler EffortChanged;

        TimeSpan GetEffort();
    }
}
