namespace TalraLio.NetCommon
{
	/// <summary>
	/// State of an email
	/// </summary>
	public enum EmailStatus
	{
		/// <summary>
		/// Zero is Unsent, so a new record defaults to queued for sending rather than Draft.
		/// </summary>
		Unsent = 0,		//Email to be sent out
		Sending = 1,	//Email is being sent  
		Failed = 2,		//Email failed to send
		Draft = 3		//Email is not yet ready to send
	}
}
