/*
 * Presents an opened task as one page made of a task details page and a form page: queries combine
 * both children's answers, while initialise, close and connection changes are forwarded to each.
 * On Initialise it also takes the given context as its own and subscribes to that context's
 * TaskLoaded event, dropping the subscription on any earlier context.
 */
namespace TalraLio.Module.TaskCreation.Pages.ViewModel
{
    #region Usings
    using TalraLio.Client.API;
    using TalraLio.Client.API.Model;
    using TalraLio.Client.Forms.Validation;
    using Context;
    using Now.Infrastructure;
    using Microsoft.Practices.Prism.Mvvm;
    using Client.Forms.Interfaces;

    #endregion

    /// <inheritdoc cref="BindableBase"/>
    /// <seealso cref="IOpenTaskPageViewModel" />
    public class OpenTaskPageViewModel : BindableBase, IOpenTaskPageViewModel
    {
        #region Private Fields

        private readonly ITaskDetailsPageViewModel _detailsPageViewModel;
        private readonly IFormPageViewModel _formPageViewModel;
        /// <summary>
        /// Set on each Initialise; null until the first one, so Context returns null before then.
        /// </summary>
        private INowContext _context;

        #endregion

        #region Constructors

        /// <inheritdoc cref="OpenTaskPageViewModel" />
        public OpenTaskPageViewModel(ITaskDetailsPageViewModel taskDetailsPageViewModel, IFormPageViewModel formPageViewModel)
        {
            _formPageViewModel = formPageViewModel;
            _detailsPageViewModel = taskDetailsPageViewModel;
            OnPropertyChanged(() => FormViewModel);
            OnPropertyChanged(() => TaskDetailsView);
        }

        #endregion

        #region IPageViewModel Implementation

        /// <inheritdoc />
        /// <see cref="IPageViewModel.Modified" />
        public bool Modified => ((IPageViewModel)_detailsPageViewModel).Modified || _formPageViewModel.Modified;

        /// <inheritdoc />
        /// <see cref="IPageViewModel.Title" />
        public string Title => _formPageViewModel.Title;

        /// <inheritdoc />
        /// <see cref="IPageViewModel.Resizable" />
        public bool Resizable => true;

        /// <inheritdoc />
        /// <see cref="IPageViewModel.IsValid" />
        public bool IsValid(IValidationContext validationContext)
        {
            // Short-circuits: when the details page is invalid, the form page is not validated.
            return ((IPageViewModel)_detailsPageViewModel).IsValid(validationContext) && _formPageViewModel.IsValid(validationContext);
        }

        /// <inheritdoc />
        /// <see cref="IPageViewModel.Initialise" />
        public void Initialise(INowContext context, TaskOptions taskOptions)
        {
            // The context is switched before the children initialise, so this object is already
            // subscribed to TaskLoaded on that context.
            SwitchContext(context);

            ((IPageViewModel)_detailsPageViewModel).Initialise(context, taskOptions);
            // Both children receive the same context and options; details first, then form.
            _formPageViewModel.Initialise(context, taskOptions);
        }

        /// <inheritdoc />
        /// <see cref="IPageViewModel.SetFocus" />
        public void SetFocus()
        {
            ((IPageViewModel)_detailsPageViewModel).SetFocus();
        }

        /// <inheritdoc />
        /// <see cref="IPageViewModel.OnNavigateFrom" />
        public bool OnNavigateFrom()
        {
            // If the details page refuses to leave, the form page's OnNavigateFrom is not called.
            return ((IPageViewModel)_detailsPageViewModel).OnNavigateFrom() && _formPageViewModel.OnNavigateFrom();
        }

        /// <inheritdoc />
        /// <see cref="IPageViewModel.OnNavigateTo" />
        public bool OnNavigateTo()
        {
            // Likewise, a false from the details page skips the form page's OnNavigateTo.
            return ((IPageViewModel)_detailsPageViewModel).OnNavigateTo() && _formPageViewModel.OnNavigateTo();
        }

        /// <inheritdoc />
        /// <see cref="IPageViewModel.Close" />
        public void Close(bool saveChanges)
        {
            ((IPageViewModel)_detailsPageViewModel).Close(saveChanges);
            // Unlike the checks above, close reaches both children regardless of the first result.
            _formPageViewModel.Close(saveChanges);
        }

        /// <inheritdoc />
        /// <see cref="IPageViewModel.IsInitial" />
        public bool IsInitial { get; set; }

        public void ConnectionStateChanged(ConnectionStatus status)
        {
            ((IPageViewModel)_detailsPageViewModel).ConnectionStateChanged(status);
            // Connection status goes to both children, details first.
            _formPageViewModel.ConnectionStateChanged(status);
        }

        /// <inheritdoc />
        /// <see cref="IPageViewModel.ValidationError"/>
        public NowError ValidationError { get; set; }

        #endregion

        #region IOpenTaskPageViewModel Implementation

        /// <inheritdoc />
        /// <seealso cref="IOpenTaskPageViewModel.FormViewModel" />
        public IFormPageViewModel FormViewModel
        {
            get { return _formPageViewModel; }
        }

        /// <inheritdoc />
        /// <seealso cref="IOpenTaskPageViewModel.TaskDetailsView" />
        public ISectionViewModel TaskDetailsView
        {
            // Returns the details page view model through its section view model type.
            get { return _detailsPageViewModel; }
        }

        /// <inheritdoc />
        /// <see cref="IOpenTaskPageViewModel.Context"/>
        public INowContext Context => _context;

        #endregion

        #region Private Methods

        private void SwitchContext(INowContext context)
        {
            // Unsubscribing from the earlier context stops its TaskLoaded events from reaching
            // this object, and stops that context holding a reference to it through the handler.
            if (_context != null)
            {
                _context.TaskLoaded -= OnTaskUpdated;
            }

            _context = context;
            // context must not be null: _context is assigned first, so a null argument fails here
            // with a NullReferenceException.
            _context.TaskLoaded += OnTaskUpdated;
        }

        private void OnTaskUpdated(object sender, TaskUpdatedEventArgs e)
        {
        }
        #endregion
    }
}
