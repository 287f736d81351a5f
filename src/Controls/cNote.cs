using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using UxDto;

namespace UI.Controls
{
    /// <summary>
    /// Shows the element's comment in an embedded browser. Save writes the browser's document text
    /// back to the element as the comment.
    /// </summary>
    public class cNote : UserControl, IControlConfiguration
    {
        private uxDtoElement m_element;
        public cNote(uxDtoElement element)
        {
            InitializeComponent();
            m_element = element;
            ReadOnly = m_element.bReadOnly;
            this.Font = new Font(this.Font.FontFamily, 12);
            // Turning off navigation and drag-drop keeps the browser on the note instead of
            // loading other content.
            m_tbNotes.AllowNavigation = false;
            m_tbNotes.AllowWebBrowserDrop = false;
            m_tbNotes.DocumentText = "0";
            // The note starts blank: OpenNew(true) replaces the current document and empty text is
            // written into it.
            m_tbNotes.Document.OpenNew(true);
            m_tbNotes.Document.Write("");
            m_tbNotes.Refresh();
        }

        #region IControlConfiguration

        public bool ReadOnly
        {
            set
            {
            }
        }

        /// <summary>
        /// The getter returns the browser's whole document text, which is what Save stores as the
        /// comment.
        /// </summary>
        public string NoteText
        {
            get { return m_tbNotes.DocumentText; }
            set
            {
                m_tbNotes.DocumentText = value;
                m_tbNotes.Document.Write(value);
                m_tbNotes.Refresh();
            }
        }
        /// <summary>
        /// Gets the browser control that shows the note
        /// </summary>
        public Browser.WebBrowser NoteTextBox
        {
            get { return m_tbNotes; }
        }

        /// <summary>
        /// actions to save the inherited elements of this controls.
        /// </summary>
        /// <returns>return true for saving success, else false</returns>
        public bool Save()
        {
            // Always reports success, whatever the text is.
            m_element.Comment = NoteText;
            return true;
        }

        /// <summary>
        /// Update the control    
        /// </summary>
        public void UpdateControl()
        {
        }

        /// <summary>
        /// get the title of the control
        /// </summary>
        public string Title
        {
            get { return String.Empty; }
            set { }
        }

        /// <summary>
        /// get the priority for the display order
        /// </summary>
        public int DisplayOrder
        {
            // Display priority compared with the logic panel, which returns 10.
            get { return 100; }
        }

        public bool IsValid
        {
            get { return true; }
        }

        #endregion IControlConfiguration

        #region Forms Designer
   
        private IContainer components = null;

        private Browser.WebBrowser m_tbNotes;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

   
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_tbNotes = new Browser.WebBrowser();
            this.SuspendLayout();
            // 
            // m_tbNotes
            // 
            this.m_tbNotes.BackColor = System.Drawing.Color.WhiteSmoke;
            this.m_tbNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tbNotes.Location = new System.Drawing.Point(0, 0);
            this.m_tbNotes.Name = "m_tbNotes";
            this.m_tbNotes.Size = new System.Drawing.Size(468, 311);
            this.m_tbNotes.TabIndex = 0;
            // 
            // cNote
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_tbNotes);
            this.Name = "cNote";
            this.Size = new System.Drawing.Size(468, 311);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Form designer
    }
}
