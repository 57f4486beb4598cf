// Stands in for Prism 5's Microsoft.Practices.Prism.Modularity.IModule.
namespace Microsoft.Practices.Prism.Modularity
{
    /// <summary>
    /// A module the host builds (through its container) and initialises once its dependencies have
    /// been initialised.
    /// </summary>
    public interface IModule
    {
        void Initialize();
    }
}
