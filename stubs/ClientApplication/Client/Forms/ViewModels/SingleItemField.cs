// Stand-in for the client application's SingleItemField: a field of one text value, such as the
// title or a section header.
using TalraLio.Client.Forms.Interfaces;
using static TalraLio.NetCommon.Forms;

namespace TalraLio.Client.Forms.ViewModels
{
    public class SingleItemField : FormField, ISingleItemFieldViewModel<string>, ISectionHeaderFieldViewModel
    {
        public SingleItemField(ControlType type)
            : base(type)
        {
        }

        public string CustomProfilingFieldValue => CurrentValue;
    }
}
