/*
 * Wraps a Windows Forms tray icon behind INotifyIconWrapper. The icon starts hidden with an empty
 * context menu. Icon and Visible pass straight through, AddMenuItem appends entries to the
 * ContextMenu, and the inner icon's double-click is re-raised as this wrapper's DoubleClick event.
 * Text accepts tooltips longer than the public setter allows by writing a private field through
 * reflection.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using TalraLio.NetCommon;

namespace TalraLio.Core.Wrappers
{
    public class NotifyIconWrapper : INotifyIconWrapper 
    {
        #region Properties

        public event EventHandler DoubleClick;
        private readonly System.Windows.Forms.NotifyIcon _notifyIcon;

        #endregion

        #region INotifyIconWrapper Members

        public NotifyIconWrapper()
        {
             // Both menu kinds are created, but AddMenuItem only ever adds to ContextMenu.
             _notifyIcon = new NotifyIcon(new System.ComponentModel.Container())
                               {
                                   ContextMenu = new ContextMenu(),
                                   ContextMenuStrip = new ContextMenuStrip(),
                                   Visible = false
                               };
            _notifyIcon.DoubleClick += NotifyIcon_DoubleClick;
        }

        /// <summary>
        /// Icon used to represent notify icon in system tray
        /// </summary>
        public System.Drawing.Icon Icon
        {
            get { return _notifyIcon.Icon; }
            set { _notifyIcon.Icon = value; }
        }

        /// <summary>
        /// Text displayed when the cursor hovers over the notify icon
        /// </summary>
        public string Text
        {
            get
            {
                return _notifyIcon.Text;
            }
            set
            {
                // Up to 62 characters go through the public setter.
                if (value.Length < 63)
                {
                    _notifyIcon.Text = value;
                }
                else if (value.Length < 128)
                {
                    // Use reflection to bypass property's setter restrictions
                    Type type = _notifyIcon.GetType();
                    BindingFlags bindingFlags = BindingFlags.NonPublic | BindingFlags.Instance;
                    
                    // Values of 63 to 127 characters are written to the private text field; if
                    // that field is not found, the value is dropped without error.
                    type.GetField("text", bindingFlags)?.SetValue(_notifyIcon, value);

                    FieldInfo added = type.GetField("added", bindingFlags);

                    // UpdateIcon(true) is invoked only when the icon is already in the tray, so
                    // the tooltip on show picks up the new text.
                    if (added != null && (bool)added.GetValue(_notifyIcon))
                    {
                        type.GetMethod("UpdateIcon", bindingFlags).Invoke(_notifyIcon, new object[] { true });
                    }
                }
                else
                {
                    // 128 characters or more are rejected.
                    throw new ArgumentOutOfRangeException("Text limited to 127 characters");
                }
            }
        }

        /// <summary>
        /// Show/Hide notify icon
        /// </summary>
        public bool Visible
        {
            get { return _notifyIcon.Visible; }
            set { _notifyIcon.Visible = value; }
        }

        /// <summary>
        /// Adds menu item to right-click context menu
        /// </summary>
        public void AddMenuItem(string caption, EventHandler eventHandler)
        {
            if (string.IsNullOrEmpty(caption))
            {
                throw new ArgumentException("caption");
            }
            if (eventHandler == null)
            {
                throw new ArgumentNullException("eventHandler");
            }
            _notifyIcon.ContextMenu.MenuItems.Add(new MenuItem(caption, eventHandler));
        }

        #endregion

        #region PrivateMethods

        private void NotifyIcon_DoubleClick(object sender, EventArgs e)
        {
            // With no subscribers nothing happens; the sender passed on is the inner NotifyIcon,
            // not the wrapper.
            DoubleClick?.Invoke(sender, e);
        }
        #endregion
    }
}
