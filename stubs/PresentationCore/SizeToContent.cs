// Stand-in for WPF's System.Windows.SizeToContent, which Mono lacks, with WPF's values.
namespace System.Windows
{
    public enum SizeToContent
    {
        Manual,
        Width,
        Height,
        WidthAndHeight
    }
}
