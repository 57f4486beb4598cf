/*
 * Steps through the pages of the task window. It is initialised with a context and options, and
 * reports the current page, its title and whether it sits at the start or end. It moves back or
 * next, validates the current page or every page, and gathers the task parameters.
 */
using TalraLio.Module.TaskCreation.Context;
using TalraLio.Module.TaskCreation.Models;
using TalraLio.Module.TaskCreation.Pages.ViewModel;
using TalraLio.Now.Infrastructure;
using TalraLio.Client.Forms.Validation;
using TalraLio.Module.TaskCreation.ViewModel;
using TalraLio.Client.Infrastructure;
using TalraLio.Client.API;
using TalraLio.Client.API.Model;
using TalraLio.Client.Models;

namespace TalraLio.Module.TaskCreation.PageControl
{
    public interface IPageControlViewModel
    {
        void Initialise(INowContext context, TaskOptions taskOptions);
        IPageViewModel CurrentPage { get; }
        bool AtStart { get; }
        bool AtEnd { get; }
        string CurrentPageTitle { get; }
        bool CanResizeCurrentPage();
        void Close(bool saveChanges);
        bool AnyPageModified();
        bool CurrentPageValid(IValidationContext validationContext);
        bool AllPagesValid(IValidationContext validationContext);
        bool MoveBack();
        bool MoveNext();
        ITaskParameters GetTaskParameters();
    }
}
