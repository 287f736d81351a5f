using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using PlatformInterface;
using UxDto;

namespace Platform
{
    /// <summary>
    /// The data layer. Systems are JSON files in the data folder (systems/&lt;guid&gt;.json), as are
    /// the saved option values, the chosen language and the user lists. The function library,
    /// menus, enumerations, options, languages and welcome page ship as JSON in the Data folder
    /// beside the program.
    /// </summary>
    public partial class PlatformService : IPlatformService
    {
        // Elements keep their concrete type ("$type") in the files; only UxDto types are accepted.
        private static readonly JsonSerializerSettings m_json = new JsonSerializerSettings
        {
            TypeNameHandling = TypeNameHandling.Auto,
            SerializationBinder = new DtoBinder(),
            Formatting = Formatting.Indented
        };
        private static readonly char[] m_badNameChars = "<>:\"/\\|?*".ToCharArray();

        private readonly string m_dataDir;
        private readonly List<uxDtoOption> m_options;
        private readonly Dictionary<string, string> m_optionValues;
        private readonly List<LanguageData> m_languages;
        private readonly WelcomeData m_welcome;
        private string m_language;

        /// <summary>
        /// The data folder is UI_DATA_DIR when set, else &lt;ApplicationData&gt;/UI/database.
        /// </summary>
        public PlatformService()
        {
            m_dataDir = Environment.GetEnvironmentVariable("UI_DATA_DIR");
            if (string.IsNullOrEmpty(m_dataDir))
                m_dataDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "UI", "database");
            Directory.CreateDirectory(Path.Combine(m_dataDir, "systems"));

            LibraryFunctions = ReadShipped<List<uxDtoFunction>>("functions.json");
            m_treeMenus = ReadShipped<List<uxDtoTreeViewMenu>>("treemenus.json");
            m_enumerations = ReadShipped<List<Enumeration>>("enumerations.json");
            m_userEnumerations = ReadData<List<Enumeration>>("enumerations.json") ?? new List<Enumeration>();
            m_options = ReadShipped<List<uxDtoOption>>("options.json");
            m_optionValues = ReadData<Dictionary<string, string>>("options.json") ?? new Dictionary<string, string>();
            m_languages = ReadShipped<List<LanguageData>>("languages.json");
            m_welcome = ReadShipped<WelcomeData>("welcome.json");
            string language = Path.Combine(m_dataDir, "language.txt");
            m_language = File.Exists(language) ? File.ReadAllText(language).Trim() : "en";
        }

        /// <summary>
        /// The open system, null when none.
        /// </summary>
        public SystemData CurrentSystem { get; private set; }

        /// <summary>
        /// The chosen UI language code; setting it saves it and _T follows it.
        /// </summary>
        public string Language
        {
            get { return m_language; }
            set
            {
                m_language = value;
                File.WriteAllText(Path.Combine(m_dataDir, "language.txt"), value);
            }
        }

        public string GetDataDirectory()
        {
            return m_dataDir;
        }

        #region Translation

        public string _T(string text)
        {
            return _T(text, m_language);
        }

        public string _T(string text, string lang)
        {
            string translated = null;
            m_languages.FirstOrDefault(l => l.Lang == lang)?.Translations.TryGetValue(text ?? "", out translated);
            return translated ?? text;
        }

        public List<uxDtoLanguage> LanguageGetAll()
        {
            return m_languages.OrderBy(l => l.DisplayOrder)
                .Select(l => new uxDtoLanguage { Name = l.Name, Lang = l.Lang, Icon = l.Icon, DisplayOrder = l.DisplayOrder }).ToList();
        }

        #endregion

        #region Options

        /// <summary>
        /// Copies of the shipped options carrying their saved values.
        /// </summary>
        public List<uxDtoOption> OptionsGetAll()
        {
            return m_options.Select(o =>
            {
                uxDtoOption copy = Clone(o, null);
                copy.Value = GetOptionValue(o.Name) ?? "";
                return copy;
            }).ToList();
        }

        public void OptionsSave(IEnumerable<uxDtoOption> options)
        {
            foreach (uxDtoOption o in options)
            {
                m_optionValues[o.Name] = o.Value ?? "";
            }
            WriteData("options.json", m_optionValues);
        }

