using System.ServiceModel;

namespace TalraLio.WcfServices
{
    /// <summary>
    /// The user service contract that IFederatedBhUserService extends.
    /// </summary>
    [ServiceContract]
    public interface IBhUserService
    {
    }
}
