// Stand-in for DevExpress.Mvvm.ISupportServices (DevExpress MVVM): an object, such as a view model,
// that holds a service container.
namespace DevExpress.Mvvm
{
    public interface ISupportServices
    {
        IServiceContainer ServiceContainer { get; }
    }
}
