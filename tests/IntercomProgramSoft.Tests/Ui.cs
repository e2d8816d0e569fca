using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace IntercomProgramSoft.Tests
{
    /// <summary>
    /// Runs test code on an STA thread as the program's own UI thread would, reaches FrmMain's
    /// private members, and answers the program's modal messages.
    /// </summary>
    static class Ui
    {
        public static void Run(Action action)
        {
            Exception failure = null;
            var thread = new Thread(() =>
            {
                try { action(); }
                catch (Exception ex) { failure = ex; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            // A test stuck in a modal window fails after two minutes instead of holding up the run.
            thread.IsBackground = true;
            thread.Start();
            if (!thread.Join(TimeSpan.FromMinutes(2)))
                throw new TimeoutException("UI thread still running after two minutes");
            if (failure != null)
                throw new Exception("UI thread failed", failure);
        }

        /// <summary>A main window created and loaded as Program.Main does.</summary>
        public static FrmMain StartMain()
        {
            var main = new FrmMain();
            main.Show();
            Application.DoEvents();
            return main;
        }

        /// <summary>
        /// The visible MDI child that is on top on the screen: the last of them in the X server's
        /// stacking order of their windows (Mono's X11 driver), whatever the MdiClient's list says.
        /// </summary>
        public static Form OnTop(Form main)
        {
            const BindingFlags any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            Type hwnd = typeof(Form).Assembly.GetType("System.Windows.Forms.Hwnd");
            Type x11 = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11");
            Func<Form, IntPtr> window = f => (IntPtr)hwnd.GetField("whole_window", any).GetValue(hwnd.GetMethod("ObjectFromHandle", any).Invoke(null, new object[] { f.Handle }));
            object display = x11.GetField("DisplayHandle", any).GetValue(null);
            Form[] shown = main.MdiChildren.Where(f => f.Visible).ToArray();
            object[] args = { display, window(shown[0]), IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, 0 };
            x11.GetMethod("XQueryTree", any).Invoke(null, args);   // args[3]: the windows' parent
            args = new object[] { display, args[3], IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, 0 };
            x11.GetMethod("XQueryTree", any).Invoke(null, args);   // args[4]: its children, lowest first
            IntPtr[] order = new IntPtr[(int)args[5]];
            System.Runtime.InteropServices.Marshal.Copy((IntPtr)args[4], order, 0, order.Length);
            return shown.OrderBy(f => Array.IndexOf(order, window(f))).Last();
        }

        public static object Call(object target, string method, params object[] args)
        {
            var m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        public static T Get<T>(object target, string field)
        {
            Type type = target.GetType();
            while (type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public) == null)
                type = type.BaseType;
            return (T)type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        /// <summary>
        /// While it runs, every modal window that opens on this thread (MSG_Show, MessageBox_RW …) is
        /// handed to answer, which closes it; the caption and text of each MSG_Show are kept in Shown.
        /// </summary>
        public sealed class Dialogs : IDisposable
        {
            readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            public readonly List<string> Shown = new List<string>();

            public Dialogs(Action<Form> answer = null)
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (!f.Modal || !f.Visible)
                            continue;
                        if (f is MSG_Show)
                            Shown.Add(WriteData.maintext + ": " + WriteData.promes);
                        if (answer != null)
                            answer(f);
                        else
                            f.Close();
                    }
                };
                timer.Start();
            }

            public void Dispose()
            {
                timer.Dispose();
            }
        }

        /// <summary>
        /// Mono's WindowsFormsSynchronizationContext posts every callback to one control made on the
        /// first thread of the process that created a control. With a thread per test, the
        /// BackgroundWorker events of a later test would go to a finished thread; set on the test's
        /// thread before the program starts a worker, this context posts them to control's thread.
        /// </summary>
        public sealed class PostTo : SynchronizationContext
        {
            readonly Control control;

            public PostTo(Control control)
            {
                this.control = control;
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                control.BeginInvoke(d, state);
            }

            public override void Send(SendOrPostCallback d, object state)
            {
                control.Invoke(d, state);
            }

            public override SynchronizationContext CreateCopy()
            {
                return this;
            }
        }
    }
}
