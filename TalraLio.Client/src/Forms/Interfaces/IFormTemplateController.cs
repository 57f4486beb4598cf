using System;
using System.Collections.Generic;
using TalraLio.Client.API.Model;

namespace TalraLio.Client.Forms.Interfaces
{
    /// <summary>
    /// Lists and deletes the saved form templates.
    /// </summary>
    public interface IFormTemplateController
    {
        IEnumerable<FormTemplateRef> GetFormTemplateInfo(Guid authorId, Guid workTypeId, Guid formId);

        void DeleteFormTemplates(IList<Guid> formTemplateIds);
    }
}
