using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nevron.UI;
using Nevron.UI.WinForm.Controls;
using Nevron.UI.WinForm.Docking;

namespace UI.Controls
{
    /// <summary>
    /// Base for editing controls. Subclasses override AnyChanges and SetLastValues and report edits
    /// through EchoChange. By default it reports no changes and keeps nothing.
    /// </summary>
    public class cChangeEventBase : UserControl
    {
        public cChangeEventBase()
            : base()
        {
            InitializeComponent();
        }
        public virtual bool AnyChanges()
        {
            return false;
        }
        public virtual void SetLastValues()
        {
        }
        public delegate void ChangeHandler(object sender, bool flag);
        public event ChangeHandler Change;
        /// <summary>
        /// Forwards sender and flag to Change subscribers unchanged. With no subscribers it does
        /// nothing.
        /// </summary>
        public virtual void EchoChange(object sender, bool flag)
        {
            if (Change != null)
                Change(sender, flag);
        }
        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion

        #endregion

        private System.ComponentModel.IContainer components;
    }
}
