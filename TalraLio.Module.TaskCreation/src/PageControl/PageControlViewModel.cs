/*
 * Runs the page sequence of the task window for the view. It keeps the list of page view models
 * built by IPageFactory and an index into it, exposes the current page, title and start/end flags,
 * and moves the index forward or back only when the page being left agrees. Initialise must be
 * called before navigation, because the list starts empty. Close resets the index and empties the
 * list. FormLoadEvent and NowTaskOpenedEvent are handled on the UI thread option to refresh or
 * focus the current page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using TalraLio.Client.API.Model;
using TalraLio.Client.Common.Infrastructure;
using TalraLio.Client.Common.Infrastructure.Events;
using TalraLio.Client.Common.Infrastructure.Helpers;
using TalraLio.Client.Forms.Validation;
using TalraLio.Module.TaskCreation.Context;
using TalraLio.Module.TaskCreation.Events;
using TalraLio.Module.TaskCreation.Pages.ViewModel;
using Microsoft.Practices.Prism.Mvvm;
using Microsoft.Practices.Prism.PubSubEvents;

namespace TalraLio.Module.TaskCreation.PageControl
{
    public class PageControlViewModel : BindableBase, IPageControlViewModel
    {
        private readonly IPageFactory _pageFactory;
        private List<IPageViewModel> _pages;
        private int _currentPageIndex;

        public PageControlViewModel(
            IPageFactory pageFactory,
            IEventAggregator eventAggregator,
            IThreadOptionProvider threadOptionProvider)
        {
            this._pages = new List<IPageViewModel>();
            this._pageFactory = pageFactory;

            // Both handlers run on the thread option supplied for the user interface, because they
            // touch bound properties and keyboard focus.
            eventAggregator.GetEvent<FormLoadEvent>().Subscribe(x => OnFormLoaded(), threadOptionProvider.UserInterface);
            eventAggregator.GetEvent<NowTaskOpenedEvent>().Subscribe(x => CurrentPage?.SetFocus(), threadOptionProvider.UserInterface);
        }

        private void OnFormLoaded()
        {
            if (CurrentPage != null)
            {
                // Raising CurrentPage again makes the view rebind the page now that its form has
                // loaded.
                this.OnPropertyChanged(() => CurrentPage);
                if (!CurrentPage.Context.Mode.Creating)
                {
                    CurrentPage.SetFocus();
                }
            }
        }

        public IPageViewModel CurrentPage
        {
            // Returns null when the index is outside the list, for example before Initialise or
            // after Close.
            get { return _pages.ElementAtOrDefault(_currentPageIndex); }
        }

        public void Initialise(INowContext context, TaskOptions taskOptions)
        {
            // A mode that needs no detail starts on the second page. With the factory's two pages,
            // that start index of 1 makes AtStart false and AtEnd true at once.
            _currentPageIndex = context.Mode.RequiresDetail ? 0 : 1;

            _pages = this._pageFactory.Create(context);
            _pages.ForEach(x => x.Initialise(context, taskOptions));

            this.OnPropertyChanged(() => CurrentPage);
            this.OnPropertyChanged(() => CurrentPageTitle);
            this.OnPropertyChanged(() => this.AtStart);
            this.OnPropertyChanged(() => this.AtEnd);

            // After a task loads, only the title is raised again, because page titles can depend
            // on the loaded task.
            context.TaskLoaded += OnTaskUpdated;
        }

        private void OnTaskUpdated(object sender, EventArgs eventArgs)
        {
            this.OnPropertyChanged(() => CurrentPageTitle);
        }

        public ITaskParameters GetTaskParameters()
        {
            // The indexer throws when the list is empty. Otherwise the result is null unless the
            // current page is a task details page.
            return _pages[_currentPageIndex] is ITaskDetailsPageViewModel page ? page.GetTaskParameters() : null;
        }

        public bool AtStart
        {
            get { return _currentPageIndex == 0; }
        }

        public bool AtEnd
        {
            get { return _currentPageIndex == _pages.Count - 1; }
        }

        public string CurrentPageTitle
        {
            get { return _pages.ElementAtOrDefault(_currentPageIndex)?.Title ?? Properties.Resources.FormTitleDefault; }
        }

        public bool MoveNext()
        {
            // The short-circuit order means OnNavigateFrom is asked only when a next page exists,
            // and a false answer from it keeps the user on the current page.
            if (_pages.Count > 0 && !AtEnd && _pages[_currentPageIndex].OnNavigateFrom())
            {
                // The index is incremented before it is read, so the page that is entered is the
                // next one.
                IPageViewModel model = _pages[++_currentPageIndex];
                model.OnNavigateTo();
                model.SetFocus();

                this.OnPropertyChanged(() => this.AtStart);
                this.OnPropertyChanged(() => this.AtEnd);
                this.OnPropertyChanged(() => CurrentPage);
                this.OnPropertyChanged(() => CurrentPageTitle);

                return true;
            }

            return false;
        }

        public bool MoveBack()
        {
            if (_pages.Count > 0 && !AtStart && _pages[_currentPageIndex].OnNavigateFrom())
            {
                IPageViewModel model = _pages[--_currentPageIndex];
                model.OnNavigateTo();
                model.SetFocus();

                this.OnPropertyChanged(() => this.AtStart);
                this.OnPropertyChanged(() => this.AtEnd);
                this.OnPropertyChanged(() => CurrentPage);
                this.OnPropertyChanged(() => CurrentPageTitle);

                return true;
            }

            return false;
        }

        public bool CanResizeCurrentPage()
        {
            return _pages.ElementAtOrDefault(_currentPageIndex)?.Resizable ?? false;
        }

        public void Close(bool saveChanges)
        {
            _pages.ForEach(x => x.Close(saveChanges));
            // The index is reset and CurrentPage is raised before the list is cleared, so bindings
            // see page 0 during the change.
            _currentPageIndex = 0;
            this.OnPropertyChanged(() => CurrentPage);
            _pages.Clear();
        }

        public bool AllPagesValid(IValidationContext validationContext)
        {
            // An empty list counts as invalid.
            if (_pages.Count <= 0)
            {
                return false;
            }

            for (int i = 0; i < _pages.Count; i++)
            {
                // The details page is skipped when the mode needs no detail, so its fields cannot
                // block the check.
                if (_pages[i] is TaskDetailsPageViewModel && !_pages[i].Context.Mode.RequiresDetail)
                {
                    continue;
                }

                if (!_pages[i].IsValid(validationContext))
                {
                    // An invalid initial page does not move the view. Its error is copied onto the
                    // current page instead.
                    if (_pages[i].IsInitial)
                    {
                        CurrentPage.ValidationError = _pages[i].ValidationError;
                        return false;
                    }

                    // Any other invalid page becomes the current page, so the user is taken to the
                    // first page that fails.
                    this._currentPageIndex = i;
                    this.OnPropertyChanged(() => CurrentPage);
                    return false;
                }
            }

            return true;
        }

        public bool CurrentPageValid(IValidationContext validationContext)
        {
            // With no current page, the result is false.
            return _pages.ElementAtOrDefault(_currentPageIndex)?.IsValid(validationContext) ?? false;
        }

        public bool AnyPageModified()
        {
            return _pages.Any(x => x.Modified);
        }
    }
}
