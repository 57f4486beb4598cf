// Stand-in for DevExpress.Mvvm.UI.Interactivity.Behavior<T> (DevExpress MVVM): a behaviour
// attached to one element of type T.
using System.Windows;

namespace DevExpress.Mvvm.UI.Interactivity
{
    public abstract class Behavior<T> : Behavior where T : DependencyObject
    {
        protected Behavior()
            : base(typeof(T))
        {
        }

        protected T AssociatedObject => (T)AssociatedObjectBase;
    }
}
