/*
 * Windows credentials whose populate step blanks the domain, user name and password on the
 * client's Windows credential instead of copying them. The stored values remain readable on the
 * object itself.
 */
using System.ServiceModel.Description;

namespace TalraLio.Core.Credentials
{
	public class ADCredentials : WindowsCredentials
	{
		public ADCredentials(string userName, string password, string domain) : 
			base(userName, password, domain) {}

		/// <summary>
		/// The ref parameter is not reassigned; only the object it refers to is changed.
		/// </summary>
		public override void PopulateClientCredentials(ref ClientCredentials clientCredentials)
		{
			clientCredentials.Windows.ClientCredential.Domain = string.Empty;
			clientCredentials.Windows.ClientCredential.UserName = string.Empty;
			clientCredentials.Windows.ClientCredential.Password = string.Empty;
		}
	}
}
