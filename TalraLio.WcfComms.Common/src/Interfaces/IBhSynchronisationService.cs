namespace TalraLio.WcfComms.Common.Interfaces
{
    using System.ServiceModel;

    /// <summary>
    /// Provides a service contract for WCF
    /// </summary>
    [ServiceContract]
    public interface IBhSynchronisationService
    {
        /// <summary>
        /// Synchronises the server information.
        /// </summary>
        [OperationContract]
        void Synchronise();
    }
}
