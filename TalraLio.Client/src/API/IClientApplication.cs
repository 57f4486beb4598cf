namespace TalraLio.Client.API
{
    /// <summary>
    /// The running client application, handed in by it.
    /// </summary>
    public interface IClientApplication
    {
        NetCommon.TalraLioApplication Application { get; }
    }
}
