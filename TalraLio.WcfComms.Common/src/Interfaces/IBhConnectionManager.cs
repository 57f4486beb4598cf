namespace TalraLio.WcfComms.Common.Interfaces
{
    /// <summary>
    /// Supplies access to request and manage connections from the connection service 
    /// </summary>
    public interface IBhConnectionManager
    {
        /// <summary>
        /// Adds a connection to the connection manager.
        /// </summary>
        /// <param name="callback">The callback.</param>
        int AddConnection(IBhConnectionCallback callback);

        /// <summary>
        /// Gets a connection based on the connection id.
        /// </summary>
        /// <param name="connectionId">The connection id.</param>
        IBhConnectionCallback GetConnection(int connectionId);

        /// <summary>
        /// Removes a connection.
        /// </summary>
        /// <param name="connectionId">The connection id.</param>
        void RemoveConnection(int connectionId);

        /// <summary>
        /// Dumps the session maps.
        /// </summary>
        void DumpSessionMaps();
    }
}
