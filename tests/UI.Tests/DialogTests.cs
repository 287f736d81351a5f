using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Nevron.UI.WinForm.Controls;
using UI.Controls;
using UI.Forms;
using UserInterface.Controls;
using UxDto;
using Xunit;
using static UI.Tests.TestShell;

namespace UI.Tests
{
    /// <summary>
    /// The dialogs of issue 5, reached as the program reaches them.
    /// </summary>
    public class DialogTests
    {
        /// <summary>
        /// A new element of this kind (see Platform.NewElement) in a new open system.
        /// </summary>
        static T Element<T>(TestShell t, string kind) where T : uxDtoElement
        {
            t.Platform.CreateSystem("S");
            return (T)t.Platform.NewElement(kind);
        }

        [Fact]
        public void ParenthesisButtonsWriteTheTypedCountsIntoTheCondition()
        {
            using (var t = new TestShell())
            {
                var logic = Element<uxDtoElement>(t, "logic");
                logic.Conditions.Add(new uxDtoCondition { LeftOperand = "a", Operator = "GreaterThan", RightOperand = "b" });
                using (var f = new form_ConfigureLogic(t.Shell, t.Platform, logic, false))
                {
                    f.Show();
                    string preview = null;
                    Answer(() => Round(Find<cLogicCondition>(f).OpenP), p =>
                    {
                        var counts = Find<TableLayoutPanel>(p).Controls.OfType<NumericUpDown>().ToArray();
                        counts[0].Value = 2;
                        counts[1].Value = 1;
                        preview = Find<Label>(p, l => l.Text.Contains("GreaterThan")).Text;
                        Click(p, "OK");
                    });
                    Assert.Equal("((a GreaterThan b)", preview);
                    // The counts alone make the dialog dirty, so Done saves them.
                    Done(f);
                }
                Assert.Equal(new[] { 2, 1 }, new[] { logic.Conditions[0].NumOpenParenthesis, logic.Conditions[0].NumCloseParenthesis });
                Assert.StartsWith("(( a GreaterThan b )", logic.ToolTip);
                // Saved counts that differ, and the dialog cancelled, leave nothing to be done.
                using (var f = new form_ConfigureLogic(t.Shell, t.Platform, logic, false))
                {
                    f.Show();
                    Answer(() => Round(Find<cLogicCondition>(f).OpenP), p => Click(p, "Cancel"));
                    Assert.False(Find<Button>(f, b => b.Text == "Done").Enabled);
                }
                // A condition without a parent form takes the counts too.
                var alone = new cLogicCondition(new uxDtoCondition(), null, null, 0);
                Answer(() => Round(alone.OpenP), p => Click(p, "OK"));
            }
        }

        [Fact]
        public void LoopTabSavesStartStopAndIncrementWithAChosenStop()
        {
            using (var t = new TestShell())
            {
                var loop = Element<uxDtoLoop>(t, "loop");
                var variable = (uxDtoVariable)t.Platform.NewElement("variable");
                t.Platform.CurrentSystem.Elements.Add(variable);
                t.Platform.SaveSystem();
                t.Shell.LoadSystem(t.Platform.CurrentSystem.System.ElementGuid);
                using (var f = new form_ConfigureLoop(t.Shell, t.Platform, loop))
                {
                    f.Show();
                    var config = Find<cLoopConfigure>(f);
                    config.StartTextBox.Text = "1";
                    // Stop is chosen from the system's variables.
                    Answer(() => Find<cTextEntry>(config, e => e.TextBoxControl == config.StopTextBox).ChooseButton.PerformClick(), c =>
                    {
                        var list = Find<ListView>(c, l => l.Items.Cast<ListViewItem>().Any(i => i.Text == variable.Name));
                        Tab(c, ((NUIDocument)list.Parent.Parent).Text);
                        list.Items.Cast<ListViewItem>().First(i => i.Text == variable.Name).Selected = true;
                        Press(list);
                        Done(c);
                    });
                    config.IncrementTextBox.Text = "2";
                    Done(f);
                }
                Assert.Equal(new[] { "1", variable.Name, "2" }, new[] { loop.Start, loop.Stop, loop.Increment });
            }
        }

