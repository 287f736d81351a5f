using System;
using System.Windows.Forms;
using ShellInterface;
using UxDto;

namespace UI.Controls
{
    public class cOptionFolder : cOptionBase
    {
        public cOptionFolder(IShellService shellService, PlatformInterface.IPlatformService platformService, uxDtoOption option)
            : base(shellService, platformService,option)
        {
            this.OptionValue = option.Value;
            m_button.Click += new EventHandler(m_button_Click);
        }

        #region UI EventHandlers
        void m_button_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.Description = this._T("Set ") + m_option.Name;
            // Only existing folders can be picked, browsing from My Computer.
            dlg.ShowNewFolderButton = false;
            dlg.RootFolder = Environment.SpecialFolder.MyComputer;
            // Cancel keeps the current path.
            if(dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.OptionValue = dlg.SelectedPath;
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
