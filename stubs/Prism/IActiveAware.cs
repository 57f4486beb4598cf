// Stands in for Prism 5's Microsoft.Practices.Prism.IActiveAware.
namespace Microsoft.Practices.Prism
{
    /// <summary>
    /// An object that can be active or not, such as a command of the page being shown.
    /// </summary>
    public interface IActiveAware
    {
        bool IsActive { get; set; }
    }
}
