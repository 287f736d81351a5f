// Stand-in for the outside AI service the shell hands prompts to: it answers from the prompt alone,
// with a commented MQL function skeleton, or with an HTML note when asked to describe code.
using System.Linq;
using System.Text.RegularExpressions;

namespace Ai
{
    public static class AiService
    {
        const string DescribePrefix = "format this response as html. describe what this mql code does and why: ";

        public static string Answer(string prompt)
        {
            if (prompt.StartsWith(DescribePrefix))
            {
                var functions = Regex.Matches(prompt, @"\b\w+\s+(\w+)\s*\(").Cast<Match>().Select(m => m.Groups[1].Value);
                return "<p>This code defines " + (functions.Any() ? string.Join(", ", functions) : "no function") + ".</p>";
            }
            // The prompt goes on one line, whatever its line breaks.
            string line = Regex.Replace(prompt.Trim(), @"\s*[\r\n]+\s*", " ");
            var words = Regex.Matches(prompt, "[A-Za-z0-9]+").Cast<Match>().Take(6)
                .Select(m => char.ToUpper(m.Value[0]) + m.Value.Substring(1).ToLower());
            string name = words.Any() ? string.Concat(words) : "Function";
            if (char.IsDigit(name[0])) name = "Fn" + name;
            return "// " + line + "\ndouble " + name + "()\n{\n   // TODO: " + line + "\n   return 0;\n}\n";
        }
    }
}
