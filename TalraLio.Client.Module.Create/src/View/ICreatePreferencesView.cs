namespace TalraLio.Client.Module.Create.View
{
    /// <summary>
    /// The document creation page of the preferences.
    /// </summary>
    public interface ICreatePreferencesView
    {
    }
}
