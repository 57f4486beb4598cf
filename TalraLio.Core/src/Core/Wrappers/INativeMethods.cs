/*
 * Window helpers: post or send messages, read a window rectangle, get or set the foreground
 * window, and activate an application by process name.
 */
using System;
using System.Runtime.InteropServices;

namespace TalraLio.Core.Wrappers
{
    public interface INativeMethods
    {
        bool PostMessage(HandleRef hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        IntPtr SendMessage(HandleRef hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        bool GetWindowRect(IntPtr hWnd, out RECT lpRect);

        IntPtr GetForegroundWindow();

        int SetForegroundWindow(IntPtr hwnd);

        void ActivateApplication(string processName);
    }
}
