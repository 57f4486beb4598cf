// Stands in for Prism 5's Microsoft.Practices.Prism.Mvvm.BindableBase.
using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace Microsoft.Practices.Prism.Mvvm
{
    /// <summary>
    /// Base of view models: raises PropertyChanged for a property named by a lambda such as
    /// () => Name.
    /// </summary>
    public abstract class BindableBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnPropertyChanged<T>(Expression<Func<T>> propertyExpression)
        {
            var member = propertyExpression.Body as MemberExpression;
            if (member == null)
            {
                throw new ArgumentException("The expression must name a property.", nameof(propertyExpression));
            }

            OnPropertyChanged(member.Member.Name);
        }
    }
}
