namespace TalraLio.Client.Forms.Interfaces
{
    /// <summary>
    /// A field told when a form template is applied.
    /// </summary>
    public interface IFormTemplateAware
    {
        void ValidateOnFormTemplateApplied(bool isEmptyTemplate);
    }
}
