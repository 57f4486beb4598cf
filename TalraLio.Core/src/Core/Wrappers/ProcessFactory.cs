/*
 * Each Create call returns a new ProcessWrapper as an IProcess.
 */
namespace TalraLio.Core.Wrappers
{
    public class ProcessFactory : IProcessFactory
    {
        public IProcess Create()
        {
            return new ProcessWrapper();
        }
    }
}
