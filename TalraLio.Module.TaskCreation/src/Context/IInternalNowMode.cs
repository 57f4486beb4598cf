/*
 * Extends the public mode flags with internal operations for moving between pages, closing a task
 * and sending a draft.
 */
using TalraLio.Client.API.Model;
using TalraLio.Client.Models;
using TalraLio.Now.Infrastructure;
using TalraLio.Module.TaskCreation.Context.Modes;
using TalraLio.Module.TaskCreation.PageControl;

namespace TalraLio.Module.TaskCreation.Context
{
    internal interface IInternalNowMode : INowMode
    {
        void NextPage(ITaskViewModel taskViewModel, ITaskParameters taskParameters);

        void BackPage(ITaskViewModel taskViewModel, ITaskParameters taskParameters);

        /// <summary>
        /// Both flags default to false when omitted.
        /// </summary>
        void Close(ITaskViewModel task, bool forceClose = false, bool allowDiscard = false);

        void Send(IDraftTaskViewModel task);
    }
}
