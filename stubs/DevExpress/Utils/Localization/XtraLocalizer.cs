// Stand-in for DevExpress.Utils.Localization.XtraLocalizer<T> (DevExpress localization): the
// strings of one DevExpress part, keyed by its string ids, and the localizer in use. A localizer
// fills its table when made.
using System.Collections.Generic;

namespace DevExpress.Utils.Localization
{
    public class XtraLocalizer<T>
    {
        private readonly Dictionary<T, string> _strings = new Dictionary<T, string>();

        protected XtraLocalizer()
        {
            PopulateStringTable();
        }

        public static XtraLocalizer<T> Active { get; set; }

        /// <summary>
        /// Adds the localizer's strings with AddString. The stand-in has no built-in strings.
        /// </summary>
        protected virtual void PopulateStringTable()
        {
        }

        protected void AddString(T id, string value)
        {
            _strings[id] = value;
        }
    }
}
