/*
 * Cursor kinds numbered from zero in declaration order, so reordering members changes their
 * values.
 */
namespace TalraLio.Core.Wrappers
{
    public enum WindowsCursorType
    {
        AppStarting,
        Arrow,
        Cross,
        Default,
        HSplit,
        Hand,
        Help,
        No,
        UpArrow,
        VSplit,
        WaitCursor
    }
}
