using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using PlatformInterface;
using ShellInterface;
using UxDto;

namespace UI.Controls
{
    /// <summary>
    /// The "AI" tab of the settings dialog: the options of the given option's category as
    /// name/value rows. The dialog does not see this tab, so each edited value is stored through
    /// the platform as soon as the cell is left.
    /// </summary>
    public class cOptionDataset : UserControl
    {
        private IPlatformService m_platformService;

        public cOptionDataset(IShellService shellService, IPlatformService platformService, uxDtoOption option)
        {
            InitializeComponent();
            m_platformService = platformService;
            m_colName.HeaderText = _T("Name");
            m_colValue.HeaderText = _T("Value");

            // The option must not be null. The option itself is listed with every other option of
            // its category. OrderBy is stable, so ties in DisplayOrder keep the platform's order.
            foreach (uxDtoOption o in platformService.OptionsGetAll().Where(o => o.Category == option.Category).OrderBy(o => o.DisplayOrder))
            {
                // The name falls back only when DisplayName is null; an empty DisplayName shows a
                // blank name.
                int row = m_grid.Rows.Add(o.DisplayName ?? o.Name, o.Value);
                // The option object is kept on the row, so an edit updates the same object before
                // it is saved.
                m_grid.Rows[row].Tag = o;
                m_grid.Rows[row].Cells[0].ToolTipText = o.ToolTip;
            }
            // Attached after the rows are filled, so only the user's edits are saved.
            m_grid.CellValueChanged += M_grid_CellValueChanged;
        }

        private void M_grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // The header row (index -1) and the read-only name column are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex != m_colValue.Index)
                return;
            uxDtoOption o = (uxDtoOption)m_grid.Rows[e.RowIndex].Tag;
            // A cleared cell gives a null value, which Convert.ToString turns into an empty
            // string.
            o.Value = Convert.ToString(m_grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
            // Each edit is saved on its own, one option per call.
            m_platformService.OptionsSave(new List<uxDtoOption> { o });
        }

        private string _T(string text)
        {
            return m_platformService._T(text);
        }

        #region Component Designer generated code
        private IContainer components = null;
        private DataGridView m_grid;
        private DataGridViewTextBoxColumn m_colName;
        private DataGridViewTextBoxColumn m_colValue;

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
            this.m_grid = new System.Windows.Forms.DataGridView();
            this.m_colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid)).BeginInit();
            this.SuspendLayout();
            // 
            // m_grid
            // 
            this.m_grid.AllowUserToAddRows = false;
            this.m_grid.AllowUserToDeleteRows = false;
            this.m_grid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.m_grid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.m_grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_colName,
            this.m_colValue});
            this.m_grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grid.Location = new System.Drawing.Point(0, 0);
            this.m_grid.Name = "m_grid";
            this.m_grid.RowHeadersVisible = false;
            this.m_grid.Size = new System.Drawing.Size(450, 300);
            this.m_grid.TabIndex = 0;
            // 
            // m_colName
            // 
            this.m_colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.m_colName.HeaderText = "Name";
            this.m_colName.Name = "m_colName";
            this.m_colName.ReadOnly = true;
            // 
            // m_colValue
            // 
            this.m_colValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_colValue.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_colValue.HeaderText = "Value";
            this.m_colValue.Name = "m_colValue";
            // 
            // cOptionDataset
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.m_grid);
            this.Name = "cOptionDataset";
            this.Size = new System.Drawing.Size(450, 300);
            ((System.ComponentModel.ISupportInitialize)(this.m_grid)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
