using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using UxDto;
using System.Drawing;
using ShellEnum;
using ShellInterface;
using PlatformInterface;

using Nevron;
using Nevron.Drawing;
using Nevron.UI;
using Nevron.UI.WinForm.Controls;
using Nevron.UI.WinForm.Docking;

namespace UI.Forms
{
    /// <summary>
    /// Edits the start-up options of one category in a single tab. The note and comment go in the
    /// shared notes panel.
    /// </summary>
    public class form_ConfigureStart : form_ConfigureBase
    {
        uxDtoElement m_element;
        System.ComponentModel.IContainer components;
        private string m_category = "Expert Advisor";
        private List<uxDtoOption> m_options;
        private List<UI.Controls.cOptionBase> m_AllOptionControls = new List<UI.Controls.cOptionBase>();
        
        public form_ConfigureStart(IShellService shellService, IPlatformService platformService, uxDtoElement element)
            : base(shellService,platformService,element,false)
        {
            InitializeComponent();
            m_element = element;
            // Fixed height of 425 + 100 = 525, whatever height the designer set.
            this.Size = new Size(this.Size.Width, 425 + 100);
            this.m_dpBottom.SizeInfo.PrefferedSize = new Size(this.m_dpBottom.SizeInfo.PrefferedSize.Width, 145);
            this.m_cButtons.ShowValueEntry = false;
            this.m_cButtons.OkEnableState = UI.Controls.eOkEnableState.etrue;

            //Add parameter controls
            m_options = platformService.OptionsGetAll().Where(o=>o.Category == m_category).ToList().ConvertAll(ob => new uxDtoOption{
                Name = ob.Name,
                DisplayName = ob.DisplayName, 
                Category = ob.Category,
                DataType = ob.DataType,
                Value = ob.Value,
                EnumType = ob.EnumType,
                Icon = ob.Icon,
                DisplayOrder = ob.DisplayOrder,
                Lang = ob.Lang,
                ToolTip = ob.ToolTip,
                DefaultValue = ob.DefaultValue});

            this.DockManager.DocumentStyle.ImageList.Images.Add(ShellService.Get(m_category));
            // The icon index is Count - 1, which is the image added on the line above, so the two
            // steps must stay in this order.
            NUIDocument catDoc = new NUIDocument(m_category, this.DockManager.DocumentStyle.ImageList.Images.Count - 1);
            UI.Controls.cOptionControl optionControls = new UI.Controls.cOptionControl();

            foreach (uxDtoOption option in m_options)
            {
                // One control per option, in m_options order, seeded with that option's current
                // value.
                UI.Controls.cOptionBase cb = UxUtil.GetControlType(shellService, platformService, option);
                cb.OptionValue = option.Value;
                optionControls.AddControl(cb);
                m_AllOptionControls.Add(cb);
            }

            optionControls.VerticalScroll.Visible = true;
            optionControls.Dock = DockStyle.Fill;
            catDoc.Tag = m_category;
            catDoc.Client = optionControls;
            catDoc.Text = m_category;
            this.DockManager.DocumentManager.AddDocument(catDoc);

            LoadTabs(false);

            this.Text = _T("start");
            this.NoteTabName = _T("Includes");
            LoadData();
            // Read-only is applied after LoadData so the loaded note text is already in place when
            // it is locked.
            ReadOnly = m_element.bReadOnly;
            if (m_element.bReadOnly) this.Text += _T("    READ ONLY");
            // Runs last so the change-tracking baseline holds the loaded option values and note.
            LoadChangeEvents(this);
        }

        public List<UI.Controls.cOptionBase> OptionControls
        {
            get { return m_AllOptionControls; }
        }

        protected override void LoadData()
        {
            if (!String.IsNullOrEmpty(m_element.Comment)) this.Notes.NoteText = m_element.Comment;
        }

        protected override void HandleError(Control control, string text, string error)
        {
        }
        protected override void SaveData()
        {
            foreach (uxDtoOption dto in m_options)
            {
                // Controls are matched by option name, and the first match wins. An option with no
                // control keeps its value. The value is written to the control's own Option, not
                // to the copied dto.
                UI.Controls.cOptionBase cb = m_AllOptionControls.Where(o => o.OptionName == dto.Name).FirstOrDefault();
                if (cb != null)
                {
                    cb.Option.Value = cb.OptionValue;
                }
            }

        }

        private void LoadExternalTabs()
        {
        }

        public override bool ReadOnly
        {
            set
            {
                this.m_cButtons.Value.Enabled = !value;
                this.Notes.ReadOnly = value;
                this.Message.Enabled = !value;
            }
        }
        protected override void EchoChange(Control control, bool changed)
        {
            // Dirty while any control shows a change, so reverting one edit keeps another.
            Dirty = changed || AnyChanged();
            UpdateForm(_T("Start"));
        }
        protected override void UpdateForm(string ename)
        {
            if (Dirty)
            {
                // While dirty the title gains an asterisk, e.g. "Start" becomes "Start*". OK is
                // enabled only in this state.
                ename += "*";
                this.m_cButtons.OkEnableState = UI.Controls.eOkEnableState.etrue;
            }
            else
            {
                // The title is rebuilt from ename on every call, so asterisks never pile up.
                ename = ename.Replace("*", "");
                this.m_cButtons.OkEnableState = UI.Controls.eOkEnableState.efalse;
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
            this.DockManager.RootContainer.RootZone.AddChild(nDockingPanelHost1);
            // 
            // nDockZone1
            // 
            this.DockManager.RootContainer.RootZone.Orientation = System.Windows.Forms.Orientation.Vertical;
            nDockingPanelHost1.AddChild(this.m_dpBottom);
            nDockingPanelHost1.Name = "nDockZone1";
            nDockingPanelHost1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            nDockingPanelHost1.Index = 1;
            nDockingPanelHost1.SizeInfo.SizeLogic = SizeLogic.FillRemaining;
            nDockingPanelHost1.SizeInfo.PrefferedSize = new System.Drawing.Size(650, 160);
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
