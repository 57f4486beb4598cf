/*
 * Contract for one page of the task window. A page is initialised with the shared context and
 * options and reports its title, modified and resizable state. It validates itself against a
 * validation context and is told when it is navigated to or from, closed, or when the connection
 * status changes.
 */
using TalraLio.Client.API;
using TalraLio.Client.API.Model;
using TalraLio.Client.Forms.Validation;
using TalraLio.Module.TaskCreation.Context;
using TalraLio.Now.Infrastructure;

namespace TalraLio.Module.TaskCreation.Pages.ViewModel
{
    /// <summary>
    /// Interface for a page of the task window
    /// </summary>
    public interface IPageViewModel
    {
        bool Modified { get; }

        string Title { get; }

        void SetFocus();

        bool Resizable { get; }

        bool IsInitial { get; set; }

        NowError ValidationError { get; set; }

        INowContext Context { get; }

        void Initialise(INowContext context, TaskOptions taskOptions);

        bool IsValid(IValidationContext validationContext);

        bool OnNavigateFrom();

        bool OnNavigateTo();

        void Close(bool saveChanges);

        void ConnectionStateChanged(ConnectionStatus status);
    }
}
