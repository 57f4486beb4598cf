/*
 * Holds attribute and setting names as shared static readonly strings, so every lookup uses one
 * spelling.
 */
namespace TalraLio.Core.WCF
{
    public class ServiceAttributeNames
    {
        public static readonly string ProfilingLocationDisallowCustomValuesAttributeName = "ProfilingLocationDisallowCustomValues";
        public static readonly string FilterChildMRUValuesBasedOnParentSettingName = "FilterChildMRUValuesBasedOnParent";
    }
}
