using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ExtensionInterfaces;
using Nevron.UI.WinForm.Controls;
using Platform;
using UI.Controls;
using UxDto;
using Xunit;
using static UI.Tests.TestShell;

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
            // The script is "system S" followed by one "add" line per item. Interpreter returns
            // true only if every line succeeds.
            var t = new TestShell();
            Assert.True(t.Shell.Interpreter(new[] { "system S" }.Concat(adds.Select(a => "add " + a)).ToArray(), false));
            return t;
        }

        /// <summary>
        /// The open system's page: the list in the system document.
        /// </summary>
        static ListBox Page(TestShell t)
        {
            // The system page is the list whose parent document is tagged "system".
            return Find<ListBox>(t.Shell, l => l.Parent is NUIDocument && "system".Equals(l.Parent.Tag));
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
            // The protected OnDoubleClick is raised by name, which has the same effect as a user's
            // double-click.
            Answer(() => Raise(Page(t), "OnDoubleClick", EventArgs.Empty), answers);
        }

        /// <summary>
        /// The open system as storage holds it.
        /// </summary>
        static SystemData Stored(TestShell t)
        {
            // A new service reads storage, so Stored shows only what was saved. In contrast,
            // t.Platform.CurrentSystem also holds unsaved edits.
            return new PlatformService().OpenSystem(t.Shell.SelectedSystemGuid);
        }

        /// <summary>
        /// The rows of the Errors and Warnings list as "type|source|message".
        /// </summary>
        static string[] Errors(TestShell t)
        {
            // The Errors and Warnings list is found as the only list view with three columns.
            return Find<ListView>(t.Shell, l => l.Columns.Count == 3).Items.Cast<ListViewItem>()
                .Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
        }

        static string Built(TestShell t)
        {
            return File.ReadAllText(Path.Combine(t.Dir, "output", t.Shell.SelectedSystemName + ".mq4"));
        }

        static void Build(TestShell t)
        {
            // The status form that opens after the build is simply closed.
            t.Menu("System", "Build", f => f.Close());
        }

        static void Cancel(Form f)
        {
            Press((Control)f.CancelButton);
        }

        /// <summary>
        /// The editor of the function parameter of that name.
        /// </summary>
        static cParameterBase Parameter(Form f, string name)
        {
            // Editor names may end in ":", which is trimmed before comparing.
            return Find<cParameterBase>(f, p => p.PName.Trim(':') == name);
        }

        /// <summary>
        /// Double-clicks the node of that path in the Functions tree, answering its dialogs.
        /// </summary>
        static void AddFromTree(TestShell t, string menu, string name, params Action<Form>[] answers)
        {
            var tree = Find<NTreeViewEx>(t.Shell);
            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().First(n => n.Text == menu).Nodes.Cast<TreeNode>().First(n => n.Text == name);
            Answer(() => Raise(tree, "OnDoubleClick", EventArgs.Empty), answers);
        }

        /// <summary>
        /// The build of a system named name whose OnTick holds body.
        /// </summary>
        static string Mql(string name, params string[] body)
        {
            // This is the expected output for a system with no inputs or globals. It ends with a
            // line break, like the builder's output.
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
                    Press(Named<Button>(Find<cOptionBase>(f, o => o.OptionName == "Copyright"), "m_button"));
                    Done(f);
                }), f =>
                {
                    Find<ComboBox>(f).Text = "ACME";
                    f.AcceptButton.PerformClick();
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
                    // The loop's Stop box starts at "10". After Cancel, both storage and the
                    // in-memory element still hold 10, so the dialog works on its own copy.
                    Find<TextBox>(f, b => b.Text == "10").Text = "20";
                    Cancel(f);
                });
                Assert.Equal("10", ((uxDtoLoop)Stored(t).Elements[1]).Stop);
                Assert.Equal("10", ((uxDtoLoop)t.Platform.CurrentSystem.Elements[1]).Stop);

                Edit(t, 1, f =>
                {
                    Find<TextBox>(f, b => b.Text == "10").Text = "20";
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
                    Find<TextBox>(f, b => b.Text == "10").Text = "20";
                    // The start box goes from 0 to 5 and back to 0. Undoing that edit must not
                    // disable Done while the Stop edit remains.
                    Find<TextBox>(f, b => b.Text == "0").Text = "5";
                    Find<TextBox>(f, b => b.Text == "5").Text = "0";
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
                    Find<TextBox>(f, b => b.Text == "10").Text = "20";
                    // The Done button's first command saves without closing. BeginInvoke runs
                    // after the command handler returns, checks the dialog is still open and then
                    // cancels it. That Cancel does not remove the element already saved.
                    var done = Find<NOptionButton>(f);
                    Raise(done, "OnCommandClick", new CommandEventArgs(done.Commands.First()));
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
        public void LogicDialogSavesItsConditionAndKeepsItsNote()
        {
            using (var t = Open("logic"))
            {
                // The note is set only in memory before the dialog opens, and the dialog must
                // carry it into what it saves.
                t.Platform.CurrentSystem.Elements[1].Comment = "why";
                bool undone = false;
                Edit(t, 1, f =>
                {
                    var condition = Find<cLogicCondition>(f);
                    condition.LeftOperand.Text = "Bid";
                    condition.RightOperand.Text = "Ask";
                    // An operator picked and put back leaves the operands' edit pending.
                    int was = condition.Operator.SelectedIndex;
                    Pick(condition, "GreaterThan");
                    condition.Operator.SelectedIndex = was;
                    undone = Find<Button>(f, b => b.Text == "Done").Enabled;
                    Pick(condition, "GreaterThan");
                    Done(f);
                });
                Assert.True(undone);
                uxDtoCondition c = Stored(t).Elements[1].Conditions.Single();
                Assert.Equal(new[] { "Bid", "GreaterThan", "Ask" }, new[] { c.LeftOperand, c.Operator, c.RightOperand });
                Assert.Equal("why", Stored(t).Elements[1].Comment);
            }
        }

        [Fact]
        public void AConditionAddedToAStoredLogicEnablesDoneAndGoesAfterTheClickedOne()
        {
            using (var t = Open("logic"))
            {
                // Add on the condition clicked puts a new one right after it.
                Action<Form, string, string> add = (f, left, right) =>
                {
                    var condition = Find<cLogicCondition>(f, c => c.LeftOperand.Text == left);
                    // Add acts on the active condition, so that condition is made active first.
                    Find<cLogicConfigure>(f).ActiveControl = condition;
                    MouseClick(condition.AddButton);
                    var added = Find<cLogicCondition>(f, c => c.Index == condition.Index + 1);
                    added.LeftOperand.Text = right;
                    added.RightOperand.Text = "Low";
                };
                Edit(t, 1, f =>
                {
                    var condition = Find<cLogicCondition>(f);
                    condition.LeftOperand.Text = "Bid";
                    condition.RightOperand.Text = "Ask";
                    add(f, "Bid", "Close");
                    Done(f);
                });
                Edit(t, 1, f =>
                {
                    // A stored logic opens with Done disabled, and adding a condition counts as an
                    // edit.
                    Assert.False(Find<Button>(f, b => b.Text == "Done").Enabled);
                    add(f, "Bid", "High");
                    Assert.True(Find<Button>(f, b => b.Text == "Done").Enabled);
                    Done(f);
                });
                // High, added after Bid, goes before Close, which was added after Bid earlier.
                Assert.Equal(new[] { "Bid", "High", "Close" }, Stored(t).Elements[1].Conditions.Select(c => c.LeftOperand));
            }
        }

        [Fact]
        public void VariableDialogSavesNameTypeAndValue()
        {
            using (var t = Open("variable"))
            {
                Edit(t, 1, f =>
                {
                    Find<TextBox>(f, b => b.Text == "Variable1").Text = "Spread";
                    Find<cValueEntry>(f).Value.Text = "Ask-Bid";
                    // The type is picked on the Configure tab, and the dialog goes back to
                    // Assignment before Done.
                    Tab(f, "Configure");
                    Pick(f, "integer");
                    Tab(f, "Assignment");
                    Done(f);
                });
                var v = (uxDtoVariable)Stored(t).Elements[1];
                Assert.Equal(new[] { "Spread", "integer", "Ask-Bid" }, new[] { v.Name, v.DataType, v.Value });
                // The page line follows the new name.
                Assert.Equal("2. variable: Spread", Lines(t)[1]);
            }
        }

        [Fact]
        public void FunctionDialogTakesTypedChosenAndAdvancedValues()
        {
            using (var t = Open("variable", "fnOpenOrder"))
            {
                // Three forms open in turn: the function dialog, the chooser for lots and the
                // Advanced dialog for price.
                Edit(t, 2, Then(f =>
                {
                    Press(Find<Button>(Parameter(f, "lots"), b => b.Text.StartsWith("Choose")));
                    Press(Find<Button>(Parameter(f, "price"), b => b.Text.StartsWith("Advanced")));
                    Tab(f, "advanced");
                    Parameter(f, "slippage").ValueTextBox.Text = "5";
                    Done(f);
                }), f =>
                {
                    var list = Find<ListView>(f);
                    list.Items.Cast<ListViewItem>().First(i => i.Text == "Variable1").Selected = true;
                    Press(list);
                    Done(f);
                }, f =>
                {
                    Press(Find<CheckBox>(f, c => c.Text == "Normalize"));
                    Find<RadioButton>(f, r => r.Text == "Bid").Checked = true;
                    f.AcceptButton.PerformClick();
                });
                var function = Stored(t).Elements[2];
                Assert.Equal("Variable1", Parm(function, "lots").Value);
                Assert.Equal("5", Parm(function, "slippage").Value);
                // A typed value goes to Value, and DefaultValue stays at "3".
                Assert.Equal("3", Parm(function, "slippage").DefaultValue);
                // Pressing Normalize once turns it from on to off.
                Assert.Equal(new[] { "Bid", "False" }, Parm(function, "price").NVPs.Select(n => n.Value));
            }
        }

        [Fact]
        public void AStoredFunctionKeepsWhatItsDialogWroteInWhicheverButtonClosesIt()
        {
            using (var t = Open("fnOpenOrder"))
            {
                Edit(t, 1, Then(f =>
                {
                    Press(Find<Button>(Parameter(f, "price"), b => b.Text.StartsWith("Advanced")));
                    Parameter(f, "lots").ValueTextBox.Text = "2";
                    // Cancel on the function dialog keeps what the Advanced dialog already wrote
                    // for price, but drops the lots value typed in the function dialog.
                    Cancel(f);
                }), f =>
                {
                    Press(Find<CheckBox>(f, c => c.Text == "Normalize"));
                    Find<RadioButton>(f, r => r.Text == "Bid").Checked = true;
                    f.AcceptButton.PerformClick();
                });
                var function = Stored(t).Elements[1];
                Assert.Equal(new[] { "Bid", "False" }, Parm(function, "price").NVPs.Select(n => n.Value));
                Assert.Null(Parm(function, "lots").Value);
            }
        }

        [Fact]
        public void ANewLogicElementStoresNoPlaceholderAsOperand()
        {
            using (var t = Open())
            {
                AddFromTree(t, "Elements", "Logic", f =>
                {
                    // The new condition is not valid, but Done still stores it, with empty
                    // operands rather than any placeholder text.
                    Assert.False(Find<cLogicCondition>(f).Valid);
                    Done(f);
                });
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
                    var o = Find<cOrderSelection>(f);
                    Press(Named<CheckBox>(o, "m_cbSymbol"));
                    Pick(o, "\"EURUSD\"");
                    Press(Named<CheckBox>(o, "m_cbMagic"));
                    Named<TextBox>(o, "m_tbMagic").Text = "42";
                    Done(f);
                });
                var function = Stored(t).Elements[1];
                // The "checked" NVP lists every filter as name:bool joined with "|". Filters left
                // unchecked store "-1".
                Assert.Equal("all:False|symbol:True|order:False|magic:True|ticket:False", UxUtil.GetNvpValue(function, "checked"));
                Assert.Equal(new[] { "\"EURUSD\"", "42", "-1", "-1" }, new[] { "symbol", "magic", "type", "ticket" }.Select(n => Parm(function, n).Value));

                // A saved symbol its list no longer holds is kept by the next save.
                Parm(t.Platform.CurrentSystem.Elements[1], "symbol").Value = "\"XAUUSD\"";
                Edit(t, 1, f =>
                {
                    // Unchecking magic sets it back to "-1", while the saved symbol is kept.
                    Press(Named<CheckBox>(Find<cOrderSelection>(f), "m_cbMagic"));
                    Done(f);
                });
                Assert.Equal(new[] { "\"XAUUSD\"", "-1" }, new[] { "symbol", "magic" }.Select(n => Parm(Stored(t).Elements[1], n).Value));
            }
        }

        [Fact]
        public void CustomIndicatorInputsAreNamedTypedAddedAndRemoved()
        {
            using (var t = Open("iCustom"))
            {
                Edit(t, 1, f =>
                {
                    // Added inputs are named with the "Paramter" prefix as the code writes it.
                    // After Parameter1 is renamed to Period, two Adds give Paramter1 and
                    // Paramter2, and Remove then drops Paramter1.
                    var input = Parameter(f, "Parameter1");
                    input.ValueTextBox.Text = "Period";
                    Pick(input, "int");
                    Press(Find<LinkLabel>(input, l => l.Text == "Add"));
                    Press(Find<LinkLabel>(input, l => l.Text == "Add"));
                    Press(Find<LinkLabel>(Parameter(f, "Paramter1"), l => l.Text == "Remove"));
                    Done(f);
                });
                var function = (uxDtoFunction)Stored(t).Elements[1];
                Assert.Equal(new[] { "symbol", "timeframe", "name", "Period", "Paramter2", "mode", "shift" },
                    function.Parameters.OrderBy(p => p.DisplayOrder).Select(p => p.Name));
                Assert.Equal("int", Parm(function, "Period").DataType);
                Build(t);
                Assert.Contains("   iCustom(Symbol(), PERIOD_CURRENT, \"Indicator\", 0.0, 0.0, 0, 0);", Built(t));
                // Inputs added again, after a remove or to the stored ones, take names not yet used.
                Edit(t, 1, f =>
                {
                    Press(Find<LinkLabel>(Parameter(f, "Period"), l => l.Text == "Add"));
                    Press(Find<LinkLabel>(Parameter(f, "Period"), l => l.Text == "Add"));
                    Press(Find<LinkLabel>(Parameter(f, "Paramter1"), l => l.Text == "Remove"));
                    Press(Find<LinkLabel>(Parameter(f, "Period"), l => l.Text == "Add"));
                    Parameter(f, "Period").ValueTextBox.Text = "Length";
                    Done(f);
                });
                var names = ((uxDtoFunction)Stored(t).Elements[1]).Parameters.Select(p => p.Name).ToList();
                // Every name is distinct, even though adds follow removes and stored inputs.
                Assert.Equal(names.Count, names.Distinct().Count());
            }
        }

        [Fact]
        public void MqlTabTakesTheCodeAndNotesTheAiWrites()
        {
            using (var t = Open("fnCandleClosedHigh"))
            {
                bool picked = false;
                Edit(t, 1, f =>
                {
                    var code = Find<cFunctionConfigureCode>(f);
                    // A sample prompt picked stays an edit after the prompt box is typed back.
                    string hint = code.AiPrompt.Text;
                    // Picking a sample prompt counts as an edit, and typing the original text back
                    // does not undo it.
                    code.Prompts.SelectedIndex = 1;
                    code.AiPrompt.Text = hint;
                    picked = Find<Button>(f, b => b.Text == "Done").Enabled;
                    // Enter with no prompt asks for one and leaves the code.
                    string before = code.CodeTextBox.Text;
                    code.AiPrompt.Text = "";
                    // Enter with an empty prompt shows a message, answered with OK, and leaves the
                    // code unchanged.
                    Answer(() => Raise(code.AiPrompt, "OnKeyDown", new KeyEventArgs(Keys.Enter)), m => Click(m, "OK"));
                    Assert.Equal(before, code.CodeTextBox.Text);
                    code.AiPrompt.Text = "bar\r\nup";
                    // The two-line prompt gives the name BarUp and a leading "// bar up" line in
                    // the code, and Add Notes puts the name in the comment.
                    Press(Find<Button>(code, b => b.Text == "Ask AI"));
                    Press(Find<Button>(code, b => b.Text == "Add Notes"));
                    Done(f);
                });
                Assert.True(picked);
                var function = (uxDtoFunction)Stored(t).Elements[1];
                Assert.Equal("BarUp", function.Name);
                Assert.StartsWith("// bar up\n", function.Code);
                Assert.Contains("BarUp", function.Comment);
                Build(t);
                Assert.Contains("   BarUp();", Built(t));

                // Without parameters it opens with empty Parameters and Advanced tabs.
                string[] tabs = null;
                Edit(t, 1, f =>
                {
                    // The dialog's tab control is the one that holds a Notes page.
                    tabs = Find<TabControl>(f, c => c.TabPages.Cast<TabPage>().Any(p => p.Text == "Notes")).TabPages.Cast<TabPage>().Select(p => p.Text).ToArray();
                    Cancel(f);
                });
                Assert.Equal(new[] { "Parameters", "Advanced" }, tabs.Intersect(new[] { "Parameters", "Advanced" }));
            }
        }

        [Fact]
        public void AdminPlacesAFunctionInTheTreeMenu()
        {
            using (var t = Open("Alert"))
            {
                // Admin must be on for the Menu tab to appear.
                t.Platform.OptionsSave(new[] { new uxDtoOption { Name = "Admin", Value = "true" } });
                Edit(t, 1, f =>
                {
                    Tab(f, "Menu");
                    var tree = Find<NTreeViewEx>(Find<cFunctionConfigureTreeMenu>(f));
                    TreeNode node = tree.Nodes.Cast<TreeNode>().First(n => n.Text == "Candles").Nodes[0];
                    node.EnsureVisible();
                    // The click lands 2 pixels inside the node's bounds. Down, click and leave are
                    // raised in the order a real click produces them.
                    var e = new MouseEventArgs(MouseButtons.Left, 1, node.Bounds.X + 2, node.Bounds.Y + 2, 0);
                    Raise(tree, "OnMouseDown", e);
                    Raise(tree, "OnMouseClick", e);
                    Raise(tree, "OnMouseLeave", EventArgs.Empty);
                    Done(f);
                });
                var function = Stored(t).Elements[1];
                Assert.Equal(new[] { "Candles", "fnCandleClosedHigh" }, function.DisplayInfoes.OrderBy(d => d.DisplayOrder).Select(d => d.TreeviewMenuPath));
                // The entry added last has medium icon index 3.
                Assert.Equal(3, function.DisplayInfoes.Last().IconIndexMedium);

                // With no menus the tree is empty, and an edit still enables Done.
                t.Platform.GetTreeViewMenus().Clear();
                bool enabled = false;
                Edit(t, 1, f =>
                {
                    Find<cButtonsSave>(f).Value.Text = "Alert2";
                    enabled = Find<Button>(f, b => b.Text == "Done").Enabled;
                    Cancel(f);
                });
                Assert.True(enabled);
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
                // An editor registered under a parameter's name replaces the default one for that
                // parameter, and it receives that parameter as ExtensionData.
                t.Shell.AddExtension("lots", () => new LotsEditor());
                string edited = null;
                Edit(t, 1, f =>
                {
                    var editor = Find<LotsEditor>(f);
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
                // Done adds the copy, while Cancel on a new element adds nothing, so numbering
                // stays continuous.
                AddFromTree(t, "Orders", "fnOpenOrder", Done);
                AddFromTree(t, "Elements", "Loop", Cancel);
                AddFromTree(t, "Elements", "Loop", Done);
                Assert.Equal(new[] { "1. start: Start", "2. function: fnOpenOrder", "3. loop: Loop1" }, Lines(t));
                var added = (uxDtoFunction)Stored(t).Elements[1];
                // The copy takes the open system's guid and keeps the template's parameters in
                // order.
                Assert.Equal(t.Shell.SelectedSystemGuid, added.SystemGuid);
                Assert.Equal(new[] { "type", "lots", "price", "slippage", "magic" }, added.Parameters.Select(p => p.Name));
            }
        }

        [Fact]
        public void InputsAddedAreSavedAndDeletedOnesGo()
        {
            using (var t = Open())
            {
                t.Menu("System", "Inputs", Then(f =>
                {
                    Click(f, "Add");
                    Done(f);
                }), f =>
                {
                    Find<TextBox>(f, b => b.Text == "Input1").Text = "Lots";
                    // Only the name and the value are set, and the input is stored as double and
                    // extern.
                    Named<TextBox>(f, "m_tbValue").Text = "0.1";
                    f.AcceptButton.PerformClick();
                });
                var input = Stored(t).System.Parameters.Single();
                Assert.Equal(new[] { "Lots", "double", "0.1", "extern" }, new[] { input.Name, input.DataType, input.Value, input.VarType });
                Build(t);
                Assert.Contains("input double Lots = 0.1;", Built(t));

                t.Menu("System", "Inputs", Then(f =>
                {
                    var list = Find<NListView>(f, l => l.Items.Count > 0);
                    list.Items[0].Selected = true;
                    Press(list);
                    Click(f, "Delete");
                    Done(f);
                }), f => Click(f, "Yes"));
                Assert.Empty(Stored(t).System.Parameters);
            }
        }

        [Fact]
        public void LinkNumberMovesTheSelectedElement()
        {
            using (var t = Open("logic", "loop", "variable"))
            {
                // Index 3 is the variable. Link number 2 moves it to the second line, and the
                // selection follows it to index 1.
                Page(t).SelectedIndex = 3;
                t.Menu("System", "Link number", f =>
                {
                    Find<NumericUpDown>(f).Value = 2;
                    f.AcceptButton.PerformClick();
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
                    text = Find<RichTextBox>(f).Text;
                    Click(f, "OK");
                };
                t.Menu("System", "Build", status);
                Assert.Equal(Mql("S", "   Alert(\"Alert\");"), Built(t));
                Assert.EndsWith("Build Number:1", title);
                Assert.Equal(1, Stored(t).System.BuildNumber);

                // The file is deleted so that the check after the failed build cannot see the
                // first build's file.
                File.Delete(Path.Combine(t.Dir, "output", "S.mq4"));
                Assert.True(t.Shell.Interpreter(new[] { "add logic" }, false));
                t.Menu("System", "Build", status);
                Assert.EndsWith("Failed", title);
                Assert.Contains("Logic1: the logic has no condition", text);
                Assert.False(File.Exists(Path.Combine(t.Dir, "output", "S.mq4")));
            }
        }

        [Fact]
        public void BuildDeclaresTheInputsInTheirOrderAndRefusesANameDeclaredTwice()
        {
            using (var t = Open("fnOpenOrder", "fnOpenOrder"))
            {
                var inputs = t.Platform.CurrentSystem.System.Parameters;
                // DisplayOrder, not the order of adding, decides the declaration order: MAPeriod
                // (1) comes before Lots (2).
                inputs.Add(new uxDtoVariable { Name = "Lots", DataType = "double", Value = "0.1", DisplayOrder = 2, bOnInputList = true });
                inputs.Add(new uxDtoVariable { Name = "MAPeriod", DataType = "int", Value = "14", DisplayOrder = 1, bOnInputList = true });
                Build(t);
                Assert.Contains("\r\ninput int MAPeriod = 14;\r\ninput double Lots = 0.1;\r\n", Built(t));

                File.Delete(Path.Combine(t.Dir, "output", "S.mq4"));
                // The second MAPeriod is reported. Two copies of fnOpenOrder built without error
                // above, and only once one copy's code differs are they declared twice.
                inputs.Add(new uxDtoVariable { Name = "MAPeriod", DataType = "int", Value = "20", DisplayOrder = 3 });
                ((uxDtoFunction)t.Platform.CurrentSystem.Elements[2]).Code += "\n// edited";
                Build(t);
                Assert.Equal(new[] { "Error|S|\"MAPeriod\" is declared twice", "Error|S|\"fnOpenOrder\" is declared twice" }, Errors(t));
                Assert.False(File.Exists(Path.Combine(t.Dir, "output", "S.mq4")));
            }
        }

        [Fact]
        public void BuildWritesIntForIntegerAndDeclaresNoVoidVariable()
        {
            // A variable of type "integer" is declared as int. A void variable gets neither a
            // declaration nor an assignment.
            using (var t = Open("variable", "variable"))
            {
                Edit(t, 1, f =>
                {
                    Tab(f, "Configure");
                    Pick(f, "integer");
                    Tab(f, "Assignment");
                    Find<cValueEntry>(f).Value.Text = "5";
                    Done(f);
                });
                Edit(t, 2, f =>
                {
                    Tab(f, "Configure");
                    Pick(f, "void");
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
                // Each .tst file is a script, and its build is compared with the .mq4 file of the
                // same system name in that folder.
                File.WriteAllLines(Path.Combine(folder, "pass.tst"), new[] { "system FtPass", "add Alert" });
                File.WriteAllText(Path.Combine(folder, "FtPass.mq4"), Mql("FtPass", "   Alert(\"Alert\");"));
                File.WriteAllLines(Path.Combine(folder, "fail.tst"), new[] { "system FtFail", "add Alert" });
                File.WriteAllText(Path.Combine(folder, "FtFail.mq4"), Mql("FtFail"));
                // "add nothing" fails the script, and taken.tst fails because Beta already exists,
                // which also leaves it reported as not deleted.
                File.WriteAllLines(Path.Combine(folder, "bad.tst"), new[] { "system FtBad", "add nothing" });
                File.WriteAllLines(Path.Combine(folder, "taken.tst"), new[] { "system Beta" });
                t.Platform.OptionsSave(new[] { new uxDtoOption { Name = "FunctionalTestFolder", Value = folder } });
                // The user's Beta is open when the tests start.
                Assert.True(t.Shell.Interpreter(new[] { "system Beta" }, false));

                t.Menu("System", "Run Functional Tests", f => Click(f, "Yes"));
                Assert.Equal(new[]
                {
                    "TestFail|bad.tst|QS file error, drawing not created",
                    "TestFail|fail.tst|MQL code not equal",
                    "TestSuccess|pass.tst|Text successful, no errors",
                    "TestFail|taken.tst|QS file error, drawing not created",
                    "TestFail|taken.tst|System not deleted from database"
                }, Errors(t).Where(r => r.StartsWith("Test")).OrderBy(r => r.Split('|')[1]));
                // The user's system is closed for the tests, and kept.
                Assert.Equal(new[] { "Beta" }, t.Platform.GetLatestSystem(10).Select(s => s.Name));
                Assert.Equal("", t.Shell.SelectedSystemName);
                Assert.Null(Find<cWelcomeIcon>(t.Shell, i => !string.IsNullOrEmpty(i.IconType.ElementGuid) && i.IconType.DisplayName != "Beta"));
            }
        }

        #endregion

        #region The interpreter

        [Fact]
        public void InterpreterBuildsTheScriptedSystem()
        {
            using (var t = new TestShell())
            {
                // Lines starting with "#" and blank lines are skipped, the system name is trimmed,
                // and element kinds ignore case.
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
