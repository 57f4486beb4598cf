// Stand-in for DevExpress.Mvvm.IServiceContainer (DevExpress MVVM): the services given to an owner.
namespace DevExpress.Mvvm
{
    public interface IServiceContainer
    {
        T GetService<T>() where T : class;
    }
}
