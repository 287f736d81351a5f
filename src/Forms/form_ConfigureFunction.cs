using Nevron.UI.WinForm.Controls;
using PlatformInterface;
using ShellInterface;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using UI.Controls;
using UxDto;
using ExtensionInterfaces;
using System.Linq;

namespace UI.Forms
{
    /// <summary>
    /// Dialog for one uxDtoFunction. It has one tab per parameter category, a Menu tab in admin
    /// mode and an MQL tab when the platform allows code editing. Unsaved changes are tracked per
    /// control.
    /// </summary>
    public class form_ConfigureFunction : form_ConfigureBase
    {
        private List<string> m_categories;

        /// <summary>
        /// Holds the controls whose value currently differs from the loaded one. The form is dirty
        /// exactly while this list is non-empty.
        /// </summary>
        private List<Control> m_dirtyList = new List<Control>();
        private List<cParameterBase> m_AllParmControls = new List<cParameterBase>();
        private uxDtoFunction m_function;
        bool m_admin;
        bool m_snippetOnly;

        private IContainer components;

        public form_ConfigureFunction(IShellService shellService, IPlatformService platformService, uxDtoFunction function, bool newElement, bool admin = false, bool snippetOnly = false)
            : base(shellService, platformService, function, newElement)
        {
            InitializeComponent();

            // Starts with the platform's categories. LoadParameters appends any category found
            // only on this function, and ReLoadFunction uses the list to recognise category tabs
            // by their Tag.
            m_categories = new List<string>(UxUtil.GetParameterCategories(platformService));

            
            m_function = function;
            m_admin = admin;
            m_snippetOnly = snippetOnly;
            this.Size = new Size(this.Size.Width, 525);

            this.m_dpBottom.SizeInfo.PrefferedSize = new System.Drawing.Size(this.m_dpBottom.SizeInfo.PrefferedSize.Width, 145);

            m_cButtons.Value.Enabled = !m_function.bReadOnly;

            // Parameter tabs must exist before the lookup below can select one.
            LoadParameters(admin);
            LoadExternalTabs();
            LoadTabs(admin);

            //switch to parameters page if parameters do exist
            if (!newElement && m_function.Parameters.Count > 0)
            {
                // Matches a category named "parameter" in any case, or the placeholder tab. Every
                // document needs a non-null Tag here, or ToString throws.
                NUIDocument doc = DockManager.DocumentManager.Documents.Where(d => d.Tag.ToString().ToLower() == "parameter").FirstOrDefault();
                if (doc != null)
                {
                    DockManager.DocumentManager.ActiveDocument = doc;
                }
            }

            m_cButtons.TextValue = m_function.Name;
            // Recording the loaded name as the last value means the name starts out unchanged.
            m_cButtons.LastValue = m_cButtons.TextValue;
            this.Text = this.Text.Replace("*", "");

            LoadData();

            if (admin)
            {
                // This replaces any note text that LoadData put in from the function's comment.
                Notes.NoteText = "Admin Help\r\nUse depends to define dependencies. First line:\r\n// depends fnOpenOrder"
                    + "\r\nNote: define a prototype ending with a semicolon (;) to set icon to platform function instead of mql:\r\n in iAlligator(double d);";
                // Takes focus away from the parameter tab chosen above.
                this.DockManager.DocumentManager.ActiveDocument = this.m_docNotes;
            }

            // Admins can edit read-only functions, but the title still shows READ ONLY.
            ReadOnly = (!m_admin && m_function.bReadOnly);
            if (m_function.bReadOnly)
            {
                this.Text = this.Text + _T("    READ ONLY");
            }

            // Change events are hooked only after all values are set, so the loading itself is not
            // reported as a change.
            LoadChangeEvents(this);
        }

