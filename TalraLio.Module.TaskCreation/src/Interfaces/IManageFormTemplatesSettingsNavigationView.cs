namespace TalraLio.Module.TaskCreation.Interfaces
{
    /// <summary>
    /// The settings window's entry for the form templates page.
    /// </summary>
    public interface IManageFormTemplatesSettingsNavigationView
    {
    }
}
