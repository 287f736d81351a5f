namespace UI.Controls
{
	partial class cMessageRow
	{
		private System.ComponentModel.IContainer components = null;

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
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.m_btnAdd = new cButtonRound();
			this.m_btnRemove = new cButtonRound();
			this.nGrouper1 = new Nevron.UI.WinForm.Controls.NGrouper();
			this.m_cmData = new cMessageData(m_shellService, m_platformService);
			this.nGrouper2 = new Nevron.UI.WinForm.Controls.NGrouper();
			this.m_cmOutput = new cMessageSelect(m_shellService, m_platformService);
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_btnAdd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_btnRemove)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nGrouper1)).BeginInit();
			this.nGrouper1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nGrouper2)).BeginInit();
			this.nGrouper2.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 67.10526F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32.89474F));
			this.tableLayoutPanel1.Controls.Add(this.m_btnAdd, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.m_btnRemove, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.nGrouper1, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.nGrouper2, 1, 1);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.12146F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 89.87854F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(702, 312);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// m_btnAdd
			// 
			this.m_btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.m_btnAdd.FillInfo.FillStyle = Nevron.UI.WinForm.Controls.FillStyle.Gradient;
			this.m_btnAdd.FillInfo.Gradient2 = System.Drawing.Color.AliceBlue;
			this.m_btnAdd.FillInfo.GradientStyle = Nevron.UI.WinForm.Controls.GradientStyle.Vertical;
			this.m_btnAdd.Location = new System.Drawing.Point(3, 286);
			this.m_btnAdd.Name = "m_btnAdd";
			this.m_btnAdd.Size = new System.Drawing.Size(75, 23);
			this.m_btnAdd.StrokeInfo.Rounding = 2;
			this.m_btnAdd.TabIndex = 2;
			this.m_btnAdd.Text = "Add";
			// 
			// m_btnRemove
			// 
			this.m_btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_btnRemove.FillInfo.FillStyle = Nevron.UI.WinForm.Controls.FillStyle.Gradient;
			this.m_btnRemove.FillInfo.Gradient2 = System.Drawing.Color.AliceBlue;
			this.m_btnRemove.FillInfo.GradientStyle = Nevron.UI.WinForm.Controls.GradientStyle.Vertical;
			this.m_btnRemove.Location = new System.Drawing.Point(624, 286);
			this.m_btnRemove.Name = "m_btnRemove";
			this.m_btnRemove.Size = new System.Drawing.Size(75, 23);
			this.m_btnRemove.StrokeInfo.Rounding = 2;
			this.m_btnRemove.TabIndex = 3;
			this.m_btnRemove.Text = "Remove";
			// 
			// nGrouper1
			// 
			this.nGrouper1.Controls.Add(this.m_cmData);
			this.nGrouper1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.nGrouper1.FooterItem.ContentAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.nGrouper1.FooterItem.Text = "";
			this.nGrouper1.HeaderItem.Text = "Data";
			this.nGrouper1.Location = new System.Drawing.Point(3, 30);
			this.nGrouper1.Name = "nGrouper1";
			this.nGrouper1.Size = new System.Drawing.Size(465, 241);
			this.nGrouper1.StrokeInfo.Rounding = 5;
			this.nGrouper1.TabIndex = 4;
			this.nGrouper1.Text = "nGrouper1";
			// 
			// m_cmData
			// 
			this.m_cmData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_cmData.Location = new System.Drawing.Point(3, 24);
			this.m_cmData.Name = "m_cmData";
			this.m_cmData.Size = new System.Drawing.Size(454, 209);
			this.m_cmData.TabIndex = 0;
			// 
			// nGrouper2
			// 
			this.nGrouper2.Controls.Add(this.m_cmOutput);
			this.nGrouper2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.nGrouper2.FooterItem.ContentAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.nGrouper2.FooterItem.Text = "";
			this.nGrouper2.HeaderItem.Text = "Output";
			this.nGrouper2.Location = new System.Drawing.Point(474, 30);
			this.nGrouper2.Name = "nGrouper2";
			this.nGrouper2.Size = new System.Drawing.Size(225, 241);
			this.nGrouper2.StrokeInfo.Rounding = 5;
			this.nGrouper2.TabIndex = 5;
			this.nGrouper2.Text = "nGrouper2";
			// 
			// m_cmOutput
			// 
			this.m_cmOutput.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_cmOutput.Location = new System.Drawing.Point(3, 24);
			this.m_cmOutput.Name = "m_cmOutput";
			this.m_cmOutput.Size = new System.Drawing.Size(214, 209);
			this.m_cmOutput.TabIndex = 0;
			// 
			// cMessageRow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "cMessageRow";
			this.Size = new System.Drawing.Size(702, 312);
			this.tableLayoutPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_btnAdd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_btnRemove)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nGrouper1)).EndInit();
			this.nGrouper1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nGrouper2)).EndInit();
			this.nGrouper2.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private cButtonRound m_btnAdd;
		private cButtonRound m_btnRemove;
		private Nevron.UI.WinForm.Controls.NGrouper nGrouper2;
		private Nevron.UI.WinForm.Controls.NGrouper nGrouper1;
		private cMessageSelect m_cmOutput;
		private cMessageData m_cmData;
	}
}