        /// <summary>
        /// Builds the tabs. Categories appear in the order of their lowest-DisplayOrder parameter,
        /// because Distinct keeps first occurrences.
        /// </summary>
        void LoadParameters(bool admin)
        {
            m_AllParmControls.Clear();
            m_cfgControls.Clear();

            int order = 1;
            int totalHeight = 0;
            int categoryParms = 0;
            int maxParms = 0;
            int totalParms = 0;

            foreach (var category in m_function.Parameters.OrderBy(p => p.DisplayOrder).Select(p => p.ParmCategory).Distinct().ToList())
            {
                NUIDocument doc = null;
                cFunctionConfigure configure;

                // The image must be added immediately before the document, since the document
                // takes the last image index.
                this.DockManager.DocumentStyle.ImageList.Images.Add(ShellService.Get(category));
                doc = new NUIDocument(category, this.DockManager.DocumentStyle.ImageList.Images.Count - 1);

                configure = new cFunctionConfigure(this, m_function, category, ShellService, PlatformService, admin);
                m_AllParmControls.AddRange(configure.ParmControls);

                m_cfgControls.Add(configure);
                configure.Dock = DockStyle.Fill;

                // The running counter keeps keys distinct when categories share a DisplayOrder.
                // For example, DisplayOrder 10 for two categories gives keys "11" and "12".
                doc.Key = (configure.DisplayOrder + order++).ToString();
                doc.Tag = category;
                doc.Client = configure;

                this.DockManager.DocumentManager.AddDocument(doc);
                // Adding unknown categories here lets ReLoadFunction find their tabs later.
                if (!m_categories.Contains(category))
                    m_categories.Add(category);

                categoryParms = m_function.Parameters.Count(p => p.ParmCategory == category);
                if (categoryParms > maxParms)
                    maxParms = categoryParms;

                totalParms += categoryParms;
                totalHeight += configure.Size.Height;
            }

            //MQL functions only get a fixed extra height, otherwise the tabbed sections (Parameter, Advanced) add too much height and there is too much white-space
            if (m_function.FunctionTypeType == "function-mql")
            {
                Size = new Size(Size.Width, Size.Height + 175);
            }
            else
            {
                // Guards against division by zero. With no parameters, maxParms stays 0, so
                // nothing grows.
                int maxParms2 = totalParms > 0 ? totalParms : 1;
                // Average height per parameter. For example, 2 categories holding 4 and 2
                // parameters in 300 px of controls give tempH = 300 / 6 = 50.
                int tempH = totalHeight > 0 ? totalHeight / maxParms2 : 200;

                foreach (Control c in m_cfgControls)
                {
                    // maxParms is clamped to 6 and reduced by 3, which leaves 1 to 3 extra rows.
                    // After the first pass it is at most 3, so only the first control is resized.
                    // In the example, maxParms 4 becomes 1 and the window grows by 50.
                    if (maxParms > 3)
                    {
                        if (maxParms > 6)
                        {
                            maxParms = 6;
                        }
                        maxParms -= 3;

                        c.Size = new Size(Size.Width, tempH * maxParms);
                        Size = new Size(Size.Width, Size.Height + (tempH * maxParms));
                    }
                }
            }
                
            if (admin)
            {
                this.DockManager.DocumentStyle.ImageList.Images.Add(ShellService.Get("folder"));
                NUIDocument doc = new NUIDocument(_T("Menu"), this.DockManager.DocumentStyle.ImageList.Images.Count - 1);
                cFunctionConfigureTreeMenu configure;

                configure = new cFunctionConfigureTreeMenu(ShellService, PlatformService, m_function);
                configure.ReadOnly = m_function.bReadOnly;
                m_cfgControls.Add(configure);
                configure.Dock = DockStyle.Fill;

                // Key 99 keeps the Menu tab after the category tabs.
                doc.Key = (99).ToString();
                doc.Client = configure;
                doc.Tag = "tree-menu";

                this.DockManager.DocumentManager.AddDocument(doc);

                // With no parameters, empty Parameters and Advanced tabs (keys 11 and 12) are
                // added without a client. The "parameter" tag lets the MQL block below see that
                // the tab already exists.
                if (totalParms == 0)
                {
                    //paramters
                    string pCaption = _T("Parameters");
                    this.DockManager.DocumentStyle.ImageList.Images.Add(ShellService.Get("PARAMETER"));
                    NUIDocument pdoc = new NUIDocument(pCaption, this.DockManager.DocumentStyle.ImageList.Images.Count - 1);
                    pdoc.Tag = "parameter";
                    pdoc.Key = 11.ToString();

                    this.DockManager.DocumentManager.AddDocument(pdoc);

                    //advanced
                    string aCaption = _T("Advanced");
                    this.DockManager.DocumentStyle.ImageList.Images.Add(ShellService.Get("PARAMETER"));
                    pdoc = new NUIDocument(aCaption, this.DockManager.DocumentStyle.ImageList.Images.Count - 1);
                    pdoc.Tag = "advanced";
                    pdoc.Key = 12.ToString();

                    this.DockManager.DocumentManager.AddDocument(pdoc);
                }

            }
            if (PlatformService.AllowMqlEdit(m_function, admin))
            {
                string mqlName = _T("MQL");

                this.DockManager.DocumentStyle.ImageList.Images.Add(ShellService.Get("mql"));
                NUIDocument doc = new NUIDocument(mqlName, this.DockManager.DocumentStyle.ImageList.Images.Count - 1);
                cFunctionConfigureCode configure;

                configure = new cFunctionConfigureCode(this, m_function, mqlName, admin, m_snippetOnly);
                configure.ReadOnly = (!m_admin && m_function.bReadOnly);
                m_cfgControls.Add(configure);
                configure.Dock = DockStyle.Fill;

                // The code box is left out of form validation.
                AddValidatorException(configure.CodeTextBox, ValidationException.IGNORE);

                doc.Key = configure.DisplayOrder.ToString();
                doc.Client = configure;
                doc.Tag = "mql-code";

                this.DockManager.DocumentManager.AddDocument(doc);


                // Snippet mode gets no placeholder parameter tabs.
                if (totalParms == 0 && !m_snippetOnly)
                {
                    var activeDocument = this.DockManager.DocumentManager.Documents
                                            .Where(d => d.Tag.ToString() == "parameter")
                                            .FirstOrDefault();
                    if (activeDocument == null)
                    {
                        //paramters
                        string pCaption = _T("Parameters");
                        this.DockManager.DocumentStyle.ImageList.Images.Add(ShellService.Get("PARAMETER"));
                        NUIDocument pdoc = new NUIDocument(pCaption, this.DockManager.DocumentStyle.ImageList.Images.Count - 1);
                        pdoc.Tag = "parameter";
                        pdoc.Key = 11.ToString();

                        this.DockManager.DocumentManager.AddDocument(pdoc);

                    }
                    activeDocument = this.DockManager.DocumentManager.Documents
                                            .Where(d => d.Tag.ToString() == "advanced")
                                            .FirstOrDefault();
                    if (activeDocument == null)
                    { 
                        //advanced
                        string aCaption = _T("Advanced");
                        this.DockManager.DocumentStyle.ImageList.Images.Add(ShellService.Get("PARAMETER"));
                        NUIDocument pdoc = new NUIDocument(aCaption, this.DockManager.DocumentStyle.ImageList.Images.Count - 1);
                        pdoc.Tag = "advanced";
                        pdoc.Key = 12.ToString();

                        this.DockManager.DocumentManager.AddDocument(pdoc);
                    }
                }

                // For example, "MT5" becomes "5", giving "MQL5" for the prompt text.
                string mt4mt5 = PlatformService.GetPlatform().Replace("MT", "").Trim();
                string mtxx = "MQL" + mt4mt5;

                // The gray text marks this as a hint rather than a real prompt.
                configure.AiPrompt.Text = "Ask me to create an MQL function or code snippet ...";
                configure.AiPrompt.ForeColor = Color.Gray;

                // Index 0 is a hint, not a prompt. Each sample asks for one named function with no
                // markdown, so the reply is code only.
                configure.Prompts.Items.Add("Select a sample prompt to get started ...");
                configure.Prompts.Items.Add(
                    $"Create an {mtxx} function that opens a trade if the 30 day Moving average is greater than the 60 day moving average. " +
                    $"\r\n                                            Return a single mql function without any notes or suggestions." +
                    $"\r\n                                            Name the function fnOpenTradeOnMa. The function returns an integer. Do not include markdown. Output the MQL code only.");
                configure.Prompts.Items.Add(
                    $"Create an {mtxx} function with a string parameter named symbol that opens a trade of one lot when ATR is greater than 0.40." +
                    $"\r\n                                            Use the iATR function with default parameters." +
                    $"\r\n                                            Return a single mql function without any notes or suggestions. " +
                    $"\r\n                                            Name the function fnOpenTradeOnAtr. The function returns an integer." +
                    $"\r\n                                            Do not include markdown. Output the MQL code only.");
                configure.Prompts.Items.Add(
                    $"Create an {mtxx} function that generates an alert on the chart that says 'candle closed high' when a candle closes with its high price higher than its open price. " +
                    $"\r\n                                            Return a single mql function without any notes or suggestions. " +
                    $"\r\n                                            Name the function fnCandleClosedHigh. The function returns an integer." +
                    $"\r\n                                            Do not include markdown. Output the MQL code only.");
                configure.Prompts.SelectedIndex = 0;        // Select the first prompt by default
            }
        }

