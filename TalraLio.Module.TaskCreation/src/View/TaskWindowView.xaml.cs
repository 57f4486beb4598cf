/*
 * Hosts the task-creation window: it sizes the window from the measured page content, docks and
 * hides side and bottom auto-hide panels with fixed width and height limits, runs workflow-state
 * changes from a combo box, and prints the form as a bitmap report. Docking events from
 * DockManager and page and form-loaded events from the view model all feed a few shared helpers
 * (SetFormWidth, SetWindowMinAndMaxHeight, GetMaxHeight). These helpers read _isBottomGroupOpen,
 * isLocked and the mouse-press ids. Closing only hides the window, so the same instance is shown
 * again and its Loaded subscriptions stay in place until Closed fires.
 */
namespace TalraLio.Module.TaskCreation.View
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;
    using Client.Common.Infrastructure.Helpers;
    using Client.Common.Infrastructure.Interaction;
    using TalraLio.Common.Presentation;
    using Client.Forms.Validation;
    using Client.Infrastructure.Events;
    using Client.Models;
    using DevExpress.Utils.Localization;
    using DevExpress.Xpf.Bars;
    using DevExpress.Xpf.Docking;
    using DevExpress.Xpf.Docking.Base;
    using DevExpress.Xpf.Layout.Core;
    using DevExpress.Xpf.Printing;
    using Microsoft.Practices.Prism;
    using Microsoft.Practices.Prism.PubSubEvents;
    using Microsoft.Practices.Prism.Regions;
    using TalraLio.Module.TaskCreation.Events;
    using TalraLio.Module.TaskCreation.Pages.View;
    using TalraLio.Module.TaskCreation.ViewModel;
    using Orientation = System.Windows.Controls.Orientation;
    using Properties;
    using Point = System.Windows.Point;
    using Size = System.Windows.Size;

    /// <summary>
    /// Interaction logic for TaskWindowView.xaml
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class TaskWindowView : ITaskWindowView
    {
        #region Fields

        /// <summary>
        /// Supplies page state, screen working height and form-height bookkeeping; every sizing
        /// method reads or writes it.
        /// </summary>
        private readonly ITaskWindowViewModel _viewModel;
        private readonly IEventAggregator _eventAggregator;
        private readonly IApplicationDispatcherWrapper _applicationDispatcherWrapper;
        /// <summary>
        /// Paper size used by GetPaperKind when no default printer is found.
        /// </summary>
        private const PaperKind DefaultPaperKind = PaperKind.A4;
        private bool hasUserChangedValueWithKeyboard;
        private System.Windows.Data.BindingExpression comboboxSelectedItemBindingExpression;
        /// <summary>
        /// Width cap for right-side auto-hide panels; SetFormWidth adds it to DefaultWidth, giving
        /// 955 when a side panel is open.
        /// </summary>
        private const int HorizontalAutoHideGroupMaxWidth = 355;
        /// <summary>
        /// Height cap for bottom auto-hide panels and their group.
        /// </summary>
        private const int VerticalAutoHideGroupMaxHeight = 175;
        private const int DefaultWidth = 600;
        /// <summary>
        /// MinHeight while the bottom group is closed or the window is not sized manually;
        /// SetWindowMinAndMaxHeight and viewModel_OnFormLoaded choose between this and
        /// MinHeightWithAttachment.
        /// </summary>
        private const int MinHeightWithoutAttachment = 300;
        private const int MinHeightWithAttachment = 450;
        /// <summary>
        /// Id of the mouse press in progress: a new Guid on each mouse down, Guid.Empty on mouse
        /// up.
        /// </summary>
        private Guid _mouseButtonPressId;
        /// <summary>
        /// Press id recorded when the bottom group was docked, so a hide raised by that same press
        /// can be cancelled.
        /// </summary>
        private Guid _lastPanelMouseButtonPressId;
        private const string ScrollViewerName = "ScrollViewer";
        private const double DPIValue = 96d;
        /// <summary>
        /// Re-entrancy guard for StateSelector_OnSelectionChanged; it is false only while a state
        /// change is being handled.
        /// </summary>
        private bool _isStateChangeHandlingRequired = true;
        /// <summary>
        /// True after the bottom group is docked open and false after a hide of one of its items
        /// completes; it chooses MinHeight and how the attachments height is counted.
        /// </summary>
        private bool _isBottomGroupOpen;
        /// <summary>
        /// Set while a handler runs its own DockController call, so the docking events raised by
        /// that call fall through to the default behaviour.
        /// </summary>
        private bool isLocked;

        #endregion

        #region Constructor

        public TaskWindowView(IRegionManager regionManager, ITaskWindowViewModel viewModel, IEventAggregator eventAggregator, IApplicationDispatcherWrapper applicationDispatcherWrapper)
        {
            // Only regionManager and viewModel are checked; the event aggregator and dispatcher
            // wrapper are stored as given.
            if (regionManager == null)
            {
                throw new ArgumentNullException("regionManager");
            }

            if (viewModel == null)
            {
                throw new ArgumentNullException("viewModel");
            }

            // XtraLocalizer<T>.Active is static, so this replaces the docking strings for the
            // whole application, not just this window.
            XtraLocalizer<DockingStringId>.Active = new TalraLioDockingLocalizer();
            // The window starts sized to its content; the height logic switches behaviour
            // depending on whether this is still the mode or it has become Manual.
            SizeToContent = SizeToContent.WidthAndHeight;

            // Attaches the region manager to the window so regions declared in its XAML register
            // with it.
            RegionManager.SetRegionManager(this, regionManager);
            DataContext = viewModel;

            _viewModel = viewModel;
            _eventAggregator = eventAggregator;
            _applicationDispatcherWrapper = applicationDispatcherWrapper;

            // DockManager and the named panels exist only after InitializeComponent, so the
            // handlers below must be attached after it.
            InitializeComponent();

            DockManager.DockItemExpanded += DockManagerOnDockItemExpanded;
            DockManager.DockItemHiding += DockManager_DockItemHiding;
            DockManager.DockItemEndDocking += DockManagerOnDockItemEndDocking;
            DockManager.DockOperationStarting += DockManager_DockOperationStarting;
            DockManager.DockOperationCompleted += DockManagerOnDockOperationCompleted;
            DockManager.SizeChanged += DockManagerOnSizeChanged;
            _viewModel.StartPageNavigated += ViewModel_OnPageChanged;

            // Registered with handledEventsToo true, so presses that child controls mark handled
            // still refresh the press id.
            AddHandler(Mouse.MouseDownEvent, new RoutedEventHandler((s, e) => { _mouseButtonPressId = Guid.NewGuid(); }),
                true);
            AddHandler(Mouse.MouseUpEvent, new RoutedEventHandler((s, e) => { _mouseButtonPressId = Guid.Empty; }), true);
        }

        #endregion

        #region Events

        /// <summary>
        /// Applies the side-panel width cap to every item in the group and to the group itself.
        /// </summary>
        private void Group_OnLayoutChanged(object sender, EventArgs e)
        {
            AutoHideGroup autoHideGroup = (AutoHideGroup)sender;

            for (var index = 0; index < autoHideGroup.Items.Count; index++)
            {
                ((FrameworkElement)autoHideGroup.Items.ElementAt(index)).MaxWidth = HorizontalAutoHideGroupMaxWidth;
            }

            autoHideGroup.MaxWidth = HorizontalAutoHideGroupMaxWidth;
        }

        /// <summary>
        /// Caps each bottom-group item at 175 in height and at the main LayoutPanel's current
        /// width, then caps the group's height.
        /// </summary>
        private void BottomGroup_OnLayoutChanged(object sender, EventArgs e)
        {
            AutoHideGroup autoHideGroup = (AutoHideGroup)sender;

            foreach (BaseLayoutItem item in autoHideGroup.Items)
            {
                FrameworkElement element = (FrameworkElement)item;
                element.MaxHeight = VerticalAutoHideGroupMaxHeight;
                element.MaxWidth = LayoutPanel.ActualWidth;
            }

            autoHideGroup.MaxHeight = VerticalAutoHideGroupMaxHeight;
        }

        private void DockManagerOnDockItemExpanded(object sender, DockItemExpandedEventArgs e)
        {
            // Widening the window is needed only for right-side groups; e.Item is cast to
            // AutoHideGroup, so other item types would throw here.
            if (((AutoHideGroup)e.Item).DockType == Dock.Right)
            {
                SetFormWidth(true);
            }

            // Docks the expanded item so it stays open instead of sliding back into the auto-hide
            // bar.
            DockManager.DockController.Dock(e.Item);
        }

        private void DockManager_DockItemHiding(object sender, ItemCancelEventArgs e)
        {
            // Hiding the attachments panel does not affect the window width, so the width is left
            // as it is.
            if (((LayoutPanel)e.Item).Caption.ToString() == Properties.Resources.AttachmentsCaptionIdentifier)
            {
                return;
            }

            // MinWidth is above 600 only after SetFormWidth(true), so this restores the narrow 600
            // width when a side panel is hidden.
            if (MinWidth > DefaultWidth)
            {
                SetFormWidth(false);
            }
        }

        /// <summary>
        /// Replaces the default docking of an auto-hide group, whether the group or one of its
        /// panels was dragged, with a custom dock. It also blocks the hide that the same mouse
        /// press would otherwise cause.
        /// </summary>
        private void DockManager_DockOperationStarting(object sender, DockOperationStartingEventArgs e)
        {
            AutoHideGroup item = null;
            if (e.Item is AutoHideGroup)
            {
                item = (AutoHideGroup)e.Item;
            }
            else if (e.Item.Parent is AutoHideGroup)
            {
                item = (AutoHideGroup)e.Item.Parent;
            }

            // The built-in dock is cancelled and done by hand below; isLocked makes the Dock
            // call's own DockOperationStarting skip this branch.
            if (e.DockOperation == DockOperation.Dock && item != null && !isLocked)
            {
                this.isLocked = true;
                e.Cancel = true;
                if (item.DockType == Dock.Right)
                {
                    // On primary screens 1310 pixels wide or less, any expanded horizontal panel
                    // is hidden first, before the side group is docked.
                    if (SystemParameters.PrimaryScreenWidth <= 1310)
                    {
                        this.CollapseHorizontalAutoHideGroup();
                    }

                    item.Items.OfType<LayoutPanel>().ToList().ForEach(x => x.MaxWidth = HorizontalAutoHideGroupMaxWidth);
                    // Docks the side group at the right of the layout root and then widens the
                    // window to 955 so the main content keeps its 600 width.
                    DockManager.DockController.Dock(item, DockManager.LayoutRoot, DockType.Right);
                    SetFormWidth(true);
                }
                else if (item.DockType == Dock.Bottom)
                {
                    // Remembers which press opened the bottom group; the Hide branch below
                    // compares against it.
                    _lastPanelMouseButtonPressId = _mouseButtonPressId;
                    item.Items.OfType<LayoutPanel>().ToList().ForEach(x =>
                    {
                        // Clears any earlier MaxWidth value (for example one set by
                        // BottomGroup_OnLayoutChanged) before applying the 600 cap.
                        x.ClearValue(FrameworkElement.MaxWidthProperty);
                        x.MaxWidth = DefaultWidth;
                    });
                    DockManager.DockController.Dock(item, MainLayoutGroup, DockType.Bottom);
                    _isBottomGroupOpen = true;
                    this.SetWindowMinAndMaxHeight();
                }

                this.isLocked = false;
            }
            else if (e.DockOperation == DockOperation.Hide)
            {
                // The hide is considered only for the first visible, hideable panel whose parent
                // group is vertical. It is cancelled when the press that docked the bottom group
                // is still held: the ids match and are not Guid.Empty, because mouse up resets the
                // current id.
                if (DockManager.GetItems().Where(layoutItem => layoutItem.ItemType == LayoutItemType.Panel && layoutItem.AllowHide && !layoutItem.IsHidden).FirstOrDefault(x => x.Parent?.Orientation == Orientation.Vertical) == e.Item)
                {
                    e.Cancel = _lastPanelMouseButtonPressId != Guid.Empty && _lastPanelMouseButtonPressId == _mouseButtonPressId;
                }
            }
        }

        private void DockManagerOnDockOperationCompleted(object sender, DockOperationCompletedEventArgs e)
        {
            // Only hides of items inside a bottom auto-hide group close the bottom area;
            // side-group hides leave _isBottomGroupOpen as it is.
            if (e.DockOperation == DockOperation.Hide && e.Item.Parent is AutoHideGroup && ((AutoHideGroup)e.Item.Parent).DockType == Dock.Bottom)
            {
                _isBottomGroupOpen = false;
                this.SetWindowMinAndMaxHeight();
            }
        }

        private void DockManagerOnDockItemEndDocking(object sender, DockItemDockingEventArgs e)
        {
            // When a panel is dragged to hide on the right, the default hide is cancelled and the
            // item is hidden into CommentsRegion; isLocked stops the nested event from repeating
            // this.
            if (!isLocked && e.IsHiding && e.DockType == DockType.Right)
            {
                isLocked = true;
                e.Cancel = true;
                DockManager.DockController.Hide(e.Item, CommentsRegion);
                isLocked = false;
            }

            // Bottom hides are redirected to AttachmentsRegion in the same way.
            if (!isLocked && e.IsHiding && e.DockType == DockType.Bottom)
            {
                isLocked = true;
                e.Cancel = true;
                DockManager.DockController.Hide(e.Item, AttachmentsRegion);
                isLocked = false;
            }
        }

        private void DockManagerOnSizeChanged(object sender, SizeChangedEventArgs sizeChangedEventArgs)
        {
            this.SetAttachmentsPanelMaxWidth();
        }

        /// <summary>
        /// Caps at 600 every visible, hideable panel that is the last item of a vertical group,
        /// which keeps the bottom-most panel within the default width. Runs on each DockManager
        /// size change.
        /// </summary>
        public void SetAttachmentsPanelMaxWidth()
        {
            foreach (var item in DockManager.GetItems().Where(item => item.ItemType == LayoutItemType.Panel && item.AllowHide && !item.IsHidden))
            {
                LayoutGroup layoutGroup = item.Parent;

                // The Items cast gives access to IndexOf; comparing with Count - 1 selects only
                // the final item in the group.
                if (((Collection<BaseLayoutItem>)layoutGroup.Items).IndexOf(item) == (layoutGroup.Items.Count - 1) && layoutGroup.Orientation == Orientation.Vertical)
                {
                    ((FrameworkElement)item).MaxWidth = DefaultWidth;
                }
            }
        }

        private void SetWindowMinAndMaxHeight()
        {
            // The max height is read after a delay so that page layout, and with it the measured
            // heights, is up to date. The current MaxHeight is kept when it is at or below
            // MinHeight; otherwise it becomes the measured value.
            Thread.CurrentThread.DelayedExecute(() =>
            {
                if (_viewModel.PageViewControl.AtEnd)
                {
                    var maxHeight = GetMaxHeight();
                    MaxHeight = MaxHeight <= MinHeight ? MaxHeight : maxHeight;
                }
            });

            // This runs at once, before the delayed block: 450 when the bottom group is open and
            // the window is sized manually, otherwise 300.
            MinHeight = _isBottomGroupOpen && SizeToContent == SizeToContent.Manual ? MinHeightWithAttachment : MinHeightWithoutAttachment;
        }

        private void SetFormWidth(bool expanding)
        {
            if (expanding)
            {
                // Setting both limits to the same value fixes the width: 355 + 600 = 955 when
                // expanding, 600 when collapsing.
                MaxWidth = HorizontalAutoHideGroupMaxWidth + DefaultWidth;
                MinWidth = MaxWidth;
            }
            else
            {
                MinWidth = MaxWidth = DefaultWidth;
            }
        }

        /// <summary>
        /// On each start-page navigation, any open horizontal panel is closed and the height limits
        /// are recalculated for the new page.
        /// </summary>
        private void ViewModel_OnPageChanged(object sender, StartPageNavigationEventArgs e)
        {
            this.CollapseHorizontalAutoHideGroup();
            this.SetWindowMinAndMaxHeight();
        }

        #endregion

        public void CollapseHorizontalAutoHideGroup()
        {
            // Looks only at LayoutPanels directly under the layout root whose parent is
            // horizontal, and takes the first one.
            var autoHideGroupsInUse = DockManager.LayoutRoot.Items.OfType<LayoutPanel>().FirstOrDefault(x => x.Parent?.Orientation == Orientation.Horizontal);

            // Only expanded panels are hidden; a null or collapsed result leaves the layout as it
            // is.
            if (autoHideGroupsInUse != null && autoHideGroupsInUse.DockItemState == DockItemState.Expanded)
            {
                DockManager.DockController.Hide(autoHideGroupsInUse);
            }
        }

        private void OnClosing(object sender, CancelEventArgs args)
        {
            // Every close request is cancelled; the view model hides the window through HideView
            // instead.
            args.Cancel = true;
        }

        private void OnClosed(object sender, EventArgs eventArgs)
        {
            // Undoes the subscriptions made in MainWindowView_OnLoaded so the window and view
            // model stop referencing each other.
            _viewModel.HideView -= Close;
            _viewModel.ActivateView -= ActivateView;
            var window = GetWindow(this);
            window.Closing -= OnClosing;
            window.Closed -= OnClosed;
        }

        private void Close()
        {
            // Hides the window instead of closing it, which keeps the instance and its layout for
            // reuse.
            Hide();
        }

        private void MainWindowView_OnLoaded(object sender, RoutedEventArgs e)
        {
            _viewModel.HideView += Close;
            _viewModel.ActivateView += ActivateView;

            // GetWindow returns the window hosting this view, which is where the closing handlers
            // are attached.
            var window = GetWindow(this);
            window.Closing += OnClosing;
            window.Closed += OnClosed;

            // Moves keyboard focus to the first focusable element once the window is loaded.
            this.MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
            _viewModel.OnFormLoaded += viewModel_OnFormLoaded;
            _viewModel.TaskDetailPageResetWindowSize += ViewModel_TaskDetailPageResetWindowSize;
        }

        /// <summary>
        /// Recomputes the height while the window is in content-sizing mode, then restores the
        /// previous mode. MaxHeight grows to at least Height when it was smaller; otherwise it is
        /// reset to the screen working height.
        /// </summary>
        private void ViewModel_TaskDetailPageResetWindowSize(object sender, EventArgs e)
        {
            var currentSizeMode = SizeToContent;
            SizeToContent = SizeToContent.WidthAndHeight;
            Height = GetTaskDetailsPageHeight();
            MaxHeight = MaxHeight < Height ? Height : _viewModel.GetScreenWorkingHeight();
            SizeToContent = currentSizeMode;
        }

        /// <summary>
        /// Measures the task-details page by summing the actual heights of all FrameworkElements
        /// found under its first StackPanel, then adds the fixed chrome heights. When the page or
        /// panel cannot be found, it falls back to the view model's Height.
        /// </summary>
        private double GetTaskDetailsPageHeight()
        {
            var page = FormContentControl.FindVisualChild<TaskDetailsPageView>();

            if (page != null)
            {
                var stackPanel = ((UserControl)page).FindVisualChild<StackPanel>();

                if (stackPanel != null)
                {
                    var frameWorkElements = stackPanel.FindVisualChilds<FrameworkElement>().ToList();

                    var height = frameWorkElements.Sum(x => x.ActualHeight);

                    return SumContentHeightWithStandardHeights(height);
                }
            }

            return _viewModel.Height;
        }

        private double SumContentHeightWithStandardHeights(double contentHeight)
        {
            // When the bottom group is closed, the attachments region's actual height is counted;
            // when it is open, its maximum is used so the window leaves room for the expanded
            // panel.
            var autoHideGroupHeight = !_isBottomGroupOpen ? AttachmentsRegion.ActualHeight : AttachmentsRegion.MaxHeight;

            // Example: content 400, attachments 40, navigation 50, status 30, title 40 gives 400 +
            // 40 + 50 + 30 + 40 + 20 = 580.
            return contentHeight + autoHideGroupHeight + NavControlPanel.ActualHeight + StatusPanel.ActualHeight + TitlePanel.ActualHeight + 20;
        }

        private void viewModel_OnFormLoaded(object sender, EventArgs e)
        {
            // Deferred so that page content has been laid out before it is measured.
            Thread.CurrentThread.DelayedExecute(() =>
            {
                if (_viewModel.Context.Task != null && !_viewModel.Context.Task.IsNew)
                {
                    FormContentControl.Focus();
                }

                // For a new task, only the max height is adjusted, and only on the last page; the
                // method returns before height sizing and before NowFormLoaded.
                if (_viewModel.Context.Task != null && _viewModel.Context.Task.IsNew)
                {
                    if (_viewModel.PageViewControl.AtEnd)
                    {
                        MaxHeight = _viewModel.GetScreenWorkingHeight();
                    }

                    return;
                }

                // GetFormHeight returns -1 when neither page type is present, which skips the
                // reset of CurrentFormHeight.
                var height = GetFormHeight();
                if (height >= 0)
                {
                    _viewModel.CurrentFormHeight = 0;
                    _viewModel.CurrentFormHeight = GetMaxHeight();
                    MaxHeight = _viewModel.GetScreenWorkingHeight();
                }

                // A window taller than the computed form height is shrunk to it. In the other
                // cases the height comes from the task-details measurement, as in
                // ViewModel_TaskDetailPageResetWindowSize.
                if (_viewModel.CurrentFormHeight > 0 && Height > _viewModel.CurrentFormHeight)
                {
                    Height = _viewModel.CurrentFormHeight;
                    if (height == 0)
                    {
                        MaxHeight = _viewModel.GetScreenWorkingHeight();
                    }
                }
                else
                {
                    Height = GetTaskDetailsPageHeight();
                    MaxHeight = MaxHeight < Height ? Height : _viewModel.GetScreenWorkingHeight();
                }

                MinHeight = _isBottomGroupOpen && SizeToContent == SizeToContent.Manual ? MinHeightWithAttachment : MinHeightWithoutAttachment;

                // Notifies the view model only after all size limits are set.
                _viewModel.NowFormLoaded();
            });
        }

        private void ActivateView()
        {
            // Activate is called only when the window is not already active.
            if (!IsActive)
            {
                Activate();
            }
        }

        private void MainWindowView_OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            // In manual mode the user's height is stored and MaxHeight is limited to the content;
            // in content-sizing mode the window may grow up to the screen working height.
            if (SizeToContent == SizeToContent.Manual)
            {
                _viewModel.ManualHeight = ActualHeight;
                MaxHeight = GetMaxHeight();
            }
            else
            {
                MaxHeight = _viewModel.GetScreenWorkingHeight();
            }

            if (e.HeightChanged)
            {
                // The sizes are truncated to int, so growth within the same whole pixel (for
                // example 500.2 to 500.8) does not trigger a position check.
                if ((int)e.NewSize.Height > (int)e.PreviousSize.Height)
                {
                    _viewModel.CheckWindowPosition((int)e.NewSize.Width, (int)e.NewSize.Height);
                }
            }
        }

        /// <summary>
        /// Prefers the open-task page and falls back to the generic form page. Only when that page
        /// contains a ScrollViewer is the height measured from content; otherwise the screen
        /// working height is returned.
        /// </summary>
        public double GetMaxHeight()
        {
            Visual page = FormContentControl.FindVisualChild<OpenTaskPageView>();

            if (page == null)
            {
                page = FormContentControl.FindVisualChild<FormPageView>();
            }

            if (page != null)
            {
                var scrollViewer = page.FindVisualChild<ScrollViewer>();

                if (scrollViewer != null)
                {
                    return SumContentHeightWithStandardHeights(GetFormHeight());
                }

                return _viewModel.GetScreenWorkingHeight();
            }

            return _viewModel.GetScreenWorkingHeight();
        }

        /// <summary>
        /// Adds up the item heights of the page's items panels and then adds a page-dependent
        /// extra: 115 for the open-task page, 0 for the form page. It returns -1 when neither page
        /// exists, and callers treat that as "no form".
        /// </summary>
        private double GetFormHeight()
        {
            double height = 0;
            double workflowPanelHeight = 115;

            Visual page = FormContentControl.FindVisualChild<OpenTaskPageView>();

            if (page == null)
            {
                page = FormContentControl.FindVisualChild<FormPageView>();
                workflowPanelHeight = 0;
            }

            if (page != null)
            {
                var scrollViewer = page.FindVisualChild<ScrollViewer>();

                if (scrollViewer != null)
                {
                    var itemsControl = scrollViewer.FindVisualChild<ItemsControl>();

                    if (itemsControl != null)
                    {
                        var itemsPanel = itemsControl.FindVisualChild<StackPanel>();

                        if (itemsPanel != null)
                        {
                            // Sums the ContentPresenters of the first ItemsControl's StackPanel,
                            // which gives the height of the rendered items.
                            height = itemsPanel.FindVisualChilds<ContentPresenter>().Sum(x => x.ActualHeight);
                        }
                    }

                    // Looks up an ItemsControl named "ItemsControl" separately and adds its items'
                    // height. When those presenters measure 0, the panel's own ActualHeight is
                    // used instead.
                    var itemsControlScroll = scrollViewer.FindVisualChild<ItemsControl>("ItemsControl");

                    if (itemsControlScroll != null)
                    {
                        var itemsPanel = itemsControlScroll.FindVisualChild<StackPanel>();
                        if (itemsPanel != null)
                        {
                            var itemsPanelHeight = itemsPanel.FindVisualChilds<ContentPresenter>().Sum(x => x.ActualHeight);
                            height += itemsPanelHeight > 0 ? itemsPanelHeight : itemsPanel.ActualHeight;
                        }
                    }
                }
                // Empty or unmeasured content counts as 150, so an open-task page with no measured
                // items gives 150 + 115 = 265.
                height = height == 0 ? 150 : height;
                return height + workflowPanelHeight;
            }

            return -1;
        }

        private void TitleBar_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // Resizing is switched off while DragMove runs and restored afterwards; DragMove
                // returns only when the button is released.
                ResizeMode resizeMode = ResizeMode;
                ResizeMode = ResizeMode.NoResize;
                DragMove();
                ResizeMode = resizeMode;
            }
        }

        private void StateSelector_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Arrow keys move through the states, so the view model is told not to close the
            // window on the state change they cause.
            if (e.Key == Key.Up || e.Key == Key.Down || e.Key == Key.Right || e.Key == Key.Left)
            {
                _viewModel.PreventCloseOnStateChange = true;
            }

            // Enter or Space confirms the selection by saving and closing the task.
            if (e.Key == Key.Return || e.Key == Key.Space)
            {
                _viewModel.SaveAndCloseTaskCommand.Execute(null);
            }
        }

        private void StateSelector_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // The arrow-key flag lasts only while the selector has keyboard focus.
            _viewModel.PreventCloseOnStateChange = false;
        }

        private void StateSelector_OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            // If any page fails validation (with no target state), the press is marked handled so
            // the selector does not open.
            if (_viewModel != null && !_viewModel.PageViewControl.AllPagesValid(new ValidationContext((IWorkflowStateViewModel)null)))
            {
                e.Handled = true;
            }
        }

        private void StateSelector_OnSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            var combo = (System.Windows.Controls.ComboBox)sender;
            // Handles only user changes on a loaded combo. The flag is cleared first because
            // UpdateTarget below changes SelectedItem again and would re-enter this handler.
            if (combo.IsLoaded && _isStateChangeHandlingRequired)
            {
                try
                {
                    _isStateChangeHandlingRequired = false;

                    var selectedWorkFlowState = combo.SelectedItem as IWorkflowStateViewModel;

                    var expected = _viewModel.ChangeWorkflowState(selectedWorkFlowState);
                    // A rejected state change reloads SelectedItem from the binding source, which
                    // puts the previous state back in the combo.
                    if (!expected)
                    {
                        var bindingExpression = StateSelector.GetBindingExpression(System.Windows.Controls.Primitives.Selector.SelectedItemProperty);
                        if (bindingExpression != null)
                        {
                            bindingExpression.UpdateTarget();
                        }
                    }
                }
                finally
                {
                    // Restored in finally so an exception in ChangeWorkflowState does not leave
                    // state handling switched off.
                    _isStateChangeHandlingRequired = true;
                }
            }
        }

        private void TaskWindowView_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // The Control modifier and the P key are both checked from the current keyboard state,
            // not from e.Key.
            if ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control && Keyboard.IsKeyDown(Key.P))
            {
                DoPrint();
            }
        }

        private void PopupDXWindowAction_Showing(object sender, CancelEventArgs e)
        {
            // The popup is cancelled whenever the view model does not allow notifications.
            e.Cancel = !_viewModel.IsNotificationAllowed();
        }

        private void BtnPrint_OnClick(object sender, RoutedEventArgs routedEventArgs)
        {
            DoPrint();
        }

        /// <summary>
        /// Prints the scrollable form content: it scrolls to the top, renders the content to a
        /// bitmap, places the bitmap in a report, and shows the report in a modal preview. It
        /// publishes Started and Completed events around the work and restores the scroll position.
        /// </summary>
        private void DoPrint()
        {
            ScrollViewer scrollViewer = FormContentControl.FindChildControlByName<ScrollViewer>(ScrollViewerName);

            if (scrollViewer != null)
            {
                var currentVerticalOffset = scrollViewer.VerticalOffset;

                _eventAggregator.GetEvent<NowFormPrintStateEvent>().Publish(new NowFormPrintStateEventArgs { PrintState = PrintState.Started});

                // The capture runs through DelayedExecute so the scroll to the top has taken
                // effect before rendering.
                scrollViewer.ScrollToTop();

                _applicationDispatcherWrapper.DelayedExecute(() =>
                {
                    try
                    {
                        if (scrollViewer.Content is FrameworkElement element)
                        {
                            var size = new Size(element.ActualWidth, element.ActualHeight);
                            var visual = new DrawingVisual();

                            var drawingContext = visual.RenderOpen();

                            // A white rectangle is rendered first, so transparent areas of the
                            // form print as white instead of black.
                            drawingContext.DrawRectangle(System.Windows.Media.Brushes.White, null, new System.Windows.Rect(new Point(0, 0), new Point(element.ActualWidth, element.ActualHeight)));
                            drawingContext.Close();

                            // The bitmap size is the content's actual size truncated to whole
                            // pixels at 96 DPI, so one device-independent unit maps to one pixel.
                            var bitmap = new RenderTargetBitmap((int)(size.Width), (int)(size.Height), DPIValue, DPIValue, PixelFormats.Pbgra32);

                            bitmap.Render(visual);
                            bitmap.Render(element);

                            var ms = new MemoryStream();
                            var enc = new BmpBitmapEncoder();

                            enc.Frames.Add(BitmapFrame.Create(bitmap));
                            enc.Save(ms);

                            // The bitmap is round-tripped through a BMP stream because the report
                            // picture box takes a System.Drawing image.
                            var drawingImage = new Bitmap(ms);

                            var report = new NowFormPrintReport { xrPictureBox1 = { Image = drawingImage } };

                            report.CreateDocument(false);
                            // AutoFitToPagesWidth = 1 scales the image to one page wide.
                            report.PrintingSystem.Document.AutoFitToPagesWidth = 1;

                            var documentPreviewControl = new DocumentPreviewControl { DocumentSource = report };

                            // The document is built a second time after the preview control takes
                            // it as its source, and the paper size is then set from the default
                            // printer.
                            report.CreateDocument(false);
                            report.PrintingSystem.PageSettings.PaperKind = GetPaperKind();

                            // Attached before the window is shown, so the ribbon groups are
                            // removed on first load.
                            documentPreviewControl.Loaded += Preview_Loaded;

                            // Completed is published before ShowDialog, so listeners are released
                            // while the preview is still open.
                            scrollViewer.ScrollToVerticalOffset(currentVerticalOffset);
                            _eventAggregator.GetEvent<NowFormPrintStateEvent>().Publish(new NowFormPrintStateEventArgs { PrintState = PrintState.Completed });

                            new Window { Content = documentPreviewControl, Title = Properties.Resources.AppTitle + " - " + Properties.Resources.PrintForm }.ShowDialog();
                        }
                    }

                    catch (Exception)
                    {
                        // Any exception during capture still publishes Completed, so listeners
                        // waiting on the print state are released; no preview is shown.
                        _eventAggregator.GetEvent<NowFormPrintStateEvent>().Publish(new NowFormPrintStateEventArgs { PrintState = PrintState.Completed });
                    }
                });
            }
        }

        private static PaperKind GetPaperKind()
        {
            // Creates a PrinterSettings for each installed printer name and keeps the first one
            // marked as the default.
            var defaultPrinter = PrinterSettings.InstalledPrinters.OfType<string>().Select(x => new PrinterSettings { PrinterName = x }).FirstOrDefault(x => x.IsDefaultPrinter);

            // With no default printer, A4 is used.
            return defaultPrinter?.DefaultPageSettings.PaperSize.Kind ?? DefaultPaperKind;
        }

        private void Preview_Loaded(object sender, RoutedEventArgs e)
        {
            var preview = sender as DocumentPreviewControl;

            // Removes the file, document and export groups from the preview ribbon.
            var toolbarActionBarItems = new ObservableCollection<IControllerAction>
            {
                new RemoveAction {ElementName = "fileGroup"},
                new RemoveAction {ElementName = "documentGroup"},
                new RemoveAction {ElementName = "exportGroup"}
            };

            preview?.ActualCommandProvider.RibbonActions.AddRange(toolbarActionBarItems);
        }
    }
}