        /// <summary>
        /// The saved value, else the shipped one; null for an unknown option.
        /// </summary>
        public string GetOptionValue(string name)
        {
            string value;
            if (m_optionValues.TryGetValue(name, out value))
                return value;
            return m_options.FirstOrDefault(o => o.Name == name)?.Value;
        }

        public string GetPlatform()
        {
            return GetOptionValue("Platform") == "MT5" ? "MT5" : "MT4";
        }

        public string GetPlatformTextExtension()
        {
            return GetPlatform() == "MT5" ? "mq5" : "mq4";
        }

        #endregion

        #region Systems

        public SystemData OpenSystem(string guid)
        {
            SystemData system = ReadSystem(guid);
            if (system != null)
                CurrentSystem = system;
            return system;
        }

        /// <summary>
        /// A new saved system holding one Start element; it becomes the open system.
        /// </summary>
        public SystemData CreateSystem(string name)
        {
            string guid = NewGuid();
            CurrentSystem = new SystemData();
            CurrentSystem.System = new uxDtoFunction { Type = "system", Name = name.Trim(), ElementGuid = guid, SystemGuid = guid, ToolTip = "" };
            CurrentSystem.Elements.Add(new uxDtoElement("start") { Name = "Start", ElementGuid = NewGuid(), SystemGuid = guid });
            SaveSystem();
            return CurrentSystem;
        }

        public void CloseSystem()
        {
            CurrentSystem = null;
        }

        public void SaveSystem()
        {
            CurrentSystem.System.TimeStamp = DateTime.Now;
            WriteSystem(CurrentSystem);
        }

        /// <summary>
        /// Newest first.
        /// </summary>
        public List<uxDtoFunction> GetLatestSystem(int count)
        {
            return AllSystems().Select(s => s.System).OrderByDescending(s => s.TimeStamp).Take(count)
                .Select(s => { s.ToolTip = s.ToolTip ?? ""; return s; }).ToList();
        }

        /// <summary>
        /// 0 when the system's file was deleted, 1 when there is none.
        /// </summary>
        public int DeleteSystem(string guid)
        {
            if (string.IsNullOrEmpty(guid) || !File.Exists(SystemPath(guid)))
                return 1;
            File.Delete(SystemPath(guid));
            if (CurrentSystem != null && CurrentSystem.System.ElementGuid == guid)
                CurrentSystem = null;
            return 0;
        }

        /// <summary>
        /// Imports a system file. It keeps its guid unless a stored system has it, and its name
        /// unless that is taken (then it gets the next free "name1", "name2" ...).
        /// </summary>
        public void LoadJsonFile(string fileName, bool overwrite)
        {
            SystemData system = JsonConvert.DeserializeObject<SystemData>(File.ReadAllText(fileName), m_json);
            string guid = system.System.ElementGuid;
            Guid parsed;
            if (!Guid.TryParse(guid, out parsed) || File.Exists(SystemPath(guid)))
                guid = NewGuid();
            system.System.ElementGuid = guid;
            foreach (uxDtoElement element in system.Elements.Concat(system.System.Parameters).Concat(new[] { system.System }))
            {
                element.SystemGuid = guid;
            }
            List<string> names = SystemNames();
            if (names.Contains(system.System.Name, StringComparer.OrdinalIgnoreCase))
                system.System.Name = NextName(system.System.Name, names);
            system.System.TimeStamp = DateTime.Now;
            WriteSystem(system);
        }

        /// <summary>
        /// "system" gives the first unused "system1", "system2" ... among the stored systems; any
        /// other prefix the same among the open system's inputs and elements.
        /// </summary>
        public string GetNextName(string prefix)
        {
            if (prefix.Equals("system", StringComparison.OrdinalIgnoreCase))
                return NextName(prefix, SystemNames());
            List<string> names = new List<string>();
            if (CurrentSystem != null)
                names.AddRange(CurrentSystem.System.Parameters.Select(p => p.Name).Concat(CurrentSystem.Elements.Select(e => e.Name)));
            return NextName(prefix, names);
        }

