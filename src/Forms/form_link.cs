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
using System.ComponentModel;

namespace UI.Forms
{
	public partial class form_link : NForm
	{
	    /// <summary>
	    /// Constructor
	    /// </summary>
		public form_link(IShellService shellService, IPlatformService platformService, string number)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		    this.StartPosition = FormStartPosition.CenterScreen;
		    this.Icon = shellService.GetIcon("configure");
			this.Text = platformService._T("Link Number");

		    this.Controls.Add(m_btnOK.Button);
		    this.Controls.Add(m_btnCancel.Button);

		    // Enter and Escape press these inner buttons, and the DialogResult values below make
		    // the dialog close as OK or Cancel.
		    this.AcceptButton = m_btnOK.Button;
		    this.CancelButton = m_btnCancel.Button;

		    m_btnCancel.Button.DialogResult = DialogResult.Cancel;
		    m_btnOK.Button.DialogResult = DialogResult.OK;

		    // An empty number leaves the designer's starting value of 1, which is also the
		    // control's minimum.
		    if (number != String.Empty)
		    {
                Number = number;
		    }
		}

	    /// <summary>
	    /// Reads and writes the box's text, so callers get the number as a string.
	    /// </summary>
	    public string Number
	    {
	        get
	        {
                return m_numeric.Text;
	        }
	        set
	        {
	            m_numeric.Text = value;
	        }
	    }
	}
}