        /// <summary>
        /// Copies the edited code back into the function, re-parses its prototype and refreshes the
        /// category tabs. It does nothing when MQL editing is not allowed.
        /// </summary>
        public void ReLoadFunction(bool admin)
        {
            if (PlatformService.AllowMqlEdit(m_function, admin))
            {

                object o = this.DockManager.DocumentManager.Documents.Where(d => ((d.Client is cFunctionConfigureCode))).FirstOrDefault();

                if (o != null && o is NUIDocument)
                {
                    NUIDocument doc = o as NUIDocument;

                    if (doc.Client != null)
                    {
                        if (doc.Client is cFunctionConfigureCode)
                        {
                            cFunctionConfigureCode cc = doc.Client as cFunctionConfigureCode;
                            
                            if (null != cc)
                            {
                                m_function.Code = cc.CodeTextBox.Text;
                                // Passed by ref, so m_function may be replaced. The name fields
                                // are therefore read only after this call.
                                PlatformService.ParseFunctionPrototypeFromCode(ref m_function);
                                if (!String.IsNullOrWhiteSpace(m_function.LibraryFunctionName))
                                {
                                    m_cButtons.TextValue = m_function.LibraryFunctionName;
                                }
                                else
                                {
                                    m_cButtons.TextValue = m_function.Name;
                                }
                            }
                        }

                    }
                }

                // Takes a snapshot of the tabs whose Tag is a known category.
                foreach (NUIDocument doc in this.DockManager.DocumentManager.Documents.Where(d => d.Tag != null && m_categories.Contains(d.Tag.ToString())).ToList())
                {
                    if (doc.Client != null && doc.Client is cFunctionConfigure)
                    {
                        (doc.Client as cFunctionConfigure).UpdateControlFromMql(m_function, doc.Tag.ToString());
                    }
                    else
                    {
                        // A tab without a client gets one only once the parsed code has parameters
                        // in its category.
                        if (m_function.Parameters.Where(p => p.ParmCategory == doc.Tag.ToString()).Count() > 0)
                        {
                            cFunctionConfigure configure;

                            configure = new cFunctionConfigure(this, m_function, doc.Tag.ToString(), ShellService, PlatformService, admin);
                            m_cfgControls.Add(configure);
                            configure.Dock = DockStyle.Fill;

                            doc.Client = configure;
                        }
                    }
                }
            }
        }

