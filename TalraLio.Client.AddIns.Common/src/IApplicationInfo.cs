using System.Globalization;

namespace TalraLio.Client.AddIns.Common
{
    /// <summary>
    /// Where the application keeps its add-in pipeline and which culture its add-ins use.
    /// </summary>
    public interface IApplicationInfo
    {
        /// <summary>
        /// Root of the pipeline: Contracts, AddInViews, AddInSideAdapters, HostSideAdapters and
        /// AddIns beneath it.
        /// </summary>
        string PipelineRootPath { get; }

        CultureInfo Culture { get; }
    }
}
