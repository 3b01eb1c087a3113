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
            List<string> seen = new List<string>();
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            HashSet<Form> handled = new HashSet<Form>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (before.Contains(f) || handled.Contains(f) || !f.Visible || !f.Modal) continue;
                    handled.Add(f);
                    string text = MessageText(f);
                    if (text != null) seen.Add(text);
                    if (answer != null) answer(f); else f.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        /// <summary>Answers a message box with the given button.</summary>
        public static Action<Form> Answer(DialogResult result)
        {
            return f => f.DialogResult = result;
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
