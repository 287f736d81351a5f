using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ExtensionInterfaces;
using PlatformInterface;
using ShellInterface;
using UI.Controls;
using UxDto;
using PlatformEnum;
using Nevron.UI.WinForm.Controls;
using Nevron.UI.WinForm.Docking;

namespace UI.Forms
{
    public abstract class form_ConfigureBase : form_ChangeEventBase, IFormElementConfigurationInterface
    {
        private bool m_details;
        private bool m_dirty;
        private bool m_valid;
        private int m_openhelpwidth;
        private int m_closehelpwidth;
        private bool m_saveOnly;

        protected abstract override void EchoChange(Control control, bool changed);
        protected abstract void LoadData();
        protected abstract void SaveData();
        public abstract bool ReadOnly { set; }
        protected abstract void UpdateForm(string ename);

        private bool m_validClients = true;
        private bool m_dovalidation = true;

        private string m_errormessage = String.Empty;
        private string m_entry = String.Empty;
        protected NUIDocument m_docNotes;
        protected NUIDocument m_docMessage;

        protected List<IControlConfiguration> m_cfgControls = new List<IControlConfiguration>();

        private cNote m_note;
        private cMessageBase m_message;
        private cDetailView m_detailview;
        private cHelpView m_helpview;
        private uxDtoElement m_element;
        private bool m_newElement;
        protected IShellService m_shellService;
        private IPlatformService m_platformService;
        private System.ComponentModel.IContainer components;
        protected cButtonsSave m_cButtons;
        private NDockManager m_DockManager;
        protected NDockingPanel m_dpBottom;

        /// <summary>
        /// InitializeComponent is not called here, so m_DockManager and m_cButtons stay null. Any
        /// member that uses them throws on a form built this way.
        /// </summary>
        public form_ConfigureBase(IShellService shellService, IPlatformService platformService) : base(shellService, platformService)
        {
            m_shellService = shellService;
            m_platformService = platformService;
        }
        public form_ConfigureBase(IShellService shellService, IPlatformService platformService, uxDtoElement element, bool newElement = false) : base(shellService, platformService)
        {
            m_shellService = shellService;
            m_platformService = platformService;
            InitializeComponent();

            m_cButtons = new UI.Controls.cButtonsSave(shellService, platformService);
            this.m_cButtons.BackColor = System.Drawing.SystemColors.ControlLight;
            this.m_cButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_cButtons.LastValue = "";
            this.m_cButtons.Location = new System.Drawing.Point(0, 0);
            this.m_cButtons.Name = "m_cButtons";
            this.m_cButtons.Size = new System.Drawing.Size(657, 173);
            this.m_cButtons.TabIndex = 0;
            this.m_cButtons.TextValue = "";
            m_shellService = shellService;
            m_platformService = platformService;
            m_cButtons.NameText = _T("Name") + ":";
            m_newElement = newElement;

            StartPosition = FormStartPosition.CenterScreen;
            m_element = element;
            Text = m_element.Type + ":" + m_element.Name;

            Icon = ShellService.GetIcon("configure");
            m_DockManager.DocumentStyle.ImageList = ShellService.Get(new string[] { "message", "notes" });

            Size = new Size(Size.Width, Size.Height);
            Size = new Size(750, 575);

            m_DockManager.DocumentManager.DocumentClosing += new DocumentCancelEventHandler(DocumentManager_DocumentClosing);
            m_dpBottom.Controls.Add(m_cButtons);
            m_dpBottom.SizeInfo.PrefferedSize = new System.Drawing.Size(m_dpBottom.SizeInfo.PrefferedSize.Width, 150); ;
            m_cButtons.HighLightOk = true;
            // With CancelButton set to this button, Esc closes the dialog with
            // DialogResult.Cancel.
            this.Controls.Add(m_cButtons.ButtonCancel);
            this.CancelButton = m_cButtons.ButtonCancel;
            CancelButton.DialogResult = DialogResult.Cancel;
            m_cButtons.ButtonDetails.Click += ButtonDetails_Click;
            m_cButtons.ButtonHelp.Click += ButtonHelp_Click;

            m_details = false;
            m_detailview = new cDetailView();
            m_detailview.Dock = DockStyle.Bottom;
            m_helpview = new cHelpView();
            m_helpview.Dock = DockStyle.Right;
            m_closehelpwidth = m_helpview.Size.Width;
            // The open help width is twice the closed one. For example, 200 closed gives 400 open.
            m_openhelpwidth = m_helpview.Size.Width * 2;

            this.DoubleBuffered = true;
            m_cButtons.ButtonOk.Click += ButtonOk_Click;
            m_cButtons.Value.Enter += Value_Enter;
            m_cButtons.Value.Leave += Value_Leave;
            m_cButtons.ButtonOk.CommandClick += ButtonOk_CommandClick;

            // A new element can be accepted at once, with no edits.
            if (newElement == true)
            {
                m_cButtons.OkEnableState = eOkEnableState.etrue;
            }

            this.FormClosing += Form_ConfigureBase_FormClosing;
        }

