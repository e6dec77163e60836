using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace edhelpers
{
    /// <summary>
    /// Watches the keyboard through a low-level hook, so the hotkeys work while another program
    /// has the focus. A watched combination is a key code ORed with the Control, Shift or Alt
    /// modifier held at the time; pressed reports each press once.
    /// </summary>
    class keyLogger
    {
        const int WH_KEYBOARD_LL = 13;
        const int WM_KEYDOWN = 0x0100;
        const int WM_SYSKEYDOWN = 0x0104;

        delegate IntPtr LowLevelKeyboardProc(int nCode, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr SetWindowsHookEx(int idHook, LowLevelKeyboardProc lpfn, IntPtr hMod, uint dwThreadId);
        [DllImport("user32.dll")]
        static extern IntPtr CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);
        [DllImport("kernel32.dll")]
        static extern IntPtr GetModuleHandle(string lpModuleName);

        HashSet<Keys> watched = new HashSet<Keys>();
        HashSet<Keys> pending = new HashSet<Keys>();
        // Kept in a field so the garbage collector does not free the delegate the hook calls.
        LowLevelKeyboardProc hookProc;
        IntPtr hook = IntPtr.Zero;

        public void initHook()
        {
            hookProc = hookCallback;
            using (ProcessModule module = Process.GetCurrentProcess().MainModule)
            {
                hook = SetWindowsHookEx(WH_KEYBOARD_LL, hookProc, GetModuleHandle(module.ModuleName), 0);
            }
        }

        public void addKey(Keys k)
        {
            watched.Add(k);
        }

        public void removeKey(Keys k)
        {
            watched.Remove(k);
            pending.Remove(k);
        }

        /// <summary>
        /// True once for each press of a watched combination since the last call.
        /// </summary>
        public bool pressed(Keys k)
        {
            return pending.Remove(k);
        }

        void keyDown(Keys key)
        {
            Keys k = key | Control.ModifierKeys;
            if (watched.Contains(k))
                pending.Add(k);
        }

        IntPtr hookCallback(int nCode, IntPtr wParam, IntPtr lParam)
        {
            if (nCode >= 0 && (wParam == (IntPtr)WM_KEYDOWN || wParam == (IntPtr)WM_SYSKEYDOWN))
                keyDown((Keys)Marshal.ReadInt32(lParam));
            return CallNextHookEx(hook, nCode, wParam, lParam);
        }
    }
}
