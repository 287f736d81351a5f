using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using PlatformEnum;
using ShellInterface;
using UxDto;

namespace Platform
{
    /// <summary>
    /// The build: the open system as MQL source. Layout, sections separated by a blank line:
    /// "// name", the #property lines of the "Expert Advisor" options and the Start element's
    /// includes (its Comment); the inputs ("input" when on the input list); one global a variable
    /// element; the code of each function-mql function; then OnTick() with one statement an
    /// element in order. A logic element is an "if" and a loop a "for" over the rest of the
    /// elements: each opens a block that is closed at the end of OnTick. Nothing in the text
    /// depends on the date or the build number.
    /// </summary>
    public partial class PlatformService
    {
        private static readonly Dictionary<string, string> m_operators = new Dictionary<string, string>
        {
            { Operator.EqualTo.ToString(), "==" },
            { Operator.NotEqualTo.ToString(), "!=" },
            { Operator.GreaterThan.ToString(), ">" },
            { Operator.LessThan.ToString(), "<" },
            { Operator.LessThanOrEqualTo.ToString(), "<=" },
            { Operator.GreaterThanOrEqualTo.ToString(), ">=" }
        };
        private static readonly Regex m_identifier = new Regex(@"^[A-Za-z_]\w*$");

        /// <summary>
        /// Writes &lt;output folder&gt;/&lt;name&gt;.&lt;extension&gt; (option "OutputFolder", else
        /// &lt;data&gt;/output), raises the build number and saves the system. Each error goes to the
        /// shell's Errors list (type "Error", source the system name); nothing is written when
        /// there is one. Returns the error count.
        /// </summary>
        public int StartBuild(IShellService shellService, ref string fileName, bool test)
        {
            List<string> errors = new List<string>();
            string text = CurrentSystem == null ? null : GenerateMql(CurrentSystem, errors);
            if (CurrentSystem == null)
                errors.Add(_T("No system is open"));
            foreach (string error in errors)
            {
                shellService.Log("Error", CurrentSystem?.System.Name ?? "", error);
            }
            if (errors.Count > 0)
                return errors.Count;

            string folder = GetOptionValue("OutputFolder");
            if (string.IsNullOrEmpty(folder))
                folder = Path.Combine(m_dataDir, "output");
            Directory.CreateDirectory(folder);
            fileName = Path.Combine(folder, CurrentSystem.System.Name + "." + GetPlatformTextExtension());
            File.WriteAllText(fileName, text);
            CurrentSystem.System.BuildNumber++;
            SaveSystem();
            return 0;
        }

        private string GenerateMql(SystemData system, List<string> errors)
        {
            List<string> lines = new List<string> { "// " + system.System.Name };
            if (!string.IsNullOrEmpty(GetOptionValue("Copyright")))
                lines.Add("#property copyright \"" + GetOptionValue("Copyright") + "\"");
            if (!string.IsNullOrEmpty(GetOptionValue("Version")))
                lines.Add("#property version   \"" + GetOptionValue("Version") + "\"");
            if (string.Equals(GetOptionValue("Strict"), "true", StringComparison.OrdinalIgnoreCase))
                lines.Add("#property strict");
            uxDtoElement start = system.Elements.FirstOrDefault(e => e.Type == "start");
            if (!string.IsNullOrWhiteSpace(start?.Comment))
                lines.AddRange(Lines(start.Comment));

            // The inputs in their DisplayOrder, as the Input Manager shows them.
            List<uxDtoVariable> declared = system.System.Parameters.Where(p => !p.DeleteFromModel).OrderBy(p => p.DisplayOrder).ToList();
            List<string> inputs = declared.Select(p =>
                (p.bOnInputList ? "input " : "") + p.DataType + " " + Identifier(p.Name, errors) + " = " + ValueOf(p, system.System.Name, errors) + ";").ToList();
            // The variable dialog offers "integer" for MQL's int, and "void" for an element that
            // holds no value: it is not declared.
            List<string> variables = system.Elements.OfType<uxDtoVariable>().Where(v => v.DataType != "void").Select(v =>
                (v.DataType == "integer" ? "int" : v.DataType) + " " + Identifier(v.Name, errors) + ";").Distinct().ToList();
            List<string> functions = system.Elements.OfType<uxDtoFunction>()
                .Where(f => f.FunctionTypeType == "function-mql" && f.CodeType != "native-snippet" && !string.IsNullOrWhiteSpace(f.Code))
                .Select(f => f.Code.Trim()).Distinct().ToList();
            // A name declared twice, by two inputs or two function bodies, does not compile.
            foreach (string name in declared.Select(p => p.Name).Concat(functions.Select(f => m_prototype.Match(f).Groups[2].Value))
                .Where(n => n != "").GroupBy(n => n).Where(g => g.Count() > 1).Select(g => g.Key))
                errors.Add("\"" + name + "\" " + _T("is declared twice"));
            foreach (List<string> section in new[] { inputs, variables }.Concat(functions.Select(Lines)).Where(s => s.Count > 0))
            {
                lines.Add("");
                lines.AddRange(section);
            }

            lines.Add("");
            lines.Add("void OnTick()");
            lines.Add("{");
            int depth = 1;
            int loops = 0;
            foreach (uxDtoElement element in system.Elements)
            {
                string pad = new string(' ', 3 * depth);
                uxDtoFunction function = element as uxDtoFunction;
                uxDtoVariable variable = element as uxDtoVariable;
                uxDtoLoop loop = element as uxDtoLoop;
                if (element.Type == "start")
                    continue;
                if (element.Type == "function" && function != null && function.CodeType == "native-snippet")
                {
                    lines.AddRange(Lines(function.Code ?? "").Select(l => pad + l));
                }
                else if (element.Type == "function" && function != null)
                {
                    string name = string.IsNullOrWhiteSpace(function.LibraryFunctionName) ? function.Name : function.LibraryFunctionName;
                    lines.Add(pad + name + "(" + string.Join(", ", function.Parameters.OrderBy(p => p.DisplayOrder)
                        .Select(p => WithOffset(ValueOf(p, element.Name, errors), p.Offset))) + ");");
                }
                else if (element.Type == "variable" && variable != null && variable.DataType == "void")
                {
                    lines.Add(pad + ValueOf(variable, element.Name, errors));
                }
                else if (element.Type == "variable" && variable != null)
                {
                    lines.Add(pad + variable.Name + " = " + WithOffset(ValueOf(variable, element.Name, errors), variable.Offset) + ";");
                }
                else if (element.Type == "logic")
                {
                    lines.Add(pad + "if (" + Condition(element, errors) + ")");
                    lines.Add(pad + "{");
                    depth++;
                }
                else if (element.Type == "loop" && loop != null)
                {
                    if (new[] { loop.Start, loop.Stop, loop.Increment }.Any(string.IsNullOrWhiteSpace) || loop.Increment.Trim() == "0")
                        errors.Add(element.Name + ": " + _T("the loop needs a start, a stop and an increment other than 0"));
                    string i = "i" + ++loops;
                    string compare = (loop.Increment ?? "").Trim().StartsWith("-") ? " >= " : " <= ";
                    lines.Add(pad + "for (int " + i + " = " + loop.Start?.Trim() + "; " + i + compare + loop.Stop?.Trim() + "; " + i + " += " + loop.Increment?.Trim() + ")");
                    lines.Add(pad + "{");
                    depth++;
                }
                else
                {
                    errors.Add(element.Name + ": " + _T("unknown element type") + " " + element.Type);
                }
            }
            while (depth > 0)
            {
                depth--;
                lines.Add(new string(' ', 3 * depth) + "}");
            }
            return string.Join("\r\n", lines) + "\r\n";
        }

