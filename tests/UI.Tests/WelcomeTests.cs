using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Nevron.UI.WinForm.Controls;
using UI.Controls;
using UI.Forms;
using UxDto;
using Xunit;
using static UI.Tests.TestShell;

namespace UI.Tests
{
    /// <summary>
    /// The Welcome page jobs (issue 7) through the real shell and platform.
    /// </summary>
    public class WelcomeTests
    {
        static cWelcomeIcon Icon(TestShell t, string name)
        {
            return Find<cWelcomeIcon>(t.Shell, i => i.IconType.Name == name);
        }

        static void ClickTile(TestShell t, string name, MouseButtons button = MouseButtons.Left)
        {
            MouseClick(Icon(t, name).m_label, button);
        }

        static cWelcome Welcome(TestShell t)
        {
            return Find<cWelcome>(t.Shell);
        }

        /// <summary>
        /// Depth-first: each control comes before its children and in Controls order, so Recent
        /// keeps the order the tiles are placed in.
        /// </summary>
        static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control inner in All(child))
                    yield return inner;
            }
        }

        /// <summary>
        /// The names on the recent-system tiles, in the order they are placed.
        /// </summary>
        static string[] Recent(TestShell t)
        {
            // Only tiles that carry a system guid count as recent; tiles without one are left out.
            return All(Welcome(t)).OfType<cWelcomeIcon>().Where(i => !string.IsNullOrEmpty(i.IconType.ElementGuid))
                .Select(i => i.IconType.Name).ToArray();
        }

        /// <summary>
        /// The stored systems' names, sorted.
        /// </summary>
        static string[] Stored(TestShell t)
        {
            // 100 is meant to cover every system a test stores. Sorting by name keeps the check
            // apart from date order.
            return t.Platform.GetLatestSystem(100).Select(s => s.Name).OrderBy(n => n).ToArray();
        }

        /// <summary>
        /// Selects the Welcome tab as the user's click on it would, which refreshes the page.
        /// </summary>
        static void ShowWelcome(TestShell t)
        {
            // Setting SelectedTab raises the same change a click would. Without it the page keeps
            // the tiles it was built with.
            WelcomeDocument welcome = t.Documents().OfType<WelcomeDocument>().First();
            ((TabControl)welcome.Parent).SelectedTab = welcome;
        }

        /// <summary>
        /// A system file as the program stores it, under the test's data folder; the system itself
        /// is not kept.
        /// </summary>
        static string Export(TestShell t, string name)
        {
            string guid = t.Platform.CreateSystem(name).System.ElementGuid;
            string file = Path.Combine(t.Dir, name + ".json");
            // The file is copied before the system is deleted. That leaves an importable file
            // while the store holds nothing under that name, so only an import brings it back.
            File.Copy(Path.Combine(t.Dir, "systems", guid + ".json"), file);
            t.Platform.DeleteSystem(guid);
            return file;
        }

        [Fact]
        public void NewSystemTileCreatesAndOpensTheNamedSystem()
        {
            using (var t = new TestShell())
            {
                // The tile opens a name dialog. The handler fills in the name and confirms it.
                Answer(() => ClickTile(t, "eabuilder"), f =>
                {
                    Find<TextBox>(f).Text = "Alpha";
                    Click(f, "OK");
                });
                Assert.Equal("Alpha", t.Shell.SelectedSystemName);
                Assert.Equal(new[] { "Alpha" }, t.Platform.GetLatestSystem(10).Select(s => s.Name));
            }
        }

        [Fact]
        public void NewSystemRefusesAnEmptyOrTakenNameByOkAndByEnter()
        {
            using (var t = new TestShell())
            {
                t.Platform.CreateSystem("Alpha");
                var refused = new List<bool>();
                t.Menu("File", "New System", f =>
                {
                    TextBox box = Find<TextBox>(f);
                    cButtonRound ok = Find<cButtonRound>(f, b => b.Text.Trim() == "OK");
                    // "alpha" differs from the stored "Alpha" only in case, so taken names are
                    // matched without regard to case.
                    foreach (string name in new[] { "", "alpha" })
                    {
                        box.Text = name;
                        Click(f, "OK");
                        // Enter must be refused as OK is. The wrapper and its inner button both
                        // stay disabled, and the dialog stays open.
                        Raise(box, "ProcessDialogKey", Keys.Enter);
                        refused.Add(!ok.Enabled && !ok.Button.Enabled && f.DialogResult == DialogResult.None);
                    }
                    box.Text = "Beta";
                    // Enter alone confirms a valid name.
                    Raise(box, "ProcessDialogKey", Keys.Enter);
                });
                Assert.Equal(new[] { true, true }, refused);
                Assert.Equal("Beta", t.Shell.SelectedSystemName);
                Assert.Equal(new[] { "Alpha", "Beta" }, Stored(t));
            }
        }

        [Fact]
        public void RecentTilesAppearNewestFirstAfterARefreshAndOpenTheirSystem()
        {
            using (var t = new TestShell())
            {
                t.Platform.CreateSystem("A");
                // B is created after A, so it must lead the recent tiles.
                t.Shell.LoadSystem(t.Platform.CreateSystem("B").System.ElementGuid);
                ShowWelcome(t);
                Assert.Equal(new[] { "B", "A" }, Recent(t));

                ClickTile(t, "A");
                Assert.Equal("A", t.Shell.SelectedSystemName);
            }
        }

        [Fact]
        public void OpenSystemListsTheTenLatestAndOpensOnlyTheClickedRow()
        {
            using (var t = new TestShell())
            {
                // With no system stored, Open asks for a new one instead.
                bool askedNew = false;
                t.Menu("File", "Open System", f =>
                {
                    askedNew = f is form_NewSystem;
                    f.DialogResult = DialogResult.Cancel;
                });
                Assert.True(askedNew);
                Assert.Empty(Stored(t));

                // Eleven systems, one more than the dialog lists, so the oldest, S1, must drop
                // out.
                for (int i = 1; i <= 11; i++)
                    t.Platform.CreateSystem("S" + i);
                // With nothing open and no row clicked, OK must open nothing.
                t.Platform.CloseSystem();
                t.Menu("File", "Open System", f => Click(f, "OK"));
                Assert.Equal("", t.Shell.SelectedSystemName);

                string[] listed = null, columns = null;
                t.Menu("File", "Open System", f =>
                {
                    DataGridView grid = Find<DataGridView>(f);
                    // Sorted anew by date, the grid keeps its headers and hidden guid.
                    Raise(grid, "OnColumnHeaderMouseClick", new DataGridViewCellMouseEventArgs(1, -1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)));
                    columns = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText).ToArray();
                    listed = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["Name"].Value.ToString()).ToArray();
                    // Newest first the rows run S11, S10, S9 … S2, so row 2 is S9.
                    Raise(grid, "OnCellClick", new DataGridViewCellEventArgs(0, 2));
                    Click(f, "OK");
                });
                Assert.Equal(new[] { "System Name", "Last Modified" }, columns);
                Assert.Equal(Enumerable.Range(2, 10).Reverse().Select(i => "S" + i), listed);
                Assert.Equal("S9", t.Shell.SelectedSystemName);
            }
        }

        [Fact]
        public void SystemFilesAreImportedByDropAndBySelectFile()
        {
            using (var t = new TestShell())
            {
                string bad = Path.Combine(t.Dir, "bad.json"), one = Export(t, "One"), two = Export(t, "Two");
                File.WriteAllText(bad, "not a system");
                // Clicking "newea" brings up the drop area used below.
                ClickTile(t, "newea");

                // A bad file does not stop the next one.
                var data = new DataObject(DataFormats.FileDrop, new[] { bad, one });
                Raise(Named<NGrouper>(Welcome(t), "m_gDropArea"), "OnDragDrop",
                    new DragEventArgs(data, 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
                Assert.Equal(new[] { "One" }, Stored(t));
                Assert.Equal(new[] { "One" }, Recent(t));

                Answer(() => Click(Welcome(t), "Select System File"), f =>
                {
                    // Mono's file dialog: the empty combo box is the file name.
                    Find<ComboBox>(f, c => c.GetType() == typeof(ComboBox) && c.Text == "").Text = two;
                    Click(f, "Open");
                });
                Assert.Equal(new[] { "One", "Two" }, Stored(t));
                // The file imported last becomes the newest recent tile.
                Assert.Equal(new[] { "Two", "One" }, Recent(t));
            }
        }

        [Fact]
        public void DeleteAsksYesOrNoAndDeletingTheOpenSystemClosesIt()
        {
            using (var t = new TestShell())
            {
                string a = t.Platform.CreateSystem("A").System.ElementGuid;
                t.Platform.CreateSystem("B");
                t.Shell.LoadSystem(a);
                ShowWelcome(t);

                string[] buttons = null;
                // A right click on a recent tile asks about deleting it. "No" must keep both
                // systems.
                Answer(() => ClickTile(t, "B", MouseButtons.Right), f =>
                {
                    buttons = f.Controls.OfType<Button>().Select(b => b.Text).OrderBy(s => s).ToArray();
                    Click(f, "No");
                });
                Assert.Equal(new[] { "No", "Yes" }, buttons);
                Assert.Equal(new[] { "A", "B" }, Stored(t));

                Answer(() => ClickTile(t, "B", MouseButtons.Right), f => Click(f, "Yes"));
                Assert.Equal(new[] { "A" }, Stored(t));
                Assert.Equal(new[] { "A" }, Recent(t));
                // Deleting a system other than the open one leaves the open one selected.
                Assert.Equal("A", t.Shell.SelectedSystemName);

                Answer(() => ClickTile(t, "A", MouseButtons.Right), f => Click(f, "Yes"));
                Assert.Empty(Stored(t));
                Assert.Empty(Recent(t));
                Assert.Equal("", t.Shell.SelectedSystemName);
                // Once the open system is deleted, only the Welcome document stays open.
                Assert.Equal(new[] { "welcome" }, t.Documents().Select(p => p.Tag));
            }
        }

        /// <summary>
        /// No browser is launched: xdg-open, which OpenWebPage starts on Linux, is missing at first
        /// and then a script that writes down the link it was given.
        /// </summary>
        [Fact]
        public void HowToLinksAndTheOfferOpenTheirLinkOrLogThatTheyCannot()
        {
            using (var t = new TestShell())
            {
                string bin = Path.Combine(t.Dir, "bin"), none = Path.Combine(t.Dir, "none"), opened = Path.Combine(t.Dir, "opened.txt");
                Directory.CreateDirectory(bin);
                Directory.CreateDirectory(none);
                // The script appends one link per line, so the line count is the count of links
                // opened.
                File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" >> '" + opened + "'\n");
                // Without the execute bit the script could not be started as xdg-open.
                Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
                List<uxDtoHowTo> howTos = t.Platform.GetHowTos();
                Action<uxDtoHowTo> click = h => Press(Find<NRichTextLabel>(Welcome(t), l => l.Text == h.Title));
                string path = Environment.GetEnvironmentVariable("PATH");
                try
                {
                    // A PATH holding only an empty folder leaves xdg-open unfound, so each press
                    // must log instead.
                    Environment.SetEnvironmentVariable("PATH", none);
                    click(howTos[0]);
                    Press(Find<PictureBox>(Welcome(t)));
                    // One log entry for the how-to link and one for the picture.
                    Assert.Equal(2, Find<ListView>(t.Shell).Items.Count);

                    // The script's folder comes first, so it is found before any other xdg-open.
                    Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
                    howTos.ForEach(click);
                    // The script runs in its own processes. The file is polled every 50 ms, for at
                    // most 5 seconds, until it holds a line per how-to.
                    for (int i = 0; i < 100 && (!File.Exists(opened) || File.ReadAllLines(opened).Length < howTos.Count); i++)
                        Thread.Sleep(50);
                }
                finally
                {
                    // PATH is process-wide. Restoring it keeps the altered lookup out of other
                    // tests.
                    Environment.SetEnvironmentVariable("PATH", path);
                }
                // Both sides are sorted because the script processes may finish in any order.
                Assert.Equal(howTos.Select(h => h.Link).OrderBy(l => l), File.ReadAllLines(opened).OrderBy(l => l));
            }
        }

        [Fact]
        public void NewSystemAndNewWizardSwitchShowTheirPartAndEnableEachOther()
        {
            using (var t = new TestShell())
            {
                string wizardText = Icon(t, "newwizard").m_label.Text;
                NGrouper drop = Named<NGrouper>(Welcome(t), "m_gDropArea");
                Func<bool[]> state = () => new[] { drop.Visible, Icon(t, "eabuilder").Visible, Icon(t, "eawizard").Visible,
                    Icon(t, "newea").Enabled, Icon(t, "newwizard").Enabled };

                ClickTile(t, "newea");
                // The order is: drop area shown, builder tile shown, wizard tile hidden, "newea"
                // disabled, "newwizard" enabled.
                Assert.Equal(new[] { true, true, false, false, true }, state());
                // The tile enabled again reads as it did at first.
                Assert.Equal(wizardText, Icon(t, "newwizard").m_label.Text);

                ClickTile(t, "newwizard");
                // Each switch reverses all five, so one tile always enables the other.
                Assert.Equal(new[] { false, false, true, true, false }, state());

                // So does a tile without icon text, on a Welcome page built anew.
                t.Platform.GetWelcomeIcons().First(i => i.Name == "newwizard").IconText = "";
                // Changing the language builds the Welcome page anew, so the emptied icon text is
                // taken up.
                t.Menu("Tools", "Language", f => Find<NListBox>(f).SelectedIndex = 1);
                wizardText = Icon(t, "newwizard").m_label.Text;
                ClickTile(t, "newea");
                Assert.Equal(wizardText, Icon(t, "newwizard").m_label.Text);
            }
        }
    }
}
