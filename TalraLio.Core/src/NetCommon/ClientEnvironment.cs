namespace TalraLio.NetCommon
{
	#region Uses


	#endregion

	/// <summary>
	/// Identifies the environment the client runs in.
	/// </summary>
	public static class ClientEnvironment
    {
        /// <summary>
        /// Values start at 1, so zero marks an unset environment.
        /// </summary>
        public const int Local = 1;
        public const int Terminal = 2;
    }
}
