using System.ComponentModel;
using System.Windows.Forms;

namespace UI.Controls
{
    /// <summary>
    /// One settings tab: a scrolling stack of option rows, one a line, in the order added, each
    /// stretched to the full width. The owning form reads the values from its own rows.
    /// </summary>
    public class cOptionControl : UserControl
    {
        public cOptionControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Docked rows are laid out from the back of the z-order, so each new row is brought to the
        /// front to land below the rows added before it.
        /// </summary>
        public void AddControl(cOptionBase control)
        {
            control.Dock = DockStyle.Top;
            Controls.Add(control);
            control.BringToFront();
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
            // cOptionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Name = "cOptionControl";
            this.Size = new System.Drawing.Size(450, 300);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
