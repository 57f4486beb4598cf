// Stand-in for WPF's System.Windows.Visibility, which Mono lacks, with WPF's values.
namespace System.Windows
{
    public enum Visibility
    {
        Visible,
        Hidden,
        Collapsed
    }
}
