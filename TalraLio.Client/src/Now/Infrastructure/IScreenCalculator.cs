using System.Drawing;

namespace TalraLio.Now.Infrastructure
{
    /// <summary>
    /// Screen geometry; handed in by the client application.
    /// </summary>
    public interface IScreenCalculator
    {
        /// <summary>
        /// The centre of the primary screen, in device-independent units when scaled is set.
        /// </summary>
        Point CalculateCentreOfPrimaryScreen(bool scaled);

        bool IsWindowInView(Rectangle window);

        /// <summary>
        /// The working area of the screen that holds the point; empty when no screen does.
        /// </summary>
        Rectangle GetScreenWorkingArea(Point point);

        Point ConvertPositionFromStandardDpi(Point point);
    }
}
