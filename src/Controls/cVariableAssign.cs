using System.ComponentModel;
using System.Windows.Forms;
using Nevron.UI.WinForm.Controls;
using UI.Forms;
using UxDto;

namespace UI.Controls
{
    /// <summary>
    /// "Assignment" tab of the variable dialog: the value entry with its offset. The ...Value
    /// members forward to the wrapped cValueEntry.
    /// </summary>
    public class cVariableAssign : cChangeEventBase, IControlConfiguration
    {
        private uxDtoVariable m_variable;

        public cVariableAssign(uxDtoVariable variable, form_ConfigureVariable parent)
        {
            m_variable = variable;
            InitializeComponent();

            // cValueEntry reads the offset at once, so a variable without one gets a new one here.
            uxDtoOffset offset = variable.Offset ?? new uxDtoOffset { ElementGuid = variable.ElementGuid };
            // The new offset is attached to the variable at once, before any Save.
            variable.Offset = offset;
            m_valueEntry.Create(variable, parent, ref offset);
            // A variable without a name gets an empty title rather than null.
            m_valueEntry.Title = variable.Name ?? string.Empty;
            // The value is shown as stored. Only Save trims it.
            m_valueEntry.Value.Text = variable.Value;
        }

        public cValueEntry ValueEntry
        {
            get { return m_valueEntry; }
        }

        public Control ChooseButton
        {
            get { return m_valueEntry.ButtonChooseValue; }
        }

        public NCheckBox OffsetEnableValue
        {
            get { return m_valueEntry.OffsetEnable; }
        }

        public void EnableOffsetControlsValue()
        {
            m_valueEntry.EnableOffsetControls();
        }

        public string AssignedValue
        {
            get { return m_valueEntry.Value.Text; }
            set { m_valueEntry.Value.Text = value; }
        }

        public AutoCompleteStringCollection AutoCompleteList
        {
            set { m_valueEntry.UpdateAutoCompleteList = value; }
        }

        #region IControlConfiguration

        public int DisplayOrder
        {
            // Puts this tab after the Configure tab, whose order is 10.
            get { return 20; }
        }

        public bool ReadOnly
        {
            // The whole entry is disabled, including the offset controls and the choose button.
            set { m_valueEntry.Enabled = !value; }
        }

        /// <summary>
        /// Writes the trimmed value and the offset settings into the variable.
        /// </summary>
        public bool Save()
        {
            // For example "  x " is saved as "x".
            m_variable.Value = AssignedValue.Trim();
            // The offset settings are saved after the value, through the entry that edited them.
            m_valueEntry.SaveOffset();
            // Save always succeeds and IsValid is always true, so this tab never blocks the
            // dialog.
            return true;
        }

        public void UpdateControl()
        {
        }

        public bool IsValid
        {
            get { return true; }
        }

        /// <summary>
        /// The header of the value entry.
        /// </summary>
        public string Title
        {
            get { return m_valueEntry.Title ?? string.Empty; }
            set { m_valueEntry.Title = value; }
        }

        #endregion IControlConfiguration

        #region Forms Designer

        private IContainer components = null;
        private cValueEntry m_valueEntry;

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
            this.m_valueEntry = new UI.Controls.cValueEntry();
            this.SuspendLayout();
            // 
            // m_valueEntry
            // 
            this.m_valueEntry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_valueEntry.Location = new System.Drawing.Point(0, 0);
            this.m_valueEntry.Name = "m_valueEntry";
            this.m_valueEntry.Size = new System.Drawing.Size(312, 529);
            this.m_valueEntry.TabIndex = 0;
            // 
            // cVariableAssign
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_valueEntry);
            this.Name = "cVariableAssign";
            this.Size = new System.Drawing.Size(312, 529);
            this.ResumeLayout(false);
        }

        #endregion Forms Designer
    }
}
