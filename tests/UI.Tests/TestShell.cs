using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Platform;
using Shell;
using Xunit;

// Forms share one display: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UI.Tests
{
    /// <summary>
    /// The real main window and platform on a temporary data folder (UI_DATA_DIR).
    /// </summary>
    public sealed class TestShell : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "ui-tests-" + Guid.NewGuid());
        public readonly PlatformService Platform;
        public readonly ShellForm Shell;

        public TestShell()
        {
            Environment.SetEnvironmentVariable("UI_DATA_DIR", Dir);
            Platform = new PlatformService();
            Shell = new ShellForm(Platform);
            Shell.Show();
        }

        public void Dispose()
        {
            Shell.Dispose();
            Environment.SetEnvironmentVariable("UI_DATA_DIR", null);
            if (Directory.Exists(Dir))
                Directory.Delete(Dir, true);
        }

        /// <summary>
        /// Runs action; each modal dialog it opens gets the next answer, on the UI thread.
        /// </summary>
        public static void Answer(Action action, params Action<Form>[] answers)
        {
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            int next = 0;
            string unexpected = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !seen.Contains(f));
                if (form == null)
                    return;
                seen.Add(form);
                // A dialog no answer expects is closed, so the test fails instead of hanging.
                if (next >= answers.Length)
                {
                    unexpected = form.Text;
                    form.Close();
                }
                else
                    answers[next++](form);
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            Assert.Null(unexpected);
            Assert.Equal(answers.Length, next);
        }

        /// <summary>
        /// The first control of type T under parent (itself included) that matches.
        /// </summary>
        public static T Find<T>(Control parent, Func<T, bool> match = null) where T : Control
        {
            T found = parent as T;
            if (found != null && (match == null || match(found)))
                return found;
            foreach (Control child in parent.Controls)
            {
                found = Find(child, match);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// Clicks the button with this text under parent.
        /// </summary>
        public static void Click(Control parent, string text)
        {
            Find<Button>(parent, b => b.Text == text && b.Visible).PerformClick();
        }

        /// <summary>
        /// Raises a protected event method, e.g. OnMouseClick, as the user's action would.
        /// </summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }
    }
}
