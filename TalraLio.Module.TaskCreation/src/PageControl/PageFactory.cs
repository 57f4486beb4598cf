/*
 * Builds the two page view models for a task context from the Unity container. The details page
 * always comes first. The second page is either the form page alone or, when no detail is needed,
 * an open-task page wrapping both.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using TalraLio.Module.TaskCreation.Business;
using TalraLio.Module.TaskCreation.Context;
using TalraLio.Module.TaskCreation.Pages.ViewModel;
using Unity;

namespace TalraLio.Module.TaskCreation.PageControl
{
    [ExcludeFromCodeCoverage]
    public class PageFactory : IPageFactory
    {
        private readonly IUnityContainer _unityContainer;

        public PageFactory(IUnityContainer unityContainer)
        {
            this._unityContainer = unityContainer;
        }

        public List<IPageViewModel> Create(INowContext context)
        {
            var pages = new List<IPageViewModel>();

            var detailsPage = _unityContainer.Resolve<ITaskDetailsPageViewModel>();

            pages.Add(detailsPage);

            if (context.Mode.RequiresDetail)
            {
                pages.Add(_unityContainer.Resolve<IFormPageViewModel>());
            }
            else
            {
                // The same details page instance sits in slot 0 and is also given to the open-task
                // page, so both positions share its state.
                pages.Add(new OpenTaskPageViewModel(detailsPage, _unityContainer.Resolve<IFormPageViewModel>()));
            }

            return pages;
        }
    }
}
