namespace TalraLio.Now.Infrastructure.Events
{
    public class NowTaskLoadedEventArgs
    {
        public NowTaskLoadedEventArgs(bool isOpenTaskPage)
        {
            IsOpenTaskPage = isOpenTaskPage;
        }

        /// <summary>
        /// True when an existing task was opened (rather than a new one created).
        /// </summary>
        public bool IsOpenTaskPage { get; }
    }
}
