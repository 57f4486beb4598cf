// Stand-in for System.AddIn.Contract.INativeHandleContract (MAF), which Mono lacks.
namespace System.AddIn.Contract
{
    /// <summary>
    /// A visual element as it crosses the pipeline. WPF is not rebuilt here, so the stand-in
    /// carries the element itself (see FrameworkElementAdapters).
    /// </summary>
    public interface INativeHandleContract : IContract
    {
    }
}
