// Stand-in for the client application's OfficeField: the author's office field.
using TalraLio.Client.API.Model;
using TalraLio.Client.Forms.Interfaces;
using static TalraLio.NetCommon.Forms;

namespace TalraLio.Client.Forms.ViewModels
{
    public class OfficeField : FormField, IOfficeViewModel
    {
        private Office _authorOffice;

        public OfficeField()
            : base(ControlType.ReadonlyField)
        {
        }

        /// <summary>
        /// Setting the office shows its name.
        /// </summary>
        public Office AuthorOffice
        {
            get { return _authorOffice; }
            set
            {
                _authorOffice = value;
                CurrentValue = value?.OfficeName;
            }
        }
    }
}
