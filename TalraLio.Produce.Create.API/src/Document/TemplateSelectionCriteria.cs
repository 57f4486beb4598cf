/*
 * Template selection values with empty-string defaults. They can be filled from a quick-launch
 * entry and summarised as text.
 */
using TalraLio.Produce.Create.API.QuickLaunch;

namespace TalraLio.Produce.Create.API.Document
{
    public class TemplateSelectionCriteria : ITemplateSelectionCriteria
    {
        public int TemplateId { get; set; }

        public string DocumentType { get; set; } = string.Empty;

        public string IceFile { get; set; } = string.Empty;

        public string TemplateName { get; set; } = string.Empty;

        public void SetCriteriaForQuickLaunchEntry(IQuickLaunchEntry entry)
        {
            // A null entry throws before any field changes. Only IceFile and TemplateId are
            // copied; TemplateName and DocumentType keep their earlier values.
            if (entry == null) throw new System.ArgumentNullException();
            IceFile = entry.IceFile;
            TemplateId = entry.TemplateId;
        }

        public override string ToString()
        {
            // DocumentType is not included in this text.
            return string.Format("IceFile: {0}, TemplateId: {1}, TemplateName: {2}",
                IceFile, TemplateId, TemplateName);
        }
    }
}
