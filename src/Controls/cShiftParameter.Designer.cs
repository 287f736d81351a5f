namespace UI.Controls
{
    partial class cShiftParameter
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_grouper = new Nevron.UI.WinForm.Controls.NGrouper();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.m_tbValue = new System.Windows.Forms.TextBox();
            this.m_lblName = new Nevron.UI.WinForm.Controls.NRichTextLabel();
            this.m_btnChoose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_grouper)).BeginInit();
            this.m_grouper.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_lblName)).BeginInit();
            this.SuspendLayout();
            // 
            // m_grouper
            // 
            this.m_grouper.Controls.Add(this.tableLayoutPanel1);
            this.m_grouper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grouper.FooterItem.ContentAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_grouper.FooterItem.Text = "";
            this.m_grouper.HeaderItem.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_grouper.HeaderItem.Style.FontInfo = new Nevron.UI.NThemeFontInfo("Tahoma", 8.25F, Nevron.GraphicsCore.FontStyleEx.Bold);
            this.m_grouper.HeaderItem.Text = "Header";
            this.m_grouper.HeaderStrokeInfo.Rounding = 5;
            this.m_grouper.Location = new System.Drawing.Point(0, 0);
            this.m_grouper.Name = "m_grouper";
            this.m_grouper.Size = new System.Drawing.Size(600, 83);
            this.m_grouper.StrokeInfo.Rounding = 5;
            this.m_grouper.TabIndex = 0;
            this.m_grouper.Text = "nGrouper1";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23F));
            this.tableLayoutPanel1.Controls.Add(this.m_lblName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_tbValue, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_btnChoose, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 24);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(589, 51);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // m_lblName
            // 
            this.m_lblName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_lblName.BackColor = System.Drawing.Color.Transparent;
            this.m_lblName.FillInfo.Color = System.Drawing.Color.Transparent;
            this.m_lblName.FillInfo.FillStyle = Nevron.UI.WinForm.Controls.FillStyle.Solid;
            this.m_lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblName.Item.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.m_lblName.Item.Style.FontInfo = new Nevron.UI.NThemeFontInfo("Tahoma", 11F, Nevron.GraphicsCore.FontStyleEx.Regular);
            this.m_lblName.Item.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_lblName.Location = new System.Drawing.Point(4, 17);
            this.m_lblName.Name = "m_lblName";
            this.m_lblName.ShadowInfo.Draw = false;
            this.m_lblName.Size = new System.Drawing.Size(139, 17);
            this.m_lblName.StrokeInfo.Color = System.Drawing.Color.Transparent;
            this.m_lblName.StrokeInfo.FillStyle = Nevron.UI.WinForm.Controls.FillStyle.Solid;
            this.m_lblName.TabIndex = 1;
            this.m_lblName.Text = "shift";
            // 
            // m_tbValue
            // 
            this.m_tbValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_tbValue.Location = new System.Drawing.Point(149, 15);
            this.m_tbValue.Name = "m_tbValue";
            this.m_tbValue.Size = new System.Drawing.Size(198, 20);
            this.m_tbValue.TabIndex = 0;
            // 
            // m_btnChoose
            // 
            this.m_btnChoose.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_btnChoose.Location = new System.Drawing.Point(362, 14);
            this.m_btnChoose.Name = "m_btnChoose";
            this.m_btnChoose.Size = new System.Drawing.Size(75, 23);
            this.m_btnChoose.TabIndex = 2;
            this.m_btnChoose.Text = "Choose ...";
            this.m_btnChoose.UseVisualStyleBackColor = true;
            // 
            // cShiftParameter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_grouper);
            this.Name = "cShiftParameter";
            this.Size = new System.Drawing.Size(600, 83);
            ((System.ComponentModel.ISupportInitialize)(this.m_grouper)).EndInit();
            this.m_grouper.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_lblName)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Nevron.UI.WinForm.Controls.NGrouper m_grouper;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox m_tbValue;
        private Nevron.UI.WinForm.Controls.NRichTextLabel m_lblName;
        private System.Windows.Forms.Button m_btnChoose;
    }
}
