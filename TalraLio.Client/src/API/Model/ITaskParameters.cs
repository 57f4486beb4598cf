using System;
using TalraLio.Core;

namespace TalraLio.Client.API.Model
{
    /// <summary>
    /// What a new task is created with.
    /// </summary>
    public interface ITaskParameters
    {
        Guid? SubmittedBy { get; set; }

        DictationSource Source { get; set; }

        bool OpenLocally { get; set; }
    }
}