        private void DocumentManager_ActiveDocumentChanged(object sender, DocumentEventArgs e)
        {
        }

        protected override void HandleError(Control control, string text, string error)
        {
            //handled already in cFunctionConfigure
        }

        protected override void LoadData()
        {
            // An empty comment keeps whatever the notes already hold.
            if (!String.IsNullOrEmpty(m_function.Comment))
            {
                Notes.NoteText = m_function.Comment;
            }

            Dirty = false;
        }

        /// <summary>
        /// Public entry to SaveData, so the AI flow can store the current edits.
        /// </summary>
        public void SaveDataForAi()
        {
            SaveData();
        }

        /// <summary>
        /// Copies the name and notes back into m_function.
        /// </summary>
        protected override void SaveData()
        {
            m_function.Name = m_cButtons.TextValue;
            ExtensionData = m_function;
            m_function.Comment = Notes.NoteText;
        }

        void LoadExternalTabs()
        {
        }

        public override bool ReadOnly
        {
            set
            {
                m_cButtons.Value.Enabled = !value;
                Notes.ReadOnly = value;
                Message.Enabled = !value;
            }
        }

        /// <summary>
        /// A control is added when it reports a change and removed when it reports a revert. The
        /// contains checks keep a control from being listed twice.
        /// </summary>
        protected override void EchoChange(Control control, bool changed)
        {
            if (changed)
            {
                if (!m_dirtyList.Contains(control))
                    m_dirtyList.Add(control);
            }
            else
            {
                if (m_dirtyList.Contains(control))
                {
                    m_dirtyList.Remove(control);
                }
            }

            Dirty = m_dirtyList.Count != 0;



            UpdateForm(m_cButtons.TextValue);
        }

