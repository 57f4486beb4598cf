// Stand-in for the client application's NullableDateComparer: orders optional dates.
using System;
using System.Collections.Generic;

namespace TalraLio.Client.Common.Infrastructure.Helpers
{
    public class NullableDateComparer : IComparer<DateTime?>
    {
        /// <summary>
        /// No date comes before any date.
        /// </summary>
        public int Compare(DateTime? x, DateTime? y)
        {
            return Nullable.Compare(x, y);
        }
    }
}
