using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using UI.Controls;
using UI.Forms;
using Xunit;

namespace UI.Tests
{
    public class WelcomeTests
    {
        static cWelcomeIcon Icon(TestShell t, Func<cWelcomeIcon, bool> match)
        {
            return TestShell.Find<cWelcomeIcon>(t.Shell, match);
        }

        static void Click(cWelcomeIcon icon, MouseButtons button = MouseButtons.Left)
        {
            TestShell.Raise(icon.m_label, "OnMouseClick", new MouseEventArgs(button, 1, 5, 5, 0));
        }

        [Fact]
        public void NewSystemTileCreatesAndOpensTheNamedSystem()
        {
            using (var t = new TestShell())
            {
                TestShell.Answer(() => Click(Icon(t, i => i.IconType.Name == "eabuilder")), f =>
                {
                    TestShell.Find<TextBox>(f).Text = "Alpha";
                    TestShell.Raise(TestShell.Find<cButtonRound>(f, b => b.Text.Trim() == "OK"), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                });
                Assert.Equal("Alpha", t.Shell.SelectedSystemName);
                Assert.Equal(new[] { "Alpha" }, t.Platform.GetLatestSystem(10).Select(s => s.Name));
            }
        }
    }
}
