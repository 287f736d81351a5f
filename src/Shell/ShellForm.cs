using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using ExtensionInterfaces;
using Nevron.UI.WinForm.Controls;
using Nevron.UI.WinForm.Docking;
using Platform;
using ShellInterface;
using UI.Controls;
using UI.Forms;
using UxDto;

namespace Shell
{
    /// <summary>
    /// The main window: a menu, the Functions tree, the documents (the Welcome page and the open
    /// system) and the output pane with the log and the Errors and Warnings list.
    /// </summary>
    public partial class ShellForm : NForm, IShellService
    {
        PlatformService m_platform;
        NDockManager m_dockManager;
        NTreeViewEx m_tree = new NTreeViewEx();
        NGrouper m_functions = new NGrouper();
        TabControl m_output = new TabControl();
        TabPage m_outputPage = new TabPage();
        TabPage m_errorsPage = new TabPage();
        TextBox m_log = new TextBox();
        ListView m_errors = new ListView();
        MenuStrip m_menu = new MenuStrip();
        // Each menu command's context, the English text it translates and its menu item.
        List<Tuple<CommandContext, string, ToolStripItem>> m_commands = new List<Tuple<CommandContext, string, ToolStripItem>>();
        Dictionary<string, Func<cParameterBase>> m_extensions = new Dictionary<string, Func<cParameterBase>>();
        /// <summary>
        /// The one document DocumentClosing lets close; null otherwise.
        /// </summary>
        NUIDocument m_closing;

        public ShellForm(PlatformService platform)
        {
            m_platform = platform;
            Size = new Size(1100, 760);
            StartPosition = FormStartPosition.CenterScreen;
            Icon = GetIcon("platform");

            m_log.Multiline = true;
            m_log.ReadOnly = true;
            m_log.ScrollBars = ScrollBars.Both;
            m_log.Dock = DockStyle.Fill;
            m_outputPage.Controls.Add(m_log);
            m_errors.View = View.Details;
            m_errors.FullRowSelect = true;
            m_errors.Dock = DockStyle.Fill;
            // Columns are Type, Source and Message in that order; Build reads Message by index 2.
            m_errors.Columns.Add("", 90);
            m_errors.Columns.Add("", 200);
            m_errors.Columns.Add("", 600);
            m_errorsPage.Controls.Add(m_errors);
            m_output.TabPages.Add(m_outputPage);
            m_output.TabPages.Add(m_errorsPage);
            m_output.Dock = DockStyle.Bottom;
            m_output.Height = 170;
            Controls.Add(m_output);

            m_tree.Dock = DockStyle.Fill;
            m_tree.DoubleClick += Tree_DoubleClick;
            m_functions.Controls.Add(m_tree);
            m_functions.Dock = DockStyle.Left;
            m_functions.Width = 230;
            Controls.Add(m_functions);
            foreach (var menu in m_platform.GetTreeViewMenus())
            {
                // Paths with the same start share nodes; the full colon path goes in Tag for
                // Tree_DoubleClick.
                NTreeNode node = GetParentNode(menu.ImageName, new ArrayList(menu.MenuNames.Split(':')), ref m_tree);
                node.Tag = menu.MenuNames;
                node.TooltipInfo.CaptionText = menu.ToolTip;
            }

            // Menu texts are given in English and translated in UpdateTexts.
            ToolStripMenuItem file = AddMenu(null, "File", null);
            AddMenu(file, "New System", (s, e) => UI.UxUtil.CreateNewSystem(this, m_platform));
            AddMenu(file, "Open System", (s, e) => UI.UxUtil.OpenSystemPrompt(this, m_platform));
            AddMenu(file, "Close System", (s, e) => CloseSystem(false));
            ToolStripMenuItem system = AddMenu(null, "System", null);
            AddMenu(system, "Inputs", (s, e) => EditInputs());
            AddMenu(system, "Link number", (s, e) => MoveElement());
            AddMenu(system, "Build", (s, e) => Build());
            AddMenu(system, "Run Functional Tests", (s, e) => RunFunctionalTests());
            ToolStripMenuItem tools = AddMenu(null, "Tools", null);
            AddMenu(tools, "Settings", (s, e) => EditOptions());
            AddMenu(tools, "Language", (s, e) => ChooseLanguage());
            ToolStripMenuItem help = AddMenu(null, "Help", null);
            AddMenu(help, "Help", (s, e) => ShowHelp(""));
            m_menu.Dock = DockStyle.Top;
            Controls.Add(m_menu);
            MainMenuStrip = m_menu;

            m_dockManager = new NDockManager(null);
            m_dockManager.DocumentStyle.ImageList = Get(new[] { "welcome", "system" });
            m_dockManager.Form = this;
            // Every close is cancelled except that of m_closing, so documents close only through
            // CloseDocument.
            m_dockManager.DocumentManager.DocumentClosing += (s, e) => e.Cancel = e.Document != m_closing;

            // Runs after all menus are added, since it only translates the commands already in
            // m_commands.
            UpdateTexts();
        }

