using System;
using System.Linq;

namespace TalraLio.Core
{
    /// <summary>
    /// Contains commonly used HRESULT error codes from SQLClient
    /// </summary>
    public static class SqlErrorCode
    {
        /// <summary>
        /// Error thrown when the timeout period elapsed prior to completion of the operation or the server is not responding.
        /// </summary>
        public static readonly int Timeout = -2;

        /// <summary>
        /// Error thrown when there is a deadlock situation.
        /// </summary>
        public static readonly int Deadlock = 1205;

        /// <summary>
        /// Error thrown when the violated constraint is due to a primary key constraint (also includes Unique Index constraints).
        /// </summary>
        public static readonly int PrimaryKeyConstraintViolation = 2601;

        /// <summary>
        /// Error thrown when the violated constraint is due to a primary key or unique constraint.
        /// Defined to handle the fact that constraint and unique indexes are implementations of a unique constraint.
        /// </summary>
        public static readonly int ConstraintViolation = 2627;
    }
}
