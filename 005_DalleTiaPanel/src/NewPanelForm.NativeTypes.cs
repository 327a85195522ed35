/*
 * Nested interop types for the panel form: a Win32 menu item record and a screen point laid out
 * for unmanaged calls, plus a delegate type that receives a command string.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using DalleTia;
using DalleTia.Panel.Properties;
using System.Windows.Forms.VisualStyles;

namespace DalleTia.Panel
{
	/// <summary>
	/// Description of NewPanelForm.
	/// </summary>
    public partial class NewPanelForm : Form 
    {
        /// <summary>
        /// Fields follow the Win32 MENUITEMINFO order, and cbSize must hold sizeOf before the
        /// struct is passed.
        /// </summary>
        private struct MENUITEMINFO
        {
            public uint cbSize;
            public uint fMask;
            public uint fType;
            public uint fState;
            public uint wID;
            public IntPtr hSubMenu;
            public IntPtr hbmpChecked;
            public IntPtr hbmpUnchecked;
            public IntPtr dwItemData;
            /// <summary>
            /// Marshalled as a pointer to the item text, with cch giving its length.
            /// </summary>
            public string dwTypeData;
            public uint cch;
            public IntPtr hbmpItem;

            public static uint sizeOf
            {
                get
                {
                    // Measured at run time because the IntPtr fields make the unmanaged size
                    // differ between 32-bit and 64-bit processes.
                    return (uint)Marshal.SizeOf(typeof(MENUITEMINFO));
                }
            }
        }
        public delegate void ExternalCommandHandler( string cmd );

        private struct POINT
        {
            public int x;
            public int y;
        }
    }
}
