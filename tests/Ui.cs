using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Drives the programs' windows: clicks their controls and answers the modal windows
    /// (message boxes, dialogs) that a click opens.
    /// </summary>
    static class Ui
    {
        private static readonly System.Collections.Concurrent.BlockingCollection<Action> work = new System.Collections.Concurrent.BlockingCollection<Action>();

        static Ui()
        {
            // One thread runs every window of the tests, and it is the first to use Windows
            // Forms: what an Application.Exit posts (to the hidden parent window) lands in its
            // queue, and the next pumping of messages takes it away.
            System.Threading.Thread thread = new System.Threading.Thread(() =>
            {
                Application.DoEvents();
                foreach (Action action in work.GetConsumingEnumerable()) action();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            thread.Start();
        }

        /// <summary>Runs a test's body on the windows' thread.</summary>
        public static void Test(Action body)
        {
            Exception failure = null;
            using (System.Threading.ManualResetEventSlim done = new System.Threading.ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try { body(); }
                    catch (Exception e) { failure = e; }
                    finally { WaitFor(() => false, 100); done.Set(); }
                });
                done.Wait();
            }
            if (failure is TargetInvocationException) failure = failure.InnerException;
            if (failure != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failure).Throw();
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>The text of a message box (Mono's message box form keeps it in msgbox_text).</summary>
        public static string MessageText(Form box)
        {
            FieldInfo field = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return field == null ? null : (string)field.GetValue(box);
        }

        /// <summary>
        /// Runs the action; every modal window it opens is handed to answer, which must close it.
        /// Returns the texts of the message boxes seen, in order.
        /// </summary>
        public static List<string> Run(Action action, Action<Form> answer = null)
        {
            using (Answering answering = new Answering(answer))
            {
                action();
                return answering.Seen;
            }
        }

        /// <summary>Pumps the message loop until the condition holds; false after the timeout.</summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 20000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>A copy of the open forms, taken under their lock: Mono adds a worker thread's message box from that thread.</summary>
        public static List<Form> OpenForms()
        {
            lock (Application.OpenForms) return Application.OpenForms.Cast<Form>().ToList();
        }

        /// <summary>Answers a message box with the given button, on the box's own thread.</summary>
        public static Action<Form> Answer(DialogResult result)
        {
            return f => f.BeginInvoke((Action)(() => f.DialogResult = result));
        }

        /// <summary>While it lives, hands each new modal window to answer (default: OK).</summary>
        public sealed class Answering : IDisposable
        {
            public readonly List<string> Seen = new List<string>();
            private readonly HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            private readonly Timer timer = new Timer { Interval = 50 };

            public Answering(Action<Form> answer = null)
            {
                answer = answer ?? Answer(DialogResult.OK);
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in OpenForms())
                    {
                        if (before.Contains(f) || !f.Visible || !f.Modal) continue;
                        before.Add(f);
                        string text = MessageText(f);
                        if (text != null) lock (Seen) Seen.Add(text);
                        // Handled after this tick, so that what it opens in turn is answered too.
                        f.BeginInvoke((Action)(() => answer(f)));
                    }
                };
                timer.Start();
            }

            public void Dispose()
            {
                timer.Stop();
                timer.Dispose();
            }
        }

        public static string TempFolder()
        {
            string path = Path.Combine(Path.GetTempPath(), "rfidtests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        public static string Data(string name)
        {
            return Path.Combine(Path.GetDirectoryName(typeof(Ui).Assembly.Location), "data", name);
        }
    }
}
