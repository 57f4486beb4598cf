// Stand-in for System.Windows.Interactivity.Behavior<T> of the Blend SDK: a behaviour attached to
// one element of type T.
namespace System.Windows.Interactivity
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
