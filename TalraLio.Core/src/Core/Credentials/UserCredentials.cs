using System;
using System.ServiceModel.Description;

namespace TalraLio.Core.Credentials
{
    /// <summary>
    /// Store the user and password info.
    /// </summary>
    public class UserCredentials : ICredentials
    {
        private readonly string _userName;
        private readonly string _password;

        public UserCredentials(string userName, string password)
        {
            // Both values must be non-null; empty strings are accepted, as CertificateCredentials
            // relies on.
            if (userName == null) throw new ArgumentNullException("userName");
            if (password == null) throw new ArgumentNullException("password");

            _userName = userName;
            _password = password;
        }

        public string UserName => _userName;

        public string Password => _password;

        #region Interface Methods

        // Set the class properties on the externally-provided object for use in the service client
        // Use by using the service client with a UserNamePasswordValidator
        public virtual void PopulateClientCredentials(ref ClientCredentials clientCredentials)
        {
			// Populates the UserName credential, read by the service side through a
			// UserNamePasswordValidator.
			clientCredentials.UserName.UserName = UserName;
            clientCredentials.UserName.Password = Password;
        }

        #endregion Interface Methods
    }
}
