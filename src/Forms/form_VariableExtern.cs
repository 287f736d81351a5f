using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Nevron.UI.WinForm.Controls;
using UxDto;

namespace UI.Forms
{
    /// <summary>
    /// Adds or edits one input of a system: its name, data type, value and category. OK is enabled
    /// only while the platform validation reports no error for the name. On OK the chosen category
    /// is written to the variable; the caller reads the other values back.
    /// </summary>
    public class form_VariableExtern : NForm
    {
        private PlatformInterface.IPlatformService m_platformService;
        private uxDtoVariable m_variable;
        private List<string> m_categories;

        public form_VariableExtern(ShellInterface.IShellService shellService, PlatformInterface.IPlatformService platformService, uxDtoVariable variable, List<string> categories)
        {
            InitializeComponent();
            m_platformService = platformService;
            m_variable = variable;
            m_categories = categories;

            StartPosition = FormStartPosition.CenterScreen;
            Icon = shellService.GetIcon("configure");
            Text = _T("Input");
            m_lblName.Text = _T("Name");
            m_lblDataType.Text = _T("Data Type");
            m_lblValue.Text = _T("Value");
            m_lblCategory.Text = _T("Category");
            m_btnOK.Text = "   " + _T("OK");
            m_btnCancel.Text = _T("Cancel");
            Controls.Add(m_btnOK.Button);
            Controls.Add(m_btnCancel.Button);
            AcceptButton = m_btnOK.Button;
            CancelButton = m_btnCancel.Button;
            m_btnCancel.Button.DialogResult = DialogResult.Cancel;
            m_btnOK.Button.DialogResult = DialogResult.OK;

            m_tbName.Text = variable.Name;
            m_cbDataType.FillFromEnum(typeof(PlatformEnum.ParamterDataType));
            // A variable without a data type starts as double.
            UI.Controls.cVariableConfigure.Select(m_cbDataType, variable.DataType ?? "double");
            // A non-empty default value is shown in place of the current value.
            m_tbValue.Text = String.IsNullOrEmpty(variable.DefaultValue) ? variable.Value : variable.DefaultValue;
            // The empty category is shown as "User", as the input manager's tabs show it.
            foreach (string c in categories)
            {
                // Items are added in the order of categories, so an item's index is its category's
                // index, which the OK handler relies on.
                m_cbCategory.Items.Add(c == string.Empty ? _T("User") : c);
            }
            // A category not in the list gives -1, and the first category is picked.
            int index = categories.IndexOf(variable.ParmCategory);
            // With no categories nothing is selected, and OK writes the empty category.
            if (categories.Count > 0) m_cbCategory.SelectedIndex = index < 0 ? 0 : index;

            // Subscribed after the initial name is set, so the given name is not validated.
            m_tbName.TextChanged += m_tbName_TextChanged;
            m_btnOK.Button.Click += m_btnOK_Click;
        }

        private void m_tbName_TextChanged(object sender, EventArgs e)
        {
            // An empty message means the name is valid. The text box itself is passed to the
            // validation along with the trimmed name.
            m_lblError.Text = m_platformService.Validate(m_tbName, m_tbName.Text.Trim());
            // The inner button is disabled too, so Enter cannot accept an invalid name.
            m_btnOK.Enabled = m_lblError.Text == "";
            m_btnOK.Button.Enabled = m_btnOK.Enabled;
        }

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            // Runs on an OK click or Enter, before ShowDialog returns; Cancel leaves the
            // variable's category unchanged. The index maps back to the raw category, so "User" is
            // stored as the empty string.
            m_variable.ParmCategory = m_cbCategory.SelectedIndex < 0 ? string.Empty : m_categories[m_cbCategory.SelectedIndex];
        }

        private string _T(string text)
        {
            return m_platformService._T(text);
        }

        /// <summary>
        /// Both callers hide the value's Choose button, so the form has none: nothing to do.
        /// </summary>
        public bool ShowChoose
        {
            set { }
        }

        public Control NameTB
        {
            get { return m_tbName; }
        }

        public Control DataTypeCB
        {
            get { return m_cbDataType; }
        }

        /// <summary>
        /// The trimmed name.
        /// </summary>
        public string InputName
        {
            get { return m_tbName.Text.Trim(); }
        }

        public string DataType
        {
            // The combo box's shown text, not a parsed enum value.
            get { return m_cbDataType.Text; }
        }

