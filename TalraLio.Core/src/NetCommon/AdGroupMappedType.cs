namespace TalraLio.NetCommon
{

    /// <summary>
    /// The group mapped type.
    /// </summary>
    public enum AdGroupMappedType
    {
        /// <summary>
        /// Group mapped to template.
        /// </summary>
        Template = 0,

        /// <summary>
        /// Group mapped to department.
        /// </summary>
        Department = 1
    }

}
