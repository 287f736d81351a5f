using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Nevron;
using Nevron.UI.WinForm.Controls;
using Nevron.UI.WinForm.Docking;
using Nevron.Drawing;
using Nevron.UI;
using ShellInterface;
using PlatformInterface;
using PlatformEnum;

using UxDto;
using UI.Controls;

namespace UI.Forms
{
    /// <summary>
    /// Edits a variable's configuration (optional tab) and its assignment. The name is typed in the
    /// button bar.
    /// </summary>
    public class form_ConfigureVariable : form_ConfigureBase
    {
        uxDtoVariable m_variable;
        cVariableConfigure m_config;
        cVariableAssign m_assign;
        NUIDocument m_docAssign;
        NUIDocument m_docCfg;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Builds nothing: no tabs, no controls and no variable.
        /// </summary>
        public form_ConfigureVariable(IShellService shellService, IPlatformService platformService) : base(shellService, platformService)
        {
        }

        public form_ConfigureVariable(IShellService shellService, IPlatformService platformService,
            uxDtoVariable variable, bool exists, bool enableParameter = false, bool showConfigure = true,
            bool showChoose = true, bool showOffset = true, bool removeMessageTab = false) :
            base(shellService, platformService, variable, false)
        {
            InitializeComponent();
            m_variable = variable;
            this.Size = new Size(this.Size.Width, 425 + 100);
            this.m_dpBottom.SizeInfo.PrefferedSize = new Size(this.m_dpBottom.SizeInfo.PrefferedSize.Width, 145);

            // When showConfigure is false, m_config stays null. LoadData, ReadOnly, UpdateForm and
            // DocumentManager_ActiveDocumentChanged check for that.
            if (showConfigure)
            {
                this.DockManager.DocumentStyle.ImageList.Images.Add(ShellService.Get("properties"));
                // The icon index is Count - 1, so this must follow the Images.Add above.
                m_docCfg = new NUIDocument(_T("Configure"), this.DockManager.DocumentStyle.ImageList.Images.Count - 1);
                cVariableConfigure temp = new cVariableConfigure(this.ShellService, this.PlatformService, m_variable,
                    enableParameter);
                temp.Dock = DockStyle.Fill;
                m_config = temp;
                m_cfgControls.Add(temp);
                m_docCfg.Key = temp.DisplayOrder.ToString();
                m_docCfg.Client = temp;
                this.DockManager.DocumentManager.AddDocument(m_docCfg);
            }

            this.DockManager.DocumentStyle.ImageList.Images.Add(ShellService.Get("assign"));
            m_docAssign = new NUIDocument(_T("Assignment"), this.DockManager.DocumentStyle.ImageList.Images.Count - 1);
            cVariableAssign temp2 = new cVariableAssign(m_variable, this);
            temp2.ChooseButton.Visible = showChoose;
            // A hidden offset is unchecked and disabled here.
            // DocumentManager_ActiveDocumentChanged can enable it again for double or integer
            // types.
            if (!showOffset)
            {
                temp2.OffsetEnableValue.Checked = false;
                temp2.OffsetEnableValue.Enabled = false;
            }
            temp2.Dock = DockStyle.Fill;
            m_assign = temp2;
            m_cfgControls.Add(temp2);
            m_docAssign.Key = temp2.DisplayOrder.ToString();
            m_docAssign.Client = temp2;
            this.DockManager.DocumentManager.AddDocument(m_docAssign);
            LoadTabs(removeMessageTab);

            this.m_cButtons.TextValue = m_variable.Name;
            // LastValue starts equal to the loaded name.
            this.m_cButtons.LastValue = this.m_cButtons.TextValue;
            // Asterisks are stripped from the form and tab titles before the change baseline is
            // taken.
            this.Text = this.Text.Replace("*", "");
            m_cfgControls.ToList().ForEach(c =>
            {
                c.Title = c.Title.Replace("*", "");
            });
            LoadData();
            ReadOnly = m_variable.bReadOnly;
            if (m_variable.bReadOnly) this.Text += _T("    READ ONLY");

            this.DockManager.DocumentManager.ActiveDocumentChanged += new DocumentEventHandler(DocumentManager_ActiveDocumentChanged);
            this.m_cButtons.ButtonOk.Click += ButtonOk_Click;
            this.m_cButtons.ButtonOk.CommandClick += ButtonOk_CommandClick;
            // Runs after every tab and value exists. Controls created later are not tracked.
            LoadChangeEvents(this);
            // An existing variable opens on the Assignment tab. A new one gets OK enabled at once,
            // so it can be saved without any edit.
            if (exists) this.DockManager.DocumentManager.ActiveDocument = m_docAssign;
            else
                this.m_cButtons.OkEnableState = UI.Controls.eOkEnableState.etrue;
        }

