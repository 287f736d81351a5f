using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ShellInterface;
using PlatformInterface;
using UxDto;

namespace UI
{
    public static class UxUtil
    {

        public static string[] GetParameterCategories(IPlatformService platformService)
        {
            return platformService.ParameterCategories;
        }

        public static void RemoveSystem(IShellService shellService, IPlatformService platformService, string name, string guid)
        {
            shellService.RemoveSystem(name, guid);
        }

        public static void CreateNewSystem(IShellService shellService, IPlatformService platformService)
        {
            var f = new Forms.form_NewSystem(shellService, 
                platformService, platformService.GetNextName("system"), 275);
            // Only OK with a non-empty name loads anything; cancelling or leaving the name blank
            // keeps the current system.
            if (f.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(f.Value))
            {
                Cursor oldCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                shellService.LoadSystem(f.Value, null);
                Cursor.Current = oldCursor;
            }
            f.Dispose();
        }

        public static void OpenSystemPrompt(IShellService shellService, IPlatformService platformService)
        {
            var systemList = platformService.GetLatestSystem(10);
            // With a null or empty list the open dialog is skipped and the new-system flow runs
            // instead.
            if (systemList != null && systemList.Count > 0)
            {
                var f = new Forms.form_OpenSystem(shellService, platformService, systemList);
                if (f.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(f.SystemGuid))
                {
                    Cursor oldCursor = Cursor.Current;
                    Cursor.Current = Cursors.WaitCursor;
                    shellService.LoadSystem(f.SystemGuid);
                    Cursor.Current = oldCursor;
                }
                // Disposed whether the dialog returned OK or not.
                f.Dispose();
            }
            else
            {
                CreateNewSystem(shellService, platformService);
            }
        }

        public static bool ShowPoint(uxDtoVariable variable)
        {
            // Exact, case-sensitive match, so "Double" returns false.
            if (variable.DataType == "double")
            {
                return true;
            }
            return false;
        }

        public static uxDtoNVP GetNvp(uxDtoElement source, string name)
        {
            // First entry whose name matches exactly, or null when none does.
            return source.NVPs.Where(n => n.Name == name).FirstOrDefault(); ;
        }

        public static String GetNvpValue(uxDtoElement source, string name)
        {
            // A missing setting yields "" rather than null.
            uxDtoNVP nvp = GetNvp(source, name);
            if (nvp != null)
            {
                return nvp.Value;
            }
            return "";
        }

        public static void AddNvp(ref uxDtoFunction function, string name, string value)
        {
            // An existing entry is updated in place; otherwise a new one is tagged with the
            // element's guid. Either way the entry ends up last in NVPs because of the remove and
            // re-add. With duplicate names only the first is touched.
            uxDtoNVP nvp = GetNvp(function, name);
            if (nvp == null)
            {
                nvp = new uxDtoNVP() { Name = name, ElementGuid = function.ElementGuid };
            }
            nvp.Value = value;
            if (function.NVPs.Contains(nvp))
            {
                function.NVPs.Remove(nvp);
            }
            function.NVPs.Add(nvp);
        }
        public static void AddNvp(ref uxDtoVariable variable, string name, string value)
        {
            uxDtoNVP nvp = GetNvp(variable, name);
            if (nvp == null)
            {
                nvp = new uxDtoNVP() { Name = name, ElementGuid = variable.ElementGuid };
            }
            nvp.Value = value;
            if (variable.NVPs.Contains(nvp))
            {
                variable.NVPs.Remove(nvp);
            }
            variable.NVPs.Add(nvp);
        }

        /// <summary>
        /// Copy any specified type defined in the the shared DTO.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="type"></param>
        /// <returns></returns>
        public static T Clone<T>(IPlatformService platformService, T type, String guid = "")
        {
            return platformService.Clone<T>(type, guid);
        }

        public static void SetDisplayInfo(IShellService shellService, IPlatformService platformService, 
            ref uxDtoElement element, string systemName, string treeName, string menuPath, int iconIndex)
        {
            platformService.SetDisplayInfo(ref element, systemName, treeName, menuPath, iconIndex);
        }

