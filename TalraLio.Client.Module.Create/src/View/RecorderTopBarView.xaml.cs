/*
 * Ribbon view for the recorder's extended toolbar that passes the region's current task to its
 * view model and registers with the recorder context manager to receive layout modes. The data
 * context is set before the region context subscription, so the cast in SetCurrentTask has a view
 * model to work on.
 */
using System.Windows;
using TalraLio.Client.Common.Infrastructure;
using TalraLio.Client.Common.Infrastructure.Interfaces;
using TalraLio.Client.Models;
using TalraLio.Client.Module.Create.ViewModel;
using Microsoft.Practices.Prism.Regions;
using DevExpress.Xpf.Ribbon;

namespace TalraLio.Client.Module.Create.View
{
    [ViewSortHint("75")]
    public partial class RecorderTopBarView : RibbonControl, IRecorderTopBarView, IRecorderLayoutView
    {
        private RecorderContext _layoutMode;

        public RecorderTopBarView(IRecorderTopBarViewModel viewModel, IRecorderContextManager recorderContextManager)
        {
            InitializeComponent();
            DataContext = viewModel;
            RegionContext.GetObservableContext(this).PropertyChanged += (s, e) => SetCurrentTask();
            recorderContextManager.Register(this);
        }

        private void SetCurrentTask()
        {
            // A context value that is not an ITaskViewModel, including null, clears CurrentTask.
            ITaskViewModel task = RegionContext.GetObservableContext(this).Value as ITaskViewModel;
            (DataContext as IRecorderTopBarViewModel).CurrentTask = task;
        }

        public RecorderContext LayoutMode
        {
            get { return _layoutMode; }
            // The null-conditional call skips invalidation when the data context is not an
            // IRecorderTopBarViewModel; the field is stored either way.
            set { _layoutMode = value; (DataContext as IRecorderTopBarViewModel)?.Invalidate(); }
        }
    }        
}
