using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Nevron.UI.WinForm.Controls;
using Newtonsoft.Json;
using Platform;
using PlatformEnum;
using ShellInterface;
using UxDto;
using Xunit;

/// <summary>
/// Each test works in its own data folder under the temp path, so saved systems, options and builds
/// never leak between tests. Dispose undoes the environment variable, which is process-wide, and
/// deletes the folder.
/// </summary>
public class PlatformTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for every test, so each test gets a fresh Guid and an empty
    /// folder.
    /// </summary>
    private readonly string m_dir = Path.Combine(Path.GetTempPath(), "platform-tests-" + Guid.NewGuid());

    private PlatformService NewService()
    {
        // This is set before every construction so that a second service in the same test, used to
        // read back what the first one saved, sees the same folder.
        Environment.SetEnvironmentVariable("UI_DATA_DIR", m_dir);
        return new PlatformService();
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("UI_DATA_DIR", null);
        // The folder is only there if a service wrote something, and the recursive delete removes
        // everything written beneath it.
        if (Directory.Exists(m_dir)) Directory.Delete(m_dir, true);
    }

    [Fact]
    public void NamesAreNumberedAndValidated()
    {
        var platform = NewService();
        // Numbering starts at 1 when no name is taken. The name is stored trimmed, so "  system1 "
        // still takes "system1" and the next free name is "system2".
        Assert.Equal("system1", platform.GetNextName("system"));
        platform.CreateSystem("  system1 ");
        Assert.Equal("system2", platform.GetNextName("system"));

        // The open system's inputs count as taken names too: with Input1 present, the next is
        // Input2.
        platform.CurrentSystem.System.Parameters.Add(new uxDtoVariable { Name = "Input1" });
        Assert.Equal("Input2", platform.GetNextName("Input"));

        // Validate returns "" for a good name and a message otherwise. A box named m_textbox also
        // rejects "/" and "?" and any existing system name, ignoring case ("SYSTEM1" against
        // "system1").
        var nameBox = new TextBox { Name = "m_textbox" };
        Assert.NotEqual("", platform.Validate(nameBox, ""));
        Assert.NotEqual("", platform.Validate(nameBox, "a/b"));
        Assert.NotEqual("", platform.Validate(nameBox, "a?"));
        Assert.NotEqual("", platform.Validate(nameBox, "SYSTEM1"));
        Assert.Equal("", platform.Validate(nameBox, "Fresh"));
        // A box without that name only rejects a blank value.
        Assert.NotEqual("", platform.Validate(new TextBox(), "  "));
        Assert.Equal("", platform.Validate(new TextBox(), "x"));
    }

    [Fact]
    public void SystemsAreSavedLoadedListedAndDeleted()
    {
        var platform = NewService();
        string a = platform.CreateSystem("A").System.ElementGuid;
        // "Alert" is stored with type "function", and CreateSystem has already put a "start"
        // element first.
        foreach (string kind in new[] { "logic", "loop", "variable", "Alert" })
            platform.CurrentSystem.Elements.Add(platform.NewElement(kind));
        platform.SaveSystem();
        // This keeps A and B apart in time, because the read-back below expects B, the one created
        // last, to come first.
        System.Threading.Thread.Sleep(20);
        string b = platform.CreateSystem("B").System.ElementGuid;

        var again = NewService();
        // GetLatestSystem(n) returns at most n systems, newest first: 10 gives B then A, and 1
        // gives only B.
        Assert.Equal(new[] { "B", "A" }, again.GetLatestSystem(10).Select(s => s.Name));
        Assert.Equal(new[] { "B" }, again.GetLatestSystem(1).Select(s => s.Name));
        var elements = again.OpenSystem(a).Elements;
        Assert.Equal(new[] { "start", "logic", "loop", "variable", "function" }, elements.Select(e => e.Type));
        // The element subclasses survive the save and load round trip, not just the base type.
        Assert.IsType<uxDtoLoop>(elements[2]);
        Assert.IsType<uxDtoVariable>(elements[3]);
        Assert.Equal("message", Assert.IsType<uxDtoFunction>(elements[4]).Parameters[0].Name);
        Assert.All(elements, e => Assert.Equal(a, e.SystemGuid));

        // DeleteSystem returns 0 when it deletes and 1 when the guid is already gone. Deleting the
        // open system leaves CurrentSystem null.
        Assert.Equal(0, again.DeleteSystem(a));
        Assert.Equal(1, again.DeleteSystem(a));
        Assert.Null(again.CurrentSystem);
        Assert.Equal(new[] { b }, again.GetLatestSystem(10).Select(s => s.ElementGuid));
    }

    [Fact]
    public void ImportKeepsTheGuidOnlyWhenFree()
    {
        var platform = NewService();
        var system = new SystemData();
        system.System = new uxDtoFunction { Type = "system", Name = "Imported", ElementGuid = Guid.NewGuid().ToString() };
        system.Elements.Add(new uxDtoLoop { Type = "loop", Name = "Loop1" });
        string file = Path.Combine(m_dir, "export.json");
        // TypeNameHandling.Auto writes the runtime type of each element, so the loop comes back as
        // a uxDtoLoop on import.
        File.WriteAllText(file, JsonConvert.SerializeObject(system, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto }));

        // The same file is imported twice. The first import keeps the file's guid and name. The
        // second finds both taken and gets a new guid and the name "Imported1".
        platform.LoadJsonFile(file, true);
        platform.LoadJsonFile(file, true);

        var systems = platform.GetLatestSystem(10);
        Assert.Equal(new[] { "Imported", "Imported1" }, systems.Select(s => s.Name).OrderBy(n => n));
        Assert.Contains(system.System.ElementGuid, systems.Select(s => s.ElementGuid));
        Assert.Equal(2, systems.Select(s => s.ElementGuid).Distinct().Count());
        // Whichever copy is opened, the loop keeps its type.
        Assert.IsType<uxDtoLoop>(platform.OpenSystem(systems[0].ElementGuid).Elements[0]);
    }

    [Fact]
    public void CloneIsDeepWithAFreshOrGivenGuid()
    {
        var platform = NewService();
        var source = new uxDtoVariable { Name = "p", ElementGuid = "old" };
        source.NVPs.Add(new uxDtoNVP { Name = "locked", Value = "true" });

        // An empty guid argument makes Clone generate a new guid, and a non-empty one is used as
        // given. The NVP list is copied, not shared, so changing the copy leaves the source at
        // "true".
        var copy = platform.Clone(source, "");
        copy.NVPs[0].Value = "false";
        Assert.Equal("true", source.NVPs[0].Value);
        Assert.Equal("p", copy.Name);
        Assert.NotEqual("old", copy.ElementGuid);
        Assert.False(string.IsNullOrEmpty(copy.ElementGuid));
        Assert.Equal("given", platform.Clone(source, "given").ElementGuid);
    }

    [Fact]
    public void PrototypeIsParsedFromCode()
    {
        var platform = NewService();
        // The comment line before the prototype is skipped. The function's name in code goes to
        // LibraryFunctionName, while Name stays "Mine". "const", "&" and "[]" are dropped, and the
        // default value keeps its quotes.
        var function = new uxDtoFunction { Name = "Mine", Code = "// depends fnA\ndouble fnX(int a, const double &dB[], string s = \"x\")\n{\n   return(0);\n}" };
        // A parameter that already exists is matched by name and keeps its Value and ParmCategory.
        // Its DataType and DisplayOrder come from the code instead: int and 1, not double and 3.
        function.Parameters.Add(new uxDtoVariable { Name = "a", Value = "7", DataType = "double", DisplayOrder = 3, ParmCategory = "advanced" });

        platform.ParseFunctionPrototypeFromCode(ref function);
        Assert.Equal("fnX", function.LibraryFunctionName);
        Assert.Equal("Mine", function.Name);
        Assert.Equal("function-mql", function.FunctionTypeType);
        Assert.Equal(new[] { "a", "dB", "s" }, function.Parameters.Select(p => p.Name));
        Assert.Equal(new[] { "int", "double", "string" }, function.Parameters.Select(p => p.DataType));
        Assert.Equal(new[] { 1, 2, 3 }, function.Parameters.Select(p => p.DisplayOrder));
        Assert.Equal("7", function.Parameters[0].Value);
        Assert.Equal("advanced", function.Parameters[0].ParmCategory);
        // A parameter first seen in the code gets the category "parameter".
        Assert.Equal("parameter", function.Parameters[1].ParmCategory);
        Assert.Equal("\"x\"", function.Parameters[2].DefaultValue);
        // The rebuilt prototype leaves out const, &, [] and default values.
        Assert.Equal("double fnX(int a, double dB, string s)", platform.GetCodePrototype(function));

        function.Code = "int iThing(int period);";
        platform.ParseFunctionPrototypeFromCode(ref function);
        // Code that is only a prototype ending in ";" makes the function "function-platform". Code
        // with a body gave "function-mql" above.
        Assert.Equal("function-platform", function.FunctionTypeType);
        Assert.Equal(new[] { "period" }, function.Parameters.Select(p => p.Name));

        function.Code = "Alert(\"x\");";
        function.CodeType = "native-snippet";
        // With CodeType "native-snippet" the code is not read as a prototype, so
        // LibraryFunctionName stays "iThing" from the previous parse.
        platform.ParseFunctionPrototypeFromCode(ref function);
        Assert.Equal("iThing", function.LibraryFunctionName);
    }

    [Fact]
    public void TranslationsOptionsAndListsAreKept()
    {
        var platform = NewService();
        // Text with no translation comes back unchanged. A language passed to _T applies to that
        // one call and does not change Language.
        Assert.Equal("Settings", platform._T("Settings"));
        Assert.Equal("Deutsch", platform._T("German", "de"));
        // Language is kept in storage: the second service below starts in German.
        platform.Language = "de";
        Assert.Equal("Einstellungen", platform._T("Settings"));
        Assert.Equal("no such text", platform._T("no such text"));

        // The default platform gives the mq4 extension, and MT5 gives mq5.
        Assert.Equal("mq4", platform.GetPlatformTextExtension());
        var option = platform.OptionsGetAll().Single(o => o.Name == "Platform");
        option.Value = "MT5";
        platform.OptionsSave(new[] { option });
        // Saved list items are trimmed (" a " becomes "a"), and their list counts as "user". A
        // built-in list such as tradeops is "system", and an unknown name is "none".
        platform.Save(new[] { new uxDtoChooseItem { Name = " a ", ListName = "fn.p" }, new uxDtoChooseItem { Name = "b", ListName = "fn.p" } });

        var again = NewService();
        Assert.Equal("Einstellungen", again._T("Settings"));
        Assert.Equal("MT5", again.GetPlatform());
        Assert.Equal("mq5", again.GetPlatformTextExtension());
        Assert.Equal("user", again.GetEnumerationType("fn.p"));
        Assert.Equal(new[] { "a", "b" }, again.GetEnumerationByName("fn.p"));
        Assert.Equal("system", again.GetEnumerationType("tradeops"));
        Assert.Equal("none", again.GetEnumerationType("nothing"));
    }

    [Fact]
    public void BuildWritesTheSystemAsMql()
    {
        var platform = NewService();
        var shell = new LogShell();
        var system = platform.CreateSystem("Demo");
        // An extern input with bOnInputList becomes "input double Lots = 0.1;". Without that flag
        // it is written as a plain global, "int Hidden = 5;".
        system.System.Parameters.Add(new uxDtoVariable { Name = "Lots", DataType = "double", Value = "0.1", VarType = "extern", bOnInputList = true });
        system.System.Parameters.Add(new uxDtoVariable { Name = "Hidden", DataType = "int", Value = "5", VarType = "extern" });
        var alert = (uxDtoFunction)platform.NewElement("Alert");
        alert.Parameters[0].Value = "\"Hi\"";
        var variable = (uxDtoVariable)platform.NewElement("variable");
        variable.Value = "Close[0]";
        // The offset is appended to the value: Add(+), 10 and "* Point" give "Close[0] + 10 *
        // Point".
        variable.Offset = new uxDtoOffset { bOffsetEnabled = true, Action = "Add(+)", OffsetValue = "10", Point = "* Point" };
        var logic = platform.NewElement("logic");
        // The conditions join in ConditionOrder. AND becomes &&, OR becomes ||, and the open and
        // close counts put the brackets around the last two: "Variable1 > Open[0] && (Volume[0] >=
        // 10 || Bars < 100)". THEN ends the condition.
        logic.Conditions.Add(new uxDtoCondition { LeftOperand = "Variable1", Operator = Operator.GreaterThan.ToString(), RightOperand = "Open[0]", NextOperation = "AND", ConditionOrder = 0 });
        logic.Conditions.Add(new uxDtoCondition { LeftOperand = "Volume[0]", Operator = Operator.GreaterThanOrEqualTo.ToString(), RightOperand = "10", NextOperation = "OR", NumOpenParenthesis = 1, ConditionOrder = 1 });
        logic.Conditions.Add(new uxDtoCondition { LeftOperand = "Bars", Operator = Operator.LessThan.ToString(), RightOperand = "100", NextOperation = "THEN", NumCloseParenthesis = 1, ConditionOrder = 2 });
        var loop = (uxDtoLoop)platform.NewElement("loop");
        // The loop runs from 0 up to and including Stop: 3 gives "i1 <= 3", so four passes. The
        // elements after the loop nest inside its body, inside the logic's block.
        loop.Stop = "3";
        var open = (uxDtoFunction)platform.NewElement("fnOpenOrder");
        // Only lots is set, and the other arguments are written from their defaults: OP_BUY, Ask,
        // 3 and 0. The function's own code is declared once, above OnTick.
        open.Parameters.Single(p => p.Name == "lots").Value = "Lots";
        system.Elements.AddRange(new[] { alert, variable, logic, loop, open });
        platform.SaveSystem();

        string fileName = "";
        // StartBuild returns the number of errors, 0 here. fileName comes back through ref as
        // output/<system name>.mq4 in the data folder.
        Assert.Equal(0, platform.StartBuild(shell, ref fileName, true));
        Assert.Equal(Path.Combine(m_dir, "output", "Demo.mq4"), fileName);
        // Lines are joined with CRLF, and the final empty entry makes the file end with a line
        // break.
        string expected = string.Join("\r\n", new[]
        {
            "// Demo",
            "#property version   \"1.00\"",
            "#property strict",
            "",
            "input double Lots = 0.1;",
            "int Hidden = 5;",
            "",
            "double Variable1;",
            "",
            "int fnOpenOrder(int type, double lots, double price, int slippage, int magic)",
            "{",
            "   return(OrderSend(Symbol(), type, lots, price, slippage, 0, 0, \"\", magic));",
            "}",
            "",
            "void OnTick()",
            "{",
            "   Alert(\"Hi\");",
            "   Variable1 = Close[0] + 10 * Point;",
            "   if (Variable1 > Open[0] && (Volume[0] >= 10 || Bars < 100))",
            "   {",
            "      for (int i1 = 0; i1 <= 3; i1 += 1)",
            "      {",
            "         fnOpenOrder(OP_BUY, Lots, Ask, 3, 0);",
            "      }",
            "   }",
            "}",
            ""
        });
        Assert.Equal(expected, File.ReadAllText(fileName));
        // Each successful build raises BuildNumber by one, and a rebuild writes the same text.
        Assert.Equal(1, platform.CurrentSystem.System.BuildNumber);
        Assert.Equal(0, platform.StartBuild(shell, ref fileName, true));
        Assert.Equal(expected, File.ReadAllText(fileName));
        Assert.Equal(2, platform.CurrentSystem.System.BuildNumber);
        Assert.Empty(shell.Messages);
    }

    [Fact]
    public void BuildCountsAndLogsErrors()
    {
        var platform = NewService();
        var shell = new LogShell();
        var system = platform.CreateSystem("Broken");
        var variable = (uxDtoVariable)platform.NewElement("variable");
        // A value that is only whitespace counts as one error, and a logic with no condition
        // counts as another.
        variable.Value = " ";
        system.Elements.Add(variable);
        system.Elements.Add(platform.NewElement("logic"));

        string fileName = "";
        Assert.Equal(2, platform.StartBuild(shell, ref fileName, true));
        Assert.Equal(2, shell.Messages.Count);
        // A failed build leaves fileName empty, creates no output folder and does not count a
        // build.
        Assert.Equal("", fileName);
        Assert.False(Directory.Exists(Path.Combine(m_dir, "output")));
        Assert.Equal(0, platform.CurrentSystem.System.BuildNumber);
    }

    // A shell that only records what is logged.
    private class LogShell : IShellService
    {
        /// <summary>
        /// Every Log overload records only the message text. The other members throw, so a test
        /// that reaches them fails.
        /// </summary>
        public List<string> Messages = new List<string>();
        public void Log(string message) { Messages.Add(message); }
        public void Log(Exception ex) { Messages.Add(ex.Message); }
        public void Log(string type, string source, string message) { Messages.Add(message); }
        public string SelectedSystemGuid => throw new NotImplementedException();
        public string SelectedSystemName => throw new NotImplementedException();
        public ImageList FlagImageList => throw new NotImplementedException();
        public Image Refresh => throw new NotImplementedException();
        public ResourceManager ResourceManager => throw new NotImplementedException();
        public void PinOutput(bool pinned) => throw new NotImplementedException();
        public void FocusErrorAndWarnings() => throw new NotImplementedException();
        public ShellImage Get(string name) => throw new NotImplementedException();
        public ImageList Get(string[] names) => throw new NotImplementedException();
        public Icon GetIcon(string name) => throw new NotImplementedException();
        public void LoadSystem(string systemGuid) => throw new NotImplementedException();
        public void LoadSystem(string name, uxDtoFunction system) => throw new NotImplementedException();
        public void RemoveSystem(string name, string guid) => throw new NotImplementedException();
        public void CloseSystem(bool noPrompt) => throw new NotImplementedException();
        public bool Interpreter(string[] commands, bool test) => throw new NotImplementedException();
        public void ShowHelp(string topic) => throw new NotImplementedException();
        public AiResponse AiPromptRequest(AiRequest request) => throw new NotImplementedException();
        public NTreeNode GetParentNode(string imageName, ArrayList menuPath, ref NTreeViewEx treeView) => throw new NotImplementedException();
        public bool ExtensionExists(string name) => throw new NotImplementedException();
        public T GetExtension<T>(string name) => throw new NotImplementedException();
    }
}
