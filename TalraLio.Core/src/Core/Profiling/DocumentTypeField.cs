using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TalraLio.Core.Profiling
{
    /// <summary>
    /// Encapsulates the document type field.
    /// </summary>
    [DataContract()]
    public class DocumentTypeField : ProfilingFieldBase
    {
        /// <summary>
        /// Collection of document types to present to the user in this field.
        /// </summary>
        [DataMember()]
        public List<ProfilingDocumentType> DocumentTypes;

        /// <summary>
        /// Constructor.
        /// </summary>
        public DocumentTypeField()
        {
            // Always true in a constructor, so the list is always created here.
            if (this.DocumentTypes == null)
            {
                this.DocumentTypes = new List<ProfilingDocumentType>();
            }
        }

        /// <summary>
        /// Orders the Document Types alphabetically by displayname.
        /// </summary>
        public void SortDocumentTypes()
        {
            // Orders by displayName with the current culture; a null displayName on the left item
            // throws.
            this.DocumentTypes.Sort(delegate(ProfilingDocumentType x, ProfilingDocumentType y)
            {
                return x.displayName.CompareTo(y.displayName);
            });
        }

        //Overrides
        public override string GetID()
        {
            // Fixed ID naming this field type; every DocumentTypeField shares it.
            return "profiling_documenttype";
        }
    }
}