        /// <summary>
        /// "" when valid. The system name box ("m_textbox" of the New System dialog and the wizard)
        /// must hold a legal, unused file name; a dialog that turns DoValidation off (Choose) is
        /// never refused; other text boxes must not be blank.
        /// </summary>
        public string Validate(Control control, string text)
        {
            UI.Forms.form_ConfigureBase form = control.FindForm() as UI.Forms.form_ConfigureBase;
            if (form != null && !form.DoValidation)
                return "";
            if (control.Name == "m_textbox")
            {
                string name = (text ?? "").Trim();
                if (name == "")
                    return _T("The name can not be empty");
                if (name.IndexOfAny(m_badNameChars) >= 0 || name.Any(char.IsControl) || name.EndsWith("."))
                    return _T("The name is not a legal file name");
                if (SystemNames().Contains(name, StringComparer.OrdinalIgnoreCase))
                    return _T("A system with this name already exists");
                return "";
            }
            if (control is TextBox && string.IsNullOrWhiteSpace(text))
                return _T("Can not be empty or blank");
            return "";
        }

        /// <summary>
        /// A deep copy; an element copy gets the given guid, or a fresh one when none is given.
        /// </summary>
        public T Clone<T>(T source, string guid)
        {
            T copy = JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(source, typeof(T), m_json), m_json);
            uxDtoElement element = copy as uxDtoElement;
            if (element != null)
                element.ElementGuid = string.IsNullOrEmpty(guid) ? NewGuid() : guid;
            return copy;
        }

        private string SystemPath(string guid)
        {
            return Path.Combine(m_dataDir, "systems", guid + ".json");
        }

        private SystemData ReadSystem(string guid)
        {
            if (string.IsNullOrEmpty(guid) || !File.Exists(SystemPath(guid)))
                return null;
            return JsonConvert.DeserializeObject<SystemData>(File.ReadAllText(SystemPath(guid)), m_json);
        }

        private void WriteSystem(SystemData system)
        {
            File.WriteAllText(SystemPath(system.System.ElementGuid), JsonConvert.SerializeObject(system, m_json));
        }

        private List<SystemData> AllSystems()
        {
            return Directory.GetFiles(Path.Combine(m_dataDir, "systems"), "*.json")
                .Select(f => JsonConvert.DeserializeObject<SystemData>(File.ReadAllText(f), m_json)).ToList();
        }

        private List<string> SystemNames()
        {
            return AllSystems().Select(s => s.System.Name).ToList();
        }

        private static string NextName(string prefix, IEnumerable<string> taken)
        {
            HashSet<string> names = new HashSet<string>(taken.Where(n => n != null), StringComparer.OrdinalIgnoreCase);
            int i = 1;
            while (names.Contains(prefix + i)) i++;
            return prefix + i;
        }

        private static string NewGuid()
        {
            return Guid.NewGuid().ToString();
        }

        #endregion

        #region Welcome page

        public List<uxDtoWelcomeIcon> GetWelcomeIcons()
        {
            return m_welcome.Icons;
        }

        public List<uxDtoHowTo> GetHowTos()
        {
            return m_welcome.HowTos;
        }

        /// <summary>
        /// Opens the link with the system's browser (xdg-open on Linux).
        /// </summary>
        public void OpenWebPage(string url)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", url);
            else
                Process.Start(url);
        }

        #endregion

        #region Files

        private T ReadShipped<T>(string name)
        {
            return JsonConvert.DeserializeObject<T>(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", name)), m_json);
        }

        private T ReadData<T>(string name) where T : class
        {
            string path = Path.Combine(m_dataDir, name);
            return File.Exists(path) ? JsonConvert.DeserializeObject<T>(File.ReadAllText(path), m_json) : null;
        }

        private void WriteData(string name, object data)
        {
            File.WriteAllText(Path.Combine(m_dataDir, name), JsonConvert.SerializeObject(data, m_json));
        }

        /// <summary>
        /// Lets "$type" name only the program's data classes.
        /// </summary>
        private class DtoBinder : DefaultSerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (!typeName.StartsWith("UxDto."))
                    throw new JsonSerializationException("Type not allowed: " + typeName);
                return base.BindToType(assemblyName, typeName);
            }
        }

        private class LanguageData : uxDtoLanguage
        {
            public Dictionary<string, string> Translations { get; set; } = new Dictionary<string, string>();
        }

        private class WelcomeData
        {
            public List<uxDtoWelcomeIcon> Icons { get; set; }
            public List<uxDtoHowTo> HowTos { get; set; }
        }

        #endregion
    }
}
