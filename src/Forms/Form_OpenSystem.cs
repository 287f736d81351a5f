using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using UxDto;

namespace UI.Forms
{
    /// <summary>
    /// Lists systems newest first. SystemGuid holds the guid of the last clicked row and stays
    /// empty until a row is clicked, so OK can close with no selection.
    /// </summary>
    public class form_OpenSystem : Nevron.UI.WinForm.Controls.NForm
    {
        private ShellInterface.IShellService m_shellService;
        private PlatformInterface.IPlatformService m_platformService;
        private string m_systemGuid = "";
        private List<uxDtoFunction> m_systems;

        public form_OpenSystem(ShellInterface.IShellService shellService, PlatformInterface.IPlatformService platformService, List<uxDtoFunction> systems)
        {
            InitializeComponent();
            m_shellService = shellService;
            m_platformService = platformService;
            m_systems = systems;

            StartPosition = FormStartPosition.CenterParent;
            CancelButton = m_btnCancel;
            AcceptButton = m_btnOK;
            m_btnOK.DialogResult = DialogResult.OK;

            loadList(systems);

            m_dataGridView.ColumnHeaderMouseClick += m_dataGridView_ColumnHeaderMouseClick;
            m_dataGridView.CellClick += m_dataGridView_CellClick;
            // The columns are made when the grid binds (after this constructor, and anew on each
            // sort), so they are named and the guid hidden each time.
            m_dataGridView.DataBindingComplete += (s, e) => nameColumns();
        }

        public string SystemGuid
        {
            get
            {
                return m_systemGuid;
            }
            set
            {
                m_systemGuid = value;
            }
        }

        private void m_dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            var row = m_dataGridView.Rows[e.RowIndex];
            if (row != null)
            {
                // Reads the hidden ElementGuid column by name; that name comes from the projected
                // property.
                SystemGuid = row.Cells["ElementGuid"].Value.ToString();
            }
        }

        private void m_dataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Column 0 is Name and sorts A to Z; any other header sorts newest first. Each click
            // rebuilds from m_systems, so clicking the same header again gives the same order, not
            // a reversed one.
            if (e.ColumnIndex == 0)
            {
                m_dataGridView.DataSource = m_systems.Select(s => new
                {
                    s.Name,
                    s.TimeStamp,
                    s.ElementGuid
                })
                .OrderBy(s => s.Name).ToList();
            }
            else 
            {
                m_dataGridView.DataSource = m_systems.Select(s => new
                {
                    s.Name,
                    s.TimeStamp,
                    s.ElementGuid
                })
                .OrderByDescending(s => s.TimeStamp).ToList();
            }
        }
        private void loadList(List<uxDtoFunction> systems)
        {
            // The projection fixes the column order as Name, TimeStamp, ElementGuid; the index
            // checks below rely on that order.
            m_dataGridView.DataSource = systems.Select(s => new
            {
                s.Name,
                s.TimeStamp,
                s.ElementGuid
            })
            .OrderByDescending(s => s.TimeStamp).ToList();
        }

        private void nameColumns()
        {
            if (m_dataGridView.Columns.Count > 0)
            {
                m_dataGridView.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                m_dataGridView.Columns[0].HeaderText = _T("System Name");
            }
            if (m_dataGridView.Columns.Count > 1)
            {
                m_dataGridView.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                m_dataGridView.Columns[1].HeaderText = _T("Last Modified");
            }
            //settings ElementGuid column to hidden
            if (m_dataGridView.Columns.Count > 2)
            {
                // Hidden rather than removed, because CellClick still reads the guid from it.
                m_dataGridView.Columns[2].Visible = false;
            }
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
            m_dataGridView = new System.Windows.Forms.DataGridView();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            m_btnCancel = new System.Windows.Forms.Button();
            m_btnOK = new System.Windows.Forms.Button();
            m_lblSystem = new System.Windows.Forms.Label();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(m_dataGridView)).BeginInit();
            tableLayoutPanel2.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.56061F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 81.43939F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            tableLayoutPanel1.Controls.Add(m_dataGridView, 1, 1);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 1, 2);
            tableLayoutPanel1.Controls.Add(m_lblSystem, 1, 0);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.30284F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 87.69716F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 57F));
            tableLayoutPanel1.Size = new System.Drawing.Size(445, 375);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // m_dataGridView
            // 
            m_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            m_dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            m_dataGridView.Location = new System.Drawing.Point(77, 42);
            m_dataGridView.Name = "m_dataGridView";
            m_dataGridView.Size = new System.Drawing.Size(322, 272);
            m_dataGridView.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel2.Controls.Add(m_btnCancel, 1, 0);
            tableLayoutPanel2.Controls.Add(m_btnOK, 0, 0);
            tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel2.Location = new System.Drawing.Point(77, 320);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel2.Size = new System.Drawing.Size(322, 52);
            tableLayoutPanel2.TabIndex = 2;
            // 
            // m_btnCancel
            // 
            m_btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            m_btnCancel.Location = new System.Drawing.Point(204, 14);
            m_btnCancel.Name = "m_btnCancel";
            m_btnCancel.Size = new System.Drawing.Size(75, 23);
            m_btnCancel.TabIndex = 0;
            m_btnCancel.Text = "Cancel";
            m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // m_btnOK
            // 
            m_btnOK.Anchor = System.Windows.Forms.AnchorStyles.None;
            m_btnOK.Location = new System.Drawing.Point(43, 14);
            m_btnOK.Name = "m_btnOK";
            m_btnOK.Size = new System.Drawing.Size(75, 23);
            m_btnOK.TabIndex = 1;
            m_btnOK.Text = "OK";
            m_btnOK.UseVisualStyleBackColor = true;
            // 
            // m_lblSystem
            // 
            m_lblSystem.Anchor = System.Windows.Forms.AnchorStyles.None;
            m_lblSystem.AutoSize = true;
            m_lblSystem.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_lblSystem.Location = new System.Drawing.Point(238, 10);
            m_lblSystem.Name = "m_lblSystem";
            m_lblSystem.Size = new System.Drawing.Size(0, 18);
            m_lblSystem.TabIndex = 3;
            // 
            // form_OpenSystem
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(445, 375);
            Controls.Add(tableLayoutPanel1);
            Name = "form_OpenSystem";
            Text = "form_SelectEnum";
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(m_dataGridView)).EndInit();
            tableLayoutPanel2.ResumeLayout(false);
            ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.DataGridView m_dataGridView;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button m_btnCancel;
        private System.Windows.Forms.Button m_btnOK;
        private System.Windows.Forms.Label m_lblSystem;
    }
}
