using System;
using System.Collections;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Nevron.UI.WinForm.Controls;

namespace ShellInterface
{
    public interface IShellService
    {
        string SelectedSystemGuid { get; }
        string SelectedSystemName { get; }
        ImageList FlagImageList { get; }
        Image Refresh { get; }
        ResourceManager ResourceManager { get; }

        void Log(Exception ex);
        void Log(string message);
        // type is "TestFail" or "TestSuccess", source the test file or folder.
        void Log(string type, string source, string message);
        void PinOutput(bool pinned);
        void FocusErrorAndWarnings();

        ShellImage Get(string name);
        ImageList Get(string[] names);
        Icon GetIcon(string name);

        // Opens the stored system with this guid.
        void LoadSystem(string systemGuid);
        // Creates and opens a new system named name; the callers pass null for system.
        void LoadSystem(string name, UxDto.uxDtoFunction system);
        void RemoveSystem(string name, string guid);
        void CloseSystem(bool noPrompt);
        bool Interpreter(string[] commands, bool test);

        void ShowHelp(string topic);
        AiResponse AiPromptRequest(AiRequest request);
        NTreeNode GetParentNode(string imageName, ArrayList menuPath, ref NTreeViewEx treeView);
        bool ExtensionExists(string name);
        T GetExtension<T>(string name);
    }
}
