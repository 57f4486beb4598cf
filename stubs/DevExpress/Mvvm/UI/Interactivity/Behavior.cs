// Stand-in for DevExpress.Mvvm.UI.Interactivity.Behavior (DevExpress MVVM): a behaviour attached
// to one element.
using System;
using System.Windows;

namespace DevExpress.Mvvm.UI.Interactivity
{
    public abstract class Behavior : DependencyObject
    {
        private readonly Type _associatedType;

        protected Behavior(Type associatedType)
        {
            _associatedType = associatedType;
        }

        protected DependencyObject AssociatedObjectBase { get; private set; }

        /// <summary>
        /// Attaches the behaviour to an element of its type; a behaviour serves one element at a
        /// time.
        /// </summary>
        public void Attach(DependencyObject associatedObject)
        {
            if (AssociatedObjectBase != null)
            {
                throw new InvalidOperationException("The behavior is already attached.");
            }

            if (!_associatedType.IsInstanceOfType(associatedObject))
            {
                throw new InvalidOperationException($"The behavior attaches to {_associatedType.Name} only.");
            }

            AssociatedObjectBase = associatedObject;
            OnAttached();
        }

        public void Detach()
        {
            if (AssociatedObjectBase != null)
            {
                OnDetaching();
                AssociatedObjectBase = null;
            }
        }

        protected virtual void OnAttached()
        {
        }

        protected virtual void OnDetaching()
        {
        }
    }
}
