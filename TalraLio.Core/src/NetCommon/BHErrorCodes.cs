namespace TalraLio.NetCommon
{
	/// <summary>
	/// Summary description for BHErrorCodes.
	/// </summary>
	public class BHErrorCodes
	{
        /// <summary>
        /// As a const, callers keep the old value until they are recompiled.
        /// </summary>
        public const int WcfCommsFailure = 2;
	}
}
