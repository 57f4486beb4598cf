/*
 * Disposable scope for activity tracing: the constructor starts a new activity under a fresh GUID
 * through DiagnosticsTrace.TraceTransfer, and Dispose logs the Stop and switches back to the
 * activity ID it was given.
 */
using System;

namespace TalraLio.Core.Diagnostics
{
    public class TraceTransfer : IDisposable
    {
        #region Properties
        public Guid PriorActivityGuid { get; private set; }
        private string Message { get; set; }
        #endregion

        public TraceTransfer(string message, Guid priorActivityGuid)
        {
            PriorActivityGuid = priorActivityGuid;
            Message = message;
            DiagnosticsTrace.TraceTransfer(Message, Guid.NewGuid(), true);
        }

        #region Dispose
        public void Dispose()
        {
            DiagnosticsTrace.TraceTransfer(Message, PriorActivityGuid, false);
        }
        #endregion
    }
}
