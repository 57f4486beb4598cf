namespace TalraLio.WcfServices
{
    /// <summary>
    /// Resolver interface for resolving client endpoints for requested services.
    /// </summary>
    public interface IServiceResolver2 : IServiceResolver
    {
        /// <summary>
        /// Resolves T without specifying a comms type.
        /// </summary>
        ServiceEndpoint Resolve<T>();
        /// <summary>
        /// Registers the endpoint that Resolve&lt;T&gt; returns for contract T.
        /// </summary>
        void Register<T>(ServiceEndpoint serviceEndpoint);
    }
}
