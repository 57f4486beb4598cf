namespace TalraLio.WcfServices.Common.Configuration
{
	/// <summary>
	/// The names for our custom bindings
	/// </summary>
	public enum CustomBindingNames
	{
		/// <summary>
		/// Implicit values run from 0 to 4 in declaration order; reordering changes them.
		/// </summary>
		SecurityServiceAuthenticatedTcpFederated,

		SecurityServiceAuthenticatedReliableTcpFederated,

		SecurityServiceAuthenticatedFileTransferTcpFederated,

		FederatedNetTcpBinding_Session,

		FederatedNetTcpBinding,
	}
}