        public string VarName
        {
            get { return m_variable.Name; }
        }

        void ButtonOk_CommandClick(object sender, CommandEventArgs e)
        {
            // Only the "Save" command saves; any other command is ignored.
            if (e.Command.ToString() == "Save") Save();

        }

        void ButtonOk_Click(object sender, EventArgs e)
        {
            if (sender is NOptionButton)
                Save();
        }

        protected override void HandleError(Control control, string text, string error)
        {
        }
        void DocumentManager_ActiveDocumentChanged(object sender, DocumentEventArgs e)
        {
            // The offset is allowed only for non-Parameter scope with a double or integer type,
            // compared case-insensitively.
            if ((m_config != null) && (m_config.Scope != (VariableScope.Parameter.ToString())) && ((m_config.DataType.ToLower() == "double") || (m_config.DataType.ToLower() == "integer")))
            {
                m_assign.OffsetEnableValue.Enabled = true;
            }
            else
            {
                m_assign.OffsetEnableValue.Checked = false;
                m_assign.EnableOffsetControlsValue();
                m_assign.OffsetEnableValue.Enabled = false;
            }

            if ((this.DockManager.DocumentManager.ActiveDocument.Client) is cVariableAssign)
            {
                // For a void type the assigned value is forced to "//void" and the value entry is
                // locked.
                if ((m_config != null) && m_config.DataType.ToLower() == ("void"))
                {
                    m_assign.OffsetEnableValue.Enabled = false;
                    m_assign.AssignedValue = "//void";
                    m_assign.ValueEntry.Enabled = false;

                }
                else
                {
                    m_assign.ValueEntry.Enabled = true;
                    m_assign.ValueEntry.Value.Enabled = true;
                    // Coming back from void, the entry gets the stored m_variable.Value again; a
                    // typed value is kept.
                    if (m_assign.AssignedValue == "//void")
                        m_assign.ValueEntry.Value.Text = m_variable.Value;
                    if ((m_config != null) && (m_config.DataType.ToLower() == ("double") || m_config.DataType.ToLower() == ("integer")))
                    {
                        m_assign.OffsetEnableValue.Enabled = true;
                        m_assign.EnableOffsetControlsValue();
                    }
                }
            }
        }

        public AutoCompleteStringCollection ValueAutoCompleteList
        {
            set { m_assign.AutoCompleteList = value; }
        }

        protected override void LoadData()
        {
            if (!String.IsNullOrEmpty(m_variable.Comment)) this.Notes.NoteText = m_variable.Comment;
            if (m_config != null)
            {
                // A null DataType defaults to "double" and a null VarType to "System".
                m_config.DataType = (m_variable.DataType == null ? "double" : m_variable.DataType);
                m_config.Scope = (m_variable.VarType == null ? "System" : m_variable.VarType);
            }
            Dirty = false;
        }

        protected override void SaveData()
        {
        }

        public override bool ReadOnly
        {
            set
            {
                this.m_cButtons.Value.Enabled = !value;
                if (m_config != null) this.m_config.ReadOnly = value;
                this.m_assign.ReadOnly = value;
                this.Notes.ReadOnly = value;
                this.Message.Enabled = !value;
            }
        }

        protected void Save()
        {
            // The name is trimmed before it is stored, e.g. "  x " becomes "x".
            string newName = m_cButtons.TextValue.Trim();
            m_variable.Name = newName;
            // The baseline is refreshed so the saved values count as unchanged.
            SaveUIValues();
            Dirty = false;
            base.Save();
            // Cleared again so Dirty is false once base.Save returns.
            Dirty = false;
        }
        protected override void EchoChange(Control control, bool changed)
        {
            // Dirty while any control shows a change, so reverting one edit keeps another.
            Dirty = changed || AnyChanged();
            UpdateForm(m_cButtons.TextValue);
        }
        protected override void UpdateForm(string ename)
        {
            if (Dirty)
            {
                ename += "*";
                this.m_cButtons.OkEnableState = UI.Controls.eOkEnableState.etrue;
            }
            else
            {
                ename = ename.Replace("*", "");
                this.m_cButtons.OkEnableState = UI.Controls.eOkEnableState.efalse;
            }
            // The configure tab's label mirrors the assigned value on every update.
            if (m_config != null) m_config.LabelValue = m_assign.AssignedValue;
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
