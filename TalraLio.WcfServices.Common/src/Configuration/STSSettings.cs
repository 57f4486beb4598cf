namespace TalraLio.WcfServices.Common.Configuration
{
	/// <summary>
	/// Settings to describe the location of the STS on the network.
	/// </summary>
	public class STSSettings
	{
		/// <summary>
		/// Gets or sets the host.
		/// </summary>
		/// <value>The host.</value>
		public string Host { get; set; }

		/// <summary>
		/// Gets or sets the name of the site.
		/// </summary>
		/// <value>The name of the site.</value>
		public string SiteName { get; set; }

		/// <summary>
		/// Gets or sets the realm.
		/// </summary>
		/// <value>The realm.</value>
		public string Realm { get; set; }

		/// <summary>
		/// Gets or sets the authority.
		/// </summary>
		/// <value>The authority.</value>
		public string Authority { get; set; }

		/// <summary>
		/// Gets or sets the signing cert thumbprint.
		/// </summary>
		/// <value>The signing cert thumbprint.</value>
		public string SigningCertThumbprint { get; set; }
	}
}
