using System;
using System.AddIn;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using TalraLio.Client.AddIns.Profiling.AddInView;
using TalraLio.Client.AddIns.Profiling.AddInView.Form;

namespace TalraLio.Examples.MatterProfile
{
    /// <summary>
    /// Profiles a task by client and matter: the task's work type names the form, the form's
    /// controls name the custom attributes and their lookup sources, and its title settings say how
    /// the title is made.
    /// </summary>
    [AddIn("Matter profile")]
    public class MatterProfileAddIn : IAddInView
    {
        private CultureInfo _culture;
        private IProfilingDataProvider _provider;
        private IForm _form;
        private FrameworkElement _panel;

        public void Initialise(CultureInfo culture) => _culture = culture;

        /// <summary>
        /// The panel is WPF; the host shows it through FrameworkElementAdapters (Windows only).
        /// </summary>
        public FrameworkElement UserControl => _panel ?? (_panel = new UserControl { Content = new TextBlock { Text = Description } });

        public string Name => "Matter profile";

        public string Description => $"Client and matter of a task, in {_culture?.DisplayName}";

        public Guid Id => new Guid("9f6d3e1a-2c4b-4f0e-8a57-3b1d6c7e2f90");

        public void Activate(IProfilingDataProvider profilingDataProvider)
        {
            _provider = profilingDataProvider;
            var formId = _provider.Task.SelectedWorkType?.FormId;
            _form = formId.HasValue ? _provider.GetFormDefinition(formId.Value) : null;
        }

        public void Deactivate()
        {
            _provider = null;
            _form = null;
        }

        public void Close()
        {
            _panel = null;
        }

        /// <summary>
        /// Every required control needs a value its lookup source accepts.
        /// </summary>
        public bool Validate()
        {
            return Controls().Where(c => c.Required).All(c =>
            {
                var value = _provider.Task.GetCustomAttribute(c.CustomAttributeName);
                return value.Length > 0 && (!c.SourceId.HasValue || _provider.ValidateValue(c.SourceId.Value, value));
            });
        }

        public string GenerateTitle()
        {
            if (_form == null)
            {
                return _provider.Task.Title;
            }
            return string.Concat(_form.FormTitleSettings.OrderBy(s => s.Order)
                .Select(s => s.Prefix + _provider.Task.GetCustomAttribute(s.CustomAttribute) + s.Suffix));
        }

        private IFormControl[] Controls()
        {
            return _form == null
                ? new IFormControl[0]
                : _form.Pages.SelectMany(p => p.Sections).SelectMany(s => s.ControlContainers).SelectMany(c => c.Controls).ToArray();
        }
    }
}
