// Stand-in for System.Windows.Interactivity.TriggerCollection of the Blend SDK: the triggers of one
// element, each attached to it as it is added.
using System.Collections.Specialized;
using System.Linq;

namespace System.Windows.Interactivity
{
    public class TriggerCollection : FreezableCollection<TriggerBase>
    {
        internal TriggerCollection(DependencyObject associatedObject)
        {
            ((INotifyCollectionChanged)this).CollectionChanged += (sender, args) =>
            {
                foreach (var trigger in args.NewItems?.Cast<TriggerBase>() ?? Enumerable.Empty<TriggerBase>())
                {
                    trigger.Attach(associatedObject);
                }
            };
        }

        protected override Freezable CreateInstanceCore()
        {
            return new TriggerCollection(null);
        }
    }
}
