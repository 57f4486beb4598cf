/*
 * Shared error text; as a const, it is compiled into callers.
 */
namespace TalraLio.NetCommon
{
    public class ErrorMessages
    {
        public const string TaskAlreadyProcessed = "Task already processed";
    }
}
