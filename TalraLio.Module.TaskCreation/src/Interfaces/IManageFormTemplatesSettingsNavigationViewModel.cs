namespace TalraLio.Module.TaskCreation.Interfaces
{
    /// <summary>
    /// The settings window's entry for the form templates page, shown to users who may use form templates.
    /// </summary>
    public interface IManageFormTemplatesSettingsNavigationViewModel
    {
    }
}
