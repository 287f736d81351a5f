using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ShellInterface;
using PlatformInterface;

namespace UI.Forms
{
	/// <summary>
	/// The larger edit box for "prompt" options: form_MultiLineText plus a pick list of the
	/// option's enums above the box. Picking an entry copies it into the box.
	/// </summary>
	public class form_Prompt : form_MultiLineText
	{
		private ComboBox m_comboBox;

		public form_Prompt(IShellService shellService, IPlatformService platformService, string value, List<string> enums, int width = 275)
			: base(shellService, platformService, value, width)
		{
			// Without enums the form is the plain multi-line box.
			if (enums == null || enums.Count == 0)
				return;

			m_comboBox = new ComboBox();
			m_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			m_comboBox.Dock = DockStyle.Top;
			m_comboBox.Items.AddRange(enums.ToArray());
			m_comboBox.SelectedIndexChanged += new EventHandler(m_comboBox_SelectedIndexChanged);
			// Added last, so it is docked before the filling layout and takes the top strip.
			this.Controls.Add(m_comboBox);
		}

		private void m_comboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_comboBox.SelectedIndex >= 0)
			{
				Value = m_comboBox.SelectedItem.ToString();
			}
		}
	}
}
