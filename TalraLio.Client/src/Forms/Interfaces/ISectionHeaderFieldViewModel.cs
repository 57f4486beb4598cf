namespace TalraLio.Client.Forms.Interfaces
{
    /// <summary>
    /// The header of a section of fields.
    /// </summary>
    public interface ISectionHeaderFieldViewModel : IFormField
    {
    }
}
