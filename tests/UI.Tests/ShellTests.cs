using System.Linq;
using System.Windows.Forms;
using Nevron.UI.WinForm.Controls;
using Platform;
using UI.Controls;
using Xunit;

namespace UI.Tests
{
    /// <summary>
    /// The main window's own menu jobs: Settings, Language and Close System.
    /// </summary>
    public class ShellTests
    {
        static void Menu(TestShell t, string menu, string command)
        {
            TestShell.Find<MenuStrip>(t.Shell).Items.OfType<ToolStripMenuItem>().First(m => m.Text == menu)
                .DropDownItems.OfType<ToolStripMenuItem>().First(m => m.Text == command).PerformClick();
        }

        static TabPage[] Documents(TestShell t)
        {
            return TestShell.Find<TabControl>(t.Shell, c => c.TabPages.OfType<NUIDocument>().Any()).TabPages.Cast<TabPage>().ToArray();
        }

        [Fact]
        public void SettingsSaveTheChangedOptions()
        {
            using (var t = new TestShell())
            {
                TestShell.Answer(() => Menu(t, "Tools", "Settings"), f => f.BeginInvoke((MethodInvoker)(() =>
                {
                    var row = TestShell.Find<cOptionBase>(f, o => o.OptionName == "Platform");
                    TestShell.Raise(TestShell.Find<Button>(row, b => b.Name == "m_button"), "OnClick", System.EventArgs.Empty);
                    TestShell.Click(f, "Done");
                })), f =>
                {
                    TestShell.Find<ComboBox>(f).Text = "MT5";
                    ((Button)f.AcceptButton).PerformClick();
                });
                var again = new PlatformService();
                Assert.Equal("MT5", again.GetPlatform());
                Assert.Equal("mq5", again.GetPlatformTextExtension());
            }
        }

        [Fact]
        public void ALanguageChosenTranslatesTheWindowAndIsKept()
        {
            using (var t = new TestShell())
            {
                t.Shell.LoadSystem("Alpha", null);
                TestShell.Answer(() => Menu(t, "Tools", "Language"), f =>
                {
                    var flags = TestShell.Find<NListBox>(f);
                    flags.SelectedIndex = Enumerable.Range(0, flags.Items.Count).First(i => flags.Items[i].Text.StartsWith("German"));
                });
                Assert.Equal("de", new PlatformService().Language);
                Assert.Contains("Datei", TestShell.Find<MenuStrip>(t.Shell).Items.OfType<ToolStripMenuItem>().Select(m => m.Text));
                // The Welcome page is built anew in German, once.
                Assert.Equal(new[] { "Willkommen" }, Documents(t).Where(p => "welcome".Equals(p.Tag)).Select(p => p.Text));
            }
        }

        [Fact]
        public void CloseSystemLeavesOnlyTheWelcomePage()
        {
            using (var t = new TestShell())
            {
                t.Shell.LoadSystem("Alpha", null);
                Menu(t, "File", "Close System");
                Assert.Equal("", t.Shell.SelectedSystemGuid);
                Assert.Null(t.Platform.CurrentSystem);
                Assert.Equal(new object[] { "welcome" }, Documents(t).Select(p => p.Tag));
            }
        }
    }
}
