using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UxDto;

namespace Platform
{
    /// <summary>
    /// Function library, elements, enumerations and choose lists.
    /// </summary>
    public partial class PlatformService
    {
        // An MQL function header: return type, name, parameters, then ';' (a bare prototype) or '{'.
        private static readonly Regex m_prototype = new Regex(
            @"^\s*(void|int|double|string|bool|datetime|color|long|ulong|uint|short|ushort|char|uchar|float)\s+(\w+)\s*\(([^)]*)\)\s*(;|\{|$)",
            RegexOptions.Multiline);

        private readonly List<uxDtoTreeViewMenu> m_treeMenus;
        private readonly List<Enumeration> m_enumerations;
        private readonly List<Enumeration> m_userEnumerations;
        // The last element made by NewElement: its dialog asks for choose lists before it is saved.
        private uxDtoElement m_newElement;

        /// <summary>
        /// The shipped function library.
        /// </summary>
        public List<uxDtoFunction> LibraryFunctions { get; }

        public string[] ParameterCategories
        {
            get { return new[] { "parameter", "advanced" }; }
        }

        public List<uxDtoTreeViewMenu> GetTreeViewMenus()
        {
            return m_treeMenus;
        }

        /// <summary>
        /// A new "logic", "loop" or "variable" element, or else a copy of the library function of
        /// that name (null when there is none), with fresh guids and the open system's guid.
        /// </summary>
        public uxDtoElement NewElement(string kind)
        {
            string systemGuid = CurrentSystem?.System.ElementGuid;
            uxDtoElement element;
            switch (kind.ToLower())
            {
                case "logic":
                    element = new uxDtoElement("logic");
                    break;
                case "loop":
                    element = new uxDtoLoop { Type = "loop", Start = "0", Stop = "10", Increment = "1" };
                    break;
                case "variable":
                    element = new uxDtoVariable { Type = "variable", DataType = "double", VarType = "System", Value = "0" };
                    break;
                default:
                    uxDtoFunction library = LibraryFunctions.FirstOrDefault(f => f.Name.Equals(kind, StringComparison.OrdinalIgnoreCase));
                    if (library == null)
                        return null;
                    uxDtoFunction function = Clone(library, null);
                    foreach (uxDtoVariable p in function.Parameters)
                    {
                        p.ElementGuid = NewGuid();
                        p.SystemGuid = systemGuid;
                    }
                    m_newElement = function;
                    function.SystemGuid = systemGuid;
                    return function;
            }
            element.Name = GetNextName(char.ToUpper(kind[0]) + kind.Substring(1).ToLower());
            element.ElementGuid = NewGuid();
            element.SystemGuid = systemGuid;
            m_newElement = element;
            return element;
        }

        public bool AllowMqlEdit(uxDtoFunction function, bool admin)
        {
            return admin || function.FunctionTypeType == "function-mql";
        }

        /// <summary>
        /// "type name(type p1, type p2)" without ';'; the return type comes from the code's header
        /// ("int" when there is none).
        /// </summary>
        public string GetCodePrototype(uxDtoFunction function)
        {
            Match m = m_prototype.Match(function.Code ?? "");
            string name = string.IsNullOrWhiteSpace(function.LibraryFunctionName) ? function.Name : function.LibraryFunctionName;
            return (m.Success ? m.Groups[1].Value : "int") + " " + name + "("
                + string.Join(", ", function.Parameters.OrderBy(p => p.DisplayOrder).Select(p => p.DataType + " " + p.Name)) + ")";
        }

