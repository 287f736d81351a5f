namespace UI.Forms
{
    partial class form_link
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
            this.m_numeric = new Nevron.UI.WinForm.Controls.NNumericUpDown();
            this.m_btnCancel = new UI.Controls.cButtonRound();
            this.m_btnOK = new UI.Controls.cButtonRound();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_btnOK)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.m_numeric, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_btnCancel, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.m_btnOK, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 71.94244F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 28.05755F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(250, 139);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // m_numeric
            // 
            this.m_numeric.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tableLayoutPanel1.SetColumnSpan(this.m_numeric, 2);
            this.m_numeric.Location = new System.Drawing.Point(65, 40);
            this.m_numeric.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_numeric.Name = "m_numeric";
            this.m_numeric.Size = new System.Drawing.Size(119, 20);
            this.m_numeric.TabIndex = 0;
            this.m_numeric.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_btnCancel.FillInfo.FillStyle = Nevron.UI.WinForm.Controls.FillStyle.Solid;
            this.m_btnCancel.FillInfo.Gradient2 = System.Drawing.Color.AliceBlue;
            this.m_btnCancel.FillInfo.GradientStyle = Nevron.UI.WinForm.Controls.GradientStyle.RadialRight;
            this.m_btnCancel.Location = new System.Drawing.Point(128, 108);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(50, 23);
            this.m_btnCancel.StrokeInfo.Rounding = 2;
            this.m_btnCancel.TabIndex = 1;
            this.m_btnCancel.Text = "Cancel";
            // 
            // m_btnOK
            // 
            this.m_btnOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_btnOK.FillInfo.FillStyle = Nevron.UI.WinForm.Controls.FillStyle.Solid;
            this.m_btnOK.FillInfo.Gradient2 = System.Drawing.Color.AliceBlue;
            this.m_btnOK.FillInfo.GradientStyle = Nevron.UI.WinForm.Controls.GradientStyle.RadialRight;
            this.m_btnOK.Location = new System.Drawing.Point(72, 108);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.Size = new System.Drawing.Size(50, 23);
            this.m_btnOK.StrokeInfo.Rounding = 2;
            this.m_btnOK.TabIndex = 2;
            this.m_btnOK.Text = "   OK";
            // 
            // form_link
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(250, 139);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "form_link";
            this.Text = "form_link";
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_numeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_btnOK)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Nevron.UI.WinForm.Controls.NNumericUpDown m_numeric;
        private Controls.cButtonRound m_btnCancel;
        private Controls.cButtonRound m_btnOK;
    }
}
