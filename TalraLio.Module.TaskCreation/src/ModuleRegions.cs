/*
 * Declares the name of a dynamic region as a shared string constant.
 */
namespace TalraLio.Module.TaskCreation
{
    public class ModuleRegions
    {
        public static string DynamicRegion = "DynamicRegion";
    }
}
