using System;
using System.ComponentModel;
using System.Windows.Forms;
using Nevron.UI.WinForm.Controls;
using PlatformEnum;
using PlatformInterface;
using ShellInterface;
using UxDto;

namespace UI.Controls
{
    /// <summary>
    /// "Configure" tab of the variable dialog: the data type and the scope of a variable, and the
    /// value it is assigned on the Assignment tab.
    /// </summary>
    public class cVariableConfigure : cChangeEventBase, IControlConfiguration
    {
        // The types form_ConfigureVariable tests ("double", "integer", "void") and the other MQL
        // variable types.
        private static readonly string[] DataTypes = { "double", "integer", "string", "bool", "datetime", "color", "void" };

        private uxDtoVariable m_variable;
        private IPlatformService m_platformService;

        public cVariableConfigure(IShellService shellService, IPlatformService platformService, uxDtoVariable variable, bool enableParameter)
        {
            m_platformService = platformService;
            m_variable = variable;
            InitializeComponent();

            m_lblDataType.Text = _T("Data Type");
            m_lblScope.Text = _T("Scope");
            m_lblValueName.Text = _T("Value");
            // This is only the value at construction. LabelValue refreshes it after edits on the
            // Assignment tab.
            m_lblValue.Text = variable.Value;

            foreach (string t in DataTypes)
            {
                m_cbDataType.Items.Add(t);
            }
            // Without enableParameter the "Parameter" scope is not offered.
            foreach (string s in Enum.GetNames(typeof(VariableScope)))
            {
                // Scopes are matched by their enum names as strings.
                if (enableParameter || s != VariableScope.Parameter.ToString())
                {
                    m_cbScope.Items.Add(s);
                }
            }
        }

        private string _T(string text)
        {
            return m_platformService._T(text);
        }

        /// <summary>
        /// Selects the item that matches value case-insensitively. A value not in the list is added,
        /// so a stored type or scope is kept. form_VariableExtern selects its data type so too.
        /// </summary>
        internal static void Select(NComboBox combo, string value)
        {
            // For example "Integer" selects "integer".
            int index = combo.FindStringExact(value);
            // Items.Add returns the new item's index, so an unknown value like "float" is added
            // and selected in one step.
            combo.SelectedIndex = index >= 0 ? index : combo.Items.Add(value);
        }

        public string DataType
        {
            get { return m_cbDataType.Text; }
            set { Select(m_cbDataType, value); }
        }

        public string Scope
        {
            get { return m_cbScope.Text; }
            set { Select(m_cbScope, value); }
        }

        /// <summary>
        /// Shows the value assigned on the Assignment tab.
        /// </summary>
        public string LabelValue
        {
            set { m_lblValue.Text = value; }
        }

        #region IControlConfiguration

        public int DisplayOrder
        {
            // Puts this tab before the Assignment tab, whose order is 20.
            get { return 10; }
        }

        public bool ReadOnly
        {
            set
            {
                // The value label is display only and is never disabled.
                m_cbDataType.Enabled = !value;
                m_cbScope.Enabled = !value;
            }
        }

        /// <summary>
        /// The only place the variable's data type and scope are written.
        /// </summary>
        public bool Save()
        {
            // Nothing here checks the type against DataTypes, because Select may have added any
            // stored value.
            m_variable.DataType = DataType;
            // The scope is stored in VarType.
            m_variable.VarType = Scope;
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
        /// Never null: form_ConfigureVariable strips "*" from every tab's Title.
        /// </summary>
        public string Title
        {
            get { return string.Empty; }
            // Assignments are ignored, so Title stays empty.
            set { }
        }

        #endregion IControlConfiguration

        #region Forms Designer

        private IContainer components = null;
        private TableLayoutPanel m_table;
        private Label m_lblDataType;
        private Label m_lblScope;
        private Label m_lblValueName;
        private Label m_lblValue;
        private NComboBox m_cbDataType;
        private NComboBox m_cbScope;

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
            this.m_table = new System.Windows.Forms.TableLayoutPanel();
            this.m_lblDataType = new System.Windows.Forms.Label();
            this.m_lblScope = new System.Windows.Forms.Label();
            this.m_lblValueName = new System.Windows.Forms.Label();
            this.m_lblValue = new System.Windows.Forms.Label();
            this.m_cbDataType = new Nevron.UI.WinForm.Controls.NComboBox();
            this.m_cbScope = new Nevron.UI.WinForm.Controls.NComboBox();
            this.m_table.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_table
            // 
            this.m_table.ColumnCount = 2;
            this.m_table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.m_table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.m_table.Controls.Add(this.m_lblDataType, 0, 0);
            this.m_table.Controls.Add(this.m_cbDataType, 1, 0);
            this.m_table.Controls.Add(this.m_lblScope, 0, 1);
            this.m_table.Controls.Add(this.m_cbScope, 1, 1);
            this.m_table.Controls.Add(this.m_lblValueName, 0, 2);
            this.m_table.Controls.Add(this.m_lblValue, 1, 2);
            this.m_table.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_table.Location = new System.Drawing.Point(0, 0);
            this.m_table.Name = "m_table";
            this.m_table.RowCount = 3;
            this.m_table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.m_table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.m_table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.m_table.Size = new System.Drawing.Size(450, 102);
            this.m_table.TabIndex = 0;
            // 
            // m_lblDataType
            // 
            this.m_lblDataType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_lblDataType.AutoSize = true;
            this.m_lblDataType.Name = "m_lblDataType";
            this.m_lblDataType.Text = "Data Type";
            // 
            // m_cbDataType
            // 
            this.m_cbDataType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_cbDataType.Name = "m_cbDataType";
            this.m_cbDataType.Size = new System.Drawing.Size(150, 22);
            this.m_cbDataType.TabIndex = 0;
            // 
            // m_lblScope
            // 
            this.m_lblScope.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_lblScope.AutoSize = true;
            this.m_lblScope.Name = "m_lblScope";
            this.m_lblScope.Text = "Scope";
            // 
            // m_cbScope
            // 
            this.m_cbScope.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_cbScope.Name = "m_cbScope";
            this.m_cbScope.Size = new System.Drawing.Size(150, 22);
            this.m_cbScope.TabIndex = 1;
            // 
            // m_lblValueName
            // 
            this.m_lblValueName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_lblValueName.AutoSize = true;
            this.m_lblValueName.Name = "m_lblValueName";
            this.m_lblValueName.Text = "Value";
            // 
            // m_lblValue
            // 
            this.m_lblValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_lblValue.AutoSize = true;
            this.m_lblValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_lblValue.Name = "m_lblValue";
            // 
            // cVariableConfigure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_table);
            this.Name = "cVariableConfigure";
            this.Size = new System.Drawing.Size(450, 255);
            this.m_table.ResumeLayout(false);
            this.m_table.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion Forms Designer
    }
}
