namespace TalraLio.Client.Module.Create.View
{
    /// <summary>
    /// The toolbar's Create drop-down.
    /// </summary>
    public interface IToolbarCreateView
    {
    }
}
