namespace TalraLio.Client
{
    /// <summary>
    /// The role the signed-in user works in on the client: authors dictate, secretaries type.
    /// (TalraLio.NetCommon.UserRole is the server's administrative role.)
    /// </summary>
    public enum UserRole
    {
        Author,
        Secretary
    }
}
