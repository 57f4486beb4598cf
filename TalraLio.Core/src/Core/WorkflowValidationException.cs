using System;

namespace TalraLio.Core
{
    /// <summary>
    /// An Exception thrown by validation code.
    /// </summary>
    public class WorkflowValidationException : ApplicationException
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="result"></param>
        /// <param name="message"></param>
        public WorkflowValidationException(WorkflowValidationResult result, string message)
            : base(message)
        {
            // The result code lets callers branch on which rule failed without parsing the message
            // text.
            Result = result;
        }

        /// <summary>
        /// The validation result.
        /// </summary>
        public WorkflowValidationResult Result
        {
            get;
            private set;
        }
    }

}
