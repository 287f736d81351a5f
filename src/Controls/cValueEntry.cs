using System;
using System.Drawing;
using System.Windows.Forms;
using UI.Forms;

namespace UI.Controls
{
    public partial class cValueEntry : UserControl
    {
        private const string Choose = "enter a value or choose";

        private Font m_font;
        private Font m_italic;
        private Color m_color;

        AutoCompleteStringCollection m_autocompletelistA = new AutoCompleteStringCollection();
        AutoCompleteStringCollection m_autocompletelistB = new AutoCompleteStringCollection();

        private bool m_a = true;
        private string m_currentlisttype = string.Empty;


        public cValueEntry()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only usable after Create has set m_parent.
        /// </summary>
        private string _T(string text)
        {
            return m_parent.PlatformService._T(text);
        }

        private form_ConfigureVariable m_parent;
        private UxDto.uxDtoOffset m_offsetinfo;

        public void Create(UxDto.uxDtoVariable element, form_ConfigureVariable parent, ref UxDto.uxDtoOffset offsetinfo)
        {
            // Must come before any _T call, since _T goes through m_parent.
            this.m_parent = parent;
            this.m_grpValue.HeaderItem.Text = _T("Header");

            m_cbOffset.Text = _T("Apply an Offset");
            m_btnOffsetChoose.Text = _T("Choose") + " ...";

            m_cbEnable.Text = _T("Enable");

            m_offsetinfo = offsetinfo;

            // Saved so the normal look can be restored after the placeholder is cleared.
            m_font = this.Font;
            m_italic = new System.Drawing.Font(this.Font.Name, this.Font.Size, FontStyle.Italic);
            m_color = this.ForeColor;
            m_cbChoose.Visible = false;
            
            m_cbChoose.ImageList = null;
            m_btnChooseValue.Text = _T("Choose") + " ...";
            m_btnOffsetChoose.Text = _T("Choose") + " ...";

            m_rtbValue.Multiline = false;

            m_rtbValue.AutoCompleteCustomSource = m_autocompletelistA;
            
            m_cbChoose.SelectedIndexChanged += new EventHandler(m_cbChoose_SelectedIndexChanged);
            CheckBoxEnable.CheckedChanged += new EventHandler(CheckBoxEnable_CheckedChanged);
            m_rtbValue.Click += new EventHandler(m_rtbValue_Click);

            m_cbOffset.Click += new EventHandler(m_cbOffset_Click);

            m_btnOffsetChoose.Click += new EventHandler(m_btnOffsetChoose_Click);           

            m_cbOffsetAction.Items.Add(_T("Add") + "(+)");
            m_cbOffsetAction.Items.Add(_T("Sub") + "(-)");

            m_cbPointAction.Items.Add("* Point");
            m_cbPointAction.Items.Add("/ Point");
            m_cbPointAction.Items.Add(_T("None"));

            m_cbOffset.Checked = false;

            // Index 2 is "None" only while the three items stay in the order added above.
            m_cbPointAction.SelectedIndex = 2; //none
            m_cbOffsetAction.SelectedIndex = 0; //Add
            m_tbOffsetValue.Text = "0";

            // Must run after the combo items are added and the defaults set, because it looks
            // items up by text and leaves each default in place when the stored field is null.
            LoadOffset();

            // Setting Checked in code raises no Click, so the offset controls are synced here by
            // hand once LoadOffset has set the checkbox.
            EnableOffsetControls();
            m_parent.AddValidatorException(m_tbOffsetValue, ValidationException.EMPTY_ONLY);
            m_parent.AddValidatorException(m_rtbValue, ValidationException.EMPTY_ONLY);

            m_btnChooseValue.Click += new EventHandler(M_btnChooseValue_Click);

        }

        private void M_btnChooseValue_Click(object sender, EventArgs e)
        {
            if (m_parent != null)
            {
                form_Choose form = new form_Choose(m_parent.ShellService, m_parent.PlatformService, m_parent.PlatformService.GetAllChooseLists(m_parent.ShellService.SelectedSystemGuid), m_parent.VarName, m_rtbValue.Text);
                // On cancel the text box keeps its current value.
                if (form.ShowDialog() == DialogResult.OK)
                {
                    m_rtbValue.Text = form.SelectedName;
                }
                form.Dispose();
            }
        }

        private void m_btnOffsetChoose_Click(object sender, EventArgs e)
        {
            if (m_parent != null)
            {
                // The dialog title adds the translated "Offset" to the variable name.
                form_Choose form = new form_Choose(m_parent.ShellService, m_parent.PlatformService, m_parent.PlatformService.GetAllChooseLists(m_parent.ShellService.SelectedSystemGuid), m_parent.VarName + " " + _T("Offset"), m_tbOffsetValue.Text);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    m_tbOffsetValue.Text = form.SelectedName;
                }
                form.Dispose();

                
            }
        }

