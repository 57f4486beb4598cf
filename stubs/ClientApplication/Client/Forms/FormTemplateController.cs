// Stand-in for the client application's FormTemplateController: lists and deletes the form
// templates of the template store.
using System;
using System.Collections.Generic;
using System.Linq;
using TalraLio.Client.API.Model;
using TalraLio.Client.Forms.Interfaces;

namespace TalraLio.Client.Forms
{
    public class FormTemplateController : IFormTemplateController
    {
        public IEnumerable<FormTemplateRef> GetFormTemplateInfo(Guid authorId, Guid workTypeId, Guid formId)
        {
            lock (FormTemplateStore.Templates)
            {
                return FormTemplateStore.Templates
                    .Where(template => template.AuthorId == authorId && template.WorkTypeId == workTypeId && template.FormId == formId)
                    .Select(template => template.Reference)
                    .ToList();
            }
        }

        public void DeleteFormTemplates(IList<Guid> formTemplateIds)
        {
            lock (FormTemplateStore.Templates)
            {
                FormTemplateStore.Templates.RemoveAll(template => formTemplateIds.Contains(template.Reference.Id));
            }
        }
    }
}
