using Nevron.UI.WinForm.Controls;
using ShellInterface;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using UxDto;
using UI.Controls;
using PlatformInterface;
using ExtensionInterfaces;

namespace UI.Forms
{
    /// <summary>
    /// Dialog for one logic element with a single Configure tab.
    /// </summary>
    public class form_ConfigureLogic : form_ConfigureBase
    {
        List<cFunctionParameter> m_AllParmControls = new List<cFunctionParameter>();

        uxDtoElement m_logic;
        private cLogicConfigure m_config;
        private IContainer components;

        public form_ConfigureLogic(IShellService shellService, IPlatformService platformService, uxDtoElement logic, bool newElement)
            : base(shellService, platformService, logic, newElement)
        {
            InitializeComponent();

            m_logic = logic;
            // Base height. It grows to 825 below when there are more than two conditions.
            Size = new Size(Size.Width, 625);

            this.m_dpBottom.SizeInfo.PrefferedSize = new System.Drawing.Size(this.m_dpBottom.SizeInfo.PrefferedSize.Width, 145);

            // Added right before the document, which takes the last image index.
            this.DockManager.DocumentStyle.ImageList.Images.Add(ShellService.Get("logic"));
            NUIDocument doc = new NUIDocument(_T("Configure"), this.DockManager.DocumentStyle.ImageList.Images.Count - 1);
            m_config = new cLogicConfigure(this, m_logic);
            // Conditions added, removed or edited on the tab report here.
            m_config.Change += (sender, changed) => EchoChange(sender as Control, changed);
            m_config.ReadOnly = m_logic.bReadOnly;
            m_cfgControls.Add(m_config);
            m_config.Dock = DockStyle.Fill;

            doc.Key = (m_config.DisplayOrder).ToString();
            doc.Client = m_config;
            doc.Tag = "logic";

            this.DockManager.DocumentManager.AddDocument(doc);

            //switch window size if more than 2 conditions exist
            if (m_logic.Conditions.Count > 2)
            {
                Size = new Size(Size.Width, 825);
            }

            LoadExternalTabs();
            LoadTabs(false);

            //load the common stuff
            m_cButtons.TextValue = m_logic.Name;

            m_cButtons.LastValue = m_cButtons.TextValue;
            this.Text = this.Text.Replace("*", "");

            LoadData();

            // There is no admin override here. Read-only always disables editing.
            ReadOnly = m_logic.bReadOnly;
            if (m_logic.bReadOnly)
            {
                this.Text = this.Text + _T("    READ ONLY");
            }

            LoadChangeEvents(this);
        }


        protected override void HandleError(Control control, string text, string error)
        {
        }

        protected override void LoadData()
        {
            if (!String.IsNullOrEmpty(m_logic.Comment))
            {
                Notes.NoteText = m_logic.Comment;
            }
            Dirty = false;
        }

        protected override void SaveData()
        {
            string ename = m_cButtons.TextValue.Trim();

            // SaveLogic writes the tab's values into m_logic before the tooltip is copied.
            if (null != m_config)
                m_config.SaveLogic(m_logic, true);
            m_logic.ToolTip = m_config.ToolTipFromForm;

            // After a save the form is clean, so the title loses "*" and OK is disabled.
            Dirty = false;
            UpdateForm(ename);
            m_cButtons.ResetValueFont();
        }

        void LoadExternalTabs()
        {
        }

        public override bool ReadOnly
        {
            set
            {
                m_cButtons.Value.Enabled = !value;
            }
        }

        /// <summary>
        /// Dirty while the report or any other control shows a change, so reverting one edit
        /// keeps another.
        /// </summary>
        protected override void EchoChange(Control control, bool changed)
        {
            Dirty = changed || AnyChanged();

            UpdateForm(m_cButtons.TextValue);
        }

        /// <summary>
        /// Marks the form dirty without a source control. A null control is fine because EchoChange
        /// here never uses it.
        /// </summary>
        public void ForceChange()
        {
            EchoChange(null, true);
        }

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
