namespace TalraLio.Client.API.Comms.Session
{
    /// <summary>
    /// The signed-in user as the session knows them.
    /// </summary>
    public class UserInfo
    {
        public NetCommon.UserRole UserRole { get; set; }

        public System.Guid UserId { get; set; }
    }
}
