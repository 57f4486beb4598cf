/*
 * Creates a service host wrapper for service type TService under a name.
 */
namespace TalraLio.Core.WCF
{
    public interface IServiceHostWrapperFactory
    {
        IServiceHostWrapper CreateServiceHostWrapper<TService>(string serviceName);
    }
}
