/*
 * Sets and reads numbered-list paragraph formatting on a WinForms RichTextBox by sending
 * PARAFORMAT2 messages straight to its window through user32 SendMessage. Each method builds a
 * fresh PARAFORMAT2, passes it to the control's handle, and acts on the paragraphs of the current
 * selection. Both methods are static and keep no state between calls.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TalraLio.Core.Text.Rtf.Stylers
{
    public class BulletStyler
    {
        /// <summary>
        /// The sequential layout, with these exact field types in this order, mirrors the native
        /// PARAFORMAT2 structure, and reordering or retyping any field would shift every later
        /// offset the control reads.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        class PARAFORMAT2
        {
            /// <summary>
            /// cbSize tells the control which structure it received, and because it is computed
            /// from the marshalled size it tracks any edit to the layout.
            /// </summary>
            public int cbSize = Marshal.SizeOf(typeof(PARAFORMAT2));
            public int dwMask = 0;
            public short wNumbering = 0;
            public short wReserved = 0;
            public int dxStartIndent = 0;
            public int dxRightIndent = 0;
            public int dxOffset = 0;
            public short wAlignment = 0;
            public short cTabCount = 0;
            /// <summary>
            /// ByValArray with SizeConst 32 places the tab-stop array inline as 32 ints, which the
            /// native layout requires.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public int[] rgxTabs;
            public int dySpaceBefore = 0;
            public int dySpaceAfter = 0;
            public int dyLineSpacing = 0;
            public short sStyle = 0;
            public byte bLineSpacingRule = 0;
            public byte bOutlineLevel = 0;
            public short wShadingWeight = 0;
            public short wShadingStyle = 0;
            public short wNumberingStart = 0;
            public short wNumberingStyle = 0;
            public short wNumberingTab = 0;
            public short wBorderSpace = 0;
            public short wBorderWidth = 0;
            public short wBorders = 0;
        }

        /// <summary>
        /// Each PFM flag stands for one PARAFORMAT2 member, and only members whose flag is set in
        /// dwMask are applied by a set message or counted as valid after a get message.
        /// </summary>
        const uint PFM_STARTINDENT = 0X00000001;
        const uint PFM_RIGHTINDENT = 0X00000002;
        const uint PFM_OFFSET = 0X00000004;
        const uint PFM_ALIGNMENT = 0X00000008;
        const uint PFM_TABSTOPS = 0X00000010;
        const uint PFM_NUMBERING = 0X00000020;
        const uint PFM_OFFSETINDENT = 0X80000000;

        const uint PFM_SPACEBEFORE = 0X00000040;
        const uint PFM_SPACEAFTER = 0X00000080;
        const uint PFM_LINESPACING = 0X00000100;
        const uint PFM_STYLE = 0X00000400;
        const uint PFM_BORDER = 0X00000800;
        const uint PFM_SHADING = 0X00001000;
        const uint PFM_NUMBERINGSTYLE = 0X00002000;
        const uint PFM_NUMBERINGTAB = 0X00004000;
        const uint PFM_NUMBERINGSTART = 0X00008000;
        const uint PFM_RTLPARA = 0X00010000;
        const uint PFM_KEEP = 0X00020000;
        const uint PFM_KEEPNEXT = 0X00040000;
        const uint PFM_PAGEBREAKBEFORE = 0X00080000;
        const uint PFM_NOLINENUMBER = 0X00100000;
        const uint PFM_NOWIDOWCONTROL = 0X00200000;
        const uint PFM_DONOTHYPHEN = 0X00400000;
        const uint PFM_SIDEBYSIDE = 0X00800000;
        const uint PFM_TABLE = 0X40000000;
        const uint PFM_TEXTWRAPPINGBREAK = 0X20000000;
        const uint PFM_TABLEROWDELIMITER = 0X10000000;
        const uint PFM_COLLAPSED = 0X01000000;
        const uint PFM_OUTLINELEVEL = 0X02000000;
        const uint PFM_BOX = 0X04000000;
        const uint PFM_RESERVED2 = 0X08000000;      // Reserved; must be set to zero.

        /// <summary>
        /// Message ids for setting and getting paragraph format; both calls pass 0 as wParam.
        /// </summary>
        const Int32 EM_SETPARAFORMAT = 1095;
        const Int32 EM_GETPARAFORMAT = 1085;

        /// <summary>
        /// lParam is marshalled as a pointer to the struct in both directions, so the values the
        /// control fills in during a get are copied back into the same managed object.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(HandleRef hWnd, int msg, int wParam,
            [In, Out, MarshalAs(UnmanagedType.LPStruct)]
        PARAFORMAT2 lParam);

        /// <summary>
        /// The enum values are cast straight into wNumbering and wNumberingStyle, so they must
        /// equal the codes the control expects.
        /// </summary>
        public static void SetNumberedBullet(RichTextBox richTextBox, bool turnOn, AdvRichTextBulletType bulletType, AdvRichTextBulletStyle bulletStyle)
        {
            //For levels greater than one use the System.Windows.Forms.RichTextBox.SelectionHangingIndent and System.Windows.Forms.RichTextBox.SelectionIndent properties to shift the bullet position.
            // The distance from the beginning of the line is the value of the System.Windows.Forms.Rich System.Windows.Forms.RichTextBox.BulletIndent plus the hanging indent plus the additional indent.
            // That distance should be a multiple of the value of the System.Windows.Forms.Rich System.Windows.Forms.RichTextBox.BulletIndent. The text indent should be two multiples of the System.Windows.Forms.Rich System.Windows.Forms.RichTextBox.BulletIndent. 

            PARAFORMAT2 fmt = new PARAFORMAT2();
            // Only these five members are applied. wNumberingTab is in the mask but always goes
            // out as 0, and when numbering is turned off the start and style also go out as 0.
            fmt.dwMask = (int)(PFM_NUMBERING
                | PFM_NUMBERINGSTART
                | PFM_OFFSET
                | PFM_NUMBERINGTAB
                | PFM_NUMBERINGSTYLE);
            if (!turnOn)
            {
                fmt.wNumbering = 0;
                fmt.dxOffset = 0;
            }
            else
            {
                fmt.wNumbering = (short)bulletType;
                fmt.dxOffset = richTextBox.BulletIndent;
                fmt.wNumberingStyle = (short)bulletStyle;
                fmt.wNumberingStart = 1;// Needed so that the bullets start numbering at 1
            }

            // Reading Handle creates the control's window if it does not exist yet, and the
            // message then applies to the paragraphs of the current selection.
            SendMessage(
                new HandleRef(richTextBox, richTextBox.Handle),
                EM_SETPARAFORMAT,
                0,
                fmt);
        }

        /// <summary>
        /// Returns true only when the selection's numbering type equals
        /// AdvRichTextBulletType.Number; any other wNumbering value gives false.
        /// </summary>
        public static bool GetNumberedBullet(RichTextBox richTextBox)
        {
            PARAFORMAT2 fmt = new PARAFORMAT2();

            // dwMask goes out as 0, and the control returns in dwMask the members that are uniform
            // across the selection, so a selection of mixed paragraphs drops PFM_NUMBERING and
            // reads as false.
            IntPtr res = SendMessage(
                new HandleRef(richTextBox, richTextBox.Handle),
                EM_GETPARAFORMAT,
                0,
                fmt);
            // A zero reply from SendMessage is reported as not numbered.
            if (res.ToInt32() == 0)
            {
                return false;
            }
            // Example: if wNumbering equals Number but PFM_NUMBERING is missing from the returned
            // mask, the result is still false.
            return fmt.wNumbering == (int)AdvRichTextBulletType.Number && (fmt.dwMask & (int)PFM_NUMBERING) != 0;
        }
    }
}
