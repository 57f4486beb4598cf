using System;
using System.Diagnostics.CodeAnalysis;

namespace TalraLio.Core
{
    /// <summary>
    /// Stores column names of work queues
    /// </summary>
    public class WorkflowColumns
    {
        /// <summary>
        /// Column name of guid of a work flow
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Guid", Justification = "Guid is a well known datatype")]
        public static readonly string Guid = "BH_WorkflowGuid";

        /// <summary>
        /// Column name of name of a work flow
        /// </summary>
        public static readonly string Name = "BH_WorkflowName";
        
        /// <summary>
        /// Column name of caption on the submit button of a workflow
        /// </summary>
        public static readonly string Caption = "BH_ButtonText";
        
        /// <summary>
        /// Column name of description of a work flow
        /// </summary>
        public static readonly string Description = "BH_WorkflowDesc";

        /// <summary>
        /// Column name of sort order of a work flow
        /// </summary>
        public static readonly string SortOrder = "BH_SortOrder";

        /// <summary>
        /// Column name of icon of a work flow's submit button
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Guid", Justification = "Guid is a well known datatype")]
        public static readonly string IconGuid = "BH_IconGuid";
    }
}
