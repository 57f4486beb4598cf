using System;
using System.ServiceModel.Description;

namespace TalraLio.Core.Credentials
{
    /// <summary>
    /// Store the user and password info.
    /// </summary>
    public class WindowsCredentials : UserCredentials, IWindowsCredentials
    {
        private readonly string _domain;

		/// <summary>
        /// Create a login with some user credentials.
        /// </summary>
        /// <param name="userName">The username to use for the login.</param>
        /// <param name="password">the password ot use for the login.</param>
        /// <param name="domain">The domain to use to login.</param>
        public WindowsCredentials(string userName, string password, string domain) : base(userName, password)
        {
            // Domain may be empty but not null, matching the base rule for user name and password.
            if (domain == null)
               throw new ArgumentNullException("domain");
            _domain = domain;
        }

        /// <summary>
        /// Get the domain property.
        /// </summary>
        public string Domain { get { return _domain; } }

        #region Class Methods

        /// <summary>
        /// Fills the Windows credential rather than the UserName credential used by the base class,
        /// for Windows authentication bindings.
        /// </summary>
        public override void PopulateClientCredentials(ref ClientCredentials clientCredentials)
        {
            clientCredentials.Windows.ClientCredential.Domain = Domain;
            clientCredentials.Windows.ClientCredential.UserName = UserName;
            clientCredentials.Windows.ClientCredential.Password = Password;
        }
        #endregion Class Methods
    }
}
