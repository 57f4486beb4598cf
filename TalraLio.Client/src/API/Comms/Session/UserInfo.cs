namespace TalraLio.Client.API.Comms.Session
{
    /// <summary>
    /// The signed-in user as the session knows them.
    /// </summary>
    public class UserInfo
    {
        public UserRole UserRole { get; set; }
    }
}
