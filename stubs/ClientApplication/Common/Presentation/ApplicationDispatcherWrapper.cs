// Stand-in for the client application's ApplicationDispatcherWrapper: runs actions through the
// application's dispatcher.
using System;
using System.Windows.Threading;

namespace TalraLio.Common.Presentation
{
    public class ApplicationDispatcherWrapper : IApplicationDispatcherWrapper
    {
        private readonly Dispatcher _dispatcher;

        public ApplicationDispatcherWrapper(Dispatcher dispatcher)
        {
            _dispatcher = dispatcher;
        }

        public void Invoke(Action action)
        {
            // Invoke(Action) runs at Send priority; Mono's WindowsBase has only this overload of it.
            _dispatcher.Invoke(DispatcherPriority.Send, action);
        }

        public void BeginInvoke(Action action)
        {
            _dispatcher.BeginInvoke(action);
        }

        public void BeginInvoke(DispatcherPriority priority, Action action)
        {
            _dispatcher.BeginInvoke(priority, action);
        }

        public void DelayedExecute(Action action)
        {
            _dispatcher.BeginInvoke(DispatcherPriority.ContextIdle, action);
        }
    }
}