        [Fact]
        public void VariableDialogSavesTypeScopeValueAndOffset()
        {
            using (var t = new TestShell())
            {
                var variable = Element<uxDtoVariable>(t, "variable");
                using (var f = new form_ConfigureVariable(t.Shell, t.Platform, variable, false))
                {
                    f.Show();
                    Tab(f, "Configure");
                    Pick(f, "integer");
                    Pick(f, "extern");
                    Tab(f, "Assignment");
                    var entry = Find<cValueEntry>(f);
                    entry.Value.Text = "5";
                    // A click on the check box checks it and enables the offset entries.
                    Press(entry.OffsetEnable);
                    entry.OffsetAction.SelectedIndex = 1;
                    entry.OffsetValue.Text = "2";
                    Done(f);
                }
                Assert.Equal(new[] { "integer", "extern", "5" }, new[] { variable.DataType, variable.VarType, variable.Value });
                Assert.True(variable.Offset.bOffsetEnabled);
                Assert.Equal("2", variable.Offset.OffsetValue);
                Assert.Contains("-", variable.Offset.Action);

                // Without the Configure tab the stored variable opens on its Assignment tab.
                using (var f = new form_ConfigureVariable(t.Shell, t.Platform, variable, true, showConfigure: false))
                {
                    f.Show();
                    Find<cValueEntry>(f).Value.Text = "7";
                    Done(f);
                }
                Assert.Equal("7", variable.Value);
            }
        }

        [Fact]
        public void InputManagerAddsAndEditsInputsThroughTheInputDialog()
        {
            using (var t = new TestShell())
            {
                var system = t.Platform.CreateSystem("S").System;
                var inputs = new List<uxDtoVariable>();
                using (var f = new form_ManagerInput(t.Shell, t.Platform, system, new uxDtoManager { ManagerTypeType = "Input" }, inputs))
                {
                    f.Show();
                    bool refused = false;
                    Answer(() => Click(f, "Add"), d =>
                    {
                        var name = Find<TextBox>(d, b => b.Text == "Input1");
                        name.Text = " ";
                        refused = !Find<cButtonRound>(d, b => b.Text.Trim() == "OK").Button.Enabled;
                        name.Text = "Lots";
                        Pick(d, "double");
                        Named<TextBox>(d, "m_tbValue").Text = "0.1";
                        Click(d, "OK");
                    });
                    Assert.True(refused);
                    var list = Find<ListView>(f, l => l.Parent is TabPage);
                    list.Items[0].Selected = true;
                    Answer(() => Click(f, "Edit"), d =>
                    {
                        Find<TextBox>(d, b => b.Text == "0.1").Text = "0.2";
                        Click(d, "OK");
                    });
                }
                var input = Assert.Single(inputs);
                Assert.Equal(new[] { "Lots", "double", "0.2", "0.2", "" }, new[] { input.Name, input.DataType, input.Value, input.DefaultValue, input.ParmCategory });
            }
        }

        [Fact]
        public void ListButtonSavesANewUserListAndAttachesIt()
        {
            using (var t = new TestShell())
            {
                var function = Element<uxDtoFunction>(t, "iCustom");
                using (var f = new form_ConfigureFunction(t.Shell, t.Platform, function, true))
                {
                    f.Show();
                    Answer(() => Find<Button>(f, b => b.Text == "List ...").PerformClick(), d =>
                    {
                        Find<TextBox>(d, b => b.Multiline).Text = "fast\r\nslow";
                        Click(d, "OK");
                    });
                    Done(f);
                }
                var parameter = function.Parameters.First(p => p.Name == "Parameter1");
                Assert.Equal("iCustom.Parameter1", parameter.EnumName);
                Assert.Equal("user", t.Platform.GetEnumerationType(parameter.EnumName));
                Assert.Equal(new[] { "fast", "slow" }, new Platform.PlatformService().GetEnumerationByName(parameter.EnumName));
            }
        }

        [Fact]
        public void ShiftChooseTakesTheClickedBar()
        {
            using (var t = new TestShell())
            {
                var function = Element<uxDtoFunction>(t, "iMA");
                using (var f = new form_ConfigureFunction(t.Shell, t.Platform, function, true))
                {
                    f.Show();
                    var shift = Find<cShiftParameter>(f);
                    Answer(() => Find<Button>(shift, b => b.Text.StartsWith("Choose")).PerformClick(), d =>
                    {
                        var bars = Find<cShiftSelect>(d);
                        float width = (float)bars.ClientSize.Width / 25;
                        // The third bar from the right is two bars back.
                        Raise(bars, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, (int)(width * 22.5), 5, 0));
                        Click(d, "OK");
                    });
                    Assert.Equal("2", shift.PValue);
                    Done(f);
                }
                Assert.Equal("2", function.Parameters.First(p => p.Name == "shift").Value);
            }
        }

