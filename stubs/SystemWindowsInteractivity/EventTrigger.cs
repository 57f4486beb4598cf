// Stand-in for System.Windows.Interactivity.EventTrigger of the Blend SDK: fires when the source
// object (the element it is attached to, unless SourceObject is set) raises the named event.
using System.Reflection;

namespace System.Windows.Interactivity
{
    public class EventTrigger : TriggerBase
    {
        public static readonly DependencyProperty SourceObjectProperty = DependencyProperty.Register(
            nameof(SourceObject), typeof(object), typeof(EventTrigger),
            new PropertyMetadata(null, (d, e) => ((EventTrigger)d).Listen(
                e.OldValue ?? ((EventTrigger)d).AssociatedObject, e.NewValue ?? ((EventTrigger)d).AssociatedObject)));

        private static readonly MethodInfo OnEventMethod =
            typeof(EventTrigger).GetMethod(nameof(OnEvent), BindingFlags.Instance | BindingFlags.NonPublic);

        public object SourceObject
        {
            get { return GetValue(SourceObjectProperty); }
            set { SetValue(SourceObjectProperty, value); }
        }

        public string EventName { get; set; } = "Loaded";

        protected virtual string GetEventName()
        {
            return EventName;
        }

        /// <summary>
        /// Without a source object the trigger listens to the element it is attached to.
        /// </summary>
        protected override void OnAttached()
        {
            if (SourceObject == null)
            {
                Listen(null, AssociatedObject);
            }
        }

        private void Listen(object oldSource, object newSource)
        {
            Hook(oldSource, (info, handler) => info.RemoveEventHandler(oldSource, handler));
            Hook(newSource, (info, handler) => info.AddEventHandler(newSource, handler));
        }

        private void Hook(object source, Action<EventInfo, Delegate> hook)
        {
            var info = source?.GetType().GetEvent(GetEventName());
            if (info != null)
            {
                hook(info, Delegate.CreateDelegate(info.EventHandlerType, this, OnEventMethod));
            }
        }

        private void OnEvent(object sender, EventArgs args)
        {
            InvokeActions(args);
        }
    }
}
