namespace UI.Forms
{
    partial class form_ConfigureLoop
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
            Nevron.UI.WinForm.Docking.NDockingPanelHost nDockZone1 = new Nevron.UI.WinForm.Docking.NDockingPanelHost();
            ((System.ComponentModel.ISupportInitialize)(this.DockManager)).BeginInit();
            this.SuspendLayout();
            // 
            // m_cButtons
            // 
            this.m_cButtons.Size = new System.Drawing.Size(657, 154);
            // 
            // DockManager
            // 
            this.DockManager.RootContainer.RootZone.AddChild(nDockZone1);
            this.DockManager.RootContainer.RootZone.Orientation = System.Windows.Forms.Orientation.Vertical;
            // 
            // nDockZone1
            // 
            nDockZone1.AddChild(this.m_dpBottom);
            nDockZone1.Name = "nDockZone1";
            nDockZone1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            nDockZone1.Index = 1;
            nDockZone1.SizeInfo.SizeLogic = (Nevron.UI.WinForm.Docking.SizeLogic)1;
            nDockZone1.SizeInfo.PrefferedSize = new System.Drawing.Size(650, 160);
            // 
            // form_ConfigureLoop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(659, 445);
            this.Name = "form_ConfigureEnd";
            ((System.ComponentModel.ISupportInitialize)(this.DockManager)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
