using System;
using System.Windows.Forms;
using ShellInterface;
using UxDto;
using UI.Forms;

namespace UI.Controls
{
    public class cOptionFileName : cOptionBase
    {
        public cOptionFileName(IShellService shellService, PlatformInterface.IPlatformService platformService, uxDtoOption option)
            :base(shellService, platformService, option)
        {
            this.OptionValue = option.Value;
            m_button.Click += new EventHandler(m_button_Click);
        }

        #region UI EventHandlers
        void m_button_Click(object sender, EventArgs e)
        {
            // Show a file open dialog.
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = this._T("Set ") + m_option.Name;
            // With no default, the filter is "*.exe". Otherwise the default value itself is the
            // pattern, giving for example "Compiler File (*.exe)|*.exe|All Files (*)|*.*".
            string fileName = "*.exe";
            if(!string.IsNullOrEmpty( m_option.DefaultValue))
            {
                fileName = m_option.DefaultValue;
            }
            string filter = m_option.Name + " File (" + fileName + ")|" + fileName;
            filter +="|";
            filter += "All Files (*)|*.*";
            dlg.Filter = filter;
            // FilterIndex counts from 1, so this selects the option's own pattern rather than All
            // Files.
            dlg.FilterIndex = 1;
            // Puts the working directory back to what it was before the dialog opened.
            dlg.RestoreDirectory = true;

            if(dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.OptionValue = dlg.FileName;
            }
        }
        #endregion

        public override string OptionValue
        {
            get
            {
                return m_lblValue.Text;
            }

            set
            {
                m_lblValue.Text = value;
            }
        }
    }
}
