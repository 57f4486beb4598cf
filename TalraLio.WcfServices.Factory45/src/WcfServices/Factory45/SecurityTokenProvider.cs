// ReSharper disable once CheckNamespace
namespace TalraLio.WcfServices.Factory45
{
  using System.IdentityModel.Tokens;
  using System.ServiceModel.Security;

  using TalraLio.Core;

  /// <summary>
  /// Provides a token of <see cref="SecurityToken"/> type. Used when we want to supply our own
  /// external tokens that we've acquired from other sources other than in-code authentication
  /// (Windows, Username, Certificate, etc). Note that this injects the token into the authentication
  /// header of the message... So the underlying client certificate (whether Transport or Message) is
  /// still going to go out in the Query string (transport) or encrypted SOAP body (message) for
  /// implicit authentication. We're basically not segregating identity and authorization, which is
  /// pretty broken, since services should be secured at the transport layer with client certificates
  /// (i.e. to make sure only specific machines can use the service), but that should be segregated from
  /// user identity and authorization. Most of our workload entering or exiting the system is in
  /// the form of tokens (e.g. tokens issued by Ping Federate)... Some developers continue to use wsHttp
  /// with resource based message certificates, when they should be using security tokens (since the service
  /// identity should be authenticated with a certificate only - sans the user token client certificates,
  /// that are pretty useless for auth purposes).
  /// </summary>
  public class SecurityTokenProvider : ITokenProvider
  {
    /// <summary>
    /// The token is held as given, with no null check, and is returned unchanged by every call.
    /// </summary>
    private readonly SecurityToken _token;

    public SecurityTokenProvider(SecurityToken token)
    {
      _token = token;
    }

    public object GetToken()
    {
      // The same instance is returned on each call, so every consumer shares one pre-acquired
      // token.
      return _token;
    }
  }
}
