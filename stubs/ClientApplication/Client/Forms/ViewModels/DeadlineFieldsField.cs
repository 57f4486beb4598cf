// Stand-in for the client application's DeadlineFieldsField: the deadline fields of a deadline-
// managed task.
using System;
using TalraLio.Client.Common.Infrastructure.Enum;
using TalraLio.Client.Forms.Interfaces;
using static TalraLio.NetCommon.Forms;

namespace TalraLio.Client.Forms.ViewModels
{
    public class DeadlineFieldsField : FormField, IDeadlineFieldsViewModel
    {
        public DeadlineFieldsField()
            : base(ControlType.DeadlineFields)
        {
        }

        public DeadlineOperation DeadlineOperation { get; set; }

        public Action SizeChanged { get; set; }

        /// <summary>
        /// Showing or hiding the fields changes their size.
        /// </summary>
        public override bool Visible
        {
            get => base.Visible;
            set
            {
                var changed = base.Visible != value;
                base.Visible = value;
                if (changed)
                {
                    SizeChanged?.Invoke();
                }
            }
        }
    }
}