        [Fact]
        public void MessageTabSavesTheMessagesAndShowsThemAgain()
        {
            using (var t = new TestShell())
            {
                var loop = Element<uxDtoLoop>(t, "loop");
                using (var f = new form_ConfigureLoop(t.Shell, t.Platform, loop))
                {
                    f.Show();
                    Tab(f, "Message");
                    var data = f.Message.MessageData;
                    data.CheckBoxSendMessage.Checked = true;
                    data.TextBoxMessage.Text = "crossed";
                    Done(f);
                }
                Assert.Contains(loop.Messages, m => m.Type == "this.m_cmData.CheckBoxSendMessage" && m.bEnabled);
                Assert.Contains(loop.Messages, m => m.Type == "this.m_cmData.TextBoxMessage" && m.MessageString == "crossed");
                using (var f = new form_ConfigureLoop(t.Shell, t.Platform, loop))
                {
                    var data = f.Message.MessageData;
                    Assert.True(data.CheckBoxSendMessage.Checked);
                    Assert.Equal("crossed", data.TextBoxMessage.Text);
                }
            }
        }

        [Fact]
        public void DetailsGrowsTheDialogByTheDetailViewAndBack()
        {
            using (var t = new TestShell())
            {
                using (var f = new form_ConfigureLoop(t.Shell, t.Platform, Element<uxDtoLoop>(t, "loop")))
                {
                    f.Show();
                    var details = Find<cButtonDetails>(f);
                    int height = f.Height;
                    Round(details);
                    var view = Find<cDetailView>(f);
                    Assert.NotNull(view);
                    Assert.Equal(height + view.Height, f.Height);
                    Assert.Equal("<< Details", details.Text);
                    Round(details);
                    Assert.Null(Find<cDetailView>(f));
                    Assert.Equal(height, f.Height);
                    Assert.Equal(">> Details", details.Text);
                }
            }
        }

        [Fact]
        public void AiTabSavesItsEdits()
        {
            using (var t = new TestShell())
            {
                using (var f = new form_Option(t.Shell, t.Platform, t.Platform.OptionsGetAll().Where(o => o.Category != "AI").ToList()))
                {
                    f.Show();
                    Tab(f, "AI");
                    var grid = Find<DataGridView>(Find<cOptionDataset>(f));
                    var row = grid.Rows.Cast<DataGridViewRow>().First(r => ((uxDtoOption)r.Tag).Name == "AiModel");
                    row.Cells[1].Value = "gpt-test";
                }
                Assert.Equal("gpt-test", new Platform.PlatformService().GetOptionValue("AiModel"));
            }
        }

        [Fact]
        public void PromptOptionTakesTheTypedTextOrThePickedEntry()
        {
            using (var t = new TestShell())
            {
                var option = new uxDtoOption { Name = "Prompt", DisplayName = "Prompt", Category = "Expert Advisor", DataType = "prompt", Value = "old", EnumList = new List<string> { "Write a trailing stop", "Close all orders" } };
                using (var f = new form_Option(t.Shell, t.Platform, new List<uxDtoOption> { option }))
                {
                    f.Show();
                    var row = Find<cOptionString>(f);
                    Action edit = () => Find<Button>(row, b => b.Text == "...").PerformClick();
                    Answer(edit, p =>
                    {
                        Find<TextBox>(p, b => b.Text == "old").Text = "line one\r\nline two";
                        Click(p, "OK");
                    });
                    Assert.Equal("line one\r\nline two", row.OptionValue);
                    Answer(edit, p =>
                    {
                        Find<ComboBox>(p).SelectedIndex = 1;
                        Click(p, "OK");
                    });
                    Assert.Equal("Close all orders", row.OptionValue);
                    Done(f);
                    Assert.Equal("Close all orders", Assert.Single(f.ChangedOptions).Value);
                }
            }
        }

        [Fact]
        public void WizardWritesSystemAndAddLinesAndRefusesATakenName()
        {
            using (var t = new TestShell())
            {
                t.Platform.CreateSystem("Alpha");
                bool refused = false;
                Answer(() => MouseClick(Find<cWelcomeIcon>(t.Shell, i => i.IconType.Name == "eawizard").m_label), w =>
                {
                    var name = Find<TextBox>(w, b => !b.Multiline);
                    name.Text = "alpha";
                    refused = !Find<cButtonRound>(w, b => b.Text.Trim() == "OK").Button.Enabled;
                    name.Text = "Beta";
                    var items = Find<CheckedListBox>(w);
                    items.SetItemChecked(items.Items.IndexOf("loop"), true);
                    items.SetItemChecked(items.Items.IndexOf("iMA"), true);
                    Click(w, "OK");
                });
                Assert.True(refused);
                Assert.Equal("Beta", t.Shell.SelectedSystemName);
                Assert.Equal(new[] { "start", "loop", "function" }, t.Platform.CurrentSystem.Elements.Select(e => e.Type));
            }
        }
    }
}
