using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace UI.Controls
{
    /// <summary>
    /// Right-docked help panel. The dialogs read its closed width (200) and open it at twice that;
    /// help itself is shown through the shell's ShowHelp.
    /// </summary>
    public class cHelpView : UserControl
    {
        public cHelpView()
        {
            InitializeComponent();
        }

        #region Component Designer generated code
        private IContainer components = null;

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
            this.SuspendLayout();
            // 
            // cHelpView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Name = "cHelpView";
            this.Size = new System.Drawing.Size(200, 400);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
