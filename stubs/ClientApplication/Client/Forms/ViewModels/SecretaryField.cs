// Stand-in for the client application's SecretaryField: the field that names who submits a task for
// its author.
using System;
using TalraLio.Client.Common.Infrastructure.FormFieldOptions;
using TalraLio.Client.Forms.Interfaces;
using static TalraLio.NetCommon.Forms;

namespace TalraLio.Client.Forms.ViewModels
{
    public class SecretaryField : FormField, ISecretaryFormField
    {
        public SecretaryField()
            : base(ControlType.Search)
        {
        }

        public event EventHandler SearchStarted;

        public Guid Id { get; set; }

        public bool SearchBoxActive { get; set; }

        public EventHandler<FormFieldOption> SearchUpdated { get; set; }

        /// <summary>
        /// Typing starts a new search, which drops the user picked before.
        /// </summary>
        public override string CurrentValue
        {
            get => base.CurrentValue;
            set
            {
                base.CurrentValue = value;
                SearchStarted?.Invoke(this, EventArgs.Empty);
            }
        }

        public override void Clear()
        {
            base.Clear();
            Id = Guid.Empty;
        }
    }
}
