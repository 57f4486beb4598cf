// Stand-in for WPF's System.Windows.WindowState, which Mono lacks, with WPF's values.
namespace System.Windows
{
    public enum WindowState
    {
        Normal,
        Minimized,
        Maximized
    }
}
