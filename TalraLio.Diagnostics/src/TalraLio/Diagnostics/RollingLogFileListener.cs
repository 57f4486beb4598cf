/*
 * Rotating listener that sets file-name formatting to true through the base constructor chain.
 */
using TalraLio.Core;

namespace TalraLio.Diagnostics
{
	public class RollingLogFileListener : LogFileListenerBase
	{
		public RollingLogFileListener(string fileName) : base(fileName, new ConfigEditor())
		{
		}
	}
}
