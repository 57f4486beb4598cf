using System;
using System.Diagnostics.CodeAnalysis;

namespace TalraLio.Core
{
    /// <summary>
    /// Stores column names on a work item
    /// </summary>
    public class TaskColumns
    {
        /// <summary>
        /// Column name of means of submitting a work item (e.g. Blackberry, speech recognition)
        /// </summary>
        public static readonly string Author = "BH_Author";

        /// <summary>
        /// Column name of name of user who submitted the work item
        /// </summary>
        public static readonly string AuthorName = "BH_AuthorName";

        /// <summary>
        /// Column name of whether the work item was submitted via Control Client
        /// </summary>
        public static readonly string ClientSide = "BH_ClientSide";

        /// <summary>
        /// Column name of date used for Accuracy Rate calculation
        /// </summary>
        public static readonly string CompletionDate = "BH_CompletionDate";

        /// <summary>
        /// Column name of confidential setting of a work item determining what happens to and audio of a work item once it is sent
        /// </summary>
        public static readonly string ConfidentialSend = "BH_ConfidentialSend";
        
        /// <summary>
        /// Column name of confidential title of a work item
        /// </summary>
        public static readonly string ConfidentialTitle = "BH_ConfidentialTitle";
        
        /// <summary>
        /// Column name of creation date of a work item
        /// </summary>
        public static readonly string CreationDate = "BH_CreationDate";

        /// <summary>
        /// Column name of a flag denoting whether a work item requires a integrated attached file
        /// </summary>
        public static readonly string FileRequired = "BH_FileRequired";

        /// <summary>
        /// Column name of guid of a folder a work item is in
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Guid", Justification = "Guid is a well known datatype")]
        public static readonly string FolderGuid = "BH_FolderGuid";

        /// <summary>
        /// Column name of cost of a work item
        /// </summary>
        public static readonly string Cost = "BH_Cost";

        /// <summary>
        /// Column name of username of person who opened a work item and locked it so it cannot be opened by anyone else
        /// </summary>
        public static readonly string LockUser = "BH_LockUser";

        /// <summary>
        /// Column name of user of user who opened a work item and locked it so it cannot be opened by anyone else
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Guid", Justification = "Guid is a well known datatype")]
        public static readonly string LockUserGuid = "BH_LockUserGuid";

        /// <summary>
        /// Column name of position of a work item in a queue
        /// </summary>
        public static readonly string Position = "BH_Position";

        /// <summary>
        /// Column name of colour of a work item's priority
        /// </summary>
        public static readonly string PriorityColour = "BH_PriorityColour";

        /// <summary>
        /// Column name of number of days till after a work item escalates
        /// </summary>
        public static readonly string PriorityEscalate = "BH_PriorityEscalate";

        /// <summary>
        /// Column name of guid of a work item's priority
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Guid", Justification = "Guid is a well known datatype")]
        public static readonly string PriorityGuid = "BH_PriorityGuid";

        /// <summary>
        /// Column name of name of a work item's priority
        /// </summary>
        public static readonly string PriorityName = "BH_PriorityName";

        /// <summary>
        /// Column name of required-by date of a work item
        /// </summary>
        public static readonly string RequiredBy = "BH_RequiredBy";

        /// <summary>
        /// Column name of originating place timezone of a work item
        /// </summary>
        public static readonly string SourceTimezone = "BH_SourceTimezone";

        /// <summary>
        /// Column name of guid of a work item's state
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Guid", Justification = "Guid is a well known datatype")]
        public static readonly string StateGuid = "BH_StateGuid";

        /// <summary>
        /// Column name of name of a work item's state
        /// </summary>
        public static readonly string StateName = "BH_StateName";

        /// <summary>
        /// Column name of guid of a work item's work step
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Guid", Justification = "Guid is a well known datatype")]
        public static readonly string StepGuid = "BH_StepGuid";

        /// <summary>
        /// Column name of name of a work item's work step
        /// </summary>
        public static readonly string StepName = "BH_StepName";

        /// <summary>
        /// Column name of guid of a work item
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Guid", Justification = "Guid is a well known datatype")]
        public static readonly string TaskGuid = "BH_TaskGuid";

        /// <summary>
        /// Column name of title of a work item
        /// </summary>
        public static readonly string Title = "BH_Title";

        /// <summary>
        /// Column name of guid of a work item's queue's workflow
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Guid", Justification = "Guid is a well known datatype")]
        public static readonly string WorkflowGuid = "BH_WorkflowGuid";

        /// <summary>
        /// Column name of name of a work item's queue's workflow
        /// </summary>
        public static readonly string WorkflowName = "BH_WorkflowName";

        /// <summary>
        /// Column name of Control Client session used by a work item owner
        /// </summary>
        public static readonly string SessionId = "BH_SessionId";

        /// <summary>
        /// Column name of itemId of a work item (Identifies a Work Item across multiple segments or releases)
        /// </summary>
        public static readonly string ItemId = "BH_ItemId";

        /// <summary>
        /// Column name of Type of a work item
        /// </summary>
        public static readonly string WorkType = "BH_WorkType";

        /// <summary>
        /// Column name of Profiling any value of a work item
        /// </summary>
        public static readonly string LocationGuid = "BH_Location";
    }
}
