// Stand-in for DevExpress.Mvvm.UI.Interactivity.Behavior<T> (DevExpress MVVM): the base of a
// behaviour attached to one element of type T. The WPF host that attaches behaviours is not
// rebuilt here.
using System.Windows;

namespace DevExpress.Mvvm.UI.Interactivity
{
    public abstract class Behavior<T> : DependencyObject where T : DependencyObject
    {
        protected T AssociatedObject { get; }

        protected virtual void OnAttached()
        {
        }

        protected virtual void OnDetaching()
        {
        }
    }
}
