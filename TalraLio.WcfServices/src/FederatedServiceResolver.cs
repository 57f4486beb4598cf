/*
 * Keeps one shared resolver instance, built when the type is first used, whose constructor calls
 * Register once with the session service contract's full type name and an endpoint named
 * FederatedSessionService.
 */
using System.ServiceModel;

namespace TalraLio.WcfServices
{
  public sealed class FederatedServiceResolver : ServiceResolverBase
  {
    public static IServiceResolver2 Instance { get { return _instance; } }

    private FederatedServiceResolver()
    {
      Register("TalraLio.WcfComms.Common.Interfaces.IBhSessionService", new ServiceEndpoint { Name = "FederatedSessionService" });
    }

    private static readonly IServiceResolver2 _instance = new FederatedServiceResolver();
  }
}
