/*
 * Declares a named service host that can be started and stopped.
 */
namespace TalraLio.Core
{
    public interface IServiceHostWrapper
    {
        string ServiceName { get; }
        void Start();
        void Stop();
    }
}
