// Stand-in for DevExpress.Mvvm.UI.Interactivity.BehaviorCollection (DevExpress MVVM): the
// behaviours of one element, each attached to it as it is added and detached as it is removed.
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;

namespace DevExpress.Mvvm.UI.Interactivity
{
    public class BehaviorCollection : FreezableCollection<Behavior>
    {
        internal BehaviorCollection(DependencyObject associatedObject)
        {
            var attached = new List<Behavior>();
            ((INotifyCollectionChanged)this).CollectionChanged += (sender, args) =>
            {
                foreach (var behavior in attached.Except(this).ToList())
                {
                    behavior.Detach();
                }

                foreach (var behavior in this.Except(attached).ToList())
                {
                    behavior.Attach(associatedObject);
                }

                attached = this.ToList();
            };
        }

        protected override Freezable CreateInstanceCore()
        {
            return new BehaviorCollection(null);
        }
    }
}
