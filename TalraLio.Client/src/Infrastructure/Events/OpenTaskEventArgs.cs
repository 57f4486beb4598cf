using TalraLio.Client.API.Model;

namespace TalraLio.Client.Infrastructure.Events
{
    public class OpenTaskEventArgs
    {
        public Task Task { get; set; }

        /// <summary>
        /// Null when the opener has none; the author's are used then.
        /// </summary>
        public TaskOptions TaskOptions { get; set; }
    }
}
