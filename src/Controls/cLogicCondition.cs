using System;
using System.Drawing;
using System.Windows.Forms;
using PlatformInterface;
using PlatformEnum;
using UxDto;
using UI.Forms;
using ShellInterface;
using Nevron.UI;
using Nevron.UI.WinForm.Controls;
using Nevron.GraphicsCore;
namespace UI.Controls
{
    /// <summary>
    /// Edits one condition of a logic line: left operand, operator, right operand, parenthesis
    /// counts and the link to the next condition. It tracks unsaved changes against a saved
    /// baseline.
    /// </summary>
    public class cLogicCondition : UserControl
    {
        static string EnterOrChoose = "enter a value or choose";
        static Font m_inlineerrorfont = null;
        /// <summary>
        /// Created on first use and shared by every instance of this control.
        /// </summary>
        static Font InlineErrorFont
        {
            get
            {
                if (m_inlineerrorfont == null)
                    m_inlineerrorfont = new Font("Tahoma", 8.5f, FontStyle.Bold | FontStyle.Italic);
                return m_inlineerrorfont;
            }
        }
        static Color InlineErrorFontColor = Color.DarkBlue;
        static Font m_choosefont = null;
        static Font ChooseFont
        {
            get
            {
                if (m_choosefont == null)
                    m_choosefont = new Font("Tahoma", 8.5f, FontStyle.Italic);
                return m_choosefont;
            }
        }
        static Color ChooseFontColor = Color.Maroon;
        private ToolTip m_ToolTip;
        private Color color1 = Color.LightYellow;
        private Color color2 = Color.Lavender;
        private string m_caption;
        private string m_openp;
        private string m_op;
        private string m_closep;
        private string m_next;
        #region CONDITION
        private int m_iOpenP;
        private int m_iCloseP;
        // the index in the list of our parent line of logic
        private int m_index;
        private uxDtoElement m_logic;
        private uxDtoCondition m_condition;
        #endregion
        private form_ConfigureLogic m_formParent;
        private AutoCompleteStringCollection m_autocompletelist;
        private Font m_font;
        private Color m_color;
        public cLogicCondition()
        {
            InitializeComponent();
        }
        public cLogicCondition(uxDtoCondition condition, form_ConfigureLogic formParent, uxDtoElement dtoParent, int index)
        {
            InitializeComponent();
            LoadControl(condition, formParent, dtoParent, index);
        }
        #region CONDITION
        /// <summary>
        /// The condition must not be null; it is read throughout. The parent form may be null. In
        /// that case the services are not copied and _T returns every text untranslated. The
        /// services are copied first so the texts below go through translation.
        /// </summary>
        public void LoadControl(uxDtoCondition condition, form_ConfigureLogic formParent, uxDtoElement dtoParent, int index)
        {
            m_formParent = formParent;
            if (m_formParent != null)
            {
                this.ShellService = m_formParent.ShellService;
                this.PlatformService = m_formParent.PlatformService;
            }
            label1.Text = _T("Next") + ":";
            nGrouper1.HeaderItem.Text = _T("Left operand");
            m_rbLeftChoose.Text = _T("Choose") + " ...";
            m_tbLeftValue.Text = _T("Enter or choose");
            nGrouper2.FooterItem.Text = _T("right");
            nGrouper2.HeaderItem.Text = _T("Right operand");
            m_tbRightValue.Text = _T("Enter or choose");
            m_rbRightChoose.Text = _T("Choose") + " ...";
            m_obAdd.Text = _T("Add");
            label2.Text = _T("Select an operator") + ":";
            m_gbCaption.HeaderItem.Style.FontInfo = new NThemeFontInfo("tahoma", 9, FontStyleEx.Bold | FontStyleEx.Italic);
            NCommand c = new NCommand();
            c.Properties.Text = _T("Remove");
            c.Properties.TooltipText = _T("Click to remove this condition");
            m_obAdd.Commands.Add(c);
            // The first condition has no Remove arrow. SetName below repeats this rule and also
            // restores the arrow for later indices.
            if (index == 0)
            {
                this.m_obAdd.ShowArrow = false;
                this.m_obAdd.Mode = OptionButtonMode.Check;
            }
            // LoadControl is meant to run once per control. A second call appends the combo items
            // again, adds another Remove command, doubles these button heights again and attaches
            // every handler a second time.
            m_rbLeftChoose.Size = new System.Drawing.Size(m_rbLeftChoose.Size.Width, m_rbLeftChoose.Size.Height * 2);
            m_rbRightChoose.Size = new System.Drawing.Size(m_rbRightChoose.Size.Width, m_rbRightChoose.Size.Height * 2);
            m_index = index;
            m_logic = dtoParent;
            m_condition = condition;
            m_lblErrorLeft.Font = InlineErrorFont;
            m_lblErrorLeft.ForeColor = InlineErrorFontColor;
            m_lblErrorLeft.Text = string.Empty;
            m_lblErrorLeft.AutoSize = true;
            m_lblErrorRight.Font = InlineErrorFont;
            m_lblErrorRight.ForeColor = InlineErrorFontColor;
            m_lblErrorRight.Text = string.Empty;
            m_lblErrorRight.AutoSize = true;
            m_lblError.Font = InlineErrorFont;
            m_lblError.ForeColor = InlineErrorFontColor;
            m_lblError.Text = string.Empty;
            m_lblError.AutoSize = true;
            #region FILL COMBO
            int i = 0;
            int j = 0;
            // i counts only the items actually added, so j is the position in the combo and not in
            // the enum. Next is matched case-insensitively. An empty or unmatched NextOperation
            // leaves the first item selected.
            foreach (LogicNext l in Enum.GetValues(typeof(LogicNext)))
            {
                if (l != LogicNext.None)
                {
                    this.m_cbNext.Items.Add(l.ToString());
                    if (!string.IsNullOrEmpty(m_condition.NextOperation) && l.ToString().ToUpper() == m_condition.NextOperation.ToUpper())
                        j = i;
                    i++;
                }
            }
            m_cbNext.SelectedIndex = j;
            if (ShellService != null)
                m_cbOperator.ImageList = ShellService.Get(new string[] { "operator" });
            i = 0;
            j = 0;
            foreach (Operator l in Enum.GetValues(typeof(Operator)))
            {
                if (l != PlatformEnum.Operator.none && l != PlatformEnum.Operator.NoOperator)
                {
                    NListBoxItem item = new NListBoxItem(0, l.ToString());
                    this.m_cbOperator.Items.Add(item);
                    // Unlike Next, the operator is matched by exact, case-sensitive name. An
                    // unmatched operator falls back to the first listed item.
                    if (l.ToString() == m_condition.Operator)
                        j = i;
                    i++;
                }
            }
            m_cbOperator.SelectedIndex = j;
            #endregion
            this.m_iCloseP = m_condition.NumCloseParenthesis;
            this.m_iOpenP = m_condition.NumOpenParenthesis;

            SetName(index);
            this.m_caption = _T("A Condition is a single logical statement with a Left Operand, an Operator and a Right Operand");
            this.m_openp = _T("Open Parenthesis: Advanced! Used to control order of logic.");
            this.m_op = _T("The Operator") + " (==, !=, >, <, <=, >=)";
            this.m_closep = _T("Close Parenthesis: Advanced! Used to control order of logic.");
            this.m_next = _T("Next Command: used to connect or terminate a Condition");
            m_ToolTip = new ToolTip(components);
            m_ToolTip.SetToolTip(m_rbLeftP, m_openp);
            m_ToolTip.SetToolTip(m_rbRightP, m_closep);
            m_ToolTip.SetToolTip(m_obAdd, _T("Add another condition"));
            m_ToolTip.SetToolTip(m_btnLeftConfigInline, _T("Choose/Configure In-line"));
            m_ToolTip.SetToolTip(m_btnRightConfigInline, _T("Choose/Configure In-line"));
            m_ToolTip.SetToolTip(m_rbLeftChoose, _T("Choose Existing Element"));
            m_ToolTip.SetToolTip(m_rbRightChoose, _T("Choose Existing Element"));
            UpdateToolTips();
            // Captured before the placeholder styling below is applied, so these hold the normal
            // font and color that the click and text-change handlers restore. Moving this after
            // the placeholder blocks would make the italic maroon style the "normal" one.
            this.m_font = m_tbLeftValue.Font;
            this.m_color = m_tbLeftValue.ForeColor;
            this.m_tbRightValue.Multiline = false;
            this.m_tbRightValue.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.m_tbRightValue.AutoCompleteCustomSource = m_autocompletelist;
            this.m_tbLeftValue.Multiline = false;
            this.m_tbLeftValue.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.m_tbLeftValue.AutoCompleteCustomSource = m_autocompletelist;
            this.m_tbRightValue.Text = m_condition.RightOperand == null ? "" : m_condition.RightOperand.Trim();
            this.m_tbLeftValue.Text = m_condition.LeftOperand == null ? "" : m_condition.LeftOperand.Trim();
            if (string.IsNullOrEmpty(this.m_tbRightValue.Text))
            {
                this.m_tbRightValue.Text = EnterOrChoose;
                this.m_tbRightValue.SelectAll();
                this.m_tbRightValue.Font = cLogicCondition.ChooseFont;
                this.m_tbRightValue.ForeColor = cLogicCondition.ChooseFontColor;
            }
            if (string.IsNullOrEmpty(this.m_tbLeftValue.Text))
            {
                this.m_tbLeftValue.Text = EnterOrChoose;
                this.m_tbLeftValue.SelectAll();
                this.m_tbLeftValue.Font = cLogicCondition.ChooseFont;
                this.m_tbLeftValue.ForeColor = cLogicCondition.ChooseFontColor;
            }
            // The baseline is taken after the boxes are filled and before the TextChanged handlers
            // are attached. Filling the boxes during load therefore neither counts as a change nor
            // rewrites the header.
            SetLastValues();
            this.m_tbRightValue.TextChanged += new EventHandler(m_tbRightValue_TextChanged);
            this.m_tbLeftValue.TextChanged += new EventHandler(m_tbLeftValue_TextChanged);
            this.m_tbLeftValue.Click += new EventHandler(m_tbLeftValue_Click);
            this.m_tbRightValue.Click += new EventHandler(m_tbRightValue_Click);
            this.m_rbLeftChoose.Click += new EventHandler(m_LeftChoose_Click);
            this.m_rbRightChoose.Click += new EventHandler(m_RightChoose_Click);
            this.m_rbLeftP.Click += new EventHandler(m_P_Click);
            this.m_rbRightP.Click += new EventHandler(m_P_Click);
            this.m_btnLeftConfigInline.Click += new EventHandler(m_btnLeftConfigInline_Click);
            this.m_btnRightConfigInline.Click += new EventHandler(m_btnRightConfigInline_Click);
        }
        public IShellService ShellService { get; set; }
        public IPlatformService PlatformService { get; set; }
        void m_btnRightConfigInline_Click(object sender, EventArgs e)
        {
            RightChoose();
        }
        void m_btnLeftConfigInline_Click(object sender, EventArgs e)
        {
            LeftChoose();
        }



