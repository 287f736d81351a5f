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
using System.Diagnostics.Contracts;

namespace UI.Forms
{
	public partial class form_MultiLineText : NForm
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public form_MultiLineText(IShellService shellService, IPlatformService platformService, string value, int width = 275)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Set before the width because under AutoScaleMode.Font a font change can rescale the
            // form. This order keeps the width that was passed in.
            this.Font = new Font(this.Font.FontFamily, 14f);
		    // Only the width changes, and the default of 275 is narrower than the designer layout.
		    // The height stays as designed.
		    this.Size = new Size(width, this.Size.Height);

		    this.StartPosition = FormStartPosition.CenterScreen;
		    this.Icon = shellService.GetIcon("ACCOUNT");
		    this.Text = platformService._T("Enter Value");

		    this.Controls.Add(m_btnOK.Button);
		    this.Controls.Add(m_btnCancel.Button);

		    this.AcceptButton = m_btnOK.Button;
		    this.CancelButton = m_btnCancel.Button;

		    m_btnCancel.Button.DialogResult = DialogResult.Cancel;
		    m_btnOK.Button.DialogResult = DialogResult.OK;

		    // Enter inserts a line break instead of pressing OK. Only the OK button or a click
		    // closes the dialog with OK.
		    m_textbox.AcceptsReturn = true;

		    if (value != String.Empty)
		    {
		        Value = value;
		    }
		}

	    /// <summary>
	    /// Returns the text as typed, including any line breaks.
	    /// </summary>
	    public string Value
	    {
	        get
	        {
	            return m_textbox.Text;
	        }
	        set
	        {
	            m_textbox.Text = value;
	        }
	    }
	}
}
