// Stand-in for System.Windows.Interactivity.TriggerAction and TriggerAction<T> of the Blend SDK: what
// a trigger does when it fires, for the element the trigger is attached to.
namespace System.Windows.Interactivity
{
    public abstract class TriggerAction : Freezable
    {
        internal abstract void Attach(DependencyObject associatedObject);

        internal void CallInvoke(object parameter)
        {
            Invoke(parameter);
        }

        protected abstract void Invoke(object parameter);

        protected override Freezable CreateInstanceCore()
        {
            return (Freezable)Activator.CreateInstance(GetType());
        }
    }

    public abstract class TriggerAction<T> : TriggerAction where T : DependencyObject
    {
        protected T AssociatedObject { get; private set; }

        internal override void Attach(DependencyObject associatedObject)
        {
            AssociatedObject = associatedObject as T;
        }
    }
}
