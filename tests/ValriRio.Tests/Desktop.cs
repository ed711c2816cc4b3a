using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Forms want one thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ValriRio.Tests
{
    /// <summary>
    /// Presses keys and moves the pointer for real on the X server (XTest), and lets the forms
    /// run until a condition holds.
    /// </summary>
    internal static class Desktop
    {
        public const int ControlKey = 0xffe3, KeyA = 0x61, KeyH = 0x68;

        [DllImport("libX11.so.6")]
        private static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11.so.6")]
        private static extern uint XKeysymToKeycode(IntPtr display, IntPtr keysym);
        [DllImport("libX11.so.6")]
        private static extern int XFlush(IntPtr display);
        [DllImport("libXtst.so.6")]
        private static extern int XTestFakeKeyEvent(IntPtr display, uint keycode, bool isPress, UIntPtr delay);
        [DllImport("libXtst.so.6")]
        private static extern int XTestFakeMotionEvent(IntPtr display, int screen, int x, int y, UIntPtr delay);

        private static readonly IntPtr display = XOpenDisplay(IntPtr.Zero);

        public static void Key(int keysym, bool down)
        {
            XTestFakeKeyEvent(display, XKeysymToKeycode(display, (IntPtr)keysym), down, UIntPtr.Zero);
            XFlush(display);
            Thread.Sleep(20);
        }

        public static void MovePointer(int x, int y)
        {
            XTestFakeMotionEvent(display, -1, x, y, UIntPtr.Zero);
            XFlush(display);
            Thread.Sleep(20);
        }

        /// <summary>
        /// Runs the message loop until done() holds or the seconds pass.
        /// </summary>
        public static void RunUntil(Func<bool> done, double seconds = 2)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Calls a control's protected event raiser, as the window system does.
        /// </summary>
        public static void Raise(Control control, string method, EventArgs args)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { args.GetType() }, null).Invoke(control, new object[] { args });
        }
    }
}
