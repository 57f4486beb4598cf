namespace TalraLio.Client.Common.Infrastructure.FormFieldOptions
{
    /// <summary>
    /// A workflow as the workflow field offers it.
    /// </summary>
    public class WorkflowFormFieldOption : FormFieldOption
    {
    }
}
