using System.Runtime.Serialization;

namespace TalraLio.WcfServices
{
    /// <summary>
    /// How one profiling field appears, as set and read through IBhSystemAdminService.
    /// </summary>
    [DataContract]
    public class ProfileFieldAppearance
    {
    }
}
