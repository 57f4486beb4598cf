namespace TalraLio.Core
{
    /// <summary>
    /// Where a transferred file has come from: an executable, a DLL or an image.
    /// </summary>
    public enum FileTypes
    {
        Exe,
        Dll,
        Image
    }
}
