using System;
using TalraLio.Core.Credentials;

namespace TalraLio.WcfServices.ChannelFactories
{
    /// <summary>
    /// Abstract shared channel factory
    /// </summary>
    public interface IChannelFactory : IDisposable

    {
        /// <summary>
        /// Does the target service require credentials.
        /// </summary>
        bool RequiresCredentials(ICredentials credentials);

        /// <summary>
        /// Assign credentials to this channel factory.
        /// </summary>
        void SetCredentials(ICredentials credentials);
    }
}
