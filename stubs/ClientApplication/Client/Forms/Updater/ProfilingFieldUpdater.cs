// Stand-in for the client application's ProfilingFieldUpdater: reloads the registered fields for an
// author, then reports completion.
using System;
using System.Collections.Generic;
using TalraLio.Client.Forms.Interfaces;

namespace TalraLio.Client.Forms.Updater
{
    public class ProfilingFieldUpdater : IProfilingFieldUpdater
    {
        private readonly List<IMultipleChoiceFormField> _fields = new List<IMultipleChoiceFormField>();

        public Action UpdateComplete { get; set; }

        public void RegisterProfilingField(IMultipleChoiceFormField field)
        {
            _fields.Add(field);
        }

        public void Update(Guid authorId)
        {
            foreach (var field in _fields)
            {
                field.Update(authorId);
            }

            UpdateComplete?.Invoke();
        }
    }
}
