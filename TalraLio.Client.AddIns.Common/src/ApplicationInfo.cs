using System;
using System.Globalization;
using System.IO;

namespace TalraLio.Client.AddIns.Common
{
    /// <summary>
    /// The pipeline in the "Pipeline" folder beside the application, and the user's UI culture.
    /// </summary>
    public class ApplicationInfo : IApplicationInfo
    {
        public string PipelineRootPath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Pipeline");

        public CultureInfo Culture => CultureInfo.CurrentUICulture;
    }
}
