/*
 * Selects a template by id, name, ICE file or document type. It can also copy the selection from a
 * quick-launch entry.
 */
using TalraLio.Produce.Create.API.QuickLaunch;

namespace TalraLio.Produce.Create.API.Document
{
    public interface ITemplateSelectionCriteria
    {
        int TemplateId { get; set; }
        string TemplateName { get; set; }
        string IceFile { get; set; }
        string DocumentType { get; set; }
        void SetCriteriaForQuickLaunchEntry(IQuickLaunchEntry entry);
    }
}
