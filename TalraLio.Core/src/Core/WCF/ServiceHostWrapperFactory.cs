/*
 * Creates a ServiceHostWrapper for the service type and name, returned behind IServiceHostWrapper.
 */
namespace TalraLio.Core.WCF
{
    public class ServiceHostWrapperFactory : IServiceHostWrapperFactory
    {
        public IServiceHostWrapper CreateServiceHostWrapper<TService>(string serviceName)
        {
            return new ServiceHostWrapper<TService>(serviceName);
        }
    }
}
