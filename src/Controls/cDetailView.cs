using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace UI.Controls
{
    /// <summary>
    /// Fixed-height details panel docked at the bottom of a dialog while Details is pressed. The
    /// dialog grows and shrinks by its height, so the height never changes.
    /// </summary>
    public class cDetailView : UserControl
    {
        public cDetailView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The text shown, read-only. Empty until the owner sets it.
        /// </summary>
        public string DetailText
        {
            get { return m_tbDetail.Text; }
            set { m_tbDetail.Text = value; }
        }

        #region Component Designer generated code
        private IContainer components = null;
        private TextBox m_tbDetail;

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
            this.m_tbDetail = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // m_tbDetail
            // 
            this.m_tbDetail.BackColor = System.Drawing.SystemColors.Info;
            this.m_tbDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tbDetail.Location = new System.Drawing.Point(0, 0);
            this.m_tbDetail.Multiline = true;
            this.m_tbDetail.Name = "m_tbDetail";
            this.m_tbDetail.ReadOnly = true;
            this.m_tbDetail.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_tbDetail.Size = new System.Drawing.Size(650, 120);
            this.m_tbDetail.TabIndex = 0;
            this.m_tbDetail.TabStop = false;
            // 
            // cDetailView
            // 
            // No scaling: the owner adds and removes exactly this height.
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.m_tbDetail);
            this.Name = "cDetailView";
            this.Size = new System.Drawing.Size(650, 120);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
