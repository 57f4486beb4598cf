/*
 * Sets the current cursor to a given type or to the default.
 */
namespace TalraLio.Core.Wrappers
{
    public interface ICursorWrapper
    {
        void SetCurrentCursor(WindowsCursorType cursorType);

        void SetCurrentCursorDefault();
    }
}
