/*
 * Returns the ServiceEndpoint for contract T and the given commsType.
 */
namespace TalraLio.WcfServices
{
    public interface IServiceResolver
    {
        ServiceEndpoint Resolve<T>(string commsType);
    }
}