        /// <summary>
        /// The trimmed value.
        /// </summary>
        public string InputValue
        {
            get { return m_tbValue.Text.Trim(); }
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
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            m_lblName = new System.Windows.Forms.Label();
            m_tbName = new System.Windows.Forms.TextBox();
            m_lblDataType = new System.Windows.Forms.Label();
            m_cbDataType = new Nevron.UI.WinForm.Controls.NComboBox();
            m_lblValue = new System.Windows.Forms.Label();
            m_tbValue = new System.Windows.Forms.TextBox();
            m_lblCategory = new System.Windows.Forms.Label();
            m_cbCategory = new Nevron.UI.WinForm.Controls.NComboBox();
            m_lblError = new System.Windows.Forms.Label();
            m_btnOK = new UI.Controls.cButtonRound();
            m_btnCancel = new UI.Controls.cButtonRound();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(m_btnOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(m_btnCancel)).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            tableLayoutPanel1.Controls.Add(m_lblName, 0, 0);
            tableLayoutPanel1.Controls.Add(m_tbName, 1, 0);
            tableLayoutPanel1.Controls.Add(m_lblDataType, 0, 1);
            tableLayoutPanel1.Controls.Add(m_cbDataType, 1, 1);
            tableLayoutPanel1.Controls.Add(m_lblValue, 0, 2);
            tableLayoutPanel1.Controls.Add(m_tbValue, 1, 2);
            tableLayoutPanel1.Controls.Add(m_lblCategory, 0, 3);
            tableLayoutPanel1.Controls.Add(m_cbCategory, 1, 3);
            tableLayoutPanel1.Controls.Add(m_lblError, 0, 4);
            tableLayoutPanel1.Controls.Add(m_btnOK, 0, 5);
            tableLayoutPanel1.Controls.Add(m_btnCancel, 2, 5);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 6;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            tableLayoutPanel1.Size = new System.Drawing.Size(360, 200);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // m_lblName
            // 
            m_lblName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            m_lblName.AutoSize = true;
            m_lblName.Name = "m_lblName";
            m_lblName.Text = "Name";
            // 
            // m_tbName
            // 
            m_tbName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            m_tbName.Name = "m_tbName";
            m_tbName.TabIndex = 0;
            // 
            // m_lblDataType
            // 
            m_lblDataType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            m_lblDataType.AutoSize = true;
            m_lblDataType.Name = "m_lblDataType";
            m_lblDataType.Text = "Data Type";
            // 
            // m_cbDataType
            // 
            m_cbDataType.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            m_cbDataType.Name = "m_cbDataType";
            m_cbDataType.Size = new System.Drawing.Size(150, 22);
            m_cbDataType.TabIndex = 1;
            // 
            // m_lblValue
            // 
            m_lblValue.Anchor = System.Windows.Forms.AnchorStyles.Right;
            m_lblValue.AutoSize = true;
            m_lblValue.Name = "m_lblValue";
            m_lblValue.Text = "Value";
            // 
            // m_tbValue
            // 
            m_tbValue.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            m_tbValue.Name = "m_tbValue";
            m_tbValue.TabIndex = 2;
            // 
            // m_lblCategory
            // 
            m_lblCategory.Anchor = System.Windows.Forms.AnchorStyles.Right;
            m_lblCategory.AutoSize = true;
            m_lblCategory.Name = "m_lblCategory";
            m_lblCategory.Text = "Category";
            // 
            // m_cbCategory
            // 
            m_cbCategory.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            m_cbCategory.Name = "m_cbCategory";
            m_cbCategory.Size = new System.Drawing.Size(150, 22);
            m_cbCategory.TabIndex = 4;
            // 
            // m_lblError
            // 
            m_lblError.Anchor = System.Windows.Forms.AnchorStyles.None;
            m_lblError.AutoSize = true;
            tableLayoutPanel1.SetColumnSpan(m_lblError, 3);
            m_lblError.ForeColor = System.Drawing.Color.Red;
            m_lblError.Name = "m_lblError";
            // 
            // m_btnOK
            // 
            m_btnOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
            m_btnOK.FillInfo.FillStyle = Nevron.UI.WinForm.Controls.FillStyle.GradientLinear;
            m_btnOK.FillInfo.Gradient2 = System.Drawing.Color.AliceBlue;
            m_btnOK.FillInfo.GradientStyle = Nevron.UI.WinForm.Controls.GradientStyle.BackwardDiagonal;
            tableLayoutPanel1.SetColumnSpan(m_btnOK, 2);
            m_btnOK.Name = "m_btnOK";
            m_btnOK.Size = new System.Drawing.Size(50, 23);
            m_btnOK.StrokeInfo.Rounding = 2;
            m_btnOK.TabIndex = 5;
            m_btnOK.Text = "   OK";
            // 
            // m_btnCancel
            // 
            m_btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            m_btnCancel.FillInfo.FillStyle = Nevron.UI.WinForm.Controls.FillStyle.GradientLinear;
            m_btnCancel.FillInfo.Gradient2 = System.Drawing.Color.AliceBlue;
            m_btnCancel.FillInfo.GradientStyle = Nevron.UI.WinForm.Controls.GradientStyle.BackwardDiagonal;
            m_btnCancel.Name = "m_btnCancel";
            m_btnCancel.Size = new System.Drawing.Size(50, 23);
            m_btnCancel.StrokeInfo.Rounding = 2;
            m_btnCancel.TabIndex = 6;
            m_btnCancel.Text = "Cancel";
            // 
            // form_VariableExtern
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(360, 200);
            Controls.Add(tableLayoutPanel1);
            Name = "form_VariableExtern";
            Text = "form_VariableExtern";
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(m_btnOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(m_btnCancel)).EndInit();
            ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label m_lblName;
        private System.Windows.Forms.TextBox m_tbName;
        private System.Windows.Forms.Label m_lblDataType;
        private Nevron.UI.WinForm.Controls.NComboBox m_cbDataType;
        private System.Windows.Forms.Label m_lblValue;
        private System.Windows.Forms.TextBox m_tbValue;
        private System.Windows.Forms.Label m_lblCategory;
        private Nevron.UI.WinForm.Controls.NComboBox m_cbCategory;
        private System.Windows.Forms.Label m_lblError;
        private UI.Controls.cButtonRound m_btnOK;
        private UI.Controls.cButtonRound m_btnCancel;
    }
}
