using System.ComponentModel;
using System.Windows.Forms;
using PlatformInterface;
using ShellInterface;
using UserInterface.Controls;
using UxDto;

namespace UI.Controls
{
    /// <summary>
    /// "Loop" tab of the loop dialog: the start, stop and increment of a loop, each typed or
    /// chosen from the system's lists.
    /// </summary>
    public class cLoopConfigure : cChangeEventBase, IControlConfiguration
    {
        private uxDtoLoop m_loop;
        private IPlatformService m_platformService;

        /// <summary>
        /// The loop must not be null. Its values are read at once, and Save writes the edits back
        /// into this same object, which is how the caller sees them.
        /// </summary>
        public cLoopConfigure(IShellService shellService, IPlatformService platformService, uxDtoLoop loop)
        {
            m_platformService = platformService;
            m_loop = loop;
            // Creates the three entries, so it must run before they are wired up below.
            InitializeComponent();

            // The Choose buttons need both services.
            foreach (cTextEntry entry in new[] { m_start, m_stop, m_increment })
            {
                entry.ShellService = shellService;
                entry.PlatformService = platformService;
            }
            m_start.EntryName = _T("Start");
            m_stop.EntryName = _T("Stop");
            m_increment.EntryName = _T("Increment");

            StartTextBox.Text = loop.Start;
            StopTextBox.Text = loop.Stop;
            IncrementTextBox.Text = loop.Increment;
        }

        private string _T(string text)
        {
            return m_platformService._T(text);
        }

        public TextBox StartTextBox
        {
            get { return m_start.TextBoxControl; }
        }

        public TextBox StopTextBox
        {
            get { return m_stop.TextBoxControl; }
        }

        public TextBox IncrementTextBox
        {
            get { return m_increment.TextBoxControl; }
        }

        #region IControlConfiguration

        /// <summary>
        /// The lowest order among these tabs; the message tab uses 90.
        /// </summary>
        public int DisplayOrder
        {
            get { return 1; }
        }

        /// <summary>
        /// Only the three entries are disabled and the tab stays enabled, whereas the message tab
        /// disables itself as a whole.
        /// </summary>
        public bool ReadOnly
        {
            set
            {
                m_start.Enabled = !value;
                m_stop.Enabled = !value;
                m_increment.Enabled = !value;
            }
        }

        /// <summary>
        /// No checks here and the result is always true: only surrounding spaces are dropped, so "
        /// 10 " is stored as "10" and blank text as an empty string.
        /// </summary>
        public bool Save()
        {
            m_loop.Start = StartTextBox.Text.Trim();
            m_loop.Stop = StopTextBox.Text.Trim();
            m_loop.Increment = IncrementTextBox.Text.Trim();
            return true;
        }

        public void UpdateControl()
        {
        }

        public bool IsValid
        {
            get { return true; }
        }

        public string Title { get; set; }

        #endregion IControlConfiguration

        #region Forms Designer

        private IContainer components = null;
        private cTextEntry m_start;
        private cTextEntry m_stop;
        private cTextEntry m_increment;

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
            this.m_start = new UserInterface.Controls.cTextEntry();
            this.m_stop = new UserInterface.Controls.cTextEntry();
            this.m_increment = new UserInterface.Controls.cTextEntry();
            this.SuspendLayout();
            // 
            // m_start
            // 
            this.m_start.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_start.Name = "m_start";
            this.m_start.Size = new System.Drawing.Size(450, 60);
            this.m_start.TabIndex = 0;
            // 
            // m_stop
            // 
            this.m_stop.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_stop.Name = "m_stop";
            this.m_stop.Size = new System.Drawing.Size(450, 60);
            this.m_stop.TabIndex = 1;
            // 
            // m_increment
            // 
            this.m_increment.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_increment.Name = "m_increment";
            this.m_increment.Size = new System.Drawing.Size(450, 60);
            this.m_increment.TabIndex = 2;
            // 
            // cLoopConfigure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // Added in reverse: with Dock set to Top the last one added is laid out on top.
            this.Controls.Add(this.m_increment);
            this.Controls.Add(this.m_stop);
            this.Controls.Add(this.m_start);
            this.Name = "cLoopConfigure";
            this.Size = new System.Drawing.Size(450, 500);
            this.ResumeLayout(false);
        }

        #endregion Forms Designer
    }
}
