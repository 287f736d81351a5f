using System.Collections.Generic;
using System.Windows.Forms;
using ShellInterface;
using UxDto;

namespace PlatformInterface
{
    public interface IPlatformService
    {
        // Translation: the text itself where there is none.
        string _T(string text);
        string _T(string text, string lang);
        List<uxDtoLanguage> LanguageGetAll();

        // Options
        List<uxDtoOption> OptionsGetAll();
        string GetOptionValue(string name);
        void OptionsSave(IEnumerable<uxDtoOption> options);
        string GetPlatform();
        string GetPlatformTextExtension();
        string GetDataDirectory();

        // Systems
        List<uxDtoFunction> GetLatestSystem(int count);
        string GetNextName(string prefix);
        // "" when valid, else the error message.
        string Validate(Control control, string text);
        int DeleteSystem(string guid);
        void LoadJsonFile(string fileName, bool overwrite);
        // Builds the open system into fileName; returns the number of errors.
        int StartBuild(IShellService shellService, ref string fileName, bool test);
        T Clone<T>(T source, string guid);

        // Choose lists and enumerations
        uxDtoLists GetAllChooseLists(string systemGuid);
        uxDtoLists GetChooseLists(string elementGuid, string filter);
        List<string> GetEnumerationByName(string name);
        // "user", "none" or the kind of a built-in list.
        string GetEnumerationType(string name);
        List<uxDtoChooseItem> GetAllEnumerations(bool userOnly);
        void Save(IEnumerable<uxDtoChooseItem> enumeration);
        List<string> GetParameterAutoComplete(string enumName, string functionName, string parameterName, string dataType);
        string DefaultValue(string dataType);

        // Function library
        string[] ParameterCategories { get; }
        List<uxDtoTreeViewMenu> GetTreeViewMenus();
        bool AllowMqlEdit(uxDtoFunction function, bool admin);
        string GetCodePrototype(uxDtoFunction function);
        void ParseFunctionPrototypeFromCode(ref uxDtoFunction function);
        void SetDisplayInfo(ref uxDtoElement element, string systemName, string treeName, string menuPath, int iconIndex);

        // Welcome page
        List<uxDtoWelcomeIcon> GetWelcomeIcons();
        List<uxDtoHowTo> GetHowTos();
        void OpenWebPage(string url);
    }
}
