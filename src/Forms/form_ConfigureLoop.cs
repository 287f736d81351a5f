using System;
using System.Windows.Forms;
using Nevron.UI.WinForm.Controls;
using UI.Controls;
using UxDto;
using ShellInterface;
using PlatformInterface;

namespace UI.Forms
{
    public partial class form_ConfigureLoop : form_ConfigureBase
    {
        private UxDto.uxDtoLoop m_loop;
        private NUIDocument m_loopDoc;
        private cLoopConfigure m_loopCfg;
    
        /// <summary>
        /// The loop object is edited in place: SaveData writes the trimmed name straight back into
        /// it.
        /// </summary>
        public form_ConfigureLoop(IShellService shellService, IPlatformService platformService, UxDto.uxDtoLoop loop, bool newElement = false) : base(shellService, platformService, loop, newElement)
        {
            InitializeComponent();
        
            m_loop = loop;

            // Height of form
            this.Size = new System.Drawing.Size(this.Size.Width, 525);

            // MEssages height
            m_dpBottom.SizeInfo.PrefferedSize = new System.Drawing.Size(m_dpBottom.SizeInfo.PrefferedSize.Width, 145);

            // Configuration controls
            m_loopDoc = new NUIDocument(_T("Loop"), 1);
            m_loopCfg = new cLoopConfigure(shellService, platformService, m_loop);
            m_loopCfg.Dock = DockStyle.Top;
            // This height replaces the 525 set above; the loop control takes the form's width and
            // a 500 pixel height.
            this.Size = new System.Drawing.Size(this.Size.Width, 600);
            m_loopCfg.Size = new System.Drawing.Size(this.Size.Width, 500);
            m_loopDoc.Key = "1";
            m_loopDoc.Client = m_loopCfg;
            DockManager.DocumentManager.AddDocument(m_loopDoc);
            m_cfgControls.Add(m_loopCfg);

            // Exclude these fields
            AddValidatorException(m_loopCfg.IncrementTextBox, ValidationException.IGNORE);
            // Start and stop, like increment, are skipped by the base form's validation.
            AddValidatorException(m_loopCfg.StartTextBox, ValidationException.IGNORE);
            AddValidatorException(m_loopCfg.StopTextBox, ValidationException.IGNORE);
         
            // External Tabs            
            LoadTabs(false);

            // Set the element name 
            m_cButtons.TextValue = m_loop.Name;
            m_cButtons.LastValue = m_cButtons.TextValue;

            // Set the Form Name   
            this.Text = _T("Loop ") + m_loop.Name;

            // Load the fields after the forms, tabs, and events are      
            LoadData();

            // Set read-only state
            this.ReadOnly = m_loop.bReadOnly;
            // The suffix is added after the title is built, so a read-only loop named L1 shows
            // "Loop L1    READ ONLY".
            if (m_loop.bReadOnly)
            {
                this.Text += _T("    READ ONLY");
            }

            // Add after child controls are ready
            LoadChangeEvents(this);        
        }

        /// <summary>
        /// A null or empty comment leaves the notes control as it is.
        /// </summary>
        protected override void LoadData()
        {
            if (!String.IsNullOrEmpty(m_loop.Comment))
            {
                Notes.NoteText = m_loop.Comment;
            }           
        }

        protected override void HandleError(Control control, string text, string error)
        {

        }

        // Save the data to the vaiables
        protected override void SaveData()
        {
            // Name
            m_loop.Name = m_cButtons.TextValue.Trim();
        }

        private void LoadExternalTabs()
        {
        }

        // Set the read only state
        public override bool ReadOnly
        {
            set
            {
                m_cButtons.Value.Enabled = !value;
                Notes.ReadOnly = value;
                Message.Enabled = !value;
            }
        }

        // indicate something changed in the ui
        protected override void EchoChange(Control control, bool changed)
        {
            // Dirty while any control shows a change, so reverting one edit keeps another
            this.Dirty = changed || AnyChanged();

            // Update the form echo
            UpdateForm(_T("Loop"));
        }

        // Change state of ok related to dirty state
        protected override void UpdateForm(string ename)
        {
            // Change the ok state
            if (Dirty) 
            {
                // A dirty form shows "Loop*" and enables OK. This title replaces the one built in
                // the constructor, including any READ ONLY suffix.
                ename += "*";
                m_cButtons.OkEnableState = eOkEnableState.etrue;
            } 
            else 
            {            
                // Every asterisk is removed, not only a trailing one.
                ename = ename.Replace("*", "");
                m_cButtons.OkEnableState = eOkEnableState.efalse;
            }

            // Set the text for the window
            this.Text = ename;        
        }
    }
}
