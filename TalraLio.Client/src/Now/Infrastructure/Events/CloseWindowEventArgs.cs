/*
 * Names the window that closed; the target is fixed at construction.
 */
namespace TalraLio.Now.Infrastructure.Events
{
    public class CloseWindowEventArgs
    {
        public CloseWindowEventArgs(CloseWindowTarget target)
        {
            Target = target;
        }

        public CloseWindowTarget Target { get; }
    }
}
