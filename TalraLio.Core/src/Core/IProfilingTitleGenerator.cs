/*
 * Declares title generation from ProfilingInfo3 with either custom attributes or ProfilingValues,
 * and whether an existing title should be replaced.
 */
using System.Collections.Generic;
using TalraLio.Core.Profiling;

namespace TalraLio.Core
{
    public interface IProfilingTitleGenerator
    {
        string GenerateTitle(ProfilingInfo3 profilingInfo, Dictionary<string, string> customAttributes);
        string GenerateTitle(ProfilingInfo3 profilingInfo, ProfilingValues profilingValues);
        bool ShouldOverwriteTitle(string title, ProfilingInfo3 profilingInfo, ProfilingValues profilingValues);
    }
}
