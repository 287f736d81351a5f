namespace UserInterface.Controls
{
    partial class cTextEntry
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
            this.m_gbName = new Nevron.UI.WinForm.Controls.NGrouper();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.m_tbValue = new System.Windows.Forms.TextBox();
            this.m_btnChoose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_gbName)).BeginInit();
            this.m_gbName.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_gbName
            // 
            this.m_gbName.Controls.Add(this.tableLayoutPanel1);
            this.m_gbName.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // Footer
            // 
            this.m_gbName.FooterItem.ContentAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_gbName.FooterItem.Text = "";
            // 
            // Header
            // 
            this.m_gbName.HeaderItem.Style.FontInfo = new Nevron.UI.NThemeFontInfo("Tahoma", 8.25F, Nevron.GraphicsCore.FontStyleEx.Bold);
            this.m_gbName.HeaderItem.Text = "Header";
            this.m_gbName.HeaderStrokeInfo.Rounding = 5;
            this.m_gbName.Location = new System.Drawing.Point(0, 0);
            this.m_gbName.Name = "m_gbName";
            this.m_gbName.Size = new System.Drawing.Size(148, 60);
            this.m_gbName.StrokeInfo.Rounding = 5;
            this.m_gbName.TabIndex = 0;
            this.m_gbName.TabStop = false;
            this.m_gbName.Text = "Name";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.90141F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.09859F));
            this.tableLayoutPanel1.Controls.Add(this.m_tbValue, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_btnChoose, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 24);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(137, 28);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // m_tbValue
            // 
            this.m_tbValue.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_tbValue.Location = new System.Drawing.Point(3, 4);
            this.m_tbValue.Name = "m_tbValue";
            this.m_tbValue.Size = new System.Drawing.Size(85, 20);
            this.m_tbValue.TabIndex = 0;
            // 
            // m_btnChoose
            // 
            this.m_btnChoose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_btnChoose.Location = new System.Drawing.Point(94, 3);
            this.m_btnChoose.Name = "m_btnChoose";
            this.m_btnChoose.Size = new System.Drawing.Size(40, 22);
            this.m_btnChoose.TabIndex = 1;
            this.m_btnChoose.Text = "...";
            this.m_btnChoose.UseVisualStyleBackColor = true;
            // 
            // cTextEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_gbName);
            this.Name = "cTextEntry";
            this.Size = new System.Drawing.Size(148, 60);
            ((System.ComponentModel.ISupportInitialize)(this.m_gbName)).EndInit();
            this.m_gbName.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Nevron.UI.WinForm.Controls.NGrouper m_gbName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox m_tbValue;
        private System.Windows.Forms.Button m_btnChoose;
    }
}