        /// <summary>
        /// Reads the first function header of Code: LibraryFunctionName (and Name when blank) and
        /// the parameters in order, keeping the parameters of the same name. A header ending in ';'
        /// makes it a platform function. Snippets and code without a header are left alone.
        /// </summary>
        public void ParseFunctionPrototypeFromCode(ref uxDtoFunction function)
        {
            Match m = m_prototype.Match(function.Code ?? "");
            if (function.CodeType == "native-snippet" || !m.Success)
                return;
            List<uxDtoVariable> parameters = new List<uxDtoVariable>();
            foreach (string part in m.Groups[3].Value.Split(',').Select(s => s.Trim()).Where(s => s != "" && s != "void"))
            {
                string[] definition = part.Split('=');
                string[] words = definition[0].Replace("&", " ").Replace("[]", " ").Split((char[])null, StringSplitOptions.RemoveEmptyEntries)
                    .Where(w => w != "const").ToArray();
                if (words.Length < 2)
                    continue;
                string name = words[words.Length - 1];
                uxDtoVariable p = function.Parameters.FirstOrDefault(o => o.Name == name)
                    ?? new uxDtoVariable { Name = name, ParmCategory = "parameter", ElementGuid = NewGuid(), SystemGuid = function.SystemGuid };
                p.DataType = words[words.Length - 2];
                p.DisplayOrder = parameters.Count + 1;
                if (definition.Length > 1)
                    p.DefaultValue = definition[1].Trim();
                parameters.Add(p);
            }
            function.Parameters = parameters;
            function.LibraryFunctionName = m.Groups[2].Value;
            if (string.IsNullOrWhiteSpace(function.Name))
                function.Name = m.Groups[2].Value;
            function.FunctionTypeType = m.Groups[4].Value == ";" ? "function-platform" : "function-mql";
        }

        /// <summary>
        /// One display entry a segment of menuPath, numbered from 1; the last gets the icon.
        /// </summary>
        public void SetDisplayInfo(ref uxDtoElement element, string systemName, string treeName, string menuPath, int iconIndex)
        {
            string guid = element.ElementGuid;
            int i = 1;
            element.DisplayInfoes = menuPath.Split(':').Select(s => new uxDtoDisplayInfo
            {
                DisplayOrder = i++, ElementGuid = guid, TreeviewMenuPath = s, TreeviewName = treeName
            }).ToList();
            element.DisplayInfoes.Last().IconIndexMedium = iconIndex;
        }

        #region Enumerations

        /// <summary>
        /// The values of a list (user lists first), null when unknown.
        /// </summary>
        public List<string> GetEnumerationByName(string name)
        {
            return FindEnumeration(name)?.Values.ToList();
        }

        /// <summary>
        /// "user", "system" (shipped) or "none".
        /// </summary>
        public string GetEnumerationType(string name)
        {
            return FindEnumeration(name)?.Type ?? "none";
        }

        /// <summary>
        /// The names of all lists (or of the user lists only).
        /// </summary>
        public List<uxDtoChooseItem> GetAllEnumerations(bool userOnly)
        {
            return m_userEnumerations.Concat(userOnly ? new List<Enumeration>() : m_enumerations)
                .Select(e => new uxDtoChooseItem { Name = e.Name, Type = e.Type, Source = _T("List"), Tooltip = string.Join(", ", e.Values), ListName = _T("Lists") })
                .ToList();
        }

        /// <summary>
        /// Saves a user list: the items' Names are its values, their ListName its name.
        /// </summary>
        public void Save(IEnumerable<uxDtoChooseItem> enumeration)
        {
            foreach (var list in enumeration.Where(i => !string.IsNullOrEmpty(i.ListName)).GroupBy(i => i.ListName))
            {
                m_userEnumerations.RemoveAll(e => e.Name.Equals(list.Key, StringComparison.OrdinalIgnoreCase));
                m_userEnumerations.Add(new Enumeration { Name = list.Key, Type = "user", Values = list.Select(i => i.Name.Trim()).ToList() });
            }
            WriteData("enumerations.json", m_userEnumerations);
        }