        /// <summary>
        /// The title gets "*" and OK is enabled only while dirty. Any "*" already in the name is
        /// stripped when clean.
        /// </summary>
        protected override void UpdateForm(string ename)
        {
            if (Dirty)
            {
                ename += "*";
                m_cButtons.OkEnableState = eOkEnableState.etrue;
            }
            else
            {
                ename = ename.Replace("*", "");
                m_cButtons.OkEnableState = eOkEnableState.efalse;
            }

            this.Text = ename;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Nevron.UI.WinForm.Docking.NDockingPanelHost nDockingPanelHost1 = new Nevron.UI.WinForm.Docking.NDockingPanelHost();
            ((System.ComponentModel.ISupportInitialize)(this.DockManager)).BeginInit();
            this.SuspendLayout();
            // 
            // m_cButtons
            // 
            this.m_cButtons.Size = new System.Drawing.Size(657, 154);
            // 
            // DockManager
            // 
            ((Nevron.UI.WinForm.Docking.INDockZoneChildContainer)(this.DockManager.RootContainer.RootZone)).AddChild(nDockingPanelHost1);
            this.DockManager.RootContainer.RootZone.Orientation = System.Windows.Forms.Orientation.Vertical;
            // 
            // nDockingPanelHost1
            // 
            ((Nevron.UI.WinForm.Docking.NDockZoneBase)(nDockingPanelHost1)).AddChild(this.m_dpBottom);
            ((Nevron.UI.WinForm.Docking.NDockZoneBase)(nDockingPanelHost1)).Name = "nDockZone1";
            ((Nevron.UI.WinForm.Docking.NDockZoneBase)(nDockingPanelHost1)).Orientation = System.Windows.Forms.Orientation.Horizontal;
            ((Nevron.UI.WinForm.Docking.NDockZoneBase)(nDockingPanelHost1)).Index = 1;
            ((Nevron.UI.WinForm.Docking.NDockZoneBase)(nDockingPanelHost1)).SizeInfo.SizeLogic = ((Nevron.UI.WinForm.Docking.SizeLogic)(1));
            ((Nevron.UI.WinForm.Docking.NDockZoneBase)(nDockingPanelHost1)).SizeInfo.PrefferedSize = new System.Drawing.Size(650, 160);
            // 
            // form_ConfigureEnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(659, 445);
            this.Name = "form_ConfigureEnd";
            ((System.ComponentModel.ISupportInitialize)(this.DockManager)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
