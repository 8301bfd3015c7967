/*
 * Sets and reads an edit control's cue banner, the grey hint text shown while the control is
 * empty, by sending EM_SETCUEBANNER and EM_GETCUEBANNER through SendMessage. Reading a control's
 * Handle creates its window handle if it does not exist yet. A private helper fills a combo box
 * information structure through GetComboBoxInfo.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;

namespace Common
{
    public static class Win32Utility
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern Int32
        SendMessage(IntPtr hwnd, Int32 msg, Int32 wparam, [MarshalAs(UnmanagedType.LPWStr)] string lparam);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        static extern bool
        SendMessage(IntPtr hWnd, int Msg, StringBuilder wParam, int lParam);

        [DllImport("user32.dll")]
        static extern bool GetComboBoxInfo(IntPtr hWnd, ref ComboBoxInfo pcbi);

        private struct Rect
        {
            public int Left, Top, Right, Bottom;
        }

        private struct ComboBoxInfo
        {
            public int Size;
            public Rect ItemRect;
            public Rect ButtonRect;
            public IntPtr ButtonState;
            public IntPtr ComboBoxHandle;
            public IntPtr EditHandle;
            public IntPtr ListHandle;
        };
        
        private const int EM_SETCUEBANNER = 0x1501;
        private const int EM_GETCUEBANNER = 0x1502;

        public static void SetCueText(Control control, string text)
        {
            // wParam 0 tells the control to hide the hint once it has focus; the text is
            // marshalled as UTF-16.
            SendMessage(control.Handle, EM_SETCUEBANNER, 0, text);
        }

        private static ComboBoxInfo GetComboBoxInfo(Control control)
        {
            ComboBoxInfo comboBoxInfo = new ComboBoxInfo();
            // The size field must hold the struct's size before the call, or Win32 rejects it.
            comboBoxInfo.Size = Marshal.SizeOf(comboBoxInfo);
            GetComboBoxInfo(control.Handle, ref comboBoxInfo);
            return comboBoxInfo;
        }

        public static string GetCueText(Control control)
        {
            StringBuilder sbText = new StringBuilder(256);
            SendMessage(control.Handle, EM_GETCUEBANNER, sbText, sbText.Capacity);
            return sbText.ToString();
        }
    }
}
