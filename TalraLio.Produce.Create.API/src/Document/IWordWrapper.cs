using System.Threading.Tasks;

namespace TalraLio.Produce.Create.API.Document
{
    /// <summary>
    /// Provides access to the currently executing Word process if one exists.
    /// Otherwise, initialises a new process and connects to that.
    /// </summary>
    public interface IWordWrapper
    {
        /// <summary>
        /// Each read runs a new check, and that check may start Word.
        /// </summary>
        Task<bool> ApplicationIsAvailable { get; }
    }
}
