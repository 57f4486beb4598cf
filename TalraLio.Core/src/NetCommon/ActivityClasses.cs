namespace TalraLio.NetCommon
{
	/// <summary>
	/// Defines the activity classes of user actions.
	/// </summary>
	public static class ActivityClasses
    {
        /// <summary>
        /// Draft - indicates work has not been completed (but is starting to be completed).
        /// </summary>
        public const long Draft = 1;
        /// <summary>
        /// Complete - indicates work has been completed (awaiting a future event, i.e. submission).
        /// </summary>
        public const long Complete = 2;
        /// <summary>
        /// Not Specified - indicates activity does not relate to work (i.e. may be review, alert, etc).
        /// </summary>
        public const long NotSpecified = 3;
    }
}