        public string Title
        {
            get
            {
                return m_grpValue.HeaderItem.Text;
            }
            set
            {
                m_grpValue.HeaderItem.Text = value;
            }
        }

        public Nevron.UI.WinForm.Controls.NCheckBox CheckBoxEnable { get { return m_cbEnable; } }

        public TextBox Value { get { return m_rtbValue; } }

        public Nevron.UI.WinForm.Controls.NComboBox ComboBoxChoose { get { return m_cbChoose; } }
        public Nevron.UI.WinForm.Controls.NButton ButtonChooseValue { get { return m_btnChooseValue; } }


        private void m_cbChoose_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        public bool EnableEntry
        {
            get
            {
                // Reports the text box state, not the checkbox.
                return m_rtbValue.Enabled;
            }
            set
            {
                // Sets the checkbox and both entry controls together so they stay in step.
                CheckBoxEnable.Checked = value;
                m_rtbValue.Enabled = value;
                m_cbChoose.Enabled = value;
            }
        }

        private void CheckBoxEnable_CheckedChanged(object sender, EventArgs e)
        {
            m_rtbValue.Enabled = CheckBoxEnable.Checked;
            m_cbChoose.Enabled = CheckBoxEnable.Checked;
        }

        private void m_rtbValue_Click(object sender, EventArgs e)
        {
            // The placeholder is compared as the fixed untranslated text; the first click clears
            // it and restores the font and color saved in Create.
            if (m_rtbValue.Text == Choose)
            {
                m_rtbValue.Font = m_font;
                m_rtbValue.ForeColor = m_color;
                m_rtbValue.Text = string.Empty;
            }
        }

        public AutoCompleteStringCollection UpdateAutoCompleteList
        {
            set
            {
                // Replaces the list that Create attached.
                m_rtbValue.AutoCompleteCustomSource = value;
            }
        }

        private void UpdateList()
        {
            if (m_a)
            {
                m_a = false;
            }
            else
            {
                m_a = true;
            }
        }

        public Nevron.UI.WinForm.Controls.NCheckBox OffsetEnable { get { return m_cbOffset; } }
        public Nevron.UI.WinForm.Controls.NComboBox OffsetAction { get { return m_cbOffsetAction; } }
        public Nevron.UI.WinForm.Controls.NComboBox OffsetPoint { get { return m_cbPointAction; } }
        public TextBox OffsetValue { get { return m_tbOffsetValue; } }


        /// <summary>
        /// This hangs off Click, not CheckedChanged, so any code that sets m_cbOffset.Checked must
        /// call EnableOffsetControls itself.
        /// </summary>
        private void m_cbOffset_Click(object sender, EventArgs e)
        {
            EnableOffsetControls();
        }

        public void EnableOffsetControls()
        {
            bool enabled = m_cbOffset.Checked;
            m_cbOffsetAction.Enabled = enabled;
            m_tbOffsetValue.Enabled = enabled;
            m_cbPointAction.Enabled = enabled;
            m_btnOffsetChoose.Enabled = enabled;
        }

        private void LoadOffset()
        {
            m_cbOffset.Checked = m_offsetinfo.bOffsetEnabled;
            if (m_offsetinfo.Action != null)
            {
                // FindString is a prefix match, so a stored text that matches no item falls back
                // to index 0 (Add).
                m_cbOffsetAction.SelectedIndex = m_cbOffsetAction.FindString(m_offsetinfo.Action);
                if (m_cbOffsetAction.SelectedIndex < 0)
                {
                    m_cbOffsetAction.SelectedIndex = 0;  //set to Add
                }
            }

            if (m_offsetinfo.Point != null)
            {
                m_cbPointAction.SelectedIndex = m_cbPointAction.FindStringExact(m_offsetinfo.Point);
                if (m_cbPointAction.SelectedIndex < 0)
                {
                    // An unmatched stored Point falls back to "* Point", not to "None".
                    m_cbPointAction.SelectedIndex = 0; // set to * Point
                }
            }
            if (m_offsetinfo.OffsetValue != null)
            {
                // Trimmed on load as on save, so stray spaces do not build up across round trips.
                m_tbOffsetValue.Text = m_offsetinfo.OffsetValue.Trim();
            }
        }

        public void SaveOffset()
        {
            // Action and Point are saved as the shown item text, and LoadOffset matches them back
            // by text rather than by index.
            m_offsetinfo.bOffsetEnabled = m_cbOffset.Checked;
            m_offsetinfo.OffsetValue = m_tbOffsetValue.Text.Trim();
            m_offsetinfo.Action = m_cbOffsetAction.Text;
            m_offsetinfo.Point = m_cbPointAction.Text;
        }

        private void nButton1_Click(object sender, EventArgs e)
        {
        }
    }
}
