using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using updateSoldemex;

namespace updateSoldemex.Tests
{
    /// <summary>
    /// Drives the forms as the window system would: window messages go through the controls'
    /// own WndProc, and the activation that Xvfb without a window manager never raises is raised
    /// here.
    /// </summary>
    internal static class FormsHelper
    {
        private const int WM_NCHITTEST = 0x84;
        private const int WM_MOUSEMOVE = 0x200;
        private const int WM_LBUTTONDOWN = 0x201;
        private const int WM_LBUTTONUP = 0x202;
        private const int WM_RBUTTONDOWN = 0x204;
        private const int WM_RBUTTONUP = 0x205;

        public static IntPtr Send(Control control, int msg, int wParam, int lParam)
        {
            object[] args = { Message.Create(control.Handle, msg, (IntPtr)wParam, (IntPtr)lParam) };
            typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, args);
            return ((Message)args[0]).Result;
        }

        /// <summary>A left press and release in the middle of the control.</summary>
        public static void Click(Control control)
        {
            Click(control, new Point(control.Width / 2, control.Height / 2), false);
        }

        /// <summary>A press and release of the left or right button at a point of the control.</summary>
        public static void Click(Control control, Point point, bool right)
        {
            int lParam = (point.Y << 16) | point.X;
            Send(control, WM_MOUSEMOVE, 0, lParam);
            Send(control, right ? WM_RBUTTONDOWN : WM_LBUTTONDOWN, right ? 2 : 1, lParam);
            Send(control, right ? WM_RBUTTONUP : WM_LBUTTONUP, 0, lParam);
        }

        public static int HitTest(Form form, Point client)
        {
            Point screen = form.PointToScreen(client);
            return (int)Send(form, WM_NCHITTEST, 0, (screen.Y << 16) | screen.X);
        }

        public static void Activate(Form form)
        {
            typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { EventArgs.Empty });
        }

        public static DorderixButton Button(Form box, string name)
        {
            return box.Controls.OfType<DorderixButton>().SingleOrDefault(b => b.Name == name);
        }

        /// <summary>
        /// Runs the action on the open message box once it has painted its buttons (or after a
        /// second without any), while a modal ShowDialog runs, and closes the box if the action
        /// left it open. With no box shown within ten seconds the timer gives up.
        /// </summary>
        public static void WhenShown(Action<DorderixMessageBox> action)
        {
            Stopwatch watch = Stopwatch.StartNew();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                DorderixMessageBox box = Application.OpenForms.OfType<DorderixMessageBox>().FirstOrDefault();
                if (box == null || !box.Visible || (box.Controls.Count == 0 && watch.ElapsedMilliseconds < 1000))
                {
                    if (watch.ElapsedMilliseconds > 10000)
                    {
                        timer.Stop();
                    }

                    return;
                }

                timer.Stop();
                try
                {
                    action(box);
                }
                finally
                {
                    if (box.Visible)
                    {
                        box.Close();
                    }
                }
            };
            timer.Start();
        }

        /// <summary>Pumps messages until the condition holds or the seconds run out.</summary>
        public static bool PumpUntil(Func<bool> condition, double seconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition() && watch.Elapsed.TotalSeconds < seconds)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }

            return condition();
        }
    }
}
