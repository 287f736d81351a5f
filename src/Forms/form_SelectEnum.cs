using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using UxDto;

namespace UI.Forms
{
    /// <summary>
    /// Picks the enumeration (selection list) of a parameter, or defines a new user list. For an
    /// existing list NewList is null; for a new list it holds one item a value line, never empty.
    /// </summary>
    public class form_SelectEnum : Nevron.UI.WinForm.Controls.NForm
    {
        private PlatformInterface.IPlatformService m_platformService;

        public form_SelectEnum(ShellInterface.IShellService shellService, PlatformInterface.IPlatformService platformService, string enumName)
        {
            InitializeComponent();
            m_platformService = platformService;

            StartPosition = FormStartPosition.CenterParent;
            Icon = shellService.GetIcon("configure");
            Text = _T("Select a List");
            m_lblHeader.Text = _T("List for") + " " + enumName;
            m_rbExisting.Text = _T("Use an existing list");
            m_rbNew.Text = _T("Define a new list, one value a line");
            m_btnOK.Text = _T("OK");
            m_btnCancel.Text = _T("Cancel");
            CancelButton = m_btnCancel;
            AcceptButton = m_btnOK;
            m_btnOK.DialogResult = DialogResult.OK;
            m_btnCancel.DialogResult = DialogResult.Cancel;

            // The anonymous type's Name and ListName must match the columns' DataPropertyName,
            // because the grid generates no columns of its own.
            m_dataGridView.DataSource = platformService.GetAllEnumerations(false).Select(e => new
            {
                e.Name,
                e.ListName
            }).ToList();
            m_colName.HeaderText = _T("Name");
            m_colList.HeaderText = _T("List");

            // The proposed name is selected when it is a built-in list. Otherwise it becomes the
            // name of a new list, which shows the values of the user list of that name, if any.
            m_tbName.Text = enumName;
            // Cells[0] is the Name column; the match ignores case.
            DataGridViewRow row = m_dataGridView.Rows.Cast<DataGridViewRow>()
                .FirstOrDefault(r => string.Equals(r.Cells[0].Value as string, enumName, StringComparison.OrdinalIgnoreCase));
            // A user list goes to the new side so that its values can be edited there.
            if (row != null && platformService.GetEnumerationType(enumName) != "user")
            {
                m_dataGridView.CurrentCell = row.Cells[0];
                m_rbExisting.Checked = true;
            }
            else
            {
                List<string> values = platformService.GetEnumerationByName(enumName);
                // Null means there is no list of that name, and the values box stays empty.
                if (values != null) m_tbValues.Lines = values.ToArray();
                m_rbNew.Checked = true;
            }
            // Checking a radio above raised no handler, as they are added after, so this sets the
            // first state. Only m_rbExisting is watched: checking either radio changes it.
            UpdateState(this, EventArgs.Empty);

            m_rbExisting.CheckedChanged += UpdateState;
            m_dataGridView.SelectionChanged += UpdateState;
            m_tbName.TextChanged += UpdateState;
            m_tbValues.TextChanged += UpdateState;
        }

        /// <summary>
        /// The chosen list, or the trimmed name of the new list.
        /// </summary>
        public string EnumName
        {
            get
            {
                if (m_rbNew.Checked) return m_tbName.Text.Trim();
                // An empty grid has no current row, and the empty name keeps OK disabled. The cell
                // value may be null.
                return m_dataGridView.CurrentRow == null ? string.Empty : m_dataGridView.CurrentRow.Cells[0].Value as string;
            }
        }

        /// <summary>
        /// The items of a new list (Name = value, ListName = EnumName), or null for an existing list.
        /// </summary>
        public List<uxDtoChooseItem> NewList
        {
            get
            {
                if (!m_rbNew.Checked) return null;
                string name = EnumName;
                // The name is read once, not once per item.
                return Values.Select(v => new uxDtoChooseItem { Name = v, ListName = name }).ToList();
            }
        }

        private IEnumerable<string> Values
        {
            // Each enumeration rereads the box. Blank and whitespace-only lines are dropped and
            // duplicates are kept: lines " a", "", "b " give "a" and "b".
            get { return m_tbValues.Lines.Select(l => l.Trim()).Where(l => l != string.Empty); }
        }

        /// <summary>
        /// Enables the side that is chosen; OK needs a selected list, or a name and a value.
        /// </summary>
        private void UpdateState(object sender, EventArgs e)
        {
            m_dataGridView.Enabled = m_rbExisting.Checked;
            m_tbName.Enabled = m_rbNew.Checked;
            m_tbValues.Enabled = m_rbNew.Checked;
            // On the new side EnumName is never null; an existing cell may be, hence
            // IsNullOrEmpty.
            m_btnOK.Enabled = m_rbNew.Checked ? (EnumName != string.Empty && Values.Any()) : !string.IsNullOrEmpty(EnumName);
        }

