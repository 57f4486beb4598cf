using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Threading;
using TalraLio.Client.Common.Infrastructure;
using TalraLio.Client.Common.Infrastructure.Interfaces;
using TalraLio.Client.Infrastructure.Interfaces;
using TalraLio.Client.Models;
using global::DevExpress.Xpf.Editors;
using TalraLio.Client.Module.Comments.Events;
using TalraLio.Client.Module.Comments.Interfaces;
using global::DevExpress.Xpf.Grid;
using global::DevExpress.Xpf.Grid.TreeList;
using Microsoft.Practices.Prism.Regions;
using Unity;
using System.Windows.Controls;

namespace TalraLio.Client.Module.Comments.View
{
	public partial class CommentsView : IRecorderLayoutView, IAutoHidePanelAware, ICommentsView
	{
		public static readonly DependencyProperty LayoutModeProperty =
			DependencyProperty.Register("LayoutMode", typeof(RecorderContext), typeof(CommentsView), new PropertyMetadata(RecorderContext.LiveProcess));

		private readonly IUnityContainer _unityContainer;
		private IRecorderContextManager _recorderContextManager;
		private bool _canShowEditor;
		private TaskCommentViewModelCollection _shownComments;

		public CommentsView(ICommentsViewModel viewModel, IUnityContainer unityContainer)
		{
			_unityContainer = unityContainer;

			Language = XmlLanguage.GetLanguage(System.Globalization.CultureInfo.CurrentCulture.IetfLanguageTag);
			InitializeComponent();
			DataContext = viewModel;
			// Runs on every region context change, which supplies the task whose comments are
			// shown.
			RegionContext.GetObservableContext(this).PropertyChanged += (s, e) => SetCurrentTask(viewModel);

			viewModel.GridDataBeginUpdate += BeginDataUpdate;
			viewModel.GridDataEndUpdate += EndDataUpdate;

			CommentsGrid.SelectedItemChanged += (s, arg) =>
			{
				// Selecting a row expands it so its replies become visible.
				var rowHandle = CommentsGrid.FindRow(arg.NewItem);
				TreeListView.ExpandNode(rowHandle);
			};

			// Deselect this view if you click on tasklist or not another button
			TreeListView.LostKeyboardFocus += (s, e) =>
			{
				// Focus moving to nothing, to the grid itself, to a cell editor, text box or
				// button keeps the selection; any other target clears it.
				if (e.NewFocus == null || e.NewFocus.GetType() == TreeListView.GetType() || e.NewFocus.GetType() == typeof(LightweightCellEditor) 
					|| e.NewFocus.GetType() == typeof(TextEdit) || e.NewFocus.GetType() == typeof(TextBox) || e.NewFocus.GetType() == typeof(Button))
				{
					return;
				}
				DeselectComments();
			};

			TreeListView.HiddenEditor += (s, arg) =>
			{
				// Make sure we get the contents of a multiline cell which doesn't call CurrentItemChanged on hidden editor
				if (viewModel.SelectedComment != null)
				{
					viewModel.Comments.ValidateComment(viewModel.SelectedComment);
				}

				var window = Window.GetWindow(this);
				if (window != null)
				{
					// The window-level mouse and key handlers and the entry-enabled handler are
					// attached only while an editor is open and removed when it closes, so they
					// act on the open editor alone.
					window.PreviewMouseDown -= OnPreviewMouseDown;
					window.PreviewKeyDown -= OnPreviewKeyDown;

					viewModel.IsCommentEntryEnabledHandler -= OnIsCommentEntryEnabledChanged;
				}
			};

			TreeListView.ShowingEditor += (s, arg) =>
			{
				// The editor opens only after a mouse up or a Return key press has set the flag;
				// any other trigger cancels it, before the handlers below are attached.
				if (!_canShowEditor)
				{
					arg.Cancel = true;
					TreeListView.CloseEditor();
					return;
				}
				var window = Window.GetWindow(this);
				if (window != null)
				{
					window.PreviewMouseDown += OnPreviewMouseDown;
					window.PreviewKeyDown += OnPreviewKeyDown;

					viewModel.IsCommentEntryEnabledHandler += OnIsCommentEntryEnabledChanged;
				}
			};
			TreeListView.KeyDown += TreeListView_KeyDown;
			TreeListView.MouseUp += (s, arg) =>
			{
				_canShowEditor = true;
			};

			Loaded += OnLoaded;
		}
		private void TreeListView_KeyDown(object sender, KeyEventArgs e)
		{
			// Edit if you press enter in editor, down-key will not open editor, forces multiline
			_canShowEditor = e.Key == Key.Return;
			
			// deselect if you press esc
			if (e.Key == Key.Escape)
			{
				DeselectComments();
			}
		}

		private void DeselectComments()
		{
			if ((DataContext as ICommentsViewModel)?.CurrentTask?.TaskType == DictationFileType.Verification)
			{
				// A focused row handle of -1 means no row is focused. Deselection applies only to
				// verification tasks.
				TreeListView.FocusedRowHandle = -1;
			}
		}

		private void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
		{
			DeselectComments();
			BtnAddComments.Focus();
		}

		private void OnIsCommentEntryEnabledChanged(object sender, CommentEntryChangedEventArgs e)
		{
			// Deferred to Render priority so the editor closes after the current event has
			// finished rather than during it.
			Dispatcher.BeginInvoke(DispatcherPriority.Render, new Action(() => CloseEditorIfEditing(e.Enabled)));
		}

		private void CloseEditorIfEditing(bool isCommentEntryEnabled)
		{
			if (!isCommentEntryEnabled && TreeListView.IsEditing)
			{
				TreeListView.CloseEditor();
			}
		}

