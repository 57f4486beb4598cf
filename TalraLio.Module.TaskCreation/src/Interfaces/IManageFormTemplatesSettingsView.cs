namespace TalraLio.Module.TaskCreation.Interfaces
{
    /// <summary>
    /// The settings page that lists and deletes form templates.
    /// </summary>
    public interface IManageFormTemplatesSettingsView
    {
    }
}
