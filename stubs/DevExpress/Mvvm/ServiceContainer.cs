// Stand-in for DevExpress.Mvvm.ServiceContainer (DevExpress MVVM): the services of an owner (a view
// model). Services are given to it by views' XAML, which is not rebuilt here, so it holds none and
// finds none.
namespace DevExpress.Mvvm
{
    public class ServiceContainer : IServiceContainer
    {
        public ServiceContainer(object owner)
        {
        }

        public T GetService<T>() where T : class
        {
            return null;
        }
    }
}