        /// <summary>
        /// The conditions in order: "(" and ")" as counted, the operator as MQL, joined by && or
        /// || after the condition's NextOperation ("OR" gives ||).
        /// </summary>
        private string Condition(uxDtoElement logic, List<string> errors)
        {
            List<uxDtoCondition> conditions = logic.Conditions.OrderBy(c => c.ConditionOrder).ToList();
            if (conditions.Count == 0)
                errors.Add(logic.Name + ": " + _T("the logic has no condition"));
            if (conditions.Sum(c => c.NumOpenParenthesis) != conditions.Sum(c => c.NumCloseParenthesis))
                errors.Add(logic.Name + ": " + _T("the parentheses do not match"));
            string text = "";
            for (int i = 0; i < conditions.Count; i++)
            {
                uxDtoCondition c = conditions[i];
                string op;
                if (!m_operators.TryGetValue(c.Operator ?? "", out op) || string.IsNullOrWhiteSpace(c.LeftOperand) || string.IsNullOrWhiteSpace(c.RightOperand))
                    errors.Add(logic.Name + ": " + _T("condition") + " " + (i + 1) + " " + _T("is not complete"));
                text += new string('(', c.NumOpenParenthesis) + c.LeftOperand?.Trim() + " " + op + " " + c.RightOperand?.Trim() + new string(')', c.NumCloseParenthesis);
                if (i < conditions.Count - 1)
                    text += string.Equals(c.NextOperation, "OR", StringComparison.OrdinalIgnoreCase) ? " || " : " && ";
            }
            return text;
        }

        /// <summary>
        /// The value, else the default value; an error when both are blank.
        /// </summary>
        private string ValueOf(uxDtoVariable variable, string owner, List<string> errors)
        {
            string value = string.IsNullOrWhiteSpace(variable.Value) ? variable.DefaultValue : variable.Value;
            if (string.IsNullOrWhiteSpace(value))
                errors.Add(owner + ": " + variable.Name + " " + _T("has no value"));
            return value?.Trim();
        }

        /// <summary>
        /// An enabled offset: Action "*" (a parameter in points) gives "value * Point", else the
        /// offset value is added, or subtracted when Action holds "-", times or over Point when
        /// Point starts with "*" or "/".
        /// </summary>
        private static string WithOffset(string value, uxDtoOffset offset)
        {
            if (offset == null || !offset.bOffsetEnabled)
                return value;
            if (offset.Action == "*")
                return value + " * Point";
            string term = string.IsNullOrWhiteSpace(offset.OffsetValue) ? "0" : offset.OffsetValue.Trim();
            if (offset.Point != null && offset.Point.StartsWith("*"))
                term += " * Point";
            else if (offset.Point != null && offset.Point.StartsWith("/"))
                term += " / Point";
            return value + ((offset.Action ?? "").Contains("-") ? " - " : " + ") + term;
        }

        private string Identifier(string name, List<string> errors)
        {
            if (!m_identifier.IsMatch(name ?? ""))
                errors.Add("\"" + name + "\" " + _T("is not a valid MQL name"));
            return name;
        }

        private static List<string> Lines(string text)
        {
            return text.Replace("\r\n", "\n").Split('\n').Select(l => l.TrimEnd()).ToList();
        }
    }
}
