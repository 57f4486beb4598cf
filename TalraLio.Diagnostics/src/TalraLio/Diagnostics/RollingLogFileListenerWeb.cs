/*
 * Rotating listener that reads web config settings, with file-name formatting turned off.
 */
using TalraLio.Core;

namespace TalraLio.Diagnostics
{
	public class RollingLogFileListenerWeb : LogFileListenerBase
	{
		public RollingLogFileListenerWeb(string filename) : base(filename, new WebConfigEditor(), false)
		{
		}
	}
}
