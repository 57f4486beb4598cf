using System;

namespace TalraLio.WcfServices
{
    /// <summary>
    /// Interface to implement exception handling for ServiceFactories.
    /// </summary>
    public interface IServiceErrorHandler
    {
        /// <summary>
        /// Handle exception
        /// </summary>
        void HandleException(Exception ex);
    }
}
