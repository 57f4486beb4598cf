namespace TalraLio.Client.Common.Infrastructure.Forms
{
    /// <summary>
    /// Where forms are shown, which decides the styles they take.
    /// </summary>
    public enum FormResourceMode
    {
        WithinNow
    }
}
