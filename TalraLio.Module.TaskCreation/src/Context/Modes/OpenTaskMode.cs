namespace TalraLio.Module.TaskCreation.Context.Modes
{
    #region Usings

    using System;
    using Business;
    using Client.Models;
    using Properties;

    #endregion

    /// <inheritdoc />
    /// <inheritdoc cref="IInternalNowMode" />
    /// <summary>
    ///     Represents the Nows mode of operation for opening a Nows
    /// </summary>
    public class OpenTaskMode : BaseNowMode
    {
        #region Constructors

        /// <summary>
        ///     Initializes a new instance of <see cref="OpenTaskMode" />
        /// </summary>
        public OpenTaskMode(bool draft, bool triage)
        {
            // A triaged open needs both the detail and the triage steps; a plain open needs
            // neither.
            RequiresDetail = triage;
            RequiresTriage = triage;
            Creating = false;
            Draft = draft;
        }

        #endregion

        #region IInternalNowMode Overrides

        /// <inheritdoc />
        /// <see cref="IInternalNowMode.Send"/>
        public override void Send(IDraftTaskViewModel task)
        {
            // Only drafts can be sent; for any other task this falls through to the base method,
            // which does nothing.
            if (Draft)
            {
                if (task == null)
                {
                    throw new ArgumentNullException();
                }

             
                task.Send();
                return;
            }

            base.Send(task);
        }

        public override string VersionErrorText => Resources.FormComponentVersionInCompatibleErrorWhileOpening;

        #endregion
    }
}
