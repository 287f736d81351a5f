using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ExtensionInterfaces;
using Nevron.UI.WinForm.Controls;
using Platform;
using UI.Controls;
using UI.Forms;
using UxDto;
using Xunit;

namespace UI.Tests
{
    /// <summary>
    /// The open system's jobs through the real shell: its page, the element dialogs, the Functions
    /// tree, the System menu and the script interpreter.
    /// </summary>
    public class SystemTests
    {
        #region Helpers

        /// <summary>
        /// A shell with a new system "S" holding Start and the added items.
        /// </summary>
        static TestShell Open(params string[] adds)
        {
            var t = new TestShell();
            Assert.True(t.Shell.Interpreter(new[] { "system S" }.Concat(adds.Select(a => "add " + a)).ToArray(), false));
            return t;
        }

        /// <summary>
        /// The open system's page: the list in the system document.
        /// </summary>
        static ListBox Page(TestShell t)
        {
            return TestShell.Find<ListBox>(t.Shell, l => l.Parent is NUIDocument && "system".Equals(l.Parent.Tag));
        }

        static string[] Lines(TestShell t)
        {
            return Page(t).Items.Cast<object>().Select(i => i.ToString()).ToArray();
        }

        /// <summary>
        /// Double-clicks the element at index on the system page, answering its dialogs.
        /// </summary>
        static void Edit(TestShell t, int index, params Action<Form>[] answers)
        {
            Page(t).SelectedIndex = index;
            Answer(() => TestShell.Raise(Page(t), "OnDoubleClick", EventArgs.Empty), answers);
        }

