using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using UxDto;
using Nevron.UI.WinForm.Controls;

using ShellInterface;
using PlatformInterface;
using Nevron.UI;

using UI.Forms;


namespace UI.Controls
{
    public partial class cOrderSelection : ExtensionInterfaces.cParameterBase
    {
        UxDto.uxDtoFunction m_function;
        IShellService m_shellService;
        IPlatformService m_platformService;

        public uxDtoVariable Symbol;
        public uxDtoVariable MagicNumber;
        public uxDtoVariable Ticket;
        public uxDtoVariable OrderType;

        public cOrderSelection(IShellService shellService, IPlatformService platformService, UxDto.uxDtoFunction function)
        {
            InitializeComponent();

            m_shellService = shellService;
            m_platformService = platformService;
            // These captions go through _T at runtime and replace the designer's fixed English
            // texts.
            nGrouper1.HeaderItem.Text = _T("Order Selection");
            m_cbAccount.Text = _T("All");
            m_cbSymbol.Text = _T("Symbol");
            m_cbTicket.Text = _T("Exact Ticket");
            m_cbMagic.Text = _T("MagicNumber");
            m_cbOrderType.Text = _T("Order Type");
            m_btnMagic.Text = _T("Choose") + " ...";
            m_btnTicket.Text = _T("Choose") + " ...";

            m_function = function;
            m_platformService = platformService;

            m_cbAccount.Text = _T("All");
            // This stretches the text boxes across their table cell, overriding the designer's
            // Anchor of None.
            m_tbMagic.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            m_tbTicket.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            NListBoxItem item;
            List<string> list = m_platformService.GetEnumerationByName("symbol");
            if (list != null)
            {
                foreach (string v in list)
                {
                    item = new NListBoxItem(v.Trim());
                    m_cbSymbolValue.Items.Add(item);
                }
                m_cbSymbolValue.SelectedIndex = 0;
            }
            // Built-in trade operations come first and user-defined ones are appended after them,
            // so index 0 is the first built-in entry.
            list = m_platformService.GetEnumerationByName("tradeops");
            if (list != null)
            {
                foreach (string v in list)
                {
                    item = new NListBoxItem(v.Trim());
                    m_cbOrderTypeValue.Items.Add(item);
                }
            }
            list = m_platformService.GetEnumerationByName("tradeops_user");
            if (list != null)
            {
                foreach (string v in list)
                {
                    item = new NListBoxItem(v.Trim());
                    m_cbOrderTypeValue.Items.Add(item);
                }
            }
            m_cbOrderTypeValue.SelectedIndex = 0;

            m_cbAccount.Click += m_cbAccount_Click;
            m_cbSymbol.Click += m_cbSymbol_Click;
            m_cbOrderType.Click += m_cbOrderType_Click;
            m_cbMagic.Click += m_cbMagic_Click;
            m_cbTicket.Click += m_cbTicket_Click;
            m_btnMagic.Click += m_btnMagic_Click;
            m_btnTicket.Click += m_btnTicket_Click;
            // Every value editor starts disabled. LoadData then enables only the editors whose
            // saved filter is checked.
            m_tbTicket.Enabled = false;
            m_btnTicket.Enabled = false;
            m_tbMagic.Enabled = false;
            m_btnMagic.Enabled = false;
            m_cbSymbolValue.Enabled = false;
            m_cbOrderTypeValue.Enabled = false;
            LoadData();
        }

        public override void CreateExtern()
        {
        }
        public string _T(string text)
        {
            return m_platformService._T(text);
        }

        /// <summary>
        /// An exact ticket excludes every other filter. Checking it clears All, Symbol, Order Type
        /// and Magic. Unchecking it only disables the ticket editors.
        /// </summary>
        private void m_cbTicket_Click(object sender, EventArgs e)
        {
            if (m_cbTicket.Checked)
            {
                m_cbSymbol.Checked = !m_cbTicket.Checked;
                m_cbSymbolValue.Enabled = !m_cbTicket.Checked;
                m_cbOrderType.Checked = !m_cbTicket.Checked;
                m_cbOrderTypeValue.Enabled = !m_cbTicket.Checked;
                m_cbMagic.Checked = !m_cbTicket.Checked;
                m_btnMagic.Enabled = !m_cbTicket.Checked;
                m_tbMagic.Enabled = !m_cbTicket.Checked;
                m_cbAccount.Checked = !m_cbTicket.Checked;
            }
            m_tbTicket.Enabled = m_cbTicket.Checked;
            m_btnTicket.Enabled = m_cbTicket.Checked;

        }

