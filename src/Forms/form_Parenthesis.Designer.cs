namespace UI.Forms
{
    partial class form_Parenthesis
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
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.m_lblPreview = new System.Windows.Forms.Label();
            this.m_lblOpen = new System.Windows.Forms.Label();
            this.m_lblClose = new System.Windows.Forms.Label();
            this.m_numOpen = new Nevron.UI.WinForm.Controls.NNumericUpDown();
            this.m_numClose = new Nevron.UI.WinForm.Controls.NNumericUpDown();
            this.m_btnOK = new UI.Controls.cButtonRound();
            this.m_btnCancel = new UI.Controls.cButtonRound();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_btnOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_btnCancel)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.m_lblPreview, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_lblOpen, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.m_lblClose, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.m_numOpen, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.m_numClose, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.m_btnOK, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.m_btnCancel, 1, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(300, 170);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // m_lblPreview
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.m_lblPreview, 2);
            this.m_lblPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lblPreview.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblPreview.Location = new System.Drawing.Point(3, 0);
            this.m_lblPreview.Name = "m_lblPreview";
            this.m_lblPreview.Size = new System.Drawing.Size(294, 59);
            this.m_lblPreview.TabIndex = 4;
            this.m_lblPreview.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_lblOpen
            // 
            this.m_lblOpen.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_lblOpen.AutoSize = true;
            this.m_lblOpen.Location = new System.Drawing.Point(59, 65);
            this.m_lblOpen.Name = "m_lblOpen";
            this.m_lblOpen.Size = new System.Drawing.Size(31, 13);
            this.m_lblOpen.TabIndex = 5;
            this.m_lblOpen.Text = "Open (";
            // 
            // m_lblClose
            // 
            this.m_lblClose.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_lblClose.AutoSize = true;
            this.m_lblClose.Location = new System.Drawing.Point(208, 65);
            this.m_lblClose.Name = "m_lblClose";
            this.m_lblClose.Size = new System.Drawing.Size(33, 13);
            this.m_lblClose.TabIndex = 6;
            this.m_lblClose.Text = "Close )";
            // 
            // m_numOpen
            // 
            this.m_numOpen.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_numOpen.Location = new System.Drawing.Point(40, 95);
            this.m_numOpen.Name = "m_numOpen";
            this.m_numOpen.Size = new System.Drawing.Size(70, 20);
            this.m_numOpen.TabIndex = 0;
            // 
            // m_numClose
            // 
            this.m_numClose.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_numClose.Location = new System.Drawing.Point(190, 95);
            this.m_numClose.Name = "m_numClose";
            this.m_numClose.Size = new System.Drawing.Size(70, 20);
            this.m_numClose.TabIndex = 1;
            // 
            // m_btnOK
            // 
            this.m_btnOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_btnOK.FillInfo.FillStyle = Nevron.UI.WinForm.Controls.FillStyle.Solid;
            this.m_btnOK.FillInfo.Gradient2 = System.Drawing.Color.AliceBlue;
            this.m_btnOK.FillInfo.GradientStyle = Nevron.UI.WinForm.Controls.GradientStyle.RadialRight;
            this.m_btnOK.Location = new System.Drawing.Point(97, 136);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.Size = new System.Drawing.Size(50, 23);
            this.m_btnOK.StrokeInfo.Rounding = 2;
            this.m_btnOK.TabIndex = 2;
            this.m_btnOK.Text = "   OK";
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_btnCancel.FillInfo.FillStyle = Nevron.UI.WinForm.Controls.FillStyle.Solid;
            this.m_btnCancel.FillInfo.Gradient2 = System.Drawing.Color.AliceBlue;
            this.m_btnCancel.FillInfo.GradientStyle = Nevron.UI.WinForm.Controls.GradientStyle.RadialRight;
            this.m_btnCancel.Location = new System.Drawing.Point(153, 136);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(50, 23);
            this.m_btnCancel.StrokeInfo.Rounding = 2;
            this.m_btnCancel.TabIndex = 3;
            this.m_btnCancel.Text = "Cancel";
            // 
            // form_Parenthesis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 170);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "form_Parenthesis";
            this.Text = "Parenthesis";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_btnOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_btnCancel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label m_lblPreview;
        private System.Windows.Forms.Label m_lblOpen;
        private System.Windows.Forms.Label m_lblClose;
        private Nevron.UI.WinForm.Controls.NNumericUpDown m_numOpen;
        private Nevron.UI.WinForm.Controls.NNumericUpDown m_numClose;
        private Controls.cButtonRound m_btnOK;
        private Controls.cButtonRound m_btnCancel;
    }
}
