// Stand-in for WPF's System.Windows.FrameworkElement, which Mono lacks. WPF is not rebuilt: this is
// the bare type that the add-in pipeline's signatures name, so those signatures load under Mono.
namespace System.Windows
{
    public class FrameworkElement
    {
    }
}
