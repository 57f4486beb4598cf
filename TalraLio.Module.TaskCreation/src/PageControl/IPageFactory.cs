/*
 * Builds the ordered list of page view models for a task window from its context.
 */
using TalraLio.Client.Infrastructure;
using System.Collections.Generic;
using TalraLio.Module.TaskCreation.Context;
using TalraLio.Module.TaskCreation.Pages.ViewModel;

namespace TalraLio.Module.TaskCreation.PageControl
{
    public interface IPageFactory
    {
        List<IPageViewModel> Create(INowContext context);
    }
}