        ToolStripMenuItem AddMenu(ToolStripMenuItem parent, string text, EventHandler click)
        {
            var item = new ToolStripMenuItem();
            if (click != null)
                item.Click += click;
            if (parent == null)
                m_menu.Items.Add(item);
            else
                parent.DropDownItems.Add(item);
            var context = new CommandContext();
            context.Add(new NCommand());
            m_commands.Add(Tuple.Create(context, text, (ToolStripItem)item));
            return item;
        }

        /// <summary>
        /// Puts every text of the window in the chosen language and builds the Welcome page anew.
        /// </summary>
        void UpdateTexts()
        {
            foreach (var command in m_commands)
            {
                command.Item1.Properties.Text = _T(command.Item2);
                command.Item1.UpdateText();
                // The item takes the text back from the context's first command after UpdateText.
                command.Item3.Text = command.Item1.GetCommands()[0].Properties.Text;
            }
            Text = _T("Trading System Builder");
            m_functions.HeaderItem.Text = _T("Functions");
            m_outputPage.Text = _T("Output");
            m_errorsPage.Text = _T("Errors and Warnings");
            m_errors.Columns[0].Text = _T("Type");
            m_errors.Columns[1].Text = _T("Source");
            m_errors.Columns[2].Text = _T("Message");

            // Welcome finds the first document tagged "welcome", so the old page is closed before
            // a new one is made.
            if (Welcome != null)
                CloseDocument(Welcome);
            new cWelcome(this, m_platform, m_dockManager.DocumentManager, true);
            ShowDocument(Welcome);
            // m_systemDoc is non-null only while a system is open, which ShowSystem needs.
            if (m_systemDoc != null)
                ShowSystem();
        }

        string _T(string text)
        {
            return m_platform._T(text);
        }

        NUIDocument Welcome
        {
            // Equals on the literal gives false for a null or non-string Tag instead of throwing.
            get { return m_dockManager.DocumentManager.Documents.FirstOrDefault(d => "welcome".Equals(d.Tag)); }
        }

        void CloseDocument(NUIDocument document)
        {
            m_closing = document;
            // The DocumentClosing handler cancels every other document's close, so only this one
            // goes.
            m_dockManager.DocumentManager.CloseAllDocuments();
            // Reset so later closes are cancelled again.
            m_closing = null;
        }

        void ShowDocument(NUIDocument document)
        {
            m_dockManager.DocumentManager.ActiveDocument = document;
        }

        #region Output

        public void Log(Exception ex)
        {
            // Source may be null; the row then gets "".
            Log("Error", ex.Source ?? "", ex.Message);
            // The full trace goes only to the log text, not to the list.
            Log(ex.ToString());
        }

        public void Log(string message)
        {
            m_log.AppendText(message + Environment.NewLine);
        }

        public void Log(string type, string source, string message)
        {
            m_errors.Items.Add(new ListViewItem(new[] { type, source, message }));
            // Every listed entry is also written to the log.
            Log(type + ": " + source + ": " + message);
        }

        /// <summary>
        /// The output pane is always shown, so there is nothing to pin.
        /// </summary>
        public void PinOutput(bool pinned)
        {
        }

        public void FocusErrorAndWarnings()
        {
            m_output.SelectedTab = m_errorsPage;
        }

