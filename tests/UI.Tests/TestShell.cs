using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Nevron.UI.WinForm.Controls;
using Platform;
using Shell;
using UI.Controls;
using Xunit;

// Forms share one display: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UI.Tests
{
    /// <summary>
    /// The real main window and platform on a temporary data folder (UI_DATA_DIR), and the user's
    /// actions the tests share.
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
        /// Clicks a command of the main window's menu, answering its dialogs.
        /// </summary>
        public void Menu(string menu, string command, params Action<Form>[] answers)
        {
            var item = Find<MenuStrip>(Shell).Items.OfType<ToolStripMenuItem>().First(m => m.Text == menu)
                .DropDownItems.OfType<ToolStripMenuItem>().First(m => m.Text == command);
            Answer(() => item.PerformClick(), answers);
        }

        /// <summary>
        /// The main window's document tabs.
        /// </summary>
        public TabPage[] Documents()
        {
            return Find<TabControl>(Shell, c => c.TabPages.OfType<NUIDocument>().Any()).TabPages.Cast<TabPage>().ToArray();
        }

        /// <summary>
        /// Runs action; each modal dialog it opens gets the next answer, on the UI thread.
        /// </summary>
        public static void Answer(Action action, params Action<Form>[] answers)
        {
            var before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var seen = new HashSet<Form>(before);
            var clock = Stopwatch.StartNew();
            int next = 0;
            string unexpected = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // A dialog no answer expects, or one still open after 20 s, is closed, so the
                // test fails instead of hanging.
                if (clock.Elapsed.TotalSeconds > 20)
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f)).Reverse().ToList())
                    {
                        unexpected = "still open: " + f.Text;
                        f.Close();
                    }
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !seen.Contains(f));
                if (form == null)
                    return;
                seen.Add(form);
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
        /// An answer that opens further dialogs: it runs after the answering timer's tick, so
        /// the timer can answer those too.
        /// </summary>
        public static Action<Form> Then(Action<Form> answer)
        {
            return f => f.BeginInvoke((MethodInvoker)(() => answer(f)));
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
        /// The control of this name under parent.
        /// </summary>
        public static T Named<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Clicks the button with this text (an access key '&amp;' aside) under parent: a Button,
        /// or else a round button.
        /// </summary>
        public static void Click(Control parent, string text)
        {
            var button = Find<Button>(parent, b => b.Text.Replace("&", "") == text && b.Visible);
            if (button != null)
                button.PerformClick();
            else
                Round(Find<cButtonRound>(parent, b => b.Text.Trim() == text));
        }

        public static void Done(Form f)
        {
            Click(f, "Done");
        }

        /// <summary>
        /// A click on a round button, a label whose owner handles either its Click or, through
        /// its inner button, its MouseClick.
        /// </summary>
        public static void Round(cButtonRound button)
        {
            Press(button);
            MouseClick(button);
        }

        /// <summary>
        /// Raises the control's Click.
        /// </summary>
        public static void Press(Control control)
        {
            Raise(control, "OnClick", EventArgs.Empty);
        }

        public static void MouseClick(Control control, MouseButtons button = MouseButtons.Left)
        {
            Raise(control, "OnMouseClick", new MouseEventArgs(button, 1, 5, 5, 0));
        }

        /// <summary>
        /// Makes the dialog's tab of that text the active one, as a click on the tab does.
        /// </summary>
        public static void Tab(Form f, string text)
        {
            var tabs = Find<TabControl>(f, c => c.TabPages.Cast<TabPage>().Any(p => p.Text == text));
            tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().First(p => p.Text == text);
        }

        /// <summary>
        /// Selects item in the first combo box under parent that lists it.
        /// </summary>
        public static void Pick(Control parent, string item)
        {
            var combo = Find<NComboBox>(parent, c => c.FindStringExact(item) >= 0);
            combo.SelectedIndex = combo.FindStringExact(item);
        }

        /// <summary>
        /// Calls a protected method of the control, e.g. OnMouseClick, as the user's action would.
        /// </summary>
        public static void Raise(Control control, string method, object e)
        {
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new[] { e });
        }
    }
}