        private void Form_ConfigureBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A "Save" command sets m_saveOnly, and setting DialogResult then starts a close. This
            // cancels that one close so the dialog stays open after saving. The flag is cleared
            // every time, so the next close goes through.
            if (m_saveOnly)
            {
                e.Cancel = true;
            }
            m_saveOnly = false;
        }

        public uxDtoElement ExtensionData
        {
            get
            {
                return m_element;
            }
            set
            {
                m_element = value;
            }
        }

        /// <summary>
        /// Each attached control saves before the subclass's SaveData runs, so SaveData sees values
        /// already written by the controls.
        /// </summary>
        protected void Save()
        {
            foreach (IControlConfiguration c in m_cfgControls)
            {
                c.Save();
            }
            this.SaveData();
        }

        public Nevron.UI.WinForm.Docking.NDockManager DockManager
        {
            get
            {
                return m_DockManager;
            }
        }

        /// <summary>
        /// Hides the base _T and routes every translation through PlatformService.
        /// </summary>
        public new string _T(string text)
        {
            return PlatformService._T(text);
        }

        /// <summary>
        /// Message uses image index 0 and Notes index 1 from the list set in the constructor.
        /// OrderTabs then sorts the tabs by DisplayOrder.
        /// </summary>
        protected void LoadTabs(bool notesOnly=false)
        {
            // Message
            m_docMessage = new NUIDocument(this._T("Message"), 0);
            m_message = new cMessageBase(m_shellService, m_platformService, m_element);
            m_message.Dock = DockStyle.Top;
            m_message.Size = new System.Drawing.Size(Size.Width, 350);
            m_docMessage.Key = m_message.DisplayOrder.ToString();
            m_docMessage.Client = m_message;
            // With notesOnly, the message document and control are still built, so Message is
            // never null. But the control gets no tab and is left out of Save.
            if (!notesOnly)
            {
                m_DockManager.DocumentManager.AddDocument(m_docMessage);
                m_cfgControls.Add(m_message);
                AddValidatorException(m_message.MessageData.TextBoxData, ValidationException.IGNORE);
                AddValidatorException(m_message.MessageData.TextBoxMessage, ValidationException.IGNORE);
            }
            //
            // Notes
            //
            m_docNotes = new NUIDocument(this._T("Notes"), 1);
            m_note = new cNote(m_element);
            m_note.Dock = DockStyle.Top;
            m_note.Size = new System.Drawing.Size(Size.Width, 600);
            m_docNotes.Key = m_note.DisplayOrder.ToString();
            m_docNotes.Client = m_note;
            m_DockManager.DocumentManager.AddDocument(m_docNotes);
            m_cfgControls.Add(m_note);
            AddValidatorException(m_note.NoteTextBox, ValidationException.IGNORE);

            OrderTabs();
        }

        protected void OrderTabs()
        {
            try
            {
                // Keys come from DisplayOrder and must parse as integers. Otherwise Convert throws
                // here, before any tab is closed, and the catch below leaves the tabs in their
                // current order.
                List<NUIDocument> docs = m_DockManager.DocumentManager.Documents.OrderBy(d => Convert.ToInt32(d.Key)).ToList();
                // DocumentManager_DocumentClosing cancels every close. Without unhooking it,
                // CloseAllDocuments would remove nothing and the re-added documents would be
                // duplicated.
                m_DockManager.DocumentManager.DocumentClosing -= DocumentManager_DocumentClosing;
                m_DockManager.DocumentManager.CloseAllDocuments();
                m_DockManager.DocumentManager.DocumentClosing += DocumentManager_DocumentClosing;
                foreach (NUIDocument d in docs)
                {
                    m_DockManager.DocumentManager.AddDocument(d);
                }
            }
            catch (Exception e)
            {
                ShellService.Log(e);
            }
        }

