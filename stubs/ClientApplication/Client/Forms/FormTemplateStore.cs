// Stand-in for the client application's FormTemplateStore: the form templates, which the server
// keeps; here they are kept in memory for the process.
using System.Collections.Generic;

namespace TalraLio.Client.Forms
{
    public static class FormTemplateStore
    {
        public static List<StoredFormTemplate> Templates { get; } = new List<StoredFormTemplate>();
    }
}
