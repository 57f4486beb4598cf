/*
 * Describes the state of one task window: the loaded task, its mode, current page and requester,
 * with operations to send, save, close and move between pages.
 */
using TalraLio.Client.API.Model;
using TalraLio.Client.Common.Infrastructure.Forms.FormFieldOptions;
using TalraLio.Client.Models;
using TalraLio.Module.TaskCreation.Context.Modes;
using System;

namespace TalraLio.Module.TaskCreation.Context
{
    /// <summary>
    /// Context of the task being created or opened
    /// </summary>
    public interface INowContext
    {
        bool Active { get; }

        bool WorkflowChanged { get; set; }

        ITaskViewModel Task { get; }

        ITaskViewModel Attachments { get; }

        INowMode Mode { get; }

        /// <summary>
        /// startTimeCapture defaults to true when omitted.
        /// </summary>
        void Load(ITaskViewModel task, bool startTimeCapture = true);

        void Send();

        void StopTimeCapture();

        void Save();

        void Close(bool forceClose);

        int Page { get; }

        /// <summary>
        /// Both page moves take the task parameters, as IInternalNowMode.NextPage and BackPage do,
        /// though those also receive the task view model.
        /// </summary>
        void OnNextPage(ITaskParameters taskParameters);

        void OnBackPage(ITaskParameters taskParameters);

        FieldInfo RequestedBy { get; set; }

        event EventHandler<TaskUpdatedEventArgs> TaskLoaded;
    }
}