        string m_lastOP = string.Empty;
        string m_lastLO = string.Empty;
        string m_lastOperand = string.Empty;
        string m_lastRO = string.Empty;
        string m_lastCP = string.Empty;
        string m_lastNext;

        public Label NextLabel
        {
            get { return label1; }
        }
        /// <summary>
        /// Enables or disables both parenthesis buttons together.
        /// </summary>
        public bool EnableParenthesis
        {
            set
            {
                m_rbLeftP.Enabled = value;
                m_rbRightP.Enabled = value;
            }
        }

        public uxDtoCondition LineOfLogic
        {
            get
            {
                return m_condition;
            }
        }

        void m_P_Click(object sender, EventArgs e)
        {
            // The dialog is shown the last saved operands from the condition, not the current box
            // text. On OK the counts go straight into the condition rather than waiting for
            // SaveCondition, so the parent is told through ForceChange.
            form_Parenthesis frm = new form_Parenthesis(m_condition.LeftOperand + " " + m_condition.Operator + " " + m_condition.RightOperand, m_condition.NumOpenParenthesis, m_condition.NumCloseParenthesis);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                this.LineOfLogic.NumCloseParenthesis = frm.CloseParenthesisCount;
                this.LineOfLogic.NumOpenParenthesis = frm.OpenParenthesisCount;
                this.m_formParent?.ForceChange();
            }
            // A form shown with ShowDialog is hidden, not disposed, when it closes, so it is
            // released here.
            frm.Dispose();

        }

