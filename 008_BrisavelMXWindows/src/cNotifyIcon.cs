/*
 * Shows and maintains a form's icon in the taskbar notification area through the shell's
 * Shell_NotifyIcon call. The constructor fills one native record with the form's window handle, an
 * id from a static counter and the callback message. Add, Edit and Delete send that record with
 * the current Icon and Tip, and mVisible allows Add only while hidden and Edit or Delete only
 * while shown. The finalizer removes an icon that is still shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices ; 

namespace Brisavel.MX.Windows
{
    public class cNotifyIcon
    {
        private struct sNotifyIconData
        {
            public uint cbSize;
            public IntPtr hWnd;
            public uint uID;
            public tNotifyFlags uFlags;
            public uint uCallbackMessage;
            public IntPtr hIcon;
            /// <summary>
            /// Fixed 64-character inline buffer; a longer Tip is cut to fit when marshalled.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string szTip;
        }

        /// <summary>
        /// Equal to WM_USER; mouse events on the icon reach the form's window as this message.
        /// </summary>
        public const uint WM_NOTIFYICON = 0x0400;

        [DllImport("shell32.Dll", EntryPoint = "Shell_NotifyIcon")]
        static extern int Shell_NotifyIcon(tNotifyCommand cmd, ref sNotifyIconData data);

        public Icon Icon;
        public string Tip;
        private sNotifyIconData mData;
        private bool mVisible;
        private static uint mId = 1;

        private enum tNotifyCommand : int
        {
            Add = 0,
            Modify = 1,
            Delete = 2,
            SetFocus = 3,
            SetVersion = 4
        }
        private enum tNotifyFlags : int
        {
            Message = 0x01,
            Icon = 0x02,
            Tip = 0x04,
            State = 0x08,
            Info = 0x10,
            Guid = 0x20
        }

        public cNotifyIcon(System.Windows.Forms.Form Form)
        {
            mData = new sNotifyIconData();
            mData.cbSize = (uint)Marshal.SizeOf(typeof(sNotifyIconData));
            mData.hWnd = Form.Handle;
            // The shell tells icons apart by hWnd and uID together, so each instance takes the
            // next counter value.
            mData.uID = mId++;
            mData.uCallbackMessage = WM_NOTIFYICON;
            // Copied once, so later changes to the form are not followed, but Icon and Tip can be
            // reassigned before Add or Edit.
            Tip = Form.Text;
            Icon = Form.Icon;
        }

        ~cNotifyIcon()
        {
            if (mVisible)
                Shell_NotifyIcon(tNotifyCommand.Delete, ref mData);
        }

        public void Add()
        {
            if (!mVisible)
            {
                mData.hIcon = Icon.Handle;
                mData.uFlags = tNotifyFlags.Message | tNotifyFlags.Icon | tNotifyFlags.Tip;

                mData.szTip = Tip;

                Shell_NotifyIcon(tNotifyCommand.Add, ref mData);
                mVisible = true;
            }
        }

        public void Delete()
        {
            if (mVisible)
            {
                Shell_NotifyIcon(tNotifyCommand.Delete, ref mData);
                mVisible = false;
            }
        }

        public void Edit()
        {
            if (mVisible)
            {
                mData.hIcon = Icon.Handle;
                mData.uFlags = tNotifyFlags.Message | tNotifyFlags.Icon | tNotifyFlags.Tip;

                mData.szTip = Tip;
                Shell_NotifyIcon(tNotifyCommand.Modify, ref mData);
            }
        }

        public bool Visible
        {
            get
            {
                return mVisible;
            }
        }
    }
}