        /// <summary>
        /// The list's values when enumName names one, else the library parameter's list, else
        /// "true"/"false" for a bool; null when there is nothing to offer.
        /// </summary>
        public List<string> GetParameterAutoComplete(string enumName, string functionName, string parameterName, string dataType)
        {
            if (!string.IsNullOrEmpty(enumName) && enumName.ToUpper() != "NONE")
                return GetEnumerationByName(enumName);
            string libraryEnum = LibraryFunctions.FirstOrDefault(f => f.Name == functionName)?.Parameters.FirstOrDefault(p => p.Name == parameterName)?.EnumName;
            if (!string.IsNullOrEmpty(libraryEnum))
                return GetEnumerationByName(libraryEnum);
            return dataType == "bool" ? new List<string> { "true", "false" } : null;
        }

        public string DefaultValue(string dataType)
        {
            switch (dataType)
            {
                case "int": case "datetime": return "0";
                case "double": return "0.0";
                case "string": return "\"\"";
                case "bool": return "false";
                case "color": return "clrNONE";
                default: return "";
            }
        }

        private Enumeration FindEnumeration(string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;
            return m_userEnumerations.Concat(m_enumerations).FirstOrDefault(e => e.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
        }

        private class Enumeration
        {
            public string Name { get; set; }
            public string Type { get; set; }
            public List<string> Values { get; set; } = new List<string>();
        }

        #endregion

        #region Choose lists

        /// <summary>
        /// The variables and inputs of the system, and the values of every list.
        /// </summary>
        public uxDtoLists GetAllChooseLists(string systemGuid)
        {
            SystemData system = CurrentSystem != null && CurrentSystem.System.ElementGuid == systemGuid ? CurrentSystem : ReadSystem(systemGuid);
            uxDtoLists lists = SystemChooseLists(system);
            lists.Add(m_userEnumerations.Concat(m_enumerations).SelectMany(e => e.Values.Select(v =>
                new uxDtoChooseItem { Name = v, Type = e.Type, Source = e.Name, Tooltip = e.Name, ListName = _T("Lists") })).ToList());
            return lists;
        }

        /// <summary>
        /// For a parameter of the open system (or of the element just made): the values of its
        /// list, then the system's variables and inputs.
        /// </summary>
        public uxDtoLists GetChooseLists(string elementGuid, string filter)
        {
            uxDtoLists lists = new uxDtoLists();
            List<uxDtoElement> elements = new List<uxDtoElement> { m_newElement };
            if (CurrentSystem != null)
                elements.AddRange(CurrentSystem.Elements.Concat(new[] { CurrentSystem.System }));
            uxDtoVariable parameter = elements.OfType<uxDtoFunction>().SelectMany(f => f.Parameters).FirstOrDefault(p => p.ElementGuid == elementGuid);
            List<string> values = GetEnumerationByName(parameter?.EnumName);
            if (values != null)
                lists.Add(values.Select(v => new uxDtoChooseItem { Name = v, Type = parameter.DataType, Source = parameter.EnumName, Tooltip = parameter.EnumName, ListName = parameter.EnumName }).ToList());
            lists.AddRange(SystemChooseLists(CurrentSystem));
            return lists;
        }

        private uxDtoLists SystemChooseLists(SystemData system)
        {
            uxDtoLists lists = new uxDtoLists();
            if (system == null)
                return lists;
            lists.Add(system.Elements.OfType<uxDtoVariable>().Select(v =>
                new uxDtoChooseItem { Name = v.Name, Type = v.DataType, Source = _T("Variable"), Tooltip = v.ToolTip, Guid = v.ElementGuid, ListName = _T("Variables") }).ToList());
            lists.Add(system.System.Parameters.Where(p => !p.DeleteFromModel).Select(p =>
                new uxDtoChooseItem { Name = p.Name, Type = p.DataType, Source = _T("Input"), Tooltip = p.ToolTip, Guid = p.ElementGuid, ListName = _T("Inputs") }).ToList());
            return lists;
        }

        #endregion
    }
}
