namespace TalraLio.Core
{
    /// <summary>
    /// Issued or ActAs.
    /// </summary>
    public enum TokenAction
    {
        Issued,
        ActAs,
        IssuedToken,
        PassToken,
        CreateActAsToken
    }
}
