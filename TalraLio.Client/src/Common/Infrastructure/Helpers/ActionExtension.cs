using System;
using System.Threading;

namespace TalraLio.Client.Common.Infrastructure.Helpers
{
    public static class ActionExtension
    {
        /// <summary>
        /// An action that runs the given one the first time it is called and does nothing after.
        /// </summary>
        public static Action AsSingleUse(Action action)
        {
            var used = 0;
            return () =>
            {
                if (Interlocked.Exchange(ref used, 1) == 0)
                {
                    action();
                }
            };
        }
    }
}
