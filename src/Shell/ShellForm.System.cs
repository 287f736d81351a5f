using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Nevron.UI.WinForm.Controls;
using Platform;
using UI.Forms;
using UxDto;

namespace Shell
{
    /// <summary>
    /// The open system: its page, its elements and their dialogs, inputs, build and the script
    /// interpreter.
    /// </summary>
    public partial class ShellForm
    {
        NUIDocument m_systemDoc;
        ListBox m_elements;

        SystemData OpenSystem { get { return m_platform.CurrentSystem; } }

        public string SelectedSystemGuid
        {
            get { return OpenSystem == null ? "" : OpenSystem.System.ElementGuid; }
        }

        public string SelectedSystemName
        {
            get { return OpenSystem == null ? "" : OpenSystem.System.Name; }
        }

        public void LoadSystem(string systemGuid)
        {
            if (m_platform.OpenSystem(systemGuid) == null)
                Log("Error", systemGuid, _T("System not found"));
            else
                ShowSystem();
        }

        /// <summary>
        /// Creates and opens a new system; the callers pass null for system.
        /// </summary>
        public void LoadSystem(string name, uxDtoFunction system)
        {
            m_platform.CreateSystem(name);
            ShowSystem();
        }

        public void CloseSystem(bool noPrompt)
        {
            if (m_systemDoc != null)
                CloseDocument(m_systemDoc);
            m_systemDoc = null;
            m_platform.CloseSystem();
            ShowDocument(Welcome);
        }

        public void RemoveSystem(string name, string guid)
        {
            if (guid == SelectedSystemGuid)
                CloseSystem(true);
            if (m_platform.DeleteSystem(guid) == 0)
                Log(_T("System deleted") + ": " + name);
            else
                Log("Error", name, _T("System not deleted from database"));
        }

        /// <summary>
        /// The page of the open system: its elements in order.
        /// </summary>
        void ShowSystem()
        {
            if (m_systemDoc == null)
            {
                m_elements = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
                m_elements.DoubleClick += (s, e) => { if (m_elements.SelectedIndex >= 0) EditElement(m_elements.SelectedIndex, null); };
                m_systemDoc = new NUIDocument("", 1) { Tag = "system", Client = m_elements };
                m_dockManager.DocumentManager.AddDocument(m_systemDoc);
            }
            m_systemDoc.Text = _T("System") + ": " + OpenSystem.System.Name;
            int selected = m_elements.SelectedIndex;
            m_elements.Items.Clear();
            int i = 1;
            foreach (uxDtoElement element in OpenSystem.Elements)
                m_elements.Items.Add(i++ + ". " + _T(element.Type) + ": " + element.Name);
            m_elements.SelectedIndex = Math.Min(selected, m_elements.Items.Count - 1);
            ShowDocument(m_systemDoc);
        }

        void Tree_DoubleClick(object sender, EventArgs e)
        {
            NTreeNode node = m_tree.SelectedNode as NTreeNode;
            if (node == null || node.Tag == null)
                return;
            if (OpenSystem == null)
            {
                Log(_T("Open a system first"));
                return;
            }
            string[] path = node.Tag.ToString().Split(':');
            EditElement(-1, m_platform.NewElement(path[path.Length - 1]));
        }

        /// <summary>
        /// Opens the dialog of the element at index, or of a new element to append (index -1), on
        /// a copy; OK, or "Save" under Done that keeps the dialog open, puts the copy in the
        /// system and saves the system. A stored element keeps what the dialog wrote into it
        /// whichever button closes it (e.g. form_ParmAdvanced's OK); a new one is added on OK.
        /// </summary>
        void EditElement(int index, uxDtoElement newElement)
        {
            uxDtoElement element = newElement ?? m_platform.Clone(OpenSystem.Elements[index], OpenSystem.Elements[index].ElementGuid);
            bool isNew = newElement != null;
            form_ConfigureBase f;
            switch (element.Type)
            {
                case "start":
                    f = new form_ConfigureStart(this, m_platform, element);
                    break;
                case "function":
                    f = new form_ConfigureFunction(this, m_platform, (uxDtoFunction)element, isNew, m_platform.GetOptionValue("Admin").ToLower() == "true");
                    break;
                case "logic":
                    f = new form_ConfigureLogic(this, m_platform, element, isNew);
                    break;
                case "loop":
                    f = new form_ConfigureLoop(this, m_platform, (uxDtoLoop)element, isNew);
                    break;
                default:
                    f = new form_ConfigureVariable(this, m_platform, (uxDtoVariable)element, !isNew);
                    break;
            }
            // "Save" sets OK and cancels the close.
            f.FormClosing += (s, e) => { if (e.Cancel && f.DialogResult == DialogResult.OK) index = PutElement(f, index); };
            if (f.ShowDialog(this) == DialogResult.OK || index >= 0)
                PutElement(f, index);
            f.Dispose();
        }

