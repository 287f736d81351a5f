using System;
using System.Linq;
using System.Windows.Forms;
using Nevron.UI.WinForm.Controls;
using Platform;
using UI.Controls;
using Xunit;
using static UI.Tests.TestShell;

namespace UI.Tests
{
    /// <summary>
    /// The main window's own menu jobs: Settings, Language and Close System.
    /// </summary>
    public class ShellTests
    {
        [Fact]
        public void SettingsSaveTheChangedOptions()
        {
            using (var t = new TestShell())
            {
                // Pressing the Platform option's button opens a second form, which the next action
                // answers by picking MT5 and accepting.
                t.Menu("Tools", "Settings", Then(f =>
                {
                    Press(Named<Button>(Find<cOptionBase>(f, o => o.OptionName == "Platform"), "m_button"));
                    Done(f);
                }), f =>
                {
                    Find<ComboBox>(f).Text = "MT5";
                    f.AcceptButton.PerformClick();
                });
                // A new service reads the options from storage, so this checks that the save was
                // written, not just shown.
                var again = new PlatformService();
                Assert.Equal("MT5", again.GetPlatform());
                Assert.Equal("mq5", again.GetPlatformTextExtension());

                // Reset puts a bool option back to its default, not to the value it had.
                Action<string> admin = button => t.Menu("Tools", "Settings", f =>
                {
                    Press(Named<Control>(Find<cOptionBase>(f, o => o.OptionName == "Admin"), button));
                    Done(f);
                });
                // m_button turns Admin on, and the reset link then takes it back to its default
                // "false".
                admin("m_button");
                Assert.Equal("true", new PlatformService().GetOptionValue("Admin"));
                admin("m_llReset");
                Assert.Equal("false", new PlatformService().GetOptionValue("Admin"));
            }
        }

        [Fact]
        public void ALanguageChosenTranslatesTheWindowAndIsKept()
        {
            using (var t = new TestShell())
            {
                // A system is open while the language changes, and the Welcome page must still be
                // rebuilt only once.
                t.Shell.LoadSystem("Alpha", null);
                t.Menu("Tools", "Language", f =>
                {
                    var flags = Find<NListBox>(f);
                    // The flag is found by its text, so the order of the list does not matter.
                    flags.SelectedIndex = Enumerable.Range(0, flags.Items.Count).First(i => flags.Items[i].Text.StartsWith("German"));
                });
                Assert.Equal("de", new PlatformService().Language);
                Assert.Contains("Datei", Find<MenuStrip>(t.Shell).Items.OfType<ToolStripMenuItem>().Select(m => m.Text));
                // The Welcome page is built anew in German, once.
                Assert.Equal(new[] { "Willkommen" }, t.Documents().Where(p => "welcome".Equals(p.Tag)).Select(p => p.Text));
            }
        }

        [Fact]
        public void CloseSystemLeavesOnlyTheWelcomePage()
        {
            using (var t = new TestShell())
            {
                t.Shell.LoadSystem("Alpha", null);
                // Closing clears the selected guid and the platform's current system, and closes
                // every document except Welcome.
                t.Menu("File", "Close System");
                Assert.Equal("", t.Shell.SelectedSystemGuid);
                Assert.Null(t.Platform.CurrentSystem);
                Assert.Equal(new object[] { "welcome" }, t.Documents().Select(p => p.Tag));
            }
        }
    }
}
