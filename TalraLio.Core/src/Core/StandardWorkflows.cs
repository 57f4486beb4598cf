using System;
using System.Collections.Generic;


namespace TalraLio.Core
{
    /// <summary>
    /// Stores Guids of standard workflows available in TalraLio
    /// </summary>
    public static class StandardWorkflows
    {
        /// <summary>
        /// Guid of the secretary queue workflow
        /// </summary>
        public static readonly Guid Secretary = new Guid("5EC8DA25-D8B6-4812-B310-9354156E77FA");
        /// <summary>
        /// Guid of the department queue workflow
        /// </summary>
        public static readonly Guid Department = new Guid("DE97408D-A2BB-4c30-825A-F6156B0A80CF");
        /// <summary>
        /// Guid of the company queue workflow
        /// </summary>
        public static readonly Guid Company = new Guid("C09C37AE-869C-47f5-B11E-6C1B0D0DF004");

        /// <summary>
        /// Guids of all standard workflows
        /// </summary>
        public static readonly List<Guid> All = new List<Guid> { Secretary, Department, Company };
    }
}
