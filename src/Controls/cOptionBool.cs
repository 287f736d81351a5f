using System;
using System.Windows.Forms;
using ShellInterface;
using UxDto;
using PlatformInterface;

namespace UI.Controls
{
    public class cOptionBool : cOptionBase
    {
        public cOptionBool(IShellService shellService,IPlatformService platformService, uxDtoOption option)
            : base( shellService,platformService, option)
        {
            // Stick with lower case "false or true".
            OptionValue = option.Value.ToLower();

            m_button.Click += new EventHandler(m_button_Click);
        }

        #region UI Event Handlers
        /// <summary>
        /// The toggle reads the button text, not the value. Y becomes false and anything else
        /// becomes true.
        /// </summary>
        void m_button_Click(object sender, EventArgs e)
        {
            // Toggle.
            if(m_button.Text == m_yes)
            {
                m_button.Text = m_no;
                this.OptionValue = m_false;
            }
            else
            {
                m_button.Text = m_yes;
                this.OptionValue = m_true;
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
                // Values other than m_true are stored as given, but the button still shows N.
                if(value == m_true)
                {
                    m_button.Text = m_yes;
                    m_lblValue.Text = value;
                }
                else
                {
                    m_button.Text = m_no;
                    // The value either "true" or "false"
                    m_lblValue.Text = value;
                }
            }
        }
    }
}