        /// <summary>
        /// Only the exact placeholder text is cleared. The placeholder is not translated, so this
        /// comparison holds in any language. Setting Text fires TextChanged, which also refreshes
        /// the header.
        /// </summary>
        void m_tbRightValue_Click(object sender, EventArgs e)
        {
            if (this.m_tbRightValue.Text == EnterOrChoose)
            {
                this.m_tbRightValue.Font = this.m_font;
                this.m_tbRightValue.ForeColor = this.m_color;
                this.m_tbRightValue.Text = string.Empty;
            }
        }

        void m_tbLeftValue_Click(object sender, EventArgs e)
        {
            if (this.m_tbLeftValue.Text == EnterOrChoose)
            {
                this.m_tbLeftValue.Font = this.m_font;
                this.m_tbLeftValue.ForeColor = this.m_color;
                this.m_tbLeftValue.Text = string.Empty;
            }
        }


        /// <summary>
        /// Any edit, including clearing the placeholder, returns the box to the normal style.
        /// Building the header requires both combos to have a selection.
        /// </summary>
        void m_tbLeftValue_TextChanged(object sender, EventArgs e)
        {
            this.m_tbLeftValue.Font = this.m_font;
            this.m_tbLeftValue.ForeColor = this.m_color;
            this.Title = OP + " " + LeftOperand.Text + " " + Operator.SelectedItem.ToString() + " " + RightOperand.Text + " " + CP + " " + Next.SelectedItem.ToString();
        }

        void m_tbRightValue_TextChanged(object sender, EventArgs e)
        {
            this.m_tbRightValue.Font = this.m_font;
            this.m_tbRightValue.ForeColor = this.m_color;
            this.Title = OP + " " + LeftOperand.Text + " " + Operator.SelectedItem.ToString() + " " + RightOperand.Text + " " + CP + " " + Next.SelectedItem.ToString();
        }

        void m_LeftChoose_Click(object sender, EventArgs e)
        {
            LeftChoose();
        }
        /// <summary>
        /// A cancelled dialog returns the current text unchanged. An OK with an empty name is
        /// ignored, so the box never becomes empty this way.
        /// </summary>
        private void LeftChoose()
        {
            string s = GetOperandValue(this.m_tbLeftValue.Text);
            if (!string.IsNullOrEmpty(s))
                this.m_tbLeftValue.Text = s;
        }
        void m_RightChoose_Click(object sender, EventArgs e)
        {
            RightChoose();
        }
        private void RightChoose()
        {
            string s = GetOperandValue(this.m_tbRightValue.Text);
            if (!string.IsNullOrEmpty(s))
                this.m_tbRightValue.Text = s;
        }
        string GetOperandValue(string str)
        {
            string s = str;
            // The current text is passed as both initial values of the dialog. This includes the
            // placeholder when nothing has been entered.
            form_Choose frm = new form_Choose(ShellService, PlatformService, PlatformService.GetAllChooseLists(ShellService.SelectedSystemGuid), str, str);
            if (frm.ShowDialog() == DialogResult.OK)
                s = frm.SelectedName;
            frm.Dispose();
            return s;
        }



