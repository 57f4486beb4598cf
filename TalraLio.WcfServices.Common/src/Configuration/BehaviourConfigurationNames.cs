/*
 * Names five behaviour configurations as enum members.
 */
namespace TalraLio.WcfServices.Common.Configuration
{
    public enum BehaviourConfigurationNames
	{
		Release,

		CertificateAuthenticationOnly,

		UserServiceClientBehaviorCertificate,

		ClientBehaviorCertificate,

		ReleaseFederated
	}
}
