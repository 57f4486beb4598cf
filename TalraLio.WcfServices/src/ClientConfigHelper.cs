using System.IO;
using System.ServiceModel.Configuration;
using TalraLio.Core;

namespace TalraLio.WcfServices
{
	/// <summary>
	/// Chooses the configuration that client proxies read their endpoints from.
	/// </summary>
	public static class ClientConfigHelper
	{
		/// <summary>
		/// The TotalSpeech client's configuration file, installed beside this assembly.
		/// </summary>
		public const string TotalSpeechConfigFileName = "TotalSpeech.exe.config";

		/// <summary>
		/// The running application's configuration when it names client endpoints; otherwise the
		/// TotalSpeech client's configuration when it is installed beside this assembly, so that a
		/// host without WCF settings of its own (an Office add-in, say) reads the client's
		/// endpoints; else the running application's configuration after all.
		/// </summary>
		public static IConfigEditor GetCorrectConfigEditor()
		{
			var configEditor = new ConfigEditor();
			var clientSection = configEditor.GetSection("system.serviceModel/client") as ClientSection;
			if (clientSection != null && clientSection.Endpoints.Count > 0)
			{
				return configEditor;
			}

			var totalSpeechConfig = Path.Combine(Path.GetDirectoryName(typeof(ClientConfigHelper).Assembly.Location), TotalSpeechConfigFileName);
			return File.Exists(totalSpeechConfig) ? new ConfigEditor(totalSpeechConfig) : configEditor;
		}
	}
}
