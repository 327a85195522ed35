// Stand-in for the Windows taskbar API (Microsoft.WindowsAPICodePack.Taskbar): there is no
// taskbar here, so jump lists and thumbnail buttons are kept but show nothing.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Microsoft.WindowsAPICodePack.Taskbar
{
    public class TaskbarManager
    {
        /// <summary>
        /// Always true in this stub, whereas the Code Pack reports true only on Windows 7 or later.
        /// </summary>
        public static bool IsPlatformSupported => true;

        public static TaskbarManager Instance { get; } = new TaskbarManager();

        public ThumbnailToolbarManager ThumbnailToolbars { get; } = new ThumbnailToolbarManager();
    }

    public class ThumbnailToolbarManager
    {
        /// <summary>
        /// Ignores its arguments, so no thumbnail button ever appears.
        /// </summary>
        public void AddButtons(IntPtr windowHandle, params ThumbnailToolbarButton[] buttons)
        {
        }
    }

    public class ThumbnailButtonClickedEventArgs : EventArgs
    {
    }

    public class ThumbnailToolbarButton
    {
        public ThumbnailToolbarButton(Icon icon, string tooltip)
        {
        }

        public bool Enabled { get; set; }

        public event EventHandler<ThumbnailButtonClickedEventArgs> Click;
    }

    public interface IJumpListTask
    {
    }

    public class JumpListLink : IJumpListTask
    {
        public JumpListLink(string pathValue, string title)
        {
        }

        public string Arguments { get; set; }
    }

    public class JumpListSeparator : IJumpListTask
    {
    }

    public class JumpList
    {
        public static JumpList CreateJumpList() { return new JumpList(); }

        public void AddUserTasks(params IJumpListTask[] tasks)
        {
        }

        public void Refresh()
        {
        }
    }
}
