using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Nevron.UI.WinForm.Controls;
using Nevron.UI.WinForm.Docking;
using ShellInterface;
using PlatformInterface;
using UxDto;
using UI.Controls;

namespace UI.Forms
{
    /// <summary>
    /// Settings dialog with one tab per option category plus a fixed AI tab; after SaveData,
    /// ChangedOptions lists the options whose values were edited.
    /// </summary>
    public class form_Option : form_ConfigureBase
    {
        private List<cOptionBase> m_AllOptionControls = new List<cOptionBase>();
        private List<uxDtoOption> m_options;
        private List<uxDtoOption> m_changedOptions = new List<uxDtoOption>();
        private System.ComponentModel.IContainer components;

        public form_Option(IShellService shellService, IPlatformService platformService, List<uxDtoOption> options)
                         : base(shellService, platformService, new uxDtoElement(""), true)
        {
            InitializeComponent();
            m_options = options;

            Text = _T("Settings");
            Icon = ShellService.GetIcon("OPTIONS");
            this.Size = new Size(950, 525);
            this.m_dpBottom.SizeInfo.PrefferedSize = new System.Drawing.Size(m_dpBottom.SizeInfo.PrefferedSize.Width, 110);

            // Tabs follow the lowest DisplayOrder in each category; within a tab, options keep
            // their order in the given list.
            foreach (string category in options.OrderBy(o => o.DisplayOrder).Select(o => o.Category).Distinct().ToList())
            {
                //create image for the document
                this.DockManager.DocumentStyle.ImageList.Images.Add(ShellService.Get(category));
                //create the document
                NUIDocument doc = new NUIDocument(category, this.DockManager.DocumentStyle.ImageList.Images.Count - 1);
                //create the control
                cOptionControl optionControl = new cOptionControl();
                foreach(uxDtoOption option in options.Where(o => o.Category == category).ToList())
                {
                    cOptionBase controlBase = UxUtil.GetControlType(shellService, platformService, option);
                    optionControl.AddControl(controlBase);
                    // Kept so SaveData can match each option to its control by name.
                    m_AllOptionControls.Add(controlBase);
                }
                optionControl.VerticalScroll.Visible = true;
                optionControl.Dock = DockStyle.Fill;
                doc.Tag = category;
                doc.Client = optionControl;
                this.DockManager.DocumentManager.AddDocument(doc);
            }

            // Add AI Tab
            uxDtoOption tabAI = new uxDtoOption() { Category = "AI", DisplayOrder = 200, DataType = "DataSet", Lang = "en", Name = "AI", DisplayName = "AI", Icon = "AI"};
            // The image is added before the document so Count - 1 is its index. The AI tab is in
            // neither m_options nor m_AllOptionControls, so SaveData never reports its values.
            this.DockManager.DocumentStyle.ImageList.Images.Add(ShellService.Get(tabAI.Category));
            //create the document
            NUIDocument doczAI = new NUIDocument(tabAI.Category, this.DockManager.DocumentStyle.ImageList.Images.Count - 1);
            //create the control

            cOptionDataset controlAI = new cOptionDataset(shellService, platformService, tabAI);
            controlAI.VerticalScroll.Visible = true;
            controlAI.Dock = DockStyle.Fill;
            doczAI.Tag = tabAI.Category;
            doczAI.Client = controlAI;
            this.DockManager.DocumentManager.AddDocument(doczAI);

            LoadExternalTabs();

            m_cButtons.ShowValueEntry = false;
            // Strips any dirty marker so the title starts clean.
            Text = Text.Replace("*", "");
            
            LoadData();
            LoadChangeEvents(this);
            m_cButtons.OkEnableState = eOkEnableState.etrue;
        }

        protected override void LoadData()
        {
            Valid = true;
            Dirty = false;
        }

        protected override void SaveData()
        {

            // find the right control and compare options
            foreach (uxDtoOption dto in m_options)
            {
                // The first control with a matching name wins; options without a control are left
                // unchanged.
                cOptionBase controlBase = m_AllOptionControls.Where(o => o.OptionName == dto.Name).FirstOrDefault();
                if (controlBase != null && dto.Value != controlBase.OptionValue)
                {
                    // Updates the caller's option object in place; ChangedOptions holds those same
                    // objects.
                    dto.Value = controlBase.OptionValue;
                    m_changedOptions.Add(dto);
                }
            }

        }

        protected override void HandleError(Control control, string text, string error)
        {
        }

        #region Properties

        public List<uxDtoOption> ChangedOptions
        {
            get
            {
                return m_changedOptions;
            }
        }


        #endregion

        private void LoadExternalTabs()
        {
        }

        public override bool ReadOnly
        {
            set
            {
            }
        }

        /// <summary>
        /// Every change counts as valid; Dirty follows the latest change flag and the title is
        /// refreshed.
        /// </summary>
        protected override void EchoChange(Control control, bool changed)
        {
            Valid = true;
            Dirty = changed;
            UpdateForm(Text);
        }

        /// <summary>
        /// Adds a trailing * while dirty and removes every * once clean.
        /// </summary>
        protected override void UpdateForm(string ename)
        {
            if (Dirty)
            {
                if (!ename.EndsWith("*"))
                    ename += "*";
            }
            else
            {
                ename = ename.Replace("*", "");
            }

            Text = ename;

            return;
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
            Nevron.UI.WinForm.Docking.NDockingPanelHost nDockingPanelHost4 = new Nevron.UI.WinForm.Docking.NDockingPanelHost();
            ((System.ComponentModel.ISupportInitialize)(this.DockManager)).BeginInit();
            this.SuspendLayout();
            // 
            // m_cButtons
            // 
            this.m_cButtons.Size = new System.Drawing.Size(657, 154);
            // 
            // DockManager
            // 
            // 
            // DockManager.RootContainer.RootZone
            // 
            ((INDockZoneChildContainer)this.DockManager.RootContainer.RootZone).AddChild(nDockingPanelHost4);
            this.DockManager.RootContainer.RootZone.Orientation = System.Windows.Forms.Orientation.Vertical;

            // 
            // nDockZone1
            // 
            ((Nevron.UI.WinForm.Docking.NDockZoneBase)(nDockingPanelHost4)).AddChild(this.m_dpBottom);
            ((Nevron.UI.WinForm.Docking.NDockZoneBase)(nDockingPanelHost4)).Name = "nDockZone1";
            ((Nevron.UI.WinForm.Docking.NDockZoneBase)(nDockingPanelHost4)).Orientation = System.Windows.Forms.Orientation.Horizontal;
            ((Nevron.UI.WinForm.Docking.NDockZoneBase)(nDockingPanelHost4)).Index = 1;
            ((Nevron.UI.WinForm.Docking.NDockZoneBase)(nDockingPanelHost4)).SizeInfo.SizeLogic = Nevron.UI.WinForm.Docking.SizeLogic.ShrinkToFit;
            ((Nevron.UI.WinForm.Docking.NDockZoneBase)(nDockingPanelHost4)).SizeInfo.PrefferedSize = new System.Drawing.Size(650, 160);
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
