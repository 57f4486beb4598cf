/*
 * Extends IBhUserService with one operation that returns user data for a locale, with a flag for
 * full information.
 */
using System.ServiceModel;
using TalraLio.NetCommon;
using TalraLio.Core;

namespace TalraLio.WcfServices
{
    [ServiceContract]
    public interface IFederatedBhUserService : IBhUserService
    {
        [OperationContract]
        UserData GetUserInfo(bool fullInformation, int locale);
    }
}
