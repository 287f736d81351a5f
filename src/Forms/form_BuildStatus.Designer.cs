namespace UI.Forms
{
    partial class form_BuildStatus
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
            this.m_table = new System.Windows.Forms.TableLayoutPanel();
            this.m_cNo = new UI.Controls.cButtonCancel();
            this.m_cYes = new UI.Controls.cButtonRound();
            this.m_pictureBox = new System.Windows.Forms.PictureBox();
            this.m_rtb = new Nevron.UI.WinForm.Controls.NRichTextBox();
            this.m_table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_cNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cYes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // m_table
            // 
            this.m_table.ColumnCount = 2;
            this.m_table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_table.Controls.Add(this.m_cNo, 1, 4);
            this.m_table.Controls.Add(this.m_cYes, 0, 4);
            this.m_table.Controls.Add(this.m_pictureBox, 0, 2);
            this.m_table.Controls.Add(this.m_rtb, 0, 1);
            this.m_table.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_table.Location = new System.Drawing.Point(0, 0);
            this.m_table.Name = "m_table";
            this.m_table.RowCount = 6;
            this.m_table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 2F));
            this.m_table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.m_table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 56.48855F));
            this.m_table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.198473F));
            this.m_table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.m_table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 2F));
            this.m_table.Size = new System.Drawing.Size(359, 262);
            this.m_table.TabIndex = 0;
            // 
            // m_cNo
            // 
            this.m_cNo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.m_cNo.FillInfo.FillStyle = Nevron.UI.WinForm.Controls.FillStyle.Solid;
            this.m_cNo.FillInfo.Gradient2 = System.Drawing.Color.AliceBlue;
            this.m_cNo.FillInfo.GradientStyle = Nevron.UI.WinForm.Controls.GradientStyle.RadialRight;
            this.m_cNo.Item.ContentAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_cNo.Location = new System.Drawing.Point(182, 219);
            this.m_cNo.Name = "m_cNo";
            this.m_cNo.Size = new System.Drawing.Size(168, 33);
            this.m_cNo.StrokeInfo.Rounding = 3;
            this.m_cNo.TabIndex = 1;
            this.m_cNo.Text = "No";
            // 
            // m_cYes
            // 
            this.m_cYes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.m_cYes.FillInfo.FillStyle = Nevron.UI.WinForm.Controls.FillStyle.Solid;
            this.m_cYes.FillInfo.Gradient2 = System.Drawing.Color.AliceBlue;
            this.m_cYes.FillInfo.GradientStyle = Nevron.UI.WinForm.Controls.GradientStyle.RadialRight;
            this.m_cYes.Item.ContentAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_cYes.Location = new System.Drawing.Point(8, 219);
            this.m_cYes.Name = "m_cYes";
            this.m_cYes.Size = new System.Drawing.Size(168, 33);
            this.m_cYes.StrokeInfo.Rounding = 3;
            this.m_cYes.TabIndex = 0;
            this.m_cYes.Text = "Yes";
            // 
            // m_pictureBox
            // 
            this.m_table.SetColumnSpan(this.m_pictureBox, 2);
            this.m_pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pictureBox.Location = new System.Drawing.Point(3, 60);
            this.m_pictureBox.Name = "m_pictureBox";
            this.m_pictureBox.Size = new System.Drawing.Size(353, 142);
            this.m_pictureBox.TabIndex = 5;
            this.m_pictureBox.TabStop = false;
            // 
            // m_rtb
            // 
            this.m_table.SetColumnSpan(this.m_rtb, 2);
            this.m_rtb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_rtb.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_rtb.Location = new System.Drawing.Point(3, 8);
            this.m_rtb.Name = "m_rtb";
            this.m_rtb.Size = new System.Drawing.Size(353, 46);
            this.m_rtb.TabIndex = 6;
            this.m_rtb.Text = "nRichTextBox1";
            // 
            // form_BuildStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(359, 262);
            this.Controls.Add(this.m_table);
            this.MinimumSize = new System.Drawing.Size(375, 300);
            this.Name = "form_BuildStatus";
            this.Text = "Close ?";
            this.m_table.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_cNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cYes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel m_table;
        private Controls.cButtonRound m_cYes;
        private Controls.cButtonCancel m_cNo;
        private System.Windows.Forms.PictureBox m_pictureBox;
        private Nevron.UI.WinForm.Controls.NRichTextBox m_rtb;
    }
}
