using System;
using System.Drawing;
using System.Windows.Forms;
using PlatformInterface;
using ShellInterface;
using Nevron.UI.WinForm.Controls;
using UxDto;

namespace UI.Forms
{
    public partial class form_Language : NForm
    {
        private IShellService m_shellService;
        private IPlatformService m_platformService;

        /// <summary>
        /// value is the current language code. It is lower-cased and compared with each entry's
        /// Lang, so it must not be null, and Lang must be stored in lower case to match.
        /// </summary>
        public form_Language(IShellService shellService, IPlatformService platformService, String value)
        {
            InitializeComponent();

            m_shellService = shellService;
            m_platformService = platformService;

            m_lbFlags.ImageList = m_shellService.FlagImageList;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = m_platformService._T("Choose Language");

            // i indexes both the list item and the flag image, so FlagImageList must hold one
            // image per language, in LanguageGetAll order.
            int i = 0;
            var languages = m_platformService.LanguageGetAll();
            foreach (var uxDtoLanguage in languages)
            {
                // The text is the translated name followed, in brackets, by the name translated
                // for the entry's own Lang.
                var text = m_platformService._T(uxDtoLanguage.Name) + " (" + m_platformService._T(uxDtoLanguage.Name, uxDtoLanguage.Lang) + ")";
                NListBoxItem lbItem = new NListBoxItem(i, text);
                lbItem.Tag = uxDtoLanguage;

                if (value.ToLower() == uxDtoLanguage.Lang)
                {
                    lbItem.Checked = true;
                    using (Bitmap flag = new Bitmap(m_lbFlags.ImageList.Images[i]))
                        this.Icon = Icon.FromHandle(flag.GetHicon());
                }

                m_lbFlags.Items.Add(lbItem);
                i++;
            }

            // This is hooked only after the list is filled and the current entry checked, so
            // building the list does not close the dialog. Any later selection change closes it
            // with OK.
            m_lbFlags.SelectedIndexChanged += m_lbFlags_SelectedIndexChanged;
        }

        private void m_lbFlags_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        public string FlagName
        {
            get
            {
                // The type test looks at the first item only. That covers every item because each
                // one is tagged with a uxDtoLanguage in the constructor. With no selection, each
                // property falls back to English, en, us, null or 0.
                if (m_lbFlags.SelectedIndex >= 0 && m_lbFlags.Items[0].Tag != null && m_lbFlags.Items[0].Tag is uxDtoLanguage)
                {
                    uxDtoLanguage dtoSelectedLanguage = m_lbFlags.Items[m_lbFlags.SelectedIndex].Tag as uxDtoLanguage;

                    return dtoSelectedLanguage.Name;
                }
                else
                    return "English";
            }
        }

        public string Lang
        {
            get
            {
                if (m_lbFlags.SelectedIndex >= 0 && m_lbFlags.Items[0].Tag != null && m_lbFlags.Items[0].Tag is uxDtoLanguage)
                {
                    uxDtoLanguage dtoSelectedLanguage = m_lbFlags.Items[m_lbFlags.SelectedIndex].Tag as uxDtoLanguage;

                    return dtoSelectedLanguage.Lang;
                }
                else
                    return "en";
            }
        }

        public string FlagIcon
        {
            get
            {
                if (m_lbFlags.SelectedIndex >= 0 && m_lbFlags.Items[0].Tag != null && m_lbFlags.Items[0].Tag is uxDtoLanguage)
                {
                    uxDtoLanguage dtoSelectedLanguage = m_lbFlags.Items[m_lbFlags.SelectedIndex].Tag as uxDtoLanguage;

                    return dtoSelectedLanguage.Icon;
                }
                else
                    return "us";
            }
        }

        public uxDtoLanguage DtoLanguage
        {
            get
            {
                if (m_lbFlags.SelectedIndex >= 0 && m_lbFlags.Items[0].Tag != null && m_lbFlags.Items[0].Tag is uxDtoLanguage)
                {
                    uxDtoLanguage dtoSelectedLanguage = m_lbFlags.Items[m_lbFlags.SelectedIndex].Tag as uxDtoLanguage;

                    return dtoSelectedLanguage;
                }
                else
                    return null;
            }
        }

        public int DisplayOrder
        {
            get
            {
                if (m_lbFlags.SelectedIndex >= 0 && m_lbFlags.Items[0].Tag != null && m_lbFlags.Items[0].Tag is uxDtoLanguage)
                {
                    uxDtoLanguage dtoSelectedLanguage = m_lbFlags.Items[m_lbFlags.SelectedIndex].Tag as uxDtoLanguage;

                    return dtoSelectedLanguage.DisplayOrder;
                }
                else
                    return 0;
            }
        }
    }
}
