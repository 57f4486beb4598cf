/*
 * Extends IHostView with a Description, a WPF FrameworkElement exposed as UserControl, and methods
 * to activate with a data provider, validate, deactivate and generate a title string.
 */
using System.Windows;
using TalraLio.Client.AddIns.Common;

namespace TalraLio.Client.AddIns.Profiling.HostView {
  public interface IProfilingAddInHostView : IHostView {
    string Description { get; }

    FrameworkElement UserControl { get; }

    void Activate(IProfilingDataProviderHostView profilingDataProvider);
    bool Validate();
    void Deactivate();
    string GenerateTitle();
  }
}