        public static Controls.cOptionBase GetControlType(IShellService shellService, 
            IPlatformService platformService, uxDtoOption dtoOption)
        {
            // DataType is compared case-insensitively and must not be null. "prompt" and any
            // unknown type fall back to the string editor.
            if (dtoOption.DataType.ToLower() == "string")
                return new Controls.cOptionString(shellService, platformService, dtoOption);
            if (dtoOption.DataType.ToLower() == "bool")
                return new Controls.cOptionBool(shellService, platformService, dtoOption);
            if (dtoOption.DataType.ToLower() == "full-path-filename")
                return new Controls.cOptionFileName(shellService, platformService, dtoOption);
            if (dtoOption.DataType.ToLower() == "folder")
                return new Controls.cOptionFolder(shellService, platformService, dtoOption);
            if (dtoOption.DataType.ToLower() == "font")
                return new Controls.cOptionFont(shellService, platformService, dtoOption);
            if (dtoOption.DataType.ToLower() == "prompt")
            {
                return new Controls.cOptionString(shellService, platformService, dtoOption);
            }
            return new Controls.cOptionString(shellService, platformService, dtoOption);
        }


        /// <summary>
        /// Execute all test scripts found in a directory specified in the Custom Options.
        /// 
        /// Option is: FunctionalTestFolder
        /// 
        /// </summary>
        /// <param name="shellService"></param>
        /// <param name="platformService"></param>
        public static void ExecuteFunctionalTest(IShellService shellService, IPlatformService platformService)
        {
            string folder = platformService.GetOptionValue("FunctionalTestFolder");
            // An unset option returns silently without asking.
            if (string.IsNullOrEmpty(folder))
                return;
            if (MessageBox.Show($"Run all tests in {folder}?", "Run All Tests?", MessageBoxButtons.YesNo) == DialogResult.No)
                return;
            string fileName = "";
            // The platform gives the extension without the dot, so one is prepended, e.g. "txt"
            // becomes ".txt".
            var extension = "." + platformService.GetPlatformTextExtension();
            Cursor oldCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (Directory.Exists(folder))
                {
                    shellService.PinOutput(false);
                    // Only *.tst files directly in the folder are run, not those in subfolders.
                    // Each script is interpreted, built, and compared with a reference file named
                    // after the system in the same folder. A missing reference file skips the
                    // comparison, so the test can still pass.
                    foreach (string s in Directory.GetFiles(folder, "*.tst"))
                    {
                        var testResult = true;
                        shellService.Log("Executing " + s);
                        var lines = File.ReadAllLines(s);
                        if (!shellService.Interpreter(lines, true))
                        {
                            shellService.Log("TestFail", Path.GetFileName(s), "QS file error, drawing not created");
                            testResult = false;
                        }
                        else if (platformService.StartBuild(shellService, ref fileName, true) > 0)
                        {
                            shellService.Log("TestFail", Path.GetFileName(s), "MQL not generated");
                            testResult = false;
                        }
                        else
                        {
                            var path = Path.Combine(folder, shellService.SelectedSystemName + extension);
                            if (File.Exists(path))
                            {
                                var lastMql = File.ReadAllText(path);
                                var updatedMql = File.ReadAllText(fileName);
                                if (lastMql != updatedMql)
                                {
                                    shellService.Log("TestFail", Path.GetFileName(s), "MQL code not equal");
                                    testResult = false;
                                }
                            }
                        }
                        // Cleanup runs whatever the earlier outcome. The guid is read before
                        // CloseSystem so the system just tested is the one deleted.
                        var guid = shellService.SelectedSystemGuid;
                        shellService.CloseSystem(true);
                        if (platformService.DeleteSystem(guid) > 0)
                        {
                            shellService.Log("TestFail", Path.GetFileName(s), "System not deleted from database");
                            testResult = false;
                        }
                        if (testResult)
                        {
                            shellService.Log("TestSuccess", Path.GetFileName(s), "Text successful, no errors");
                        }
                    }
                }
            }
            catch (Exception exInterpreter)
            {
                // An exception stops all remaining scripts and is logged against the folder, not
                // the script.
                shellService.Log("TestFail", folder, "Exception thrown:" + exInterpreter.Message);
                shellService.Log(exInterpreter);
            }
            finally
            {
                // Runs after an exception too, so the cursor is restored and errors are shown.
                shellService.PinOutput(false);
                shellService.FocusErrorAndWarnings();
                Cursor.Current = oldCursor;
            }
        }
    }
}
