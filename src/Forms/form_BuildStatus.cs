using System;
using System.Windows.Forms;
using Nevron.UI;
using Nevron.UI.WinForm.Docking;
using Nevron.UI.WinForm.Controls;
using Nevron.UI.WinForm.Layout;
using Nevron.UI.Tab;
using Nevron.UI.WinForm.Toolbar;
using Nevron.GraphicsCore;
using Nevron.UI.WinForm.TreeDataControl;
using Nevron.Dom;
using System.Drawing;
using ShellInterface;
using PlatformInterface;
using Nevron.UI.WinForm.Decoration;
using UI.Controls;
using Nevron.UI.Paginator;
using Nevron.Syntax;
using Nevron.UI.SyntaxBox;
using Nevron.UI.StyleSheet;
using Nevron.UI.WinForm.TreeViewControl.Binding;
using Nevron.FileDialog;
using Nevron.UI.WinForm.TreeViewControl;
using Nevron.UI.WinForm.Tray;
using Nevron.UI.WinForm.MenuBar;
using PlatformEnum;

namespace UI.Forms
{
	public partial class form_BuildStatus : NForm
    {
        private IShellService m_shellService;
	    private IPlatformService m_platformService;

	    /// <param name="status">true == success</param>
        /// <summary>
        /// Constructor
        /// </summary>
        public form_BuildStatus(IShellService shellService, IPlatformService platformService, string name, bool status, string buildNumber, string errorMessage)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Stored before the title is built, because _T goes through m_platformService.
            m_shellService = shellService;
            m_platformService = platformService;

            this.StartPosition = FormStartPosition.CenterScreen;

            // Only one button shows: No, relabelled OK. It closes the dialog with DialogResult.No,
            // which is set below.
            m_cYes.Visible = false;
            m_cNo.Text = "OK";

            // If _T returns its input and buildNumber is "12", this gives "Build Status: Success
            // Build Number:12".
            Text = "Build Status: " + (status == true
                ? _T("Success") + " " + _T("Build Number:") + buildNumber
                : _T("Failed"));
            this.Icon = m_shellService.GetIcon("build");

            // Both outcomes set the height to 550. Only failure also removes the picture row.
            if (status)
            {
                m_pictureBox.Image = shellService.Refresh;

                this.Size = new Size(this.Size.Width, 550);

                m_rtb.Text = name + _T(" built sucessfully!") + Environment.NewLine + Environment.NewLine +
                             _T("NOTE: If the Expert Advisor ") + name + " " +
                             _T("does not appear in your MetaTrader Platform, select the") + " \"Expert Advisors\" " +
                             _T("menu in the MetaTrader") + " \"Navigator\" window, right-click and select" +
                             "\"Refresh\"";
            }
            else
            {
                m_rtb.Text = _T("Build failed with errors:") + Environment.NewLine + Environment.NewLine + errorMessage;

                // Row 2 holds the picture box, so collapsing it gives the error text the space.
                m_table.RowStyles[2].Height = 0f;
                Size = new Size(this.Size.Width, 550);
            }

            this.Controls.Add(m_cYes.Button);
            this.Controls.Add(m_cNo.Button);

            this.AcceptButton = m_cYes.Button;
            this.CancelButton = m_cNo.Button;

            // AcceptButton and CancelButton were just set to the inner buttons of m_cYes and
            // m_cNo.
            AcceptButton.DialogResult = DialogResult.Yes;
            CancelButton.DialogResult = DialogResult.No;
        }

	    /// <summary>
	    /// Every caption goes through the platform service's translation.
	    /// </summary>
	    private string _T(string text)
	    {
	        return m_platformService._T(text);
	    }
	}
}