        /// <summary>
        /// Puts a copy of the dialog's element at index, or appends it when index is -1, saves the
        /// system and returns the element's index.
        /// </summary>
        int PutElement(form_ConfigureBase f, int index)
        {
            if (f is form_ConfigureStart && f.DialogResult == DialogResult.OK)
                m_platform.OptionsSave(((form_ConfigureStart)f).OptionControls.Select(c => c.Option));
            uxDtoElement element = m_platform.Clone(f.ExtensionData, f.ExtensionData.ElementGuid);
            if (index < 0)
                OpenSystem.Elements.Add(element);
            else
                OpenSystem.Elements[index] = element;
            m_platform.SaveSystem();
            ShowSystem();
            return OpenSystem.Elements.IndexOf(element);
        }

        /// <summary>
        /// "Link number": moves the selected element to the position typed.
        /// </summary>
        void MoveElement()
        {
            if (m_systemDoc == null || m_elements.SelectedIndex < 0)
                return;
            int index = m_elements.SelectedIndex;
            var f = new form_link(this, m_platform, (index + 1).ToString());
            int position;
            if (f.ShowDialog(this) == DialogResult.OK && int.TryParse(f.Number, out position))
            {
                uxDtoElement element = OpenSystem.Elements[index];
                OpenSystem.Elements.RemoveAt(index);
                position = Math.Max(1, Math.Min(position, OpenSystem.Elements.Count + 1));
                OpenSystem.Elements.Insert(position - 1, element);
                m_platform.SaveSystem();
                ShowSystem();
                m_elements.SelectedIndex = position - 1;
            }
            f.Dispose();
        }

        /// <summary>
        /// The Input Manager edits a copy of the inputs; on OK the deleted ones go and the rest
        /// are saved.
        /// </summary>
        void EditInputs()
        {
            if (OpenSystem == null)
                return;
            List<uxDtoVariable> inputs = m_platform.Clone(OpenSystem.System.Parameters, null);
            var f = new form_ManagerInput(this, m_platform, OpenSystem.System, new uxDtoManager { ManagerTypeType = "Input" }, inputs);
            if (f.ShowDialog(this) == DialogResult.OK)
            {
                OpenSystem.System.Parameters = inputs.Where(p => !p.DeleteFromModel).ToList();
                m_platform.SaveSystem();
            }
            f.Dispose();
        }

        void Build()
        {
            if (OpenSystem == null)
                return;
            int logged = m_errors.Items.Count;
            string fileName = "";
            int errors = m_platform.StartBuild(this, ref fileName, false);
            string messages = string.Join(Environment.NewLine, m_errors.Items.Cast<ListViewItem>().Skip(logged).Select(i => i.SubItems[2].Text));
            if (errors > 0)
                FocusErrorAndWarnings();
            else
                Log(_T("Build") + ": " + fileName);
            var f = new form_BuildStatus(this, m_platform, SelectedSystemName, errors == 0, OpenSystem.System.BuildNumber.ToString(), messages);
            f.ShowDialog(this);
            f.Dispose();
        }

        /// <summary>
        /// Runs a script, one command a line (README): "system NAME" creates and opens a new
        /// system, "add ITEM" appends a library function or a logic, loop or variable element.
        /// Blank lines and lines starting with '#' are skipped. A wrong line is logged and stops
        /// the run with false. A test starts with no system open, so what the functional tests
        /// delete after it is never the user's system.
        /// </summary>
        public bool Interpreter(string[] commands, bool test)
        {
            if (test)
                CloseSystem(true);
            int number = 0;
            foreach (string raw in commands)
            {
                number++;
                string line = raw.Trim();
                if (line == "" || line.StartsWith("#"))
                    continue;
                int space = line.IndexOf(' ');
                string command = space < 0 ? line.ToLower() : line.Substring(0, space).ToLower();
                string argument = space < 0 ? "" : line.Substring(space + 1).Trim();
                string error = null;
                if (command == "system")
                {
                    error = m_platform.Validate(new TextBox { Name = "m_textbox" }, argument);
                    if (error == "")
                        LoadSystem(argument, null);
                }
                else if (command == "add" && OpenSystem != null)
                {
                    uxDtoElement element = m_platform.NewElement(argument);
                    if (element == null)
                        error = _T("Unknown item");
                    else
                    {
                        OpenSystem.Elements.Add(element);
                        m_platform.SaveSystem();
                        ShowSystem();
                    }
                }
                else
                    error = _T("Unknown command");
                if (!string.IsNullOrEmpty(error))
                {
                    Log("Error", _T("Line") + " " + number, error + ": " + line);
                    return false;
                }
            }
            return true;
        }
    }
}
