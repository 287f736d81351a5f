using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Nevron.UI.WinForm.Controls;
using UI.Controls;
using ShellInterface;
using PlatformInterface;
using UxDto;

namespace UI.Forms
{
    public partial class form_ParmAdvanced : NForm
    {
        private IShellService m_shellService;
        private IPlatformService m_platformService;
        private uxDtoVariable m_parameter;

        /// <summary>
        /// Only the width comes from the caller; the height comes from the designer.
        /// </summary>
        public form_ParmAdvanced(IShellService shellService, IPlatformService platformService, uxDtoVariable parameter, int width = 275)
        {
            InitializeComponent();

            // Services
            m_shellService = shellService;
            m_platformService = platformService;
            m_parameter = parameter;
    
            // Size
            this.Size = new System.Drawing.Size(width, this.Size.Height);

            // Position
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Icon = shellService.GetIcon("advanced");
            this.Text = platformService._T("Advanced") + " " + platformService._T("Options");

            // Buttons
            this.Controls.Add(m_btnOK.Button);
            this.Controls.Add(m_btnCancel.Button);
            this.AcceptButton = m_btnOK.Button;
            this.CancelButton = m_btnCancel.Button;
            m_btnCancel.Button.DialogResult = DialogResult.Cancel;
            // With these results set, either button closes the dialog with OK or Cancel when it is
            // shown modally. Enter and Escape reach them through AcceptButton and CancelButton.
            m_btnOK.Button.DialogResult = DialogResult.OK;

            // Load fields 
            this.m_checkBox1.Click += M_checkBox1_Click;
            loadNvps(parameter);
        }

        /// <summary>
        /// A checked box disables both radios, which makes SaveNvps store "none" for the radio
        /// entry.
        /// </summary>
        private void M_checkBox1_Click(object sender, EventArgs e)
        {
            if (m_checkBox1.Checked) 
            {
                m_radioButton1.Enabled = false;
                m_radioButton2.Enabled = false;
            } 
            else 
            {
                m_radioButton1.Enabled = true;
                m_radioButton2.Enabled = true;
            }
        }

        // Load the NVPs
        private void loadNvps(uxDtoVariable parameter)
        {
            // Hide the radio button group, until a name value pair shows up
            m_gbRadio.Visible = false;

            // Check the radio buttons by default
            m_radioButton1.Checked = true;

            // Hide all of the fields on the form, until a name value pair shows up
            m_radioButton1.Visible = false;
            m_radioButton2.Visible = false;
            m_checkBox1.Visible = false;

            // Get the radio buttons and load the form
            List<uxDtoNVP> radio = parameter.NVPs.Where(n => n.Name.EndsWith("|radio")).ToList();
            if (radio.Count() > 0)
            {

                // Return a pair of radio buttons            
                m_gbRadio.Visible = true;
                m_gbRadio.Text = "Price Option";
                string[] sData = radio[0].Name.Split('|');
                if (sData.Length > 0)
                {
                    string[] sVals = sData[0].Split(':');
                    if (sVals.Length > 0)
                    {
                        m_radioButton1.Visible = true;
                        m_radioButton1.Text = sVals[0];
                        // Both buttons share this one NVP; SaveNvps writes the chosen button's
                        // text into its Value.
                        m_radioButton1.Tag = radio[0];
                        if (radio[0].Value == m_radioButton1.Text)
                        {
                            m_radioButton1.Checked = true;
                        }
                    }
                    if (sVals.Length > 1)
                    {
                        m_radioButton2.Visible = true;
                        m_radioButton2.Text = sVals[1];
                        m_radioButton2.Tag = radio[0];
                        if (radio[0].Value == m_radioButton2.Text)
                        {
                            m_radioButton2.Checked = true;
                        }
                    }
                }
            }

            // Check box
            List<uxDtoNVP> checkbox = parameter.NVPs.Where(n => n.Name.EndsWith("|checkbox")).ToList();
            if (checkbox.Count() > 0)
            {
                // Load the chebox control
                this.m_checkBox1.Visible = true;
                // The label is the text before '|', so "Label|checkbox" shows "Label".
                string[] sData = checkbox[0].Name.Split('|');
                if (sData.Length > 0)
                {
                    this.m_checkBox1.Text = sData[0];
                }
                this.m_checkBox1.Tag = checkbox[0];
                // The value is compared lower-cased, so the "True" that Boolean.ToString writes in
                // SaveNvps reads back as checked. Any other value leaves the box unchecked.
                if (checkbox[0].Value.ToLower() == "true")
                {
                    this.m_checkBox1.Checked = true;
                }
            }

            // Setting Checked above raises no Click, so the handler is called directly to bring
            // the radios' enabled state in line with the box.
            M_checkBox1_Click(null, null);
        }

        // Save the states of the form
        public void SaveNvps()
        {
            // Save the radio buttons
            if (m_radioButton1.Tag is uxDtoNVP)
            {
                uxDtoNVP entry = m_radioButton1.Tag as uxDtoNVP;
                if (m_radioButton1.Enabled)
                {
                    if (m_radioButton1.Checked)
                    {
                        entry.Value = m_radioButton1.Text;
                    }
                    else
                    {
                        entry.Value = m_radioButton2.Text;
                    }
                }   
                else
                {
                    entry.Value = "none";
                }              
            }

            // Save the checkbox
            if (m_checkBox1.Tag is uxDtoNVP)
            {
                (m_checkBox1.Tag as uxDtoNVP).Value = m_checkBox1.Checked.ToString();
            }
        }
    }
}