        /// <summary>
        /// The number is 0-based in the order but 1-based in the name, so index 0 is named "
        /// Condition 1". Even indices get color1 and odd ones get color2, so neighbouring
        /// conditions alternate. Only the first condition hides the arrow, which keeps its Remove
        /// command out of reach.
        /// </summary>
        public void SetName(int i)
        {
            Index = i;
            m_condition.ConditionOrder = i;
            this.Name = _T(" Condition ") + (i + 1).ToString();
            if (m_logic != null)
                UpdateForm(m_logic.Name);
            if (i % 2 == 0)
                this.m_table.BackColor = color1;
            else
                this.m_table.BackColor = color2;
            if (i == 0)
            {
                this.m_obAdd.ShowArrow = false;
                this.m_obAdd.Mode = OptionButtonMode.Check;
            }
            else
            {
                this.m_obAdd.ShowArrow = true;
                this.m_obAdd.Mode = OptionButtonMode.Button;
            }
        }
        public int Index
        {
            set { this.m_index = value; }
            get { return this.m_index; }
        }
        /// <summary>
        /// The header reads: logic name, condition name, colon, then the current title.
        /// </summary>
        public void UpdateForm(string name)
        {
            this.Grouper.HeaderItem.Text = name + " " + this.Name + ":  " + Title;
        }
        /// <summary>
        /// The setter replaces the whole header. The logic name and condition name written by
        /// UpdateForm are dropped until UpdateForm runs again. Example for the getter: 2 open and 1
        /// close parenthesis, left "x", right "5" gives "(( x &lt;operator&gt; 5 ) &lt;next&gt;".
        /// With no parentheses the text starts with a space.
        /// </summary>
        public string Title
        {
            set
            {
                if (Grouper != null)
                    Grouper.HeaderItem.Text = value;
            }
            get
            {
                string str = "";
                if (LeftOperand != null && this.Operator != null && this.RightOperand != null && this.Next != null)
                    str = OP + " " + LeftOperand.Text + " " + Operator.SelectedItem.ToString() + " " + RightOperand.Text + " " + CP + " " + Next.SelectedItem.ToString();
                return str;
            }
        }
        public string TitleNoParens
        {
            get
            {
                return LeftOperand.Text + " " + Operator.SelectedItem.ToString() + " " + RightOperand.Text;
            }
        }

        public NOptionButton AddButton
        {
            get { return this.m_obAdd; }
        }
        public NGrouper Grouper
        {
            get
            {
                return this.m_gbCaption;
            }
        }
        /// <summary>
        /// The current combo text is appended under each tip. The Add button tip switches to "Add
        /// or remove" only when the arrow, and with it the Remove command, is shown.
        /// </summary>
        public void UpdateToolTips()
        {
            SetToolTip(this.m_gbCaption, m_caption, "");
            SetToolTip(this.m_cbOperator, m_op, this.m_cbOperator.Text);
            SetToolTip(this.m_cbNext, m_next, this.m_cbNext.Text);
            if (this.m_obAdd.ShowArrow)
                m_ToolTip.SetToolTip(this.m_obAdd, _T("Add or remove condition"));
        }
        /// <summary>
        /// An empty value leaves the tip alone. The value must not be null.
        /// </summary>
        private void SetToolTip(Control c, string tip, string value)
        {
            if (value.Length > 0)
                tip = tip + "\n" + value;
            m_ToolTip.SetToolTip(c, tip);
        }
        public NComboBox Next
        {
            get { return this.m_cbNext; }
        }
        public NComboBox Operator
        {
            get { return this.m_cbOperator; }
        }
        public TextBox LeftOperand
        {
            get { return this.m_tbLeftValue; }
        }
        public TextBox RightOperand
        {
            get { return this.m_tbRightValue; }
        }
        public cButtonRound OpenP
        {
            get { return this.m_rbLeftP; }
        }
        public cButtonRound CloseP
        {
            get { return m_rbRightP; }
        }

        #region Dirty
        /// <summary>
        /// A combo with no selection keeps its previous baseline value instead of clearing it.
        /// </summary>
        public void SetLastValues()
        {
            m_lastOP = m_condition.NumOpenParenthesis.ToString();
            m_lastLO = m_condition.NumCloseParenthesis.ToString();
            if (this.m_cbOperator.SelectedItem != null)
                m_lastOperand = this.m_cbOperator.SelectedItem.ToString();
            m_lastRO = this.m_tbRightValue.Text.Trim();
            m_lastCP = this.m_tbLeftValue.Text.Trim();
            if (this.m_cbNext.SelectedItem != null)
                m_lastNext = this.m_cbNext.SelectedItem.ToString();
        }
        public bool AnyChanges()
        {
            if (m_lastOP != m_condition.NumOpenParenthesis.ToString())
                return true;
            if (m_lastLO != m_condition.NumCloseParenthesis.ToString())
                return true;
            if (m_lastOperand != this.m_cbOperator.SelectedItem.ToString())
                return true;
            if (m_lastRO != this.m_tbRightValue.Text.Trim())
                return true;
            if (m_lastCP != this.m_tbLeftValue.Text.Trim())
                return true;
            if (m_lastNext != this.m_cbNext.SelectedItem.ToString())
                return true;
            return false;
        }
        /// <summary>
        /// Reading this property has side effects. It sets or clears the inline message and error
        /// icon of both operands. Both sides are always checked, so both messages can show at once.
        /// </summary>
        public bool Valid
        {
            get
            {
                bool valid = true;
                if (string.IsNullOrEmpty(Operand(this.m_tbRightValue)))
                {
                    SetErrorRight(_T("Right operand can not be empty"));
                    valid = false;
                }
                else
                    SetErrorRight(string.Empty);
                if (string.IsNullOrEmpty(Operand(this.m_tbLeftValue)))
                {
                    SetErrorLeft(_T("Left operand can not be empty"));
                    valid = false;
                }
                else
                    SetErrorLeft(string.Empty);
                return valid;
            }
        }

