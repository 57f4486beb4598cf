/*
 * Holds the current credentials in memory and raises CredentialsChanged on every SetCredentials
 * call, even for the same or a null value.
 */
using System;

namespace TalraLio.Core.Credentials
{
	/// <summary>
	/// Provides credentials through the ICredentialsProvider interface.
	/// </summary>
	public class EditableCredentialsProvider : IEditableCredentialsProvider
	{
		private ICredentials _credentials;

		public void SetCredentials(ICredentials credentials)
		{
			_credentials = credentials;

			// Handlers receive null event arguments rather than EventArgs.Empty.
			CredentialsChanged?.Invoke(this, null);
		}

		public ICredentials GetCredentials()
		{
			return _credentials;
		}

		public event EventHandler CredentialsChanged;
	}
}
