namespace TalraLio.Client
{
    /// <summary>
    /// The client application a module is loaded into. (TalraLio.NetCommon.TalraLioApplication is the
    /// server's list of products, without the Recorder.)
    /// </summary>
    public enum TalraLioApplication
    {
        Hub,
        Now,
        Recorder
    }
}