        /// <summary>
        /// TestShell.Answer that closes the dialogs still open after 20 s, so a test that leaves
        /// one open fails instead of hanging.
        /// </summary>
        static void Answer(Action action, params Action<Form>[] answers)
        {
            var before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var watchdog = new Timer { Interval = 20000 };
            watchdog.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f)).Reverse().ToList())
                    f.Close();
            };
            watchdog.Start();
            try
            {
                TestShell.Answer(action, answers);
            }
            finally
            {
                watchdog.Dispose();
            }
        }

        /// <summary>
        /// Clicks a menu command of the main window, answering its dialogs.
        /// </summary>
        static void Menu(TestShell t, string menu, string command, params Action<Form>[] answers)
        {
            var item = TestShell.Find<MenuStrip>(t.Shell).Items.OfType<ToolStripMenuItem>().First(m => m.Text == menu)
                .DropDownItems.OfType<ToolStripMenuItem>().First(m => m.Text == command);
            Answer(() => item.PerformClick(), answers);
        }

        /// <summary>
        /// The open system as storage holds it.
        /// </summary>
        static SystemData Stored(TestShell t)
        {
            return new PlatformService().OpenSystem(t.Shell.SelectedSystemGuid);
        }

        /// <summary>
        /// The rows of the Errors and Warnings list as "type|source|message".
        /// </summary>
        static string[] Errors(TestShell t)
        {
            return TestShell.Find<ListView>(t.Shell, l => l.Columns.Count == 3).Items.Cast<ListViewItem>()
                .Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
        }

        static string Built(TestShell t)
        {
            return File.ReadAllText(Path.Combine(t.Dir, "output", t.Shell.SelectedSystemName + ".mq4"));
        }

        static void Build(TestShell t)
        {
            Menu(t, "System", "Build", f => f.Close());
        }

        /// <summary>
        /// An answer that opens further dialogs: it runs after the answering timer's tick, so
        /// the timer can answer those too.
        /// </summary>
        static Action<Form> Then(Action<Form> answer)
        {
            return f => f.BeginInvoke((MethodInvoker)(() => answer(f)));
        }

        static void Done(Form f)
        {
            TestShell.Click(f, "Done");
        }

        static void Cancel(Form f)
        {
            TestShell.Raise((Control)f.CancelButton, "OnClick", EventArgs.Empty);
        }

        /// <summary>
        /// A click on a round button (a label that presses its inner button on MouseClick).
        /// </summary>
        static void Round(Control parent, string text)
        {
            var button = TestShell.Find<cButtonRound>(parent, b => b.Text.Trim() == text);
            Press(button);
            TestShell.Raise(button, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        }

        static void Press(Control control)
        {
            TestShell.Raise(control, "OnClick", EventArgs.Empty);
        }

        /// <summary>
        /// Makes the dialog's tab of that text the active one, as a click on the tab does.
        /// </summary>
        static void Tab(Form f, string text)
        {
            var tabs = TestShell.Find<TabControl>(f, c => c.TabPages.Cast<TabPage>().Any(p => p.Text == text));
            tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().First(p => p.Text == text);
        }

        /// <summary>
        /// The editor of the function parameter of that name.
        /// </summary>
        static cParameterBase Parameter(Form f, string name)
        {
            return TestShell.Find<cParameterBase>(f, p => p.PName.Trim(':') == name);
        }

        static void Pick(NComboBox combo, string text)
        {
            combo.SelectedIndex = combo.FindStringExact(text);
        }

        /// <summary>
        /// Double-clicks the node of that path in the Functions tree, answering its dialogs.
        /// </summary>
        static void AddFromTree(TestShell t, string menu, string name, params Action<Form>[] answers)
        {
            var tree = TestShell.Find<NTreeViewEx>(t.Shell);
            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().First(n => n.Text == menu).Nodes.Cast<TreeNode>().First(n => n.Text == name);
            Answer(() => TestShell.Raise(tree, "OnDoubleClick", EventArgs.Empty), answers);
        }

        static void Yes(Form f)
        {
            Press(TestShell.Find<Button>(f, b => b.Text.Replace("&", "") == "Yes"));
        }

        static T Named<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// The build of a system named name whose OnTick holds body.
        /// </summary>
        static string Mql(string name, params string[] body)
        {
            return string.Join("\r\n", new[] { "// " + name, "#property version   \"1.00\"", "#property strict", "", "void OnTick()", "{" }
                .Concat(body).Concat(new[] { "}", "" }));
        }

        static uxDtoVariable Parm(uxDtoElement function, string name)
        {
            return ((uxDtoFunction)function).Parameters.First(p => p.Name == name);
        }

        #endregion

        #region The system page and the element dialogs

        [Fact]
        public void StartDialogSavesTheExpertAdvisorOptions()
        {
            using (var t = Open())
            {
                Assert.Equal(new[] { "1. start: Start" }, Lines(t));
                Edit(t, 0, Then(f =>
                {
                    Press(Named<Button>(TestShell.Find<cOptionBase>(f, o => o.OptionName == "Copyright"), "m_button"));
                    Done(f);
                }), f =>
                {
                    TestShell.Find<ComboBox>(f).Text = "ACME";
                    Press((Control)f.AcceptButton);
                });
                Assert.Equal("ACME", new PlatformService().GetOptionValue("Copyright"));
            }
        }

        [Fact]
        public void LoopDialogSavesOnDoneAndCancelChangesNothing()
        {
            using (var t = Open("loop"))
            {
                Edit(t, 1, f =>
                {
                    TestShell.Find<TextBox>(f, b => b.Text == "10").Text = "20";
                    Cancel(f);
                });
                Assert.Equal("10", ((uxDtoLoop)Stored(t).Elements[1]).Stop);
                Assert.Equal("10", ((uxDtoLoop)t.Platform.CurrentSystem.Elements[1]).Stop);

                Edit(t, 1, f =>
                {
                    TestShell.Find<TextBox>(f, b => b.Text == "10").Text = "20";
                    Done(f);
                });
                Assert.Equal("20", ((uxDtoLoop)Stored(t).Elements[1]).Stop);
            }
        }

        [Fact]
        public void DoneStaysOnWhileAnEditRemainsAfterAnotherIsUndone()
        {
            using (var t = Open("loop"))
            {
                Edit(t, 1, f =>
                {
                    TestShell.Find<TextBox>(f, b => b.Text == "10").Text = "20";
                    TestShell.Find<TextBox>(f, b => b.Text == "0").Text = "5";
                    TestShell.Find<TextBox>(f, b => b.Text == "5").Text = "0";
                    Done(f);
                });
                Assert.Equal("20", ((uxDtoLoop)Stored(t).Elements[1]).Stop);
            }
        }

        [Fact]
        public void SaveUnderDoneStoresTheElementAndKeepsTheDialogOpen()
        {
            using (var t = Open())
            {
                bool open = false;
                AddFromTree(t, "Elements", "Loop", f =>
                {
                    TestShell.Find<TextBox>(f, b => b.Text == "10").Text = "20";
                    var done = TestShell.Find<NOptionButton>(f);
                    typeof(NOptionButton).GetMethod("OnCommandClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(done, new object[] { new CommandEventArgs(done.Commands.First()) });
                    f.BeginInvoke((MethodInvoker)(() =>
                    {
                        open = f.Visible;
                        Cancel(f);
                    }));
                });
                Assert.True(open);
                Assert.Equal(new[] { "1. start: Start", "2. loop: Loop1" }, Lines(t));
                Assert.Equal("20", ((uxDtoLoop)Stored(t).Elements[1]).Stop);
            }
        }

        [Fact]
        public void LogicDialogSavesItsCondition()
        {
            using (var t = Open("logic"))
            {
                Edit(t, 1, f =>
                {
                    var condition = TestShell.Find<cLogicCondition>(f);
                    condition.LeftOperand.Text = "Bid";
                    condition.RightOperand.Text = "Ask";
                    Pick(condition.Operator, "GreaterThan");
                    Done(f);
                });
                uxDtoCondition c = Stored(t).Elements[1].Conditions.Single();
                Assert.Equal(new[] { "Bid", "GreaterThan", "Ask" }, new[] { c.LeftOperand, c.Operator, c.RightOperand });
            }
        }

        [Fact]
        public void AConditionAddedToAStoredLogicEnablesDoneAndIsSaved()
        {
            using (var t = Open("logic"))
            {
                Edit(t, 1, f =>
                {
                    var condition = TestShell.Find<cLogicCondition>(f);
                    condition.LeftOperand.Text = "Bid";
                    condition.RightOperand.Text = "Ask";
                    Done(f);
                });
                Edit(t, 1, f =>
                {
                    var condition = TestShell.Find<cLogicCondition>(f);
                    Assert.False(TestShell.Find<Button>(f, b => b.Text == "Done").Enabled);
                    TestShell.Find<cLogicConfigure>(f).ActiveControl = condition;
                    TestShell.Raise(condition.AddButton, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                    var added = TestShell.Find<cLogicCondition>(f, c => c != condition);
                    Assert.True(TestShell.Find<Button>(f, b => b.Text == "Done").Enabled);
                    added.LeftOperand.Text = "High";
                    added.RightOperand.Text = "Low";
                    Done(f);
                });
                Assert.Equal(new[] { "Bid", "High" }, Stored(t).Elements[1].Conditions.Select(c => c.LeftOperand));
            }
        }

        [Fact]
        public void VariableDialogSavesNameTypeAndValue()
        {
            using (var t = Open("variable"))
            {
                Edit(t, 1, f =>
                {
                    TestShell.Find<TextBox>(f, b => b.Text == "Variable1").Text = "Spread";
                    TestShell.Find<cValueEntry>(f).Value.Text = "Ask-Bid";
                    Tab(f, "Configure");
                    Pick(TestShell.Find<NComboBox>(TestShell.Find<cVariableConfigure>(f)), "integer");
                    Tab(f, "Assignment");
                    Done(f);
                });
                var v = (uxDtoVariable)Stored(t).Elements[1];
                Assert.Equal(new[] { "Spread", "integer", "Ask-Bid" }, new[] { v.Name, v.DataType, v.Value });
                Assert.Equal("2. variable: Spread", Lines(t)[1]);
            }
        }

        [Fact]
        public void FunctionDialogTakesTypedChosenAndAdvancedValues()
        {
            using (var t = Open("variable", "fnOpenOrder"))
            {
                Edit(t, 2, Then(f =>
                {
                    Press(TestShell.Find<Button>(Parameter(f, "lots"), b => b.Text.StartsWith("Choose")));
                    Press(TestShell.Find<Button>(Parameter(f, "price"), b => b.Text.StartsWith("Advanced")));
                    Tab(f, "advanced");
                    Parameter(f, "slippage").ValueTextBox.Text = "5";
                    Done(f);
                }), f =>
                {
                    var list = TestShell.Find<ListView>(f);
                    list.Items.Cast<ListViewItem>().First(i => i.Text == "Variable1").Selected = true;
                    Press(list);
                    Done(f);
                }, f =>
                {
                    Press(TestShell.Find<CheckBox>(f, c => c.Text == "Normalize"));
                    TestShell.Find<RadioButton>(f, r => r.Text == "Bid").Checked = true;
                    Press((Control)f.AcceptButton);
                });
                var function = Stored(t).Elements[2];
                Assert.Equal("Variable1", Parm(function, "lots").Value);
                Assert.Equal("5", Parm(function, "slippage").Value);
                Assert.Equal(new[] { "Bid", "False" }, Parm(function, "price").NVPs.Select(n => n.Value));
            }
        }

        [Fact]
        public void ANewLogicElementStoresNoPlaceholderAsOperand()
        {
            using (var t = Open())
            {
                AddFromTree(t, "Elements", "Logic", Done);
                uxDtoCondition c = Stored(t).Elements[1].Conditions.Single();
                Assert.Equal(new[] { "", "" }, new[] { c.LeftOperand, c.RightOperand });
            }
        }

        #endregion

        #region Parameter editors

        [Fact]
        public void OrderSelectionSavesTheChosenFilters()
        {
            using (var t = Open("fnCloseOrders"))
            {
                Edit(t, 1, f =>
                {
                    var o = TestShell.Find<cOrderSelection>(f);
                    Press(Named<CheckBox>(o, "m_cbSymbol"));
                    Pick(Named<NComboBox>(o, "m_cbSymbolValue"), "\"EURUSD\"");
                    Press(Named<CheckBox>(o, "m_cbMagic"));
                    Named<TextBox>(o, "m_tbMagic").Text = "42";
                    Done(f);
                });
                var function = Stored(t).Elements[1];
                Assert.Equal("all:False|symbol:True|order:False|magic:True|ticket:False", UxUtil.GetNvpValue(function, "checked"));
                Assert.Equal(new[] { "\"EURUSD\"", "42", "-1", "-1" }, new[] { "symbol", "magic", "type", "ticket" }.Select(n => Parm(function, n).Value));
            }
        }

        [Fact]
        public void CustomIndicatorInputsAreNamedTypedAddedAndRemoved()
        {
            using (var t = Open("iCustom"))
            {
                Edit(t, 1, f =>
                {
                    var input = Parameter(f, "Parameter1");
                    input.ValueTextBox.Text = "Period";
                    Pick(TestShell.Find<NComboBox>(input), "int");
                    Press(TestShell.Find<LinkLabel>(input, l => l.Text == "Add"));
                    Press(TestShell.Find<LinkLabel>(input, l => l.Text == "Add"));
                    Press(TestShell.Find<LinkLabel>(Parameter(f, "Paramter1"), l => l.Text == "Remove"));
                    Done(f);
                });
                var function = (uxDtoFunction)Stored(t).Elements[1];
                Assert.Equal(new[] { "symbol", "timeframe", "name", "Period", "Paramter2", "mode", "shift" },
                    function.Parameters.OrderBy(p => p.DisplayOrder).Select(p => p.Name));
                Assert.Equal("int", Parm(function, "Period").DataType);
                Build(t);
                Assert.Contains("   iCustom(Symbol(), PERIOD_CURRENT, \"Indicator\", 0.0, 0.0, 0, 0);", Built(t));
            }
        }

        [Fact]
        public void MqlTabTakesTheCodeAndNotesTheAiWrites()
        {
            using (var t = Open("fnCandleClosedHigh"))
            {
                Edit(t, 1, f =>
                {
                    var code = TestShell.Find<cFunctionConfigureCode>(f);
                    code.AiPrompt.Text = "bar up";
                    Press(TestShell.Find<Button>(code, b => b.Text == "Ask AI"));
                    Press(TestShell.Find<Button>(code, b => b.Text == "Add Notes"));
                    Done(f);
                });
                var function = (uxDtoFunction)Stored(t).Elements[1];
                Assert.Equal("BarUp", function.Name);
                Assert.StartsWith("// bar up", function.Code);
                Assert.Contains("BarUp", function.Comment);
                Build(t);
                Assert.Contains("   BarUp();", Built(t));
            }
        }

        [Fact]
        public void AdminPlacesAFunctionInTheTreeMenu()
        {
            using (var t = Open("Alert"))
            {
                t.Platform.OptionsSave(new[] { new uxDtoOption { Name = "Admin", Value = "true" } });
                Edit(t, 1, f =>
                {
                    var tree = TestShell.Find<NTreeViewEx>(TestShell.Find<cFunctionConfigureTreeMenu>(f));
                    tree.SelectedNode = tree.Nodes.Cast<TreeNode>().First(n => n.Text == "Candles").Nodes[0];
                    TestShell.Raise(tree, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                    TestShell.Raise(tree, "OnMouseLeave", EventArgs.Empty);
                    Done(f);
                });
                var function = Stored(t).Elements[1];
                Assert.Equal(new[] { "Candles", "fnCandleClosedHigh" }, function.DisplayInfoes.OrderBy(d => d.DisplayOrder).Select(d => d.TreeviewMenuPath));
                Assert.Equal(3, function.DisplayInfoes.Last().IconIndexMedium);
            }
        }

        /// <summary>
        /// A plug-in editor: a text box for the value.
        /// </summary>
        class LotsEditor : cParameterBase
        {
            TextBox m_box = new TextBox();
            public LotsEditor() { Controls.Add(m_box); }
            public override void CreateExtern() { }
            public override string EnumName { get { return null; } }
            public override bool IsPoint { get; set; }
            public override Control ValueTextBox { get { return m_box; } }
            public override void Save() { }
            public override bool ReadOnly { set { } }
            public override string PType { get; set; }
            public override string PDataType { get; set; }
            public override string PCategory { get { return ExtensionData.ParmCategory; } }
            public override string PName { get; set; }
            public override string PValue { get { return m_box.Text; } set { m_box.Text = value; } }
            public override string PDefaultValue { get; set; }
            public override bool IsParm { get { return true; } }
        }

        [Fact]
        public void ARegisteredEditorEditsTheParametersOfItsName()
        {
            using (var t = Open("fnOpenOrder"))
            {
                t.Shell.AddExtension("lots", () => new LotsEditor());
                string edited = null;
                Edit(t, 1, f =>
                {
                    var editor = TestShell.Find<LotsEditor>(f);
                    edited = editor.ExtensionData.Name;
                    editor.ValueTextBox.Text = "2.5";
                    Done(f);
                });
                Assert.Equal("lots", edited);
                Assert.Equal("2.5", Parm(Stored(t).Elements[1], "lots").Value);
            }
        }

        #endregion

        #region Functions tree and System menu

        [Fact]
        public void FunctionsTreeAddsACopyAndOpensItsDialogAsNew()
        {
            using (var t = Open())
            {
                AddFromTree(t, "Orders", "fnOpenOrder", Done);
                AddFromTree(t, "Elements", "Loop", Cancel);
                Assert.Equal(new[] { "1. start: Start", "2. function: fnOpenOrder" }, Lines(t));
                var added = (uxDtoFunction)Stored(t).Elements[1];
                Assert.Equal(t.Shell.SelectedSystemGuid, added.SystemGuid);
                Assert.Equal(new[] { "type", "lots", "price", "slippage", "magic" }, added.Parameters.Select(p => p.Name));
            }
        }

        [Fact]
        public void InputsAddedAreSavedAndDeletedOnesGo()
        {
            using (var t = Open())
            {
                Menu(t, "System", "Inputs", Then(f =>
                {
                    Round(f, "Add");
                    Done(f);
                }), f =>
                {
                    TestShell.Find<TextBox>(f, b => b.Text == "Input1").Text = "Lots";
                    Named<TextBox>(f, "m_tbValue").Text = "0.1";
                    Press((Control)f.AcceptButton);
                });
                var input = Stored(t).System.Parameters.Single();
                Assert.Equal(new[] { "Lots", "double", "0.1", "extern" }, new[] { input.Name, input.DataType, input.Value, input.VarType });
                Build(t);
                Assert.Contains("input double Lots = 0.1;", Built(t));

                Menu(t, "System", "Inputs", Then(f =>
                {
                    var list = TestShell.Find<NListView>(f, l => l.Items.Count > 0);
                    list.Items[0].Selected = true;
                    Press(list);
                    Round(f, "Delete");
                    Done(f);
                }), Yes);
                Assert.Empty(Stored(t).System.Parameters);
            }
        }

        [Fact]
        public void LinkNumberMovesTheSelectedElement()
        {
            using (var t = Open("logic", "loop", "variable"))
            {
                Page(t).SelectedIndex = 3;
                Menu(t, "System", "Link number", f =>
                {
                    TestShell.Find<NumericUpDown>(f).Value = 2;
                    Press((Control)f.AcceptButton);
                });
                Assert.Equal(new[] { "1. start: Start", "2. variable: Variable1", "3. logic: Logic1", "4. loop: Loop1" }, Lines(t));
                Assert.Equal(new[] { "start", "variable", "logic", "loop" }, Stored(t).Elements.Select(e => e.Type));
                Assert.Equal(1, Page(t).SelectedIndex);
            }
        }

        [Fact]
        public void BuildWritesTheSystemOrShowsItsErrors()
        {
            using (var t = Open("Alert"))
            {
                string title = null, text = null;
                Action<Form> status = f =>
                {
                    title = f.Text;
                    text = TestShell.Find<RichTextBox>(f).Text;
                    Round(f, "OK");
                };
                Menu(t, "System", "Build", status);
                Assert.Equal(Mql("S", "   Alert(\"Alert\");"), Built(t));
                Assert.EndsWith("Build Number:1", title);
                Assert.Equal(1, Stored(t).System.BuildNumber);

                File.Delete(Path.Combine(t.Dir, "output", "S.mq4"));
                Assert.True(t.Shell.Interpreter(new[] { "add logic" }, false));
                Menu(t, "System", "Build", status);
                Assert.EndsWith("Failed", title);
                Assert.Contains("Logic1: the logic has no condition", text);
                Assert.False(File.Exists(Path.Combine(t.Dir, "output", "S.mq4")));
            }
        }

        [Fact]
        public void BuildWritesIntForIntegerAndDeclaresNoVoidVariable()
        {
            using (var t = Open("variable", "variable"))
            {
                Edit(t, 1, f =>
                {
                    Tab(f, "Configure");
                    Pick(TestShell.Find<NComboBox>(TestShell.Find<cVariableConfigure>(f)), "integer");
                    Tab(f, "Assignment");
                    TestShell.Find<cValueEntry>(f).Value.Text = "5";
                    Done(f);
                });
                Edit(t, 2, f =>
                {
                    Tab(f, "Configure");
                    Pick(TestShell.Find<NComboBox>(TestShell.Find<cVariableConfigure>(f)), "void");
                    Tab(f, "Assignment");
                    Done(f);
                });
                Build(t);
                string mql = Built(t);
                Assert.Contains("\r\nint Variable1;\r\n", mql);
                Assert.Contains("   Variable1 = 5;", mql);
                Assert.DoesNotContain("Variable2", mql);
            }
        }

        [Fact]
        public void FunctionalTestsPassOnAnEqualBuildAndFailOtherwise()
        {
            using (var t = new TestShell())
            {
                string folder = Path.Combine(t.Dir, "tests");
                Directory.CreateDirectory(folder);
                File.WriteAllLines(Path.Combine(folder, "pass.tst"), new[] { "system FtPass", "add Alert" });
                File.WriteAllText(Path.Combine(folder, "FtPass.mq4"), Mql("FtPass", "   Alert(\"Alert\");"));
                File.WriteAllLines(Path.Combine(folder, "fail.tst"), new[] { "system FtFail", "add Alert" });
                File.WriteAllText(Path.Combine(folder, "FtFail.mq4"), Mql("FtFail"));
                File.WriteAllLines(Path.Combine(folder, "bad.tst"), new[] { "system FtBad", "add nothing" });
                t.Platform.OptionsSave(new[] { new uxDtoOption { Name = "FunctionalTestFolder", Value = folder } });

                Menu(t, "System", "Run Functional Tests", Yes);
                Assert.Equal(new[]
                {
                    "TestFail|bad.tst|QS file error, drawing not created",
                    "TestFail|fail.tst|MQL code not equal",
                    "TestSuccess|pass.tst|Text successful, no errors"
                }, Errors(t).Where(r => r.StartsWith("Test")).OrderBy(r => r.Split('|')[1]));
                Assert.Empty(t.Platform.GetLatestSystem(10));
                Assert.Equal("", t.Shell.SelectedSystemName);
                Assert.Null(TestShell.Find<cWelcomeIcon>(t.Shell, i => !string.IsNullOrEmpty(i.IconType.ElementGuid)));
            }
        }

        #endregion

        #region The interpreter

        [Fact]
        public void InterpreterBuildsTheScriptedSystem()
        {
            using (var t = new TestShell())
            {
                Assert.True(t.Shell.Interpreter(new[] { "# a comment", "", "  system  Alpha ", "add LOGIC", "add iMA", "add variable" }, false));
                Assert.Equal(new[] { "1. start: Start", "2. logic: Logic1", "3. function: iMA", "4. variable: Variable1" }, Lines(t));
                var stored = Stored(t);
                Assert.Equal("Alpha", stored.System.Name);
                Assert.Equal(new[] { "start", "logic", "function", "variable" }, stored.Elements.Select(e => e.Type));
            }
        }

        [Fact]
        public void InterpreterStopsAtAWrongLineAndLogsIt()
        {
            using (var t = new TestShell())
            {
                Assert.False(t.Shell.Interpreter(new[] { "add logic" }, false));
                Assert.False(t.Shell.Interpreter(new[] { "system Beta", "add nothing", "add loop" }, false));
                Assert.Equal(new[] { "1. start: Start" }, Lines(t));
                Assert.False(t.Shell.Interpreter(new[] { "system beta" }, false));
                Assert.Equal(new[] { "Error|Line 1", "Error|Line 2", "Error|Line 1" }, Errors(t).Select(r => string.Join("|", r.Split('|').Take(2))));
                Assert.Single(t.Platform.GetLatestSystem(10));
            }
        }

        #endregion
    }
}
