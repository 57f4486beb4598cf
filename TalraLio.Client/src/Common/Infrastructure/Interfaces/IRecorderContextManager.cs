namespace TalraLio.Client.Common.Infrastructure.Interfaces
{
    /// <summary>
    /// The Recorder's context switcher, handed in by the client application: registered views are
    /// told each new context through their LayoutMode.
    /// </summary>
    public interface IRecorderContextManager
    {
        void Register(IRecorderLayoutView view);
    }
}