        public bool EnableAdd
        {
            set
            {
                this.m_obAdd.Enabled = value;
            }
        }
        public bool Dirty
        {
            get
            {
                if (m_lastOP != m_condition.NumOpenParenthesis.ToString())
                    return true;
                if (m_lastLO != m_condition.NumCloseParenthesis.ToString())
                    return true;
                if (m_lastOperand != this.m_cbOperator.SelectedItem.ToString())
                    return true;
                if (m_lastRO != this.m_tbRightValue.Text.Trim())
                    return true;
                if (m_lastCP != this.m_tbLeftValue.Text.Trim())
                    return true;
                if (m_lastNext != this.m_cbNext.SelectedItem.ToString())
                    return true;
                return false;
            }
        }

        /// <summary>
        /// The operand typed in box; the grey placeholder is none.
        /// </summary>
        private static string Operand(TextBox box)
        {
            return box.Text == EnterOrChoose ? "" : box.Text.Trim();
        }

        /// <summary>
        /// Writes into the bound condition and then takes a new baseline, so Dirty reads false
        /// right after a save.
        /// </summary>
        public void SaveCondition()
        {
            m_condition.Operator = this.m_cbOperator.SelectedItem.ToString();
            m_condition.RightOperand = Operand(this.m_tbRightValue);
            m_condition.LeftOperand = Operand(this.m_tbLeftValue);
            m_condition.NextOperation = this.m_cbNext.SelectedItem.ToString();
            m_condition.NumOpenParenthesis = this.m_condition.NumOpenParenthesis;
            m_condition.NumCloseParenthesis = this.m_condition.NumCloseParenthesis;
            SetLastValues();
        }
        /// <summary>
        /// Copies into another condition, including the current Index as its order. It also takes a
        /// new baseline.
        /// </summary>
        public void SaveCondition(uxDtoCondition condition)
        {
            condition.Operator = this.m_cbOperator.SelectedItem.ToString();
            condition.RightOperand = Operand(this.m_tbRightValue);
            condition.LeftOperand = Operand(this.m_tbLeftValue);
            condition.NextOperation = this.m_cbNext.SelectedItem.ToString();
            condition.NumOpenParenthesis = this.m_condition.NumOpenParenthesis;
            condition.NumCloseParenthesis = this.m_condition.NumCloseParenthesis;
            condition.ConditionOrder = this.Index;
            SetLastValues();
        }
        #endregion
        #endregion
        #region helpers
        /// <summary>
        /// One "(" per open parenthesis; for example 3 gives "(((". Zero or a negative count gives
        /// an empty string.
        /// </summary>
        string OP
        {
            get
            {
                string str = string.Empty;
                for (int i = 0, n = m_condition.NumOpenParenthesis; i < n; i++)
                    str += "(";
                return str;
            }
        }
        string CP
        {
            get
            {
                string str = string.Empty;
                for (int i = 0, n = m_condition.NumCloseParenthesis; i < n; i++)
                    str += ")";
                return str;
            }
        }
        #region errors
        void SetErrorLeft(string message)
        {
            m_lblErrorLeft.Text = message;
            m_error.SetError(m_tbLeftValue, message);
        }
        void SetErrorRight(string message)
        {
            m_lblErrorRight.Text = message;
            m_error.SetError(m_tbRightValue, message);
        }
        /// <summary>
        /// Public so the owner can flag the Next link. An empty message clears both the label and
        /// the error icon.
        /// </summary>
        public void SetErrorNext(string message)
        {
            m_lblError.Text = message;
            m_error.SetError(this.m_cbNext, message);
        }
        public void ClearErrors()
        {
            SetErrorLeft("");
            SetErrorRight("");
            SetErrorNext("");
         }
        #endregion
        #endregion

        #region language support

