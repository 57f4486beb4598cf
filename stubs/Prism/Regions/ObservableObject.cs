// Stands in for Prism 5's Microsoft.Practices.Prism.Regions.ObservableObject<T>.
using System.ComponentModel;

namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// A value that reports each change through PropertyChanged.
    /// </summary>
    public class ObservableObject<T> : INotifyPropertyChanged
    {
        private T _value;

        public event PropertyChangedEventHandler PropertyChanged;

        public T Value
        {
            get { return _value; }
            set
            {
                _value = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Value)));
            }
        }
    }
}
