/*
 * A mutable holder of one user's GUID, name, password, salt GUID, validation info and status, with
 * no logic of its own.
 */
namespace TalraLio.NetCommon
{
    public class UserCredentials
    {
        public System.Guid UserGuid
        {
            get;
            set;
        }

        public string UserName
        {
            get;
            set;
        }

        public string Password
        {
            get;
            set;
        }

        public System.Guid SaltGuid
        {
            get;
            set;
        }

        public AccountValidationInfo AccountValidationInfo
        {
            get;
            set;
        }

        /// <summary>
        /// From this namespace, Core resolves to TalraLio.Core.
        /// </summary>
        public Core.UserStatus State
        {
            get;
            set;
        }
    }
}