        /// <summary>
        /// Falls back to the given text when no platform service is set, for example after the
        /// parameterless constructor.
        /// </summary>
        public string _T(string text)
        {
            if (PlatformService != null)
                return PlatformService._T(text);
            return text;
        }


        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private NComboBox m_cbOperator;
        private NComboBox m_cbNext;
        private NGrouper m_gbCaption;
        private cButtonRound m_rbLeftP;
        private cButtonRound m_rbRightP;
        private Label label1;
        private NOptionButton m_obAdd;
        private Label m_lblErrorLeft;
        private Label m_lblErrorRight;
        private ErrorProvider m_error;
        public TableLayoutPanel m_table;
        private cButtonRound m_rbLeftChoose;
        private cButtonRound m_rbRightChoose;
        private TextBox m_tbLeftValue;
        private TextBox m_tbRightValue;
        private NGrouper nGrouper1;
        private TableLayoutPanel tableLayoutPanel1;
        private NGrouper nGrouper2;
        private TableLayoutPanel tableLayoutPanel2;
        private Label label2;
        private Label m_lblError;
        private NButton m_btnLeftConfigInline;
        private NButton m_btnRightConfigInline;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_cbOperator = new NComboBox();
            this.m_cbNext = new NComboBox();
            this.m_gbCaption = new NGrouper();
            this.m_table = new TableLayoutPanel();
            this.label1 = new Label();
            this.nGrouper1 = new NGrouper();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.m_rbLeftChoose = new cButtonRound();
            this.m_tbLeftValue = new TextBox();
            this.m_rbLeftP = new cButtonRound();
            this.m_lblErrorLeft = new Label();
            this.m_btnLeftConfigInline = new NButton();
            this.nGrouper2 = new NGrouper();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.m_lblErrorRight = new Label();
            this.m_rbRightP = new cButtonRound();
            this.m_tbRightValue = new TextBox();
            this.m_rbRightChoose = new cButtonRound();
            this.m_btnRightConfigInline = new NButton();
            this.m_obAdd = new NOptionButton();
            this.label2 = new Label();
            this.m_lblError = new Label();
            this.m_error = new ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.m_gbCaption)).BeginInit();
            this.m_gbCaption.SuspendLayout();
            this.m_table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nGrouper1)).BeginInit();
            this.nGrouper1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_rbLeftChoose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_rbLeftP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nGrouper2)).BeginInit();
            this.nGrouper2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_rbRightP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_rbRightChoose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_error)).BeginInit();
            this.SuspendLayout();
            // 
            // m_cbOperator
            // 
            this.m_cbOperator.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_cbOperator.Location = new Point(231, 65);
            this.m_cbOperator.Name = "m_cbOperator";
            this.m_cbOperator.Size = new Size(190, 23);
            this.m_cbOperator.TabIndex = 1;
            this.m_cbOperator.Text = "nComboBox2";
            // 
            // m_cbNext
            // 
            this.m_cbNext.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.m_cbNext.ListProperties.ColumnOnLeft = false;
            this.m_cbNext.Location = new Point(48, 130);
            this.m_cbNext.Name = "m_cbNext";
            this.m_cbNext.Size = new Size(177, 22);
            this.m_cbNext.TabIndex = 3;
            this.m_cbNext.Text = "nComboBox4";
            // 
            // m_gbCaption
            // 
            this.m_gbCaption.BackColor = SystemColors.Control;
            this.m_gbCaption.Controls.Add(this.m_table);
            this.m_gbCaption.Dock = DockStyle.Fill;
            this.m_gbCaption.FillInfo.Color = SystemColors.ActiveCaptionText;
            this.m_gbCaption.FillInfo.FillStyle = FillStyle.Gradient;
            this.m_gbCaption.FooterItem.ContentAlign = ContentAlignment.MiddleRight;
            this.m_gbCaption.FooterItem.Text = "";
            this.m_gbCaption.HeaderItem.ContentAlign = ContentAlignment.MiddleCenter;
            this.m_gbCaption.HeaderItem.Text = "NGroupBoxEx";
            this.m_gbCaption.HeaderStrokeInfo.FillStyle = FillStyle.Gradient;
            this.m_gbCaption.HeaderStrokeInfo.Rounding = 5;
            this.m_gbCaption.Location = new Point(0, 0);
            this.m_gbCaption.Name = "m_gbCaption";
            this.m_gbCaption.PaletteInheritance = PaletteInheritance.None;
            this.m_gbCaption.Size = new Size(667, 193);
            this.m_gbCaption.StrokeInfo.Color = Color.Aquamarine;
            this.m_gbCaption.StrokeInfo.FillStyle = FillStyle.Solid;
            this.m_gbCaption.StrokeInfo.Rounding = 5;
            this.m_gbCaption.TabIndex = 6;
            this.m_gbCaption.Text = "nGroupBoxEx1";
            // 
            // m_table
            // 
            this.m_table.BackColor = Color.Lavender;
            this.m_table.ColumnCount = 5;
            this.m_table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 7F));
            this.m_table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 28F));
            this.m_table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            this.m_table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 28F));
            this.m_table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 7F));
            this.m_table.Controls.Add(this.m_cbNext, 1, 3);
            this.m_table.Controls.Add(this.label1, 0, 3);
            this.m_table.Controls.Add(this.nGrouper1, 0, 1);
            this.m_table.Controls.Add(this.nGrouper2, 3, 1);
            this.m_table.Controls.Add(this.m_obAdd, 3, 3);
            this.m_table.Controls.Add(this.m_cbOperator, 2, 2);
            this.m_table.Controls.Add(this.label2, 2, 1);
            this.m_table.Controls.Add(this.m_lblError, 2, 3);
            this.m_table.Dock = DockStyle.Fill;
            this.m_table.Location = new Point(3, 24);
            this.m_table.Name = "m_table";
            this.m_table.RowCount = 4;
            this.m_table.RowStyles.Add(new RowStyle(SizeType.Percent, 2F));
            this.m_table.RowStyles.Add(new RowStyle(SizeType.Percent, 37F));
            this.m_table.RowStyles.Add(new RowStyle(SizeType.Percent, 37F));
            this.m_table.RowStyles.Add(new RowStyle(SizeType.Percent, 24F));
            this.m_table.Size = new Size(656, 161);
            this.m_table.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Location = new Point(10, 134);
            this.label1.Name = "label1";
            this.label1.Size = new Size(32, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Next:";
            // 
            // nGrouper1
            // 
            this.m_table.SetColumnSpan(this.nGrouper1, 2);
            this.nGrouper1.Controls.Add(this.tableLayoutPanel1);
            this.nGrouper1.Dock = DockStyle.Fill;
            this.nGrouper1.FooterItem.ContentAlign = ContentAlignment.MiddleCenter;
            this.nGrouper1.FooterItem.Style.FontInfo = new NThemeFontInfo("Tahoma", 8.25F, FontStyleEx.Italic);
            this.nGrouper1.FooterItem.Text = "";
            this.nGrouper1.FooterItem.Visible = false;
            this.nGrouper1.HeaderItem.ContentAlign = ContentAlignment.MiddleCenter;
            this.nGrouper1.HeaderItem.Style.FontInfo = new NThemeFontInfo("Tahoma", 8.25F, FontStyleEx.Bold);
            this.nGrouper1.HeaderItem.Text = "Left operand";
            this.nGrouper1.HeaderStrokeInfo.Rounding = 5;
            this.nGrouper1.Location = new Point(3, 6);
            this.nGrouper1.Name = "nGrouper1";
            this.m_table.SetRowSpan(this.nGrouper1, 2);
            this.nGrouper1.Size = new Size(222, 112);
            this.nGrouper1.StrokeInfo.Rounding = 5;
            this.nGrouper1.TabIndex = 17;
            this.nGrouper1.Text = "nGrouper1";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel1.Controls.Add(this.m_rbLeftChoose, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.m_tbLeftValue, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.m_rbLeftP, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.m_lblErrorLeft, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_btnLeftConfigInline, 2, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(3, 24);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
            this.tableLayoutPanel1.Size = new Size(211, 80);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // m_rbLeftChoose
            // 
            this.m_rbLeftChoose.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel1.SetColumnSpan(this.m_rbLeftChoose, 2);
            this.m_rbLeftChoose.FillInfo.FillStyle = FillStyle.Gradient;
            this.m_rbLeftChoose.FillInfo.Gradient2 = Color.AliceBlue;
            this.m_rbLeftChoose.FillInfo.GradientStyle = GradientStyle.DiagonalUp;
            this.m_rbLeftChoose.Location = new Point(45, 51);
            this.m_rbLeftChoose.Name = "m_rbLeftChoose";
            this.m_rbLeftChoose.Size = new Size(163, 26);
            this.m_rbLeftChoose.StrokeInfo.Rounding = 2;
            this.m_rbLeftChoose.TabIndex = 13;
            this.m_rbLeftChoose.Text = "Choose ...";
            // 
            // m_tbLeftValue
            // 
            this.m_tbLeftValue.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_tbLeftValue.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.m_tbLeftValue.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.m_tbLeftValue.Location = new Point(45, 19);
            this.m_tbLeftValue.Name = "m_tbLeftValue";
            this.m_tbLeftValue.Size = new Size(120, 20);
            this.m_tbLeftValue.TabIndex = 15;
            this.m_tbLeftValue.Text = "Enter or choose";
            // 
            // m_rbLeftP
            // 
            this.m_rbLeftP.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_rbLeftP.BackColor = Color.Transparent;
            this.m_rbLeftP.FillInfo.FillStyle = FillStyle.Gradient;
            this.m_rbLeftP.FillInfo.Gradient2 = Color.AliceBlue;
            this.m_rbLeftP.FillInfo.GradientStyle = GradientStyle.DiagonalUp;
            this.m_rbLeftP.Location = new Point(9, 19);
            this.m_rbLeftP.Name = "m_rbLeftP";
            this.m_rbLeftP.Size = new Size(30, 22);
            this.m_rbLeftP.StrokeInfo.Rounding = 2;
            this.m_rbLeftP.TabIndex = 7;
            this.m_rbLeftP.Text = " (";
            // 
            // m_lblErrorLeft
            // 
            this.m_lblErrorLeft.Anchor = AnchorStyles.Bottom;
            this.m_lblErrorLeft.BackColor = Color.Transparent;
            this.tableLayoutPanel1.SetColumnSpan(this.m_lblErrorLeft, 2);
            this.m_lblErrorLeft.Location = new Point(8, 4);
            this.m_lblErrorLeft.Name = "m_lblErrorLeft";
            this.m_lblErrorLeft.Size = new Size(152, 12);
            this.m_lblErrorLeft.TabIndex = 11;
            this.m_lblErrorLeft.Text = "label2";
            // 
            // m_btnLeftConfigInline
            // 
            this.m_btnLeftConfigInline.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_btnLeftConfigInline.Location = new Point(171, 19);
            this.m_btnLeftConfigInline.Name = "m_btnLeftConfigInline";
            this.m_btnLeftConfigInline.Size = new Size(37, 22);
            this.m_btnLeftConfigInline.TabIndex = 16;
            this.m_btnLeftConfigInline.Text = "...";
            this.m_btnLeftConfigInline.UseVisualStyleBackColor = false;
            // 
            // nGrouper2
            // 
            this.m_table.SetColumnSpan(this.nGrouper2, 2);
            this.nGrouper2.Controls.Add(this.tableLayoutPanel2);
            this.nGrouper2.Dock = DockStyle.Fill;
            this.nGrouper2.FooterItem.ContentAlign = ContentAlignment.MiddleCenter;
            this.nGrouper2.FooterItem.Style.FontInfo = new NThemeFontInfo("Tahoma", 8.25F, FontStyleEx.Italic);
            this.nGrouper2.FooterItem.Text = "right";
            this.nGrouper2.FooterItem.Visible = false;
            this.nGrouper2.HeaderItem.ContentAlign = ContentAlignment.MiddleCenter;
            this.nGrouper2.HeaderItem.Style.FontInfo = new NThemeFontInfo("Tahoma", 8.25F, FontStyleEx.Bold);
            this.nGrouper2.HeaderItem.Text = "Right operand";
            this.nGrouper2.HeaderStrokeInfo.Rounding = 5;
            this.nGrouper2.Location = new Point(427, 6);
            this.nGrouper2.Name = "nGrouper2";
            this.m_table.SetRowSpan(this.nGrouper2, 2);
            this.nGrouper2.Size = new Size(226, 112);
            this.nGrouper2.StrokeInfo.Rounding = 5;
            this.nGrouper2.TabIndex = 18;
            this.nGrouper2.Text = "nGrouper2";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 18.18182F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 63.63636F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 18.18182F));
            this.tableLayoutPanel2.Controls.Add(this.m_lblErrorRight, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.m_rbRightP, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.m_tbRightValue, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.m_rbRightChoose, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.m_btnRightConfigInline, 0, 1);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(3, 24);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
            this.tableLayoutPanel2.Size = new Size(215, 80);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // m_lblErrorRight
            // 
            this.m_lblErrorRight.Anchor = AnchorStyles.Bottom;
            this.m_lblErrorRight.BackColor = Color.Transparent;
            this.tableLayoutPanel2.SetColumnSpan(this.m_lblErrorRight, 2);
            this.m_lblErrorRight.Location = new Point(20, 3);
            this.m_lblErrorRight.Name = "m_lblErrorRight";
            this.m_lblErrorRight.Size = new Size(135, 13);
            this.m_lblErrorRight.TabIndex = 12;
            this.m_lblErrorRight.Text = "label3";
            // 
            // m_rbRightP
            // 
            this.m_rbRightP.BackColor = Color.Transparent;
            this.m_rbRightP.FillInfo.FillStyle = FillStyle.Gradient;
            this.m_rbRightP.FillInfo.Gradient2 = Color.AliceBlue;
            this.m_rbRightP.FillInfo.GradientStyle = GradientStyle.DiagonalUp;
            this.m_rbRightP.Location = new Point(178, 19);
            this.m_rbRightP.Name = "m_rbRightP";
            this.m_rbRightP.Size = new Size(30, 22);
            this.m_rbRightP.StrokeInfo.Rounding = 2;
            this.m_rbRightP.TabIndex = 8;
            this.m_rbRightP.Text = " )";
            // 
            // m_tbRightValue
            // 
            this.m_tbRightValue.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_tbRightValue.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.m_tbRightValue.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.m_error.SetIconAlignment(this.m_tbRightValue, ErrorIconAlignment.MiddleLeft);
            this.m_tbRightValue.Location = new Point(42, 19);
            this.m_tbRightValue.Name = "m_tbRightValue";
            this.m_tbRightValue.Size = new Size(130, 20);
            this.m_tbRightValue.TabIndex = 16;
            this.m_tbRightValue.Text = "Enter or choose";
            // 
            // m_rbRightChoose
            // 
            this.m_rbRightChoose.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel2.SetColumnSpan(this.m_rbRightChoose, 2);
            this.m_rbRightChoose.FillInfo.FillStyle = FillStyle.Gradient;
            this.m_rbRightChoose.FillInfo.Gradient2 = Color.AliceBlue;
            this.m_rbRightChoose.FillInfo.GradientStyle = GradientStyle.DiagonalUp;
            this.m_rbRightChoose.Location = new Point(3, 51);
            this.m_rbRightChoose.Name = "m_rbRightChoose";
            this.m_rbRightChoose.Size = new Size(169, 26);
            this.m_rbRightChoose.StrokeInfo.Rounding = 2;
            this.m_rbRightChoose.TabIndex = 14;
            this.m_rbRightChoose.Text = "Choose ...";
            // 
            // m_btnRightConfigInline
            // 
            this.m_btnRightConfigInline.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_btnRightConfigInline.Location = new Point(3, 19);
            this.m_btnRightConfigInline.Name = "m_btnRightConfigInline";
            this.m_btnRightConfigInline.Size = new Size(33, 22);
            this.m_btnRightConfigInline.TabIndex = 17;
            this.m_btnRightConfigInline.Text = "...";
            this.m_btnRightConfigInline.UseVisualStyleBackColor = false;
            // 
            // m_obAdd
            // 
            this.m_obAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_obAdd.ArrowWidth = 14;
            this.m_obAdd.Location = new Point(543, 135);
            this.m_obAdd.Name = "m_obAdd";
            this.m_obAdd.Size = new Size(61, 23);
            this.m_obAdd.TabIndex = 10;
            this.m_obAdd.Text = "Add";
            this.m_obAdd.TransparentBackground = true;
            this.m_obAdd.UseVisualStyleBackColor = false;
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Bottom;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(277, 49);
            this.label2.Name = "label2";
            this.label2.Size = new Size(97, 13);
            this.label2.TabIndex = 19;
            this.label2.Text = "Select an operator:";
            // 
            // m_lblError
            // 
            this.m_lblError.Anchor = AnchorStyles.None;
            this.m_lblError.AutoSize = true;
            this.m_lblError.Location = new Point(326, 134);
            this.m_lblError.Name = "m_lblError";
            this.m_lblError.Size = new Size(0, 13);
            this.m_lblError.TabIndex = 20;
            // 
            // m_error
            // 
            this.m_error.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            this.m_error.ContainerControl = this;
            // 
            // cLogicCondition
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.m_gbCaption);
            this.Name = "cLogicCondition";
            this.Size = new Size(667, 193);
            ((System.ComponentModel.ISupportInitialize)(this.m_gbCaption)).EndInit();
            this.m_gbCaption.ResumeLayout(false);
            this.m_table.ResumeLayout(false);
            this.m_table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nGrouper1)).EndInit();
            this.nGrouper1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_rbLeftChoose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_rbLeftP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nGrouper2)).EndInit();
            this.nGrouper2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_rbRightP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_rbRightChoose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_error)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
