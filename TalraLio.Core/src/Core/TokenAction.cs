namespace TalraLio.Core
{
    /// <summary>
    /// Issued or ActAs; the other values are other names of these two.
    /// </summary>
    public enum TokenAction
    {
        Issued,
        ActAs,
        IssuedToken = Issued,
        PassToken = ActAs,
        CreateActAsToken = ActAs
    }
}