        /// <summary>
        /// Magic can combine with Symbol and Order Type. Checking it clears All and Ticket, but
        /// unchecking it leaves All alone.
        /// </summary>
        private void m_cbMagic_Click(object sender, EventArgs e)
        {
            if (m_cbMagic.Checked)
            {
                m_cbAccount.Checked = !m_cbMagic.Checked;
                m_cbTicket.Checked = false;
                m_tbTicket.Enabled = false;
                m_btnTicket.Enabled = false;
            }
            m_tbMagic.Enabled = m_cbMagic.Checked;
            m_btnMagic.Enabled = m_cbMagic.Checked;

        }

        private void m_cbOrderType_Click(object sender, EventArgs e)
        {
            // All is cleared even when this box is being unchecked, so unchecking every filter can
            // leave nothing selected.
            m_cbAccount.Checked = false;
            m_cbOrderTypeValue.Enabled = m_cbOrderType.Checked;
            if (m_cbOrderType.Checked)
            {
                m_cbTicket.Checked = false;
                m_tbTicket.Enabled = false;
                m_btnTicket.Enabled = false;
            }
        }

        private void m_cbSymbol_Click(object sender, EventArgs e)
        {
            m_cbAccount.Checked = false;
            m_cbSymbolValue.Enabled = m_cbSymbol.Checked;
            if (m_cbSymbol.Checked)
            {
                m_cbTicket.Checked = false;
                m_tbTicket.Enabled = false;
                m_btnTicket.Enabled = false;
            }

        }


        /// <summary>
        /// Unchecking All restores nothing. The other filters stay cleared until they are checked
        /// again.
        /// </summary>
        private void m_cbAccount_Click(object sender, EventArgs e)
        {
            if (m_cbAccount.Checked)
            {
                m_cbSymbol.Checked = false;
                m_cbOrderType.Checked = false;
                m_cbMagic.Checked = false;
                m_cbTicket.Checked = false;
                m_cbSymbolValue.Enabled = false;
                m_cbOrderTypeValue.Enabled = false;
                m_tbMagic.Enabled = false;
                m_btnMagic.Enabled = false;
                m_tbTicket.Enabled = false;
                m_btnTicket.Enabled = false;
            }
        }


        /// <summary>
        /// The chosen name goes into the text box, and that text is what Save writes to Ticket. The
        /// copy in PValue is replaced on Save.
        /// </summary>
        private void m_btnTicket_Click(object sender, EventArgs e)
        {
            uxDtoLists lists = m_platformService.GetChooseLists(Ticket.ElementGuid, "");
            form_Choose form = new form_Choose(m_shellService, m_platformService, lists,
                                                PName, PValue);
            if (form.ShowDialog() == DialogResult.OK)
            {
                PValue = form.SelectedName;
                m_tbTicket.Text = form.SelectedName;
            }
        }

