// Stand-in for DevExpress.Xpf.Grid.CopyingToClipboardEventArgs (DevExpress WPF grid): the rows
// about to be copied; a handler that copies them itself sets Handled.
using System;
using System.Collections.Generic;

namespace DevExpress.Xpf.Grid
{
    public class CopyingToClipboardEventArgs : EventArgs
    {
        public CopyingToClipboardEventArgs(IEnumerable<int> rowHandles)
        {
            RowHandles = rowHandles;
        }

        public IEnumerable<int> RowHandles { get; }

        public bool Handled { get; set; }
    }
}
