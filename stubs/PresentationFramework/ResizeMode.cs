// Stand-in for WPF's System.Windows.ResizeMode, which Mono lacks, with WPF's values.
namespace System.Windows
{
    public enum ResizeMode
    {
        NoResize,
        CanMinimize,
        CanResize,
        CanResizeWithGrip
    }
}
