/*
 * Creates an instance of a requested reference type.
 */
namespace TalraLio.Core.Integration
{
    public interface IIntegrationHandlerFactory
    {
        T CreateInstance<T>() where T : class;
    }
}
