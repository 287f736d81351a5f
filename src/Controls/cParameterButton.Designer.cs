namespace UI.Controls {
    partial class cParameterButton {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent() {
            this.m_grouper = new Nevron.UI.WinForm.Controls.NGrouper();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.m_btnChoose = new System.Windows.Forms.Button();
            this.m_cbLock = new Nevron.UI.WinForm.Controls.NCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_grouper)).BeginInit();
            this.m_grouper.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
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
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26.99491F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 41.93548F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 31.23939F));
            this.tableLayoutPanel1.Controls.Add(this.m_btnChoose, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_cbLock, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 24);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(589, 51);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // m_btnChoose
            // 
            this.m_btnChoose.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_btnChoose.Location = new System.Drawing.Point(204, 14);
            this.m_btnChoose.Name = "m_btnChoose";
            this.m_btnChoose.Size = new System.Drawing.Size(153, 23);
            this.m_btnChoose.TabIndex = 2;
            this.m_btnChoose.Text = "Choose ...";
            this.m_btnChoose.UseVisualStyleBackColor = true;
            // 
            // m_cbLock
            // 
            this.m_cbLock.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_cbLock.AutoSize = true;
            this.m_cbLock.ButtonProperties.BorderOffset = 2;
            this.m_cbLock.Location = new System.Drawing.Point(407, 17);
            this.m_cbLock.Name = "m_cbLock";
            this.m_cbLock.Size = new System.Drawing.Size(50, 17);
            this.m_cbLock.TabIndex = 3;
            this.m_cbLock.Text = "Lock";
            // 
            // cParameterButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_grouper);
            this.Name = "cParameterButton";
            this.Size = new System.Drawing.Size(600, 83);
            ((System.ComponentModel.ISupportInitialize)(this.m_grouper)).EndInit();
            this.m_grouper.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Nevron.UI.WinForm.Controls.NGrouper m_grouper;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button m_btnChoose;
        private Nevron.UI.WinForm.Controls.NCheckBox m_cbLock;
    }
}
