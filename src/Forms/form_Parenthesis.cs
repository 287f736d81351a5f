using System;
using System.Windows.Forms;
using Nevron.UI.WinForm.Controls;

namespace UI.Forms
{
	/// <summary>
	/// Asks for the number of open and close parentheses around one condition and shows the
	/// result. It gets no services, so its captions are not translated.
	/// </summary>
	public partial class form_Parenthesis : NForm
	{
		private string m_expression;

		public form_Parenthesis(string expression, int openCount, int closeCount)
		{
			InitializeComponent();

			this.StartPosition = FormStartPosition.CenterScreen;
			m_expression = expression;

			this.Controls.Add(m_btnOK.Button);
			this.Controls.Add(m_btnCancel.Button);

			// Enter and Escape press the inner buttons, which close the dialog as OK or Cancel.
			this.AcceptButton = m_btnOK.Button;
			this.CancelButton = m_btnCancel.Button;

			m_btnCancel.Button.DialogResult = DialogResult.Cancel;
			m_btnOK.Button.DialogResult = DialogResult.OK;

			m_numOpen.Value = openCount;
			m_numClose.Value = closeCount;
			m_numOpen.ValueChanged += new EventHandler(UpdatePreview);
			m_numClose.ValueChanged += new EventHandler(UpdatePreview);
			UpdatePreview(this, EventArgs.Empty);
		}

		public int OpenParenthesisCount
		{
			get { return (int)m_numOpen.Value; }
		}

		public int CloseParenthesisCount
		{
			get { return (int)m_numClose.Value; }
		}

		/// <summary>
		/// For example 2 open and 1 close around "a > b" show "((a > b)".
		/// </summary>
		private void UpdatePreview(object sender, EventArgs e)
		{
			m_lblPreview.Text = new string('(', OpenParenthesisCount) + m_expression + new string(')', CloseParenthesisCount);
		}
	}
}
