namespace UI.Forms
{
    partial class form_Language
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
            this.m_lbFlags = new Nevron.UI.WinForm.Controls.NListBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.555555F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44.44444F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44.44444F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.555555F));
            this.tableLayoutPanel1.Controls.Add(this.m_lbFlags, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 97.68116F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 2.318841F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(231, 345);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // m_lbFlags
            // 
            this.m_lbFlags.CheckBoxes = true;
            this.m_lbFlags.CheckStyle = (Nevron.UI.WinForm.Controls.CheckStyle)1;
            this.tableLayoutPanel1.SetColumnSpan(this.m_lbFlags, 2);
            this.m_lbFlags.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lbFlags.ImageSize = new System.Drawing.Size(31, 20);
            this.m_lbFlags.ItemHeight = 30;
            this.m_lbFlags.Location = new System.Drawing.Point(15, 3);
            this.m_lbFlags.Name = "m_lbFlags";
            this.m_lbFlags.Size = new System.Drawing.Size(198, 331);
            this.m_lbFlags.TabIndex = 3;
            // 
            // form_Language
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(231, 345);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "form_Language";
            this.Text = "form_link";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Nevron.UI.WinForm.Controls.NListBox m_lbFlags;
    }
}
