using System;

namespace TalraLio.Client.AddIns.Common
{
    /// <summary>
    /// Receives what goes wrong while add-ins are found and started.
    /// </summary>
    public interface IAddInExceptionHandler
    {
        void HandleException(Exception exception);
    }
}
