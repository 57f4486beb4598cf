/*
 * Notification icon with an image, text and visibility, a DoubleClick event, and menu items added
 * as a caption with its handler.
 */
using System;
using System.Drawing;

namespace TalraLio.Core.Wrappers
{
    public interface INotifyIconWrapper
    {
        #region Properties

        Icon Icon { get; set; }

        String Text { get; set; }

        Boolean Visible { get; set; }

        #endregion Properties

        #region Events

        event EventHandler DoubleClick;

        #endregion Events

        #region Methods

        void AddMenuItem(String caption, EventHandler eventHandler);

        #endregion Methods
    }
}