        #endregion

        #region Placeholder images (no art exists)

        static Bitmap Blank(int size = 16)
        {
            return new Bitmap(size, size);
        }

        static ImageList BlankList(int count)
        {
            var list = new ImageList();
            for (int i = 0; i < count; i++)
                list.Images.Add(Blank());
            return list;
        }

        public ShellImage Get(string name)
        {
            return new ShellImage(BlankList(1));
        }

        public ImageList Get(string[] names)
        {
            return BlankList(names.Length);
        }

        public Icon GetIcon(string name)
        {
            return Icon.FromHandle(Blank().GetHicon());
        }

        public ImageList FlagImageList
        {
            // One blank per language, as many as LanguageGetAll returns.
            get { return BlankList(m_platform.LanguageGetAll().Count); }
        }

        Image IShellService.Refresh
        {
            get { return Blank(64); }
        }

        public ResourceManager ResourceManager
        {
            get { return new PlaceholderResources(); }
        }

        /// <summary>
        /// Every resource is a blank picture: the promotion a bitmap, the rest icons.
        /// </summary>
        class PlaceholderResources : ResourceManager
        {
            public override object GetObject(string name)
            {
                if (name == "trial_offer")
                    return Blank(64);
                return Icon.FromHandle(Blank(32).GetHicon());
            }
        }

        #endregion

        public void ShowHelp(string topic)
        {
            // Without a browser to open it the page is logged, not a crash.
            try
            {
                // topic is appended to HelpUrl as it is; "" opens that address itself.
                m_platform.OpenWebPage(m_platform.GetOptionValue("HelpUrl") + topic);
            }
            catch (Exception ex)
            {
                Log(ex);
            }
        }

        public AiResponse AiPromptRequest(AiRequest request)
        {
            return new AiResponse { Code = Ai.AiService.Answer(request.Prompt) };
        }

        public NTreeNode GetParentNode(string imageName, ArrayList menuPath, ref NTreeViewEx treeView)
        {
            TreeNodeCollection nodes = treeView.Nodes;
            NTreeNode node = null;
            foreach (string name in menuPath)
            {
                // Matched by Text, first match wins, so an existing node is reused rather than
                // duplicated.
                node = nodes.OfType<NTreeNode>().FirstOrDefault(n => n.Text == name);
                if (node == null)
                {
                    node = new NTreeNode(name);
                    node.Image = Get(imageName);
                    nodes.Add(node);
                }
                nodes = node.Nodes;
            }
            // Null when menuPath is empty.
            return node;
        }

        /// <summary>
        /// Registers a parameter editor for the parameters of that name.
        /// </summary>
        public void AddExtension(string name, Func<cParameterBase> create)
        {
            // A second registration under the same name replaces the first.
            m_extensions[name] = create;
        }

        public bool ExtensionExists(string name)
        {
            return m_extensions.ContainsKey(name);
        }

        public T GetExtension<T>(string name)
        {
            // Throws KeyNotFoundException for an unregistered name, so check ExtensionExists
            // first; the created object must be a T or the cast throws.
            return (T)(object)m_extensions[name]();
        }

        /// <summary>
        /// Each test's system is deleted after closing it showed the Welcome page, so the page,
        /// shown again, lists the recent systems anew at the end.
        /// </summary>
        void RunFunctionalTests()
        {
            UI.UxUtil.ExecuteFunctionalTest(this, m_platform);
            ShowDocument(Welcome);
        }

        void EditOptions()
        {
            // Options of category "AI" are never offered here.
            var f = new form_Option(this, m_platform, m_platform.OptionsGetAll().Where(o => o.Category != "AI").ToList());
            if (f.ShowDialog(this) == DialogResult.OK)
                m_platform.OptionsSave(f.ChangedOptions);
            f.Dispose();
        }

        void ChooseLanguage()
        {
            var f = new form_Language(this, m_platform, m_platform.Language);
            if (f.ShowDialog(this) == DialogResult.OK)
            {
                m_platform.Language = f.Lang;
                // Redone after the language is set so every text is put in the new language.
                UpdateTexts();
            }
            f.Dispose();
        }
    }
}
