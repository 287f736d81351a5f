// Stand-in for the missing third-party UI suite: commands and the split button that offers them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Nevron.UI.WinForm.Controls
{
    public class NCommandProperties
    {
        public string Text { get; set; }
        public string TooltipText { get; set; }
        public ImageList ImageList { get; set; }
        public int ImageIndex { get; set; } = -1;

        internal Image Image
        {
            get { return NPaint.ImageAt(ImageList, ImageIndex); }
        }
    }

    public class NCommand
    {
        public NCommandProperties Properties
        {
            get { return m_properties; }
        }
        /// <summary>
        /// The command's text, which the callers compare with.
        /// </summary>
        public override string ToString()
        {
            return m_properties.Text;
        }
        private NCommandProperties m_properties = new NCommandProperties();
    }

    /// <summary>
    /// Properties shared by a group of commands.
    /// </summary>
    public class NCommandContext
    {
        public NCommandProperties Properties
        {
            get { return m_properties; }
        }
        public void Add(NCommand command)
        {
            m_commands.Add(command);
        }
        public NCommand[] GetCommands()
        {
            return m_commands.ToArray();
        }
        /// <summary>
        /// Nothing to refresh: command menus are built from the commands each time they open.
        /// </summary>
        public void UpdateCommands()
        {
        }
        private List<NCommand> m_commands = new List<NCommand>();
        private NCommandProperties m_properties = new NCommandProperties();
    }

    public class CommandEventArgs : EventArgs
    {
        public CommandEventArgs(NCommand command)
        {
            Command = command;
        }
        public NCommand Command { get; private set; }
    }

    public delegate void CommandEventHandler(object sender, CommandEventArgs e);

    public enum OptionButtonMode
    {
        Button,
        Check
    }

    /// <summary>
    /// A split button: the main area is a normal button (Click, then MouseClick); the arrow at
    /// the right drops down Commands. Choosing a command raises CommandClick and then MouseClick,
    /// never Click.
    /// </summary>
    public class NOptionButton : Button
    {
        public List<NCommand> Commands
        {
            get { return m_commands; }
        }
        public bool ShowArrow
        {
            get { return m_showArrow; }
            set { m_showArrow = value; Invalidate(); }
        }
        public int ArrowWidth { get; set; }
        /// <summary>
        /// Kept only: the button never stays pressed.
        /// </summary>
        public OptionButtonMode Mode { get; set; }
        public bool TransparentBackground { get; set; }

        public event CommandEventHandler CommandClick;

        private Rectangle ArrowRect
        {
            get { return new Rectangle(Width - ArrowWidth, 0, ArrowWidth, Height); }
        }

        protected virtual void OnCommandClick(CommandEventArgs e)
        {
            CommandClick?.Invoke(this, e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            m_arrowPressed = e.Button == MouseButtons.Left && m_showArrow && ArrowRect.Contains(e.Location);
            base.OnMouseDown(e);
            if (m_arrowPressed) ShowMenu();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Click and MouseClick of this press are raised while the mouse-up message is handled;
            // the flag is cleared after it.
            if (m_arrowPressed) BeginInvoke(new MethodInvoker(() => m_arrowPressed = false));
        }

        protected override void OnClick(EventArgs e)
        {
            if (!m_arrowPressed) base.OnClick(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (!m_arrowPressed) base.OnMouseClick(e);
        }

        private void ShowMenu()
        {
            if (m_menu == null)
            {
                m_menu = new ContextMenuStrip();
                m_menu.ShowItemToolTips = true;
            }
            m_menu.Items.Clear();
            foreach (NCommand command in m_commands)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(command.Properties.Text, command.Properties.Image);
                item.ToolTipText = command.Properties.TooltipText;
                item.Tag = command;
                item.Click += Command_Click;
                m_menu.Items.Add(item);
            }
            m_menu.Show(this, new Point(0, Height));
        }

        private void Command_Click(object sender, EventArgs e)
        {
            m_arrowPressed = false;
            OnCommandClick(new CommandEventArgs((NCommand)((ToolStripItem)sender).Tag));
            base.OnMouseClick(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!m_showArrow) return;
            Rectangle r = ArrowRect;
            e.Graphics.DrawLine(SystemPens.ControlDark, r.X, r.Y + 4, r.X, r.Bottom - 5);
            int cx = r.X + r.Width / 2, cy = r.Y + r.Height / 2;
            Point[] arrow = { new Point(cx - 3, cy - 1), new Point(cx + 4, cy - 1), new Point(cx, cy + 3) };
            e.Graphics.FillPolygon(Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText, arrow);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_menu != null)
            {
                m_menu.Dispose();
                m_menu = null;
            }
            base.Dispose(disposing);
        }

        private List<NCommand> m_commands = new List<NCommand>();
        private bool m_showArrow = true;
        private bool m_arrowPressed;
        private ContextMenuStrip m_menu;
    }
}
