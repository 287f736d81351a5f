namespace UI.Controls
{
    partial class cValueEntry
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && m_italic != null)
                m_italic.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_grpValue = new Nevron.UI.WinForm.Controls.NGrouper();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.nGrouper1 = new Nevron.UI.WinForm.Controls.NGrouper();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.m_cbPointAction = new Nevron.UI.WinForm.Controls.NComboBox();
            this.m_cbEnable = new Nevron.UI.WinForm.Controls.NCheckBox();
            this.m_tbOffsetValue = new System.Windows.Forms.TextBox();
            this.m_cbOffsetAction = new Nevron.UI.WinForm.Controls.NComboBox();
            this.m_cbOffset = new Nevron.UI.WinForm.Controls.NCheckBox();
            this.m_btnOffsetChoose = new Nevron.UI.WinForm.Controls.NButton();
            this.nLineControl1 = new Nevron.UI.WinForm.Controls.NLineControl();
            this.m_cbChoose = new Nevron.UI.WinForm.Controls.NComboBox();
            this.m_rtbValue = new System.Windows.Forms.TextBox();
            this.m_btnChooseValue = new Nevron.UI.WinForm.Controls.NButton();
            ((System.ComponentModel.ISupportInitialize)(this.m_grpValue)).BeginInit();
            this.m_grpValue.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nGrouper1)).BeginInit();
            this.nGrouper1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_grpValue
            // 
            this.m_grpValue.Controls.Add(this.tableLayoutPanel1);
            this.m_grpValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grpValue.FooterItem.ContentAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_grpValue.FooterItem.Text = "";
            this.m_grpValue.HeaderItem.Text = "Header";
            this.m_grpValue.Location = new System.Drawing.Point(0, 0);
            this.m_grpValue.Name = "m_grpValue";
            this.m_grpValue.Size = new System.Drawing.Size(312, 529);
            this.m_grpValue.StrokeInfo.Rounding = 5;
            this.m_grpValue.TabIndex = 0;
            this.m_grpValue.Text = "nGrouper1";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 51.82724F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 48.17276F));
            this.tableLayoutPanel1.Controls.Add(this.nGrouper1, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.m_cbChoose, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.m_rtbValue, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.m_btnChooseValue, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 24);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(301, 497);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // nGrouper1
            // 
            this.nGrouper1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tableLayoutPanel1.SetColumnSpan(this.nGrouper1, 2);
            this.nGrouper1.Controls.Add(this.tableLayoutPanel2);
            this.nGrouper1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nGrouper1.FooterItem.ContentAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.nGrouper1.FooterItem.Text = "";
            this.nGrouper1.HeaderItem.Text = "";
            this.nGrouper1.HeaderStrokeInfo.Rounding = 3;
            this.nGrouper1.Location = new System.Drawing.Point(3, 251);
            this.nGrouper1.Name = "nGrouper1";
            this.nGrouper1.Size = new System.Drawing.Size(295, 243);
            this.nGrouper1.StrokeInfo.Color = System.Drawing.SystemColors.ActiveCaption;
            this.nGrouper1.StrokeInfo.Rounding = 3;
            this.nGrouper1.TabIndex = 1;
            this.nGrouper1.Text = "nGrouper1";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 5;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2F));
            this.tableLayoutPanel2.Controls.Add(this.m_cbPointAction, 3, 2);
            this.tableLayoutPanel2.Controls.Add(this.m_cbEnable, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.m_tbOffsetValue, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.m_cbOffsetAction, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.m_cbOffset, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.m_btnOffsetChoose, 2, 3);
            this.tableLayoutPanel2.Controls.Add(this.nLineControl1, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(2, 2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 5;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(286, 234);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // m_cbPointAction
            // 
            this.m_cbPointAction.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_cbPointAction.ListProperties.ColumnOnLeft = false;
            this.m_cbPointAction.Location = new System.Drawing.Point(190, 106);
            this.m_cbPointAction.Name = "m_cbPointAction";
            this.m_cbPointAction.Size = new System.Drawing.Size(85, 20);
            this.m_cbPointAction.TabIndex = 3;
            this.m_cbPointAction.Text = "nComboBox2";
            // 
            // m_cbEnable
            // 
            this.m_cbEnable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cbEnable.AutoSize = true;
            this.m_cbEnable.ButtonProperties.BorderOffset = 2;
            this.m_cbEnable.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_cbEnable.Location = new System.Drawing.Point(216, 61);
            this.m_cbEnable.Name = "m_cbEnable";
            this.m_cbEnable.Size = new System.Drawing.Size(59, 17);
            this.m_cbEnable.TabIndex = 3;
            this.m_cbEnable.Text = "Enable";
            // 
            // m_tbOffsetValue
            // 
            this.m_tbOffsetValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_tbOffsetValue.Location = new System.Drawing.Point(99, 106);
            this.m_tbOffsetValue.Name = "m_tbOffsetValue";
            this.m_tbOffsetValue.Size = new System.Drawing.Size(85, 20);
            this.m_tbOffsetValue.TabIndex = 2;
            // 
            // m_cbOffsetAction
            // 
            this.m_cbOffsetAction.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_cbOffsetAction.ListProperties.ColumnOnLeft = false;
            this.m_cbOffsetAction.Location = new System.Drawing.Point(8, 106);
            this.m_cbOffsetAction.Name = "m_cbOffsetAction";
            this.m_cbOffsetAction.Size = new System.Drawing.Size(85, 20);
            this.m_cbOffsetAction.TabIndex = 1;
            this.m_cbOffsetAction.Text = "nComboBox1";
            // 
            // m_cbOffset
            // 
            this.m_cbOffset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_cbOffset.AutoSize = true;
            this.m_cbOffset.ButtonProperties.BorderOffset = 2;
            this.tableLayoutPanel2.SetColumnSpan(this.m_cbOffset, 2);
            this.m_cbOffset.Location = new System.Drawing.Point(8, 61);
            this.m_cbOffset.Name = "m_cbOffset";
            this.m_cbOffset.Size = new System.Drawing.Size(98, 17);
            this.m_cbOffset.TabIndex = 0;
            this.m_cbOffset.Text = "Apply an Offset";
            // 
            // m_btnOffsetChoose
            // 
            this.m_btnOffsetChoose.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_btnOffsetChoose.Location = new System.Drawing.Point(104, 174);
            this.m_btnOffsetChoose.Name = "m_btnOffsetChoose";
            this.m_btnOffsetChoose.Size = new System.Drawing.Size(75, 23);
            this.m_btnOffsetChoose.TabIndex = 4;
            this.m_btnOffsetChoose.Text = "Choose ...";
            this.m_btnOffsetChoose.UseVisualStyleBackColor = false;
            // 
            // nLineControl1
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.nLineControl1, 4);
            this.nLineControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nLineControl1.Location = new System.Drawing.Point(8, 3);
            this.nLineControl1.Name = "nLineControl1";
            this.nLineControl1.Size = new System.Drawing.Size(275, 2);
            this.nLineControl1.Text = "nLineControl1";
            // 
            // m_cbChoose
            // 
            this.m_cbChoose.Location = new System.Drawing.Point(3, 127);
            this.m_cbChoose.Name = "m_cbChoose";
            this.m_cbChoose.Size = new System.Drawing.Size(87, 20);
            this.m_cbChoose.TabIndex = 1;
            this.m_cbChoose.Text = "nComboBox1";
            this.m_cbChoose.Visible = false;
            // 
            // m_rtbValue
            // 
            this.m_rtbValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_rtbValue.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_rtbValue.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.m_rtbValue.Location = new System.Drawing.Point(32, 103);
            this.m_rtbValue.Multiline = true;
            this.m_rtbValue.Name = "m_rtbValue";
            this.m_rtbValue.Size = new System.Drawing.Size(120, 18);
            this.m_rtbValue.TabIndex = 0;
            // 
            // m_btnChooseValue
            // 
            this.m_btnChooseValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_btnChooseValue.Location = new System.Drawing.Point(158, 98);
            this.m_btnChooseValue.Name = "m_btnChooseValue";
            this.m_btnChooseValue.Size = new System.Drawing.Size(85, 23);
            this.m_btnChooseValue.TabIndex = 4;
            this.m_btnChooseValue.Text = "Choose ...";
            this.m_btnChooseValue.UseVisualStyleBackColor = false;
            this.m_btnChooseValue.Click += new System.EventHandler(this.nButton1_Click);
            // 
            // cValueEntry
            // 
            this.Controls.Add(this.m_grpValue);
            this.Name = "cValueEntry";
            this.Size = new System.Drawing.Size(312, 529);
            ((System.ComponentModel.ISupportInitialize)(this.m_grpValue)).EndInit();
            this.m_grpValue.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nGrouper1)).EndInit();
            this.nGrouper1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Nevron.UI.WinForm.Controls.NGrouper m_grpValue;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox m_rtbValue;
        private Nevron.UI.WinForm.Controls.NGrouper nGrouper1;
        private Nevron.UI.WinForm.Controls.NComboBox m_cbChoose;
        private Nevron.UI.WinForm.Controls.NCheckBox m_cbEnable;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private Nevron.UI.WinForm.Controls.NCheckBox m_cbOffset;
        private Nevron.UI.WinForm.Controls.NComboBox m_cbOffsetAction;
        private System.Windows.Forms.TextBox m_tbOffsetValue;
        private Nevron.UI.WinForm.Controls.NComboBox m_cbPointAction;
        private Nevron.UI.WinForm.Controls.NButton m_btnOffsetChoose;
        private Nevron.UI.WinForm.Controls.NLineControl nLineControl1;
        private Nevron.UI.WinForm.Controls.NButton m_btnChooseValue;
    }
}