        private string _T(string text)
        {
            return m_platformService._T(text);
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
            m_lblHeader = new System.Windows.Forms.Label();
            m_rbExisting = new System.Windows.Forms.RadioButton();
            m_dataGridView = new System.Windows.Forms.DataGridView();
            m_colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            m_colList = new System.Windows.Forms.DataGridViewTextBoxColumn();
            m_rbNew = new System.Windows.Forms.RadioButton();
            m_tbName = new System.Windows.Forms.TextBox();
            m_tbValues = new System.Windows.Forms.TextBox();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            m_btnCancel = new System.Windows.Forms.Button();
            m_btnOK = new System.Windows.Forms.Button();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(m_dataGridView)).BeginInit();
            tableLayoutPanel2.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel1.Controls.Add(m_lblHeader, 1, 0);
            tableLayoutPanel1.Controls.Add(m_rbExisting, 1, 1);
            tableLayoutPanel1.Controls.Add(m_dataGridView, 1, 2);
            tableLayoutPanel1.Controls.Add(m_rbNew, 1, 3);
            tableLayoutPanel1.Controls.Add(m_tbName, 1, 4);
            tableLayoutPanel1.Controls.Add(m_tbValues, 1, 5);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 1, 6);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 7;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 55F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            tableLayoutPanel1.Size = new System.Drawing.Size(445, 475);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // m_lblHeader
            // 
            m_lblHeader.Anchor = System.Windows.Forms.AnchorStyles.None;
            m_lblHeader.AutoSize = true;
            m_lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_lblHeader.Name = "m_lblHeader";
            m_lblHeader.TabIndex = 0;
            // 
            // m_rbExisting
            // 
            m_rbExisting.AutoSize = true;
            m_rbExisting.Name = "m_rbExisting";
            m_rbExisting.TabIndex = 1;
            m_rbExisting.Text = "Use an existing list";
            // 
            // m_dataGridView
            // 
            m_dataGridView.AllowUserToAddRows = false;
            m_dataGridView.AllowUserToDeleteRows = false;
            m_dataGridView.AutoGenerateColumns = false;
            m_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { m_colName, m_colList });
            m_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            m_dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            m_dataGridView.MultiSelect = false;
            m_dataGridView.Name = "m_dataGridView";
            m_dataGridView.ReadOnly = true;
            m_dataGridView.RowHeadersVisible = false;
            m_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            m_dataGridView.TabIndex = 2;
            // 
            // m_colName
            // 
            m_colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            m_colName.DataPropertyName = "Name";
            m_colName.HeaderText = "Name";
            m_colName.Name = "m_colName";
            // 
            // m_colList
            // 
            m_colList.DataPropertyName = "ListName";
            m_colList.HeaderText = "List";
            m_colList.Name = "m_colList";
            // 
            // m_rbNew
            // 
            m_rbNew.AutoSize = true;
            m_rbNew.Name = "m_rbNew";
            m_rbNew.TabIndex = 3;
            m_rbNew.Text = "Define a new list";
            // 
            // m_tbName
            // 
            m_tbName.Dock = System.Windows.Forms.DockStyle.Fill;
            m_tbName.Name = "m_tbName";
            m_tbName.TabIndex = 4;
            // 
            // m_tbValues
            // 
            m_tbValues.AcceptsReturn = true;
            m_tbValues.Dock = System.Windows.Forms.DockStyle.Fill;
            m_tbValues.Multiline = true;
            m_tbValues.Name = "m_tbValues";
            m_tbValues.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            m_tbValues.TabIndex = 5;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel2.Controls.Add(m_btnOK, 0, 0);
            tableLayoutPanel2.Controls.Add(m_btnCancel, 1, 0);
            tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel2.TabIndex = 6;
            // 
            // m_btnOK
            // 
            m_btnOK.Anchor = System.Windows.Forms.AnchorStyles.None;
            m_btnOK.Name = "m_btnOK";
            m_btnOK.Size = new System.Drawing.Size(75, 23);
            m_btnOK.TabIndex = 0;
            m_btnOK.Text = "OK";
            m_btnOK.UseVisualStyleBackColor = true;
            // 
            // m_btnCancel
            // 
            m_btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            m_btnCancel.Name = "m_btnCancel";
            m_btnCancel.Size = new System.Drawing.Size(75, 23);
            m_btnCancel.TabIndex = 1;
            m_btnCancel.Text = "Cancel";
            m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // form_SelectEnum
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(445, 475);
            Controls.Add(tableLayoutPanel1);
            Name = "form_SelectEnum";
            Text = "form_SelectEnum";
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(m_dataGridView)).EndInit();
            tableLayoutPanel2.ResumeLayout(false);
            ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label m_lblHeader;
        private System.Windows.Forms.RadioButton m_rbExisting;
        private System.Windows.Forms.DataGridView m_dataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colList;
        private System.Windows.Forms.RadioButton m_rbNew;
        private System.Windows.Forms.TextBox m_tbName;
        private System.Windows.Forms.TextBox m_tbValues;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button m_btnCancel;
        private System.Windows.Forms.Button m_btnOK;
    }
}
