// Stand-in for System.Windows.Interactivity.Behavior<T> of the Blend SDK: the base of a behaviour
// attached to one element of type T. The WPF host that attaches behaviours is not rebuilt here.
namespace System.Windows.Interactivity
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
