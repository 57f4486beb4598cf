// Stand-in for System.Windows.Interactivity.TriggerBase of the Blend SDK: a trigger attached to an
// element that, when it fires, invokes its actions.
using System.Windows.Markup;

namespace System.Windows.Interactivity
{
    [ContentProperty("Actions")]
    public abstract class TriggerBase : Freezable
    {
        public DependencyObject AssociatedObject { get; private set; }

        public FreezableCollection<TriggerAction> Actions { get; } = new FreezableCollection<TriggerAction>();

        protected void InvokeActions(object parameter)
        {
            foreach (var action in Actions)
            {
                // This stub attaches each action only as it fires; the Blend SDK attaches them
                // when the trigger is attached.
                action.Attach(AssociatedObject);
                action.CallInvoke(parameter);
            }
        }

        internal void Attach(DependencyObject associatedObject)
        {
            AssociatedObject = associatedObject;
            OnAttached();
        }

        protected virtual void OnAttached()
        {
        }

        protected override Freezable CreateInstanceCore()
        {
            return (Freezable)Activator.CreateInstance(GetType());
        }
    }
}