        private void m_btnMagic_Click(object sender, EventArgs e)
        {
            uxDtoLists lists = m_platformService.GetChooseLists(MagicNumber.ElementGuid, "");
            form_Choose form = new form_Choose(m_shellService, m_platformService, lists,
                                                PName, PValue);
            if (form.ShowDialog() == DialogResult.OK)
            {
                PValue = form.SelectedName;
                m_tbMagic.Text = form.SelectedName;
            }
        }
        public override string EnumName
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Applies the saved "name:bool" pairs in order, so a later pair overrides an earlier one.
        /// A pair without a colon has an empty name and matches no case. Any value other than
        /// "true" counts as unchecked.
        /// </summary>
        private void SetCheckBoxes()
        {
            string value = UxUtil.GetNvpValue(m_function, "checked");
            if (!String.IsNullOrEmpty(value))
            {
                string[] args = value.Split('|');
                foreach (string s in args)
                {
                    string name = "";
                    bool chk = false;
                    string[] a = s.Split(':');
                    if (a.Count() >= 2)
                    {
                        name = a[0];
                        if (a[1].ToLower() == "true") chk = true;
                    }
                    switch (name.ToLower())
                    {
                        case "symbol":
                            m_cbSymbol.Checked = chk;
                            m_cbSymbolValue.Enabled = chk;
                            if (m_cbSymbolValue.Enabled)
                                m_cbSymbolValue.SelectedIndex = m_cbSymbolValue.FindString(this.Symbol.Value);
                            break;
                        case "magic":
                            m_cbMagic.Checked = chk;
                            m_tbMagic.Enabled = chk;
                            m_btnMagic.Enabled = chk;
                            if (m_tbMagic.Enabled)
                                m_tbMagic.Text = this.MagicNumber.Value;
                            break;
                        case "order":
                            m_cbOrderType.Checked = chk;
                            m_cbOrderTypeValue.Enabled = chk;
                            if (m_cbOrderTypeValue.Enabled)
                                m_cbOrderTypeValue.SelectedIndex = m_cbOrderTypeValue.FindString(this.OrderType.Value);
                            break;
                        case "ticket":
                            m_cbTicket.Checked = chk;
                            m_tbTicket.Enabled = chk;
                            m_btnTicket.Enabled = chk;
                            if (m_tbTicket.Enabled)
                                m_tbTicket.Text = this.Ticket.Value;
                            break;
                        case "all":
                            m_cbAccount.Checked = chk;
                            if (chk)
                            {
                                m_cbSymbol.Checked = false;
                                m_cbOrderType.Checked = false;
                                m_cbMagic.Checked = false;
                                m_cbTicket.Checked = false;
                                m_cbSymbolValue.Enabled = false;
                                m_cbOrderTypeValue.Enabled = false;
                                m_tbMagic.Enabled = false;
                                m_btnMagic.Enabled = false;
                                m_tbTicket.Enabled = false;
                                m_btnTicket.Enabled = false;
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// The parameter named "type" feeds the order-type filter, while the "checked" string calls
        /// it "order". Parameters must be bound before SetCheckBoxes, because it reads their
        /// values. A name that matches no case is ignored, and a missing one leaves its field null.
        /// </summary>
        private void LoadData()
        {
            foreach (uxDtoVariable v in m_function.Parameters)
            {
                switch (v.Name.ToLower())
                {
                    case "symbol": this.Symbol = v; break;
                    case "magic": this.MagicNumber = v; break;
                    case "type": this.OrderType = v; break;
                    case "ticket": this.Ticket = v; break;
                }
            }
            SetCheckBoxes();

        }

        public uxDtoFunction Function
        {
            get { return m_function; }
        }
        public override bool IsPoint
        {
            get { return false; }
            set
            {
            }
        }
        public override System.Windows.Forms.Control ValueTextBox
        {
            get { return this.m_tbTicket; }
        }
        
        /// <summary>
        /// Builds the "checked" entry in a fixed order, for example
        /// "all:False|symbol:True|order:False|magic:True|ticket:False". bool.ToString gives
        /// "True"/"False", which SetCheckBoxes matches case-insensitively. PValue is overwritten
        /// here, so anything the Choose dialogs stored in it does not survive a save.
        /// </summary>
        public override void Save()
        {
            PValue = "all:" + m_cbAccount.Checked.ToString() + "|";
            PValue = PValue + "symbol:" + m_cbSymbol.Checked.ToString() + "|";
            PValue = PValue + "order:" + m_cbOrderType.Checked.ToString() + "|";
            PValue = PValue + "magic:" + m_cbMagic.Checked.ToString() + "|";
            PValue = PValue + "ticket:" + m_cbTicket.Checked.ToString();
            UxUtil.AddNvp(ref m_function, "checked", PValue);


            // An unchecked symbol filter is stored as an empty string, while the other unchecked
            // filters are stored as "-1". A checked symbol or order type whose saved value is no
            // longer in its list (nothing selected) keeps that value. Symbol, OrderType,
            // MagicNumber and Ticket must have been bound by LoadData before this runs.
            this.Symbol.Value = m_cbSymbol.Checked ? (this.m_cbSymbolValue.SelectedIndex < 0 ? this.Symbol.Value : this.m_cbSymbolValue.Items[this.m_cbSymbolValue.SelectedIndex].Text.Trim()) : "";
            this.OrderType.Value = this.m_cbOrderType.Checked ? (this.m_cbOrderTypeValue.SelectedIndex < 0 ? this.OrderType.Value : this.m_cbOrderTypeValue.Items[this.m_cbOrderTypeValue.SelectedIndex].Text.Trim()) : "-1";
            this.MagicNumber.Value = this.m_cbMagic.Checked ? this.m_tbMagic.Text.Trim() : "-1";
            this.Ticket.Value = this.m_cbTicket.Checked ? this.m_tbTicket.Text.Trim() : "-1";
        }
        public override bool ReadOnly
        {
            set
            {
            }
        }

        public override string PType { get; set; }
        public override string PDataType { get; set; }

        public override string PName
        {
            // The name is fixed, and assignments to it are ignored.
            get { return "orderselection"; }
            set { }
        }
        public override string PValue { get; set; }
        public override string PDefaultValue { get; set; }
        public override string PCategory
        {
            get { return "parameter"; }
        }
        public override bool IsParm
        {
            get { return true; }
        }
    }
}
