using System.Security.Principal;

namespace TalraLio.WcfServices.Common
{
	/// <summary>
	/// A interface used to set rights
	/// </summary>
	public interface ILsaUtility
	{
		/// <summary>
		/// Sets the specified account name.
		/// </summary>
		/// <param name="accountName">Name of the account.</param>
		/// <param name="privilegeName">Name of the privilege.</param>
		/// <param name="errorMessage">The error message. Only useful if the return is false.</param>
		/// <returns>True if the right has been set, otherwise false</returns>
		bool SetRight(string accountName, string privilegeName, out string errorMessage);
	}
}
