using System;
using System.Drawing;
using System.Windows.Forms;
using ShellInterface;
using UxDto;

namespace UI.Controls
{
    public class cOptionFont : cOptionBase
    {
        public cOptionFont(IShellService shellService, PlatformInterface.IPlatformService platformService, uxDtoOption option)
            : base(shellService, platformService, option)
        {
            this.OptionValue = option.Value;
            m_button.Click += new EventHandler(m_button_Click);
        }

        #region UI Event Handlers
        void m_button_Click(object sender, EventArgs e)
        {
            // A blank value falls back to 12.0. Single.Parse uses the current culture, so any
            // other text must be a number in that culture.
            string value = string.IsNullOrWhiteSpace(this.OptionValue.Trim()) ? "12.0" : this.OptionValue.Trim();
            Font font = new Font("", Single.Parse(value));
            FontDialog dlg = new FontDialog { Font = font };
            if(dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Only the point size is stored, and the chosen face is dropped. ToString uses the
                // same culture as the Parse above.
                this.OptionValue = dlg.Font.Size.ToString();
            }
            dlg.Dispose();
            font.Dispose();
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
