using System;
using System.Windows.Forms;
using ShellInterface;
using UxDto;
using UI.Forms;
using PlatformInterface;

namespace UI.Controls
{
    public class cOptionString : cOptionBase
    {
        public cOptionString(IShellService shellService, IPlatformService platformService, uxDtoOption option)
            : base(shellService, platformService, option)
        {
            this.OptionValue = option.Value;
            m_button.Click += new EventHandler(m_button_Click);
            m_option = option;
        }

        #region UI Event Handlers
        void m_button_Click(object sender, EventArgs e)
        {
            string value = string.Empty;
            // A "prompt" option gets the larger editbox. Every other type uses form_EnterValue,
            // and both receive the enum list.
            if(m_option.DataType == "prompt")
            {
                // Larger editbox.
                form_Prompt prompt = new form_Prompt(this.ShellService,this.PlatformService, this.OptionValue, OptionEnumList, 275);
                if(prompt.ShowDialog() == DialogResult.OK)
                {
                    // Got it.
                    value = prompt.Value;
                }
                prompt.Dispose();
            }
            else
            {
                form_EnterValue enter = new form_EnterValue(this.ShellService, this.PlatformService, this.OptionValue, OptionEnumList, 275);
                if(enter.ShowDialog() == DialogResult.OK)
                {
                    // Got it.
                    value = enter.Value;
                }
                enter.Dispose();
            }

            // An empty result, whether from cancel or from clearing the box, leaves the old value.
            // This button therefore never sets an empty value.
            if(!string.IsNullOrEmpty(value))
            {
                this.OptionValue = value;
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
