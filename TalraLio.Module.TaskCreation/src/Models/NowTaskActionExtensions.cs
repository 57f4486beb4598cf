/*
 * Only the Open and OpenTriage actions need the task detail page.
 */
namespace TalraLio.Module.TaskCreation.Models
{
    public static class NowTaskActionExtensions
    {
        public static bool IsTaskDetailRequired(this NowTaskAction value)
        {
            return value == NowTaskAction.Open ||
                   value == NowTaskAction.OpenTriage;
        }
    }
}