		private void OnPreviewMouseDown(object sender, MouseButtonEventArgs e)
		{
			// if the current cell isn't in editor mode, don't close the editor
			if (!TreeListView.IsEditing)
			{
				return;
			}

			// The focused row and current column locate the cell being edited; the click position
			// is tested against that cell.
			var cellElement = TreeListView?.GetCellElementByRowHandleAndColumn(TreeListView.FocusedRowHandle, TreeListView.DataControl.CurrentColumn);

			if (cellElement == null)
			{
				return;
			}

			// check that the click is outside the cell element, if it is, close editor
			var cellPointerPos = cellElement.PointFromScreen(PointToScreen(e.GetPosition(this)));

			// The comparisons are strict, so a click exactly on the cell's edge counts as outside
			// and closes the editor.
			if (!(cellPointerPos.X > 0) || !(cellPointerPos.Y > 0) ||
				!(cellPointerPos.X < cellElement.ActualWidth) || !(cellPointerPos.Y < cellElement.ActualHeight))
			{
				TreeListView.CloseEditor();
			}
		}

		private void OnPreviewKeyDown(object sender, KeyEventArgs e)
		{
			// If you press shift+enter on multiline edit, we want to close the editor
			if (e.Key == Key.Return || e.SystemKey == Key.Return)
			{
				// Return with any modifier closes the editor; plain Return is left to the editor.
				if (e.KeyboardDevice.Modifiers != ModifierKeys.None && TreeListView.IsEditing)
				{
					TreeListView.CloseEditor();
				}
			}

			// When you press home while editing a multiline cell, and the cursor is at the beginning
			// of the cell, prevent jump to the first row.
			if (e.Key == Key.Home)
			{
				if ((TreeListView.ActiveEditor as TextEdit)?.SelectionStart == 0)
				{
					e.Handled = true;
				}
			}
		}
		
		private void CommentAdded(object sender, ITaskCommentViewModel tcvm)
		{
			// Select the commentText cell of the created/reply comment row and go to edit it
			TreeListView.DataControl.CurrentColumn = CommentsGrid.Columns.GetColumnByName("CommentText");
			// Focusing the new row in the CommentText column makes that cell the one the deferred
			// ShowEditor opens.
			TreeListView.FocusedRowHandle = CommentsGrid.FindRow(tcvm);
			// Setting the flag lets the ShowingEditor check accept this programmatic open.
			_canShowEditor = true;
			// Begin invoke to allow for highlighting of newly created comments
			Dispatcher.BeginInvoke(new Action(TreeListView.ShowEditor), DispatcherPriority.Render);
		}

		private void SetCurrentTask(ICommentsViewModel vm)
		{
			var currentTask = RegionContext.GetObservableContext(this).Value as ITaskViewModel;
			vm.CurrentTask = currentTask;

			if (vm.CurrentTask != null)
			{
				// Handlers are attached once: the view model's event once per view, the list's
				// event only to the list shown now.
				vm.CommentAdded -= CommentAdded;
				vm.CommentAdded += CommentAdded;
				if (_shownComments != null)
					_shownComments.CollectionChanged -= OnCommentsCollectionChanged;
				_shownComments = vm.Comments;
				_shownComments.CollectionChanged += OnCommentsCollectionChanged;
			}

			// The context manager is resolved and registered once per view, and only for explicit
			// verification tasks.
			if (currentTask != null && currentTask.TaskType == DictationFileType.ExplicitVerification && _recorderContextManager == null)
			{
				_recorderContextManager = _unityContainer.Resolve<IRecorderContextManager>();
				_recorderContextManager?.Register(this);
			}
		}

		private void OnCommentsCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs args)
		{
			// A reset reloads the whole list, so all nodes are expanded again to show
			// every reply.
			if (args.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Reset) 
				TreeListView.ExpandAllNodes();
		}

		private void BeginDataUpdate(object sender, EventArgs e)
		{
			// Invoke runs BeginDataUpdate synchronously on the grid's own thread, whichever thread
			// raises the event; EndDataUpdate is handled the same way so the two calls stay
			// paired.
			CommentsGrid.Dispatcher.Invoke(() => CommentsGrid.BeginDataUpdate());
		}

		private void EndDataUpdate(object sender, EventArgs e)
		{
			CommentsGrid.Dispatcher.Invoke(() => CommentsGrid.EndDataUpdate());
		}

		public RecorderContext LayoutMode
		{
			get => (RecorderContext)GetValue(LayoutModeProperty);
			set => SetValue(LayoutModeProperty, value);
		}

		private void CommentsGrid_OnCopyingToClipboard(object sender, CopyingToClipboardEventArgs e)
		{
			// Only the first selected row is copied, as the raw comment text. If that row is not a
			// TaskCommentViewModel, the grid's default copy runs.
			if ((((GridControl)sender).GetRow(e.RowHandles.First()) is TaskCommentViewModel copyableComment))
			{
				System.Windows.Clipboard.Clear();
				System.Windows.Clipboard.SetText(copyableComment.Comment);
				e.Handled = true;
			}
		}

		public bool ShouldShowPanelForTask(ITaskViewModel taskViewModel) => true;

		public string ViewId => typeof(CommentsView).FullName;

		public string Caption => Properties.Resources.CommentsPanelCaption;

		public string CaptionImage => "pack://application:,,,/TalraLio.Client.Module.Comments;component/Resources/Comment_16x16.png";

		public bool AutoHidden => true;

		public ICommand CloseCommand => null;
	}
}
