// Stand-in for the client application's FormField: a form field holding a text value; dirty once
// the value differs from the last accepted one.
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using TalraLio.Client.Forms.Interfaces;
using static TalraLio.NetCommon.Forms;

namespace TalraLio.Client.Forms.ViewModels
{
    public class FormField : IFormField, INotifyPropertyChanged
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();
        private string _acceptedValue;

        public FormField(ControlType type)
        {
            Type = type;
            Visible = true;
            IsEnabled = true;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public ControlType Type { get; }

        public string FieldName { get => Get<string>(); set => Set(value); }

        public string AutomationId { get => Get<string>(); set => Set(value); }

        public int ControlIndex { get => Get<int>(); set => Set(value); }

        public string DefaultValue { get => Get<string>(); set => Set(value); }

        public virtual string CurrentValue { get => Get<string>(); set => Set(value); }

        public virtual bool Visible { get => Get<bool>(); set => Set(value); }

        public bool IsEnabled { get => Get<bool>(); set => Set(value); }

        public bool IsReadOnly { get => Get<bool>(); set => Set(value); }

        public bool IsRequired { get => Get<bool>(); set => Set(value); }

        public bool IsFocused { get => Get<bool>(); set => Set(value); }

        public bool IsAutoHeightEnabled { get => Get<bool>(); set => Set(value); }

        public virtual bool IsDirty => CurrentValue != _acceptedValue;

        public virtual void SetDefaultIfNecessary(bool force)
        {
            if (force || string.IsNullOrEmpty(CurrentValue))
            {
                CurrentValue = DefaultValue;
            }
        }

        public virtual void AcceptPendingChanges()
        {
            _acceptedValue = CurrentValue;
        }

        public virtual void Clear()
        {
            CurrentValue = null;
        }

        protected T Get<T>([CallerMemberName] string name = null)
        {
            return _values.TryGetValue(name, out var value) ? (T)value : default(T);
        }

        protected void Set<T>(T value, [CallerMemberName] string name = null)
        {
            _values[name] = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