        public string NoteTabName
        {
            get {
                // Only the first document whose client is a cNote counts. The getter returns "" if
                // there is none, and the setter then changes nothing.
                foreach (NUIDocument doc in m_DockManager.DocumentManager.Documents)
                {
                    if (doc.Client is cNote)
                    {
                        return doc.Text;
                    }
                }
                return "";
                }
            set {
                foreach (NUIDocument doc in m_DockManager.DocumentManager.Documents)
                {
                    if (doc.Client is cNote)
                    {
                        doc.Text = value;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Cancels every close request, so the user can never close the message or notes tabs.
        /// </summary>
        protected void DocumentManager_DocumentClosing(object sender, DocumentCancelEventArgs e)
        {
            e.Cancel = true;
        }

        private void ButtonOk_CommandClick(object sender, CommandEventArgs e)
        {
            // The result is OK for both commands. Only "Save" keeps the form open, through
            // m_saveOnly. It saves first: under Mono the close starts as the result is set.
            m_saveOnly = e.Command.ToString() == "Save";
            if (m_saveOnly)
            {
                SaveOnOk();
            }
            DialogResult = DialogResult.OK;
        }

        public void SaveOnOk(bool fromAi = false)
        {
            // An "function-mql" function is reloaded into the form before the controls save.
            if (m_element is uxDtoFunction && (m_element as uxDtoFunction).FunctionTypeType == "function-mql" && this is form_ConfigureFunction)
            {
                string script = m_cButtons.TextValue;
                (this as form_ConfigureFunction).ReLoadFunction(false);
            }
            Save();
        }

        private void ButtonOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Save();
        }

        private void Value_Enter(object sender, EventArgs e)
        {
            // Enter presses OK only while the name field has focus. Value_Leave clears
            // AcceptButton again.
            AcceptButton = m_cButtons.ButtonOk;
            AcceptButton.DialogResult = DialogResult.OK;
        }

        private void Value_Leave(object sender, EventArgs e)
        {
            AcceptButton = null;
        }

        private void ButtonHelp_Click(object sender, EventArgs e)
        {
            ShellService.ShowHelp(m_element != null ? m_element.HelpTopic : "");
        }

        private void ButtonDetails_Click(object sender, EventArgs e)
        {
            if (m_details == false)
            {
                m_details = true;
                m_cButtons.LessDetails();
                SuspendLayout();
                // The form grows by exactly the detail view's height, and the else branch shrinks
                // it by the same amount. For example, 575 plus a 120-high view gives 695.
                Size = new Size(Size.Width, Size.Height + m_detailview.Size.Height);
                Controls.Add(m_detailview);
                ResumeLayout(true);
            }
            else
            {
                m_details = false;
                m_cButtons.MoreDetails();
                SuspendLayout();
                Size = new Size(Size.Width, Size.Height - m_detailview.Size.Height);
                Controls.Remove(m_detailview);
                ResumeLayout(true);
            }
        }

        //Set this false if you want to supress message validation tests
        public bool DoValidation
        {
            get { return m_dovalidation; }
            set { m_dovalidation = value; }
        }

        public virtual bool Dirty
        {
            get
            {
                return m_dirty;
            }
            set
            {
                m_dirty = value;
                if (value == true)
                {
                    // The marker is added only once, however often Dirty is set to true.
                    if (this.Text.EndsWith("*") == false)
                        this.Text = this.Text + "*";
                    // Checking if something has changed, so we can only see what has changed via the validation routine...
                    if (this.Valid == true && m_validClients == true)
                    {
                        m_cButtons.OkEnableState = eOkEnableState.etrue;
                    }
                    else
                    {
                        m_cButtons.OkEnableState = eOkEnableState.efalseInvalid;
                    }
                }
                else
                {
                    // Removes every "*" in the title, including any that is part of the element's
                    // type or name.
                    this.Text = this.Text.Replace("*", "");
                    // A new element keeps OK enabled even when nothing is dirty, matching the
                    // state set in the constructor.
                    if (m_newElement == false)
                    {
                        m_cButtons.OkEnableState = eOkEnableState.efalse;
                    }
                }
            }
        }

        public virtual bool Valid
        {
            get
            {
                return m_valid;
            }
            set
            {
                m_valid = value;
                if (!value)
                {
                    m_cButtons.OkEnableState = eOkEnableState.efalseInvalid;
                }
                else
                {
                    m_cButtons.OkEnableState = eOkEnableState.etrue;
                }
            }
        }

        public bool ValidClients
        {
            set { m_validClients = value; }
        }

        protected override void ShowError(string message)
        {
            // An empty message means valid. Any other text disables OK.
            Valid = message == "" ? true : false;

            // We only show an error on the main value control
            m_cButtons.SetError(m_cButtons.Value, message);
        }

        public cNote Notes
        {
            get { return m_note; }
        }

        public cMessageBase Message
        {
            get { return m_message; }
        }

        public string ValueText
        {
            get { return m_cButtons.Value.Text; }
            set { m_cButtons.Value.Text = value; }
        }

        DialogResult IFormElementConfigurationInterface.ShowDialog()
        {
            return ShowDialog();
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
            this.components = new System.ComponentModel.Container();
            Nevron.UI.WinForm.Docking.NDockingPanelHost nDockingPanelHost1 = new Nevron.UI.WinForm.Docking.NDockingPanelHost();
            this.m_DockManager = new Nevron.UI.WinForm.Docking.NDockManager(this.components);
            this.m_cButtons = new UI.Controls.cButtonsSave(m_shellService, m_platformService);
            this.m_dpBottom = new Nevron.UI.WinForm.Docking.NDockingPanel();
            ((System.ComponentModel.ISupportInitialize)(this.m_DockManager)).BeginInit();
            this.SuspendLayout();
            // 
            // m_DockManager
            // 
            this.m_DockManager.Form = this;
            this.m_DockManager.RootContainerZIndex = 0;
            this.m_DockManager.RootContainer.RootZone.AddChild(nDockingPanelHost1);
            this.m_DockManager.RootContainer.RootZone.Orientation = System.Windows.Forms.Orientation.Vertical;
            // 
            // nDockingPanelHost1
            // 
            nDockingPanelHost1.AddChild(this.m_dpBottom);
            nDockingPanelHost1.Name = "nDockZone1";
            nDockingPanelHost1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            nDockingPanelHost1.Index = 1;
            nDockingPanelHost1.SizeInfo.SizeLogic = Nevron.UI.WinForm.Docking.SizeLogic.Absolute;
            nDockingPanelHost1.SizeInfo.PrefferedSize = new System.Drawing.Size(650, 150);
            // 
            // m_cButtons
            // 
            this.m_cButtons.BackColor = System.Drawing.SystemColors.ControlLight;
            this.m_cButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_cButtons.LastValue = "";
            this.m_cButtons.Location = new System.Drawing.Point(0, 0);
            this.m_cButtons.Name = "m_cButtons";
            this.m_cButtons.NameText = "Name:";
            this.m_cButtons.Size = new System.Drawing.Size(657, 173);
            this.m_cButtons.TabIndex = 0;
            this.m_cButtons.TextValue = "";
            // 
            // m_dpBottom
            // 
            this.m_dpBottom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_dpBottom.CaptionVisibility = Nevron.UI.WinForm.Docking.CaptionVisibility.Hidden;
            this.m_dpBottom.Location = new System.Drawing.Point(1, 1);
            this.m_dpBottom.Name = "m_dpBottom";
            this.m_dpBottom.Size = new System.Drawing.Size(718, 144);
            this.m_dpBottom.SizeInfo.PrefferedSize = new System.Drawing.Size(650, 150);
            this.m_dpBottom.SizeInfo.SizeLogic = Nevron.UI.WinForm.Docking.SizeLogic.Absolute;
            this.m_dpBottom.TabIndex = 1;
            this.m_dpBottom.Text = "Docking Panel";
            // 
            // form_ConfigureBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(720, 463);
            this.Name = "form_ConfigureBase";
            this.Text = "form_Standard";
            ((System.ComponentModel.ISupportInitialize)(this.m_DockManager)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
