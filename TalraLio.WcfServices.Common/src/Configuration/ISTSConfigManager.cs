namespace TalraLio.WcfServices.Common.Configuration
{
	/// <summary>
	/// Manage changes to the STS
	/// </summary>
	public interface ISTSConfigManager
	{
		/// <summary>
		/// Changes the STS settings.
		/// </summary>
		/// <param name="filePath">The file path.</param>
		/// <param name="settings">The settings.</param>
		void SetSTSSettings(string filePath, STSSettings settings);

		/// <summary>
		/// Gets the STS settings.
		/// </summary>
		/// <param name="filePath">The file path.</param>
		/// <returns>STSSettings instance</returns>
		STSSettings GetSTSSettings(string filePath);
	}
}
