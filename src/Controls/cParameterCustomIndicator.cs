using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ExtensionInterfaces;
using PlatformInterface;
using ShellInterface;
using UI.Forms;
using UxDto;

namespace UI.Controls
{
    /// <summary>
    /// Editor panel for one custom-indicator input parameter. It switches between an editing layout
    /// (name box, type combo, list button) and a locked layout (name label, value combo, choose
    /// button) by swapping controls inside the same table cells.
    /// </summary>
    public class cParameterCustomIndicator : cParameterBase
    {
        private uxDtoVariable m_parameter;
        private IShellService m_shellService;
        private IPlatformService m_platformService;
        private Color m_saveBackgroundColor;
        private Color m_fontColor;
        private Color m_saveColor;
        private Font m_italicFont;
        private Font m_normalFont;
        private bool m_text_changing;
        private cFunctionConfigure m_parent;
        private int m_index;
        private Nevron.UI.WinForm.Controls.NRichTextLabel m_lblName;
        private Nevron.UI.WinForm.Controls.NComboBox m_cbValue;
        private Button m_btnChoose;
        private LinkLabel m_linkAddParameter;
        private Nevron.UI.WinForm.Controls.NTextBox m_tbDefaultValue;
        private bool m_admin;
        private IContainer components;
        private Nevron.UI.WinForm.Controls.NGrouper m_grouper;
        private TableLayoutPanel m_table;
        private Nevron.UI.WinForm.Controls.NComboBox m_cbType;
        private ErrorProvider m_error;
        private Label m_lblError;
        private Button m_btnList;
        private Nevron.UI.WinForm.Controls.NTextBox m_tbName;
        private ToolTip m_tooltip;
        private TableLayoutPanel tableLayoutPanel1;
        private Nevron.UI.WinForm.Controls.NRadioButton m_rbEdit;
        private Nevron.UI.WinForm.Controls.NRadioButton m_rbLock;
        private TableLayoutPanel m_tableLink;
        private LinkLabel m_llAdd;
        private LinkLabel m_llRemove;
        /// <summary>
        /// The parameter's original name. It serves as grey italic placeholder text in the name box
        /// and is restored whenever the box is emptied.
        /// </summary>
        private string m_text = "";
        private string m_command = string.Empty;
        private bool m_showRemove = true;

        public cParameterCustomIndicator(IShellService shellService, IPlatformService platformService, uxDtoVariable variable, int index, bool showRemove = true, bool admin = false)
        {
            InitializeComponent();
            m_shellService = shellService;
            m_platformService = platformService;
            m_admin = admin;
            InitControls();
            m_rbLock.Text = _T("Lock");
            m_rbEdit.Text = _T("Edit");
            m_rbLock.Checked = false;
            m_rbEdit.Checked = true;
            m_llAdd.Text = _T("Add");
            m_llRemove.Text = _T("Remove");
            // The placeholder name is shown as "mode" and is always stored as locked.
            if (variable.Name == "ci_mode_parameter")
            {
                variable.Name = "mode";
                UxUtil.AddNvp(ref variable, "locked", "true");
                m_llAdd.Visible = false;
                m_llRemove.Visible = false;
            }
            m_parameter = variable;
            m_index = index;
            m_showRemove = showRemove;
            m_llRemove.Visible = m_showRemove;
            m_lblError.Text = string.Empty;
            m_saveBackgroundColor = BackColor;
            m_text = variable.Name;
            // Both fonts are derived from the name box's designer font so that only the style
            // differs between placeholder and real text.
            m_normalFont = new Font(m_tbName.Font, FontStyle.Regular);
            m_italicFont = new Font(m_tbName.Font, FontStyle.Italic);
            m_saveColor = Color.LightGray;
            m_fontColor = m_tbName.ForeColor;
            // The header icon is the first image of the shell's "setup" image list. The header
            // text is the variable's Value, which PType also reads and writes.
            m_grouper.HeaderItem.ImageList = m_shellService.Get(new string[] { "setup" });
            m_grouper.HeaderItem.ImageIndex = 0;
            m_grouper.HeaderItem.Text = variable.Value;
            m_cbType.FillFromEnum(typeof(PlatformEnum.ParamterDataType));
            // Selecting index 0 first leaves a valid selection before the stored data type is
            // looked up.
            m_cbType.SelectedIndex = 0;
            m_cbType.SelectedIndex = m_cbType.FindString(m_parameter.DataType);

            m_tooltip.SetToolTip(Button, _T("Click to create a selection list for this parameter"));
            m_tooltip.SetToolTip(m_tbName, _T("Enter the name of this parameter"));
            m_tooltip.SetToolTip(m_cbType, _T("Select the data type of this parameter"));
            m_tooltip.SetToolTip(m_llAdd, _T("Click to add a new input parameter to the Custom Indicator"));
            m_tooltip.SetToolTip(m_llRemove, _T("Click to remove an input parameter from the Custom Indicator"));
            m_tooltip.SetToolTip(m_rbLock, _T("Lock the parameter to prevent further editing"));
            m_tooltip.SetToolTip(m_rbEdit, _T("Unlock parameter to edit"));
            var listInfo = String.IsNullOrEmpty(m_parameter.EnumName) ? _T("NONE") : m_parameter.EnumName;
            m_tooltip.SetToolTip(m_lblName, _T("List") + ": " + listInfo);
            m_tbName.Text = m_text;
            m_tbName.Font = m_italicFont;
            m_tbName.ForeColor = m_saveColor;

            // Created in code rather than in InitializeComponent. It appears only through the Lock
            // setter in admin mode.
            m_tbDefaultValue = new Nevron.UI.WinForm.Controls.NTextBox { Size = new Size(100, 30) };
            m_tooltip.SetToolTip(m_tbDefaultValue, "Set a Default Value");
            m_tbDefaultValue.Anchor = AnchorStyles.None;
            m_tbDefaultValue.Text = m_parameter.DefaultValue;
            m_tbName.TextChanged += m_tbName_TextChanged;
            m_tbName.MouseClick += m_tbName_MouseClick;
            Button.Click += Button_Click;
            m_btnList.Click += ListButton_Click;
            m_llRemove.Click += m_llRemove_Click;
            m_llAdd.Click += m_llAdd_Click;
            m_rbLock.CheckedChanged += m_cbLock_CheckedChanged;
            m_linkAddParameter.Click += m_linkAddParameter_Click;
            m_btnChoose.Click += ChooseButton_Click;
            // Event handlers are attached above, so setting m_rbLock.Checked below raises
            // CheckedChanged and runs the Lock setter again. That switches to the locked layout
            // only when the stored "locked" value is "true" in any letter case, or when admin is
            // set.
            Lock = true;
            // Save writes bool.ToString(), which gives "True" or "False". ToLower lets that value
            // match "true" here.
            m_rbLock.Checked = UxUtil.GetNvpValue(m_parameter, "locked").ToLower() == "true" ? true : false;
            if (admin)
            {
                m_rbLock.Checked = true;
            }
        }

        public override void CreateExtern() {}

        public override string EnumName
        {
            get { return m_parameter.EnumName; }
        }

        public override bool IsPoint
        {
            get { return false; }
            set { }
        }

        public override Control ValueTextBox
        {
            get { return m_tbName; }
        }

        public Control CBValue
        {
            get { return m_cbValue.EditControl; }
        }

        public Control CBType
        {
            get { return m_cbType.EditControl; }
        }

        /// <summary>
        /// The copy is inserted directly after this parameter. Without a parent, Add and Remove do
        /// nothing.
        /// </summary>
        void m_llAdd_Click(object sender, EventArgs e)
        {
            if (m_parent != null)
            {
                var copyDto = UxUtil.Clone(m_platformService, m_parameter, "");
                m_parent.InsertParameter(copyDto, m_parent.ParmControls.IndexOf(this) + 1);
            }
            return;
        }

        void m_llRemove_Click(object sender, EventArgs e)
        {
            if (m_parent != null)
            {
                // Removes this panel at its place now: panels added before it moved it. The parent
                // owns the ordering of all parameter panels.
                m_parent.RemoveParameter(m_parent.ParmControls.IndexOf(this));
            }
        }

        private void InitControls()
        {
            // These controls are not placed by InitializeComponent. The Lock setter swaps them
            // into m_table and m_tableLink for the locked layout.
            m_cbValue = new Nevron.UI.WinForm.Controls.NComboBox();
            m_lblName = new Nevron.UI.WinForm.Controls.NRichTextLabel();
            m_btnChoose = new Button();
            m_linkAddParameter = new LinkLabel();

            m_cbValue.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            m_cbValue.Editable = true;
            m_cbValue.Name = "m_cbValue";
            m_cbValue.Size = new Size(200, 22);
            m_cbValue.TabIndex = 0;
            m_cbValue.Text = "type";

            m_lblName.Anchor = AnchorStyles.Right;
            m_lblName.BackColor = Color.Transparent;
            m_lblName.FillInfo.Color = Color.Transparent;
            m_lblName.FillInfo.FillStyle = Nevron.UI.WinForm.Controls.FillStyle.Solid;
            m_lblName.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            m_lblName.Item.RightToLeft = RightToLeft.Yes;
            m_lblName.Item.Style.FontInfo = new Nevron.UI.NThemeFontInfo("Tahoma", 11F, Nevron.GraphicsCore.FontStyleEx.Regular);
            m_lblName.Item.TextAlign = ContentAlignment.MiddleRight;
            m_lblName.Location = new Point(5, 17);
            m_lblName.Name = "m_lblName";
            m_lblName.ShadowInfo.Draw = false;
            m_lblName.Size = new Size(139, 17);
            m_lblName.StrokeInfo.Color = Color.Transparent;
            m_lblName.StrokeInfo.FillStyle = Nevron.UI.WinForm.Controls.FillStyle.Solid;
            m_lblName.TabIndex = 1;
            m_lblName.Text = _T("parameter type");

            m_btnChoose.Anchor = AnchorStyles.None;
            m_btnChoose.Name = "m_btnChoose";
            m_btnChoose.Size = new Size(75, 23);
            m_btnChoose.TabIndex = 2;
            m_btnChoose.Text = _T("Choose") + " ...";
            m_btnChoose.UseVisualStyleBackColor = true;
            // 
            // m_linkAddParameter
            // 
            m_linkAddParameter.Anchor = AnchorStyles.None;
            m_linkAddParameter.AutoSize = true;
            m_linkAddParameter.Location = new Point(469, 12);
            m_linkAddParameter.Name = "m_linkAddParameter";
            m_linkAddParameter.Size = new Size(56, 26);
            m_linkAddParameter.TabIndex = 3;
            m_linkAddParameter.TabStop = true;
            m_linkAddParameter.Text = _T("Add Input Parameter");
        }
        public cFunctionConfigure ParentControl
        {
            get { return m_parent; }
            set { m_parent = value; }
        }

        void m_cbLock_CheckedChanged(object sender, EventArgs e)
        {
            Lock = !m_rbLock.Checked;
        }

        /// <summary>
        /// A true value shows the editing layout and a false value shows the locked layout. A
        /// checked Lock radio button therefore passes false.
        /// </summary>
        bool Lock
        {
            set
            {
                // For admins the default-value box takes the add link's place in m_tableLink. This
                // is the only path that puts m_tbDefaultValue into a container.
                var link = (Control)m_llAdd;
                if (m_admin)
                {
                    link = m_tbDefaultValue;
                    m_btnChoose.Enabled = false;
                    m_cbType.Enabled = false;
                    m_llRemove.Visible = false;
                    m_llAdd.Visible = false;
                    m_linkAddParameter.Visible = false;
                }
                if (value)
                {
                    BackColor = Color.LightSalmon;
                    // If the stored data type matched no enum entry, SelectedIndex is -1. The
                    // first entry is then used for the icon and the displayed type.
                    var cbtypeIndex = m_cbType.SelectedIndex < 0 ? 0 : m_cbType.SelectedIndex;
                    var type = m_cbType.Items[cbtypeIndex].ToString().Trim();
                    m_lblName.Text = m_tbName.Text.Trim();
                    m_lblName.Item.ImageList?.Dispose();
                    ImageList il = new ImageList();
                    il.Images.Add(m_shellService.Get(type));
                    m_lblName.Item.ImageList = il;
                    m_lblName.Item.ImageIndex = 0;
                    // Each cell is emptied before its new control is added, so a cell never holds
                    // two controls.
                    m_table.Controls.Remove(m_lblName);
                    m_table.Controls.Add(m_tbName, 0, 0);
                    m_table.Controls.Remove(m_cbValue);
                    m_table.Controls.Add(m_cbType, 1, 0);
                    m_table.Controls.Remove(m_btnChoose);
                    m_table.Controls.Add(m_btnList, 2, 0);

                    m_tableLink.Controls.Remove(m_linkAddParameter);
                    // Added without a cell position, so it takes the next free cell of the
                    // single-column table.
                    m_tableLink.Controls.Add(link);
                    if (!m_admin)
                    {
                        m_tableLink.Controls.Add(m_llRemove, 0, 1);
                    }
                    else
                    {
                        // Admins get no Remove link, so the default-value box fills both rows.
                        m_tableLink.SetRowSpan(link, 2);
                    }
                    if(m_admin)
                    {
                        m_btnChoose.Enabled = true;
                        m_cbType.Enabled = true;
                        m_tbDefaultValue.Enabled = true;
                    }
                }
                else
                {
                    BackColor = m_saveBackgroundColor;
                    var cbtypeIndex = m_cbType.SelectedIndex < 0 ? 0 : m_cbType.SelectedIndex;
                    var type = m_cbType.Items[cbtypeIndex].ToString().Trim();
                    m_lblName.Text = m_tbName.Text.Trim();
                    m_lblName.Item.ImageList?.Dispose();
                    ImageList il = new ImageList();
                    il.Images.Add(m_shellService.Get(type));
                    m_lblName.Item.ImageList = il;
                    m_lblName.Item.ImageIndex = 0;
                    m_table.Controls.Remove(m_tbName);
                    m_table.Controls.Add(m_lblName, 0, 0);
                    m_table.Controls.Remove(m_cbType);
                    m_table.Controls.Add(m_cbValue, 1, 0);
                    // In the locked layout the value combo shows the type name taken from the type
                    // combo.
                    m_cbValue.Text = type;
                    m_table.Controls.Remove(m_btnList);
                    m_table.Controls.Add(m_btnChoose, 2, 0);
                    // Admins keep the default-value box visible but disabled while locked.
                    // Non-admins lose the add link, which the Add Input Parameter link replaces.
                    if (m_admin)
                    {
                        link.Enabled = false;
                    }
                    else
                    {
                        m_tableLink.Controls.Remove(link);
                    }
                    m_tableLink.Controls.Remove(m_llRemove);
                    m_tableLink.Controls.Add(m_linkAddParameter, 0, 0);
                    m_tableLink.SetRowSpan(m_linkAddParameter, 2);
                    if (m_admin)
                    {
                        m_btnChoose.Enabled = false;
                        m_cbType.Enabled = false;
                        m_llRemove.Visible = false;
                        m_llAdd.Visible = false;
                        m_linkAddParameter.Visible = false;
                    }
                }
            }
        }

        void m_tbName_MouseClick(object sender, MouseEventArgs e)
        {
            // While the box still shows the placeholder, the caret is moved to the start so the
            // next keystroke lands before it.
            if (m_tbName.SelectionStart > 0 && m_tbName.Text.Trim() == m_text)
            {
                m_tbName.SelectionStart = 0;
            }
        }

        void m_tbName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Setting Text below raises TextChanged again. This flag stops that nested call,
                // and finally always clears it.
                if (m_text_changing) return;
                m_text_changing = true;
                if (m_tbName.Text.StartsWith(m_text) || m_tbName.Text.EndsWith(m_text))
                {
                    // Exactly one character typed next to the untouched placeholder replaces it.
                    // For example, "period" becomes "xperiod", then "x", with the caret after the
                    // x.
                    if (m_tbName.Text.Length == m_text.Length + 1)
                    {
                        m_tbName.Text = m_tbName.Text.Replace(m_text, "");
                        m_tbName.SelectionStart = 1;
                    }
                }
                // Clearing the box brings back the placeholder in grey italics. Any other text
                // uses the normal font and colour.
                if (m_tbName.Text.Length == 0)
                {
                    m_tbName.Text = m_text;
                    m_tbName.Font = m_italicFont;
                    m_tbName.ForeColor = m_saveColor;
                    m_tbName.SelectionStart = 0;
                }
                else
                {
                    m_tbName.Font = m_normalFont;
                    m_tbName.ForeColor = m_fontColor;
                }
            }
            catch (Exception ex)
            {
                m_shellService.Log(ex);
            }
            finally
            {
                m_text_changing = false;
            }

        }

        public void Button_Click(object sender, EventArgs e)
        {
            try
            {
                var saveCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                // A parameter with no list yet proposes "FunctionName.Name", for example
                // "Calc.period". This needs ParentControl set; otherwise the exception is logged
                // by the catch below.
                var enumname = !String.IsNullOrEmpty(m_parameter.EnumName) ? m_parameter.EnumName : ParentControl.FunctionName + "." + m_parameter.Name;
                // Released on every way out, the return below and an exception included.
                using form_SelectEnum f = new form_SelectEnum(m_shellService, m_platformService, enumname);
                Cursor.Current = saveCursor;
                if (f.ShowDialog() == DialogResult.OK)
                {
                    m_tooltip.SetToolTip(m_lblName, _T("List") + ": " + f.EnumName);
                    var enumType = m_platformService.GetEnumerationType(f.EnumName).ToString();
                    // Types other than "user" and "none" are attached as they are. Their first
                    // item, trimmed, becomes the default value; an empty list leaves the default
                    // unchanged.
                    if (enumType != "user" && enumType != "none")
                    {
                        m_parameter.EnumName = f.EnumName;
                        var items = m_platformService.GetEnumerationByName(f.EnumName);
                        if (items.Count > 0) PDefaultValue = items[0].Trim();
                        return;
                    }
                    else
                    {
                        // For user lists, something happens only when the dialog built a new list.
                        // That list is saved before the parameter refers to it, and it refills the
                        // value combo.
                        if (f.NewList != null)
                        {
                            m_platformService.Save(f.NewList);
                            m_parameter.EnumName = f.EnumName;
                            m_cbValue.Items.Clear();
                            foreach (uxDtoChooseItem uxDtoChooseItem in f.NewList)
                            {
                                m_cbValue.Items.Add(uxDtoChooseItem.Name);
                            }
                            m_cbValue.SelectedIndex = 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_shellService.Log(ex);
            }
        }
        void ChooseButton_Click(object sender, EventArgs e)
        {
            try
            {
                var list = m_platformService.GetChooseLists(m_parameter.ElementGuid, "");
                form_Choose f = new form_Choose(m_shellService, m_platformService, list, PName, PValue);
                if (f.ShowDialog() == DialogResult.OK)
                {
                    PValue = f.SelectedName;
                }
                f.Dispose();
            }
            catch (Exception ex)
            {
                m_shellService.Log(ex);
            }
        }
        public Button Button { get { return m_btnList; } }

        void m_linkAddParameter_Click(object sender, EventArgs e) {}
        void ListButton_Click(object sender, EventArgs e) {}

        /// <summary>
        /// The message is shown both in the label and as an ErrorProvider icon beside the type
        /// combo.
        /// </summary>
        public void SetError(string message)
        {
            m_lblError.Text = message;
            m_error.SetError(m_cbType, message);
        }

        public override bool ReadOnly
        {
            set
            {
                m_grouper.Enabled = !value;
                m_table.Enabled = !value;
                m_cbType.Enabled = !value;
                m_lblError.Enabled = !value;
                m_btnList.Enabled = !value;
                m_llAdd.Enabled = !value;
                m_llRemove.Enabled = !value;
            }
        }


        public override string PType
        {
            get { return m_grouper.HeaderItem.Text; }
            set { m_grouper.HeaderItem.Text = value; }
        }
        public override string PDataType
        {
            get { return m_parameter.DataType; }
            set
            {}
        }

        public override string PName
        {
            get { return m_tbName.Text; }
            set
            {
            }
        }

        public override string PValue
        {
            get { return ""; }
            set
            {
            }
        }

        public override string PDefaultValue
        {
            // Returned trimmed; the setter stores the text unchanged.
            get { return m_tbDefaultValue.Text.Trim(); }
            set { m_tbDefaultValue.Text = value; }
        }

        public override string PCategory
        {
            get { return m_parameter.ParmCategory; }
        }

        /// <summary>
        /// Persists the lock state as "True" or "False" under "locked". The constructor reads it
        /// back case-insensitively. The name and the type of the Edit layout are the parameter's.
        /// </summary>
        public override void Save()
        {
            UxUtil.AddNvp(ref m_parameter, "locked", m_rbLock.Checked.ToString());
            m_parameter.Name = PName;
            if (m_cbType.SelectedIndex >= 0)
                m_parameter.DataType = m_cbType.Text;
        }

        public override bool IsParm { get { return true; } }

        public string _T(string text)
        {
            return m_platformService._T(text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            m_grouper = new Nevron.UI.WinForm.Controls.NGrouper();
            m_table = new TableLayoutPanel();
            m_btnList = new Button();
            m_tbName = new Nevron.UI.WinForm.Controls.NTextBox();
            m_cbType = new Nevron.UI.WinForm.Controls.NComboBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            m_rbEdit = new Nevron.UI.WinForm.Controls.NRadioButton();
            m_rbLock = new Nevron.UI.WinForm.Controls.NRadioButton();
            m_lblError = new Label();
            m_error = new ErrorProvider(components);
            m_tooltip = new ToolTip(components);
            m_tableLink = new TableLayoutPanel();
            m_llAdd = new LinkLabel();
            m_llRemove = new LinkLabel();
            ((ISupportInitialize)(m_grouper)).BeginInit();
            m_grouper.SuspendLayout();
            m_table.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(m_error)).BeginInit();
            m_tableLink.SuspendLayout();
            SuspendLayout();
            // 
            // m_grouper
            // 
            m_grouper.Controls.Add(m_table);
            m_grouper.Controls.Add(m_lblError);
            m_grouper.Dock = DockStyle.Fill;
            m_grouper.FooterItem.ContentAlign = ContentAlignment.MiddleRight;
            m_grouper.FooterItem.Text = "";
            m_grouper.HeaderItem.ImageAlign = ContentAlignment.MiddleLeft;
            m_grouper.HeaderItem.Style.FontInfo = new Nevron.UI.NThemeFontInfo("Tahoma", 8.25F, Nevron.GraphicsCore.FontStyleEx.Italic);
            m_grouper.HeaderItem.Text = "Header";
            m_grouper.HeaderStrokeInfo.Rounding = 5;
            m_grouper.Location = new Point(0, 0);
            m_grouper.Name = "m_grouper";
            m_grouper.Size = new Size(600, 83);
            m_grouper.StrokeInfo.Rounding = 5;
            m_grouper.TabIndex = 0;
            m_grouper.Text = "nGrouper1";
            // 
            // m_table
            // 
            m_table.ColumnCount = 5;
            m_table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            m_table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35F));
            m_table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 18F));
            m_table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 13F));
            m_table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 9F));
            m_table.Controls.Add(m_btnList, 2, 0);
            m_table.Controls.Add(m_tbName, 0, 0);
            m_table.Controls.Add(m_cbType, 1, 0);
            m_table.Controls.Add(tableLayoutPanel1, 4, 0);
            m_table.Controls.Add(m_tableLink, 3, 0);
            m_table.Dock = DockStyle.Fill;
            m_table.Location = new Point(3, 24);
            m_table.Name = "m_table";
            m_table.RowCount = 1;
            m_table.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            m_table.Size = new Size(589, 51);
            m_table.TabIndex = 0;
            // 
            // m_btnList
            // 
            m_btnList.Anchor = AnchorStyles.None;
            m_btnList.Location = new Point(368, 14);
            m_btnList.Name = "m_btnList";
            m_btnList.Size = new Size(75, 23);
            m_btnList.TabIndex = 2;
            m_btnList.Text = "List ...";
            m_btnList.UseVisualStyleBackColor = true;
            // 
            // m_tbName
            // 
            m_tbName.Anchor = AnchorStyles.Right;
            m_tbName.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            m_tbName.Location = new Point(3, 14);
            m_tbName.Name = "m_tbName";
            m_tbName.Size = new Size(141, 22);
            m_tbName.TabIndex = 4;
            m_tbName.Text = "name";
            m_tbName.TextAlign = HorizontalAlignment.Right;
            // 
            // m_cbType
            // 
            m_cbType.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            m_cbType.Editable = true;
            m_cbType.Location = new Point(150, 14);
            m_cbType.Name = "m_cbType";
            m_cbType.Size = new Size(200, 22);
            m_cbType.TabIndex = 0;
            m_cbType.Text = "type";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(m_rbEdit, 0, 0);
            tableLayoutPanel1.Controls.Add(m_rbLock, 0, 1);
            tableLayoutPanel1.Location = new Point(538, 3);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Size = new Size(48, 45);
            tableLayoutPanel1.TabIndex = 7;
            // 
            // m_rbEdit
            // 
            m_rbEdit.Anchor = AnchorStyles.None;
            m_rbEdit.AutoSize = true;
            m_rbEdit.ButtonProperties.BorderOffset = 2;
            m_rbEdit.Location = new Point(3, 3);
            m_rbEdit.Name = "m_rbEdit";
            m_rbEdit.Size = new Size(42, 16);
            m_rbEdit.TabIndex = 0;
            m_rbEdit.Text = "Edit";
            // 
            // m_rbLock
            // 
            m_rbLock.Anchor = AnchorStyles.None;
            m_rbLock.AutoSize = true;
            m_rbLock.ButtonProperties.BorderOffset = 2;
            m_rbLock.Location = new Point(3, 25);
            m_rbLock.Name = "m_rbLock";
            m_rbLock.Size = new Size(42, 17);
            m_rbLock.TabIndex = 1;
            m_rbLock.Text = "Lock";
            // 
            // m_lblError
            // 
            m_lblError.Anchor = AnchorStyles.None;
            m_lblError.AutoSize = true;
            m_lblError.BackColor = Color.Transparent;
            m_lblError.Font = new Font("Microsoft Sans Serif", 8.25F, ((FontStyle)((FontStyle.Bold | FontStyle.Italic))), GraphicsUnit.Point, ((byte)(0)));
            m_lblError.ForeColor = Color.DarkBlue;
            m_lblError.Location = new Point(434, 8);
            m_lblError.Name = "m_lblError";
            m_lblError.Size = new Size(41, 13);
            m_lblError.TabIndex = 2;
            m_lblError.Text = "label1";
            // 
            // m_error
            // 
            m_error.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            m_error.ContainerControl = this;
            // 
            // m_tableLink
            // 
            m_tableLink.ColumnCount = 1;
            m_tableLink.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            m_tableLink.Controls.Add(m_llAdd, 0, 0);
            m_tableLink.Controls.Add(m_llRemove, 0, 1);
            m_tableLink.Location = new Point(462, 3);
            m_tableLink.Name = "m_tableLink";
            m_tableLink.RowCount = 2;
            m_tableLink.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            m_tableLink.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            m_tableLink.Size = new Size(70, 45);
            m_tableLink.TabIndex = 8;
            // 
            // m_llAdd
            // 
            m_llAdd.Anchor = AnchorStyles.None;
            m_llAdd.AutoSize = true;
            m_llAdd.Location = new Point(22, 4);
            m_llAdd.Name = "m_llAdd";
            m_llAdd.Size = new Size(26, 13);
            m_llAdd.TabIndex = 0;
            m_llAdd.TabStop = true;
            m_llAdd.Text = "Add";
            // 
            // m_llRemove
            // 
            m_llRemove.Anchor = AnchorStyles.None;
            m_llRemove.AutoSize = true;
            m_llRemove.Location = new Point(11, 27);
            m_llRemove.Name = "m_llRemove";
            m_llRemove.Size = new Size(47, 13);
            m_llRemove.TabIndex = 1;
            m_llRemove.TabStop = true;
            m_llRemove.Text = "Remove";
            // 
            // cParameterCustomIndicator
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(m_grouper);
            Name = "cParameterCustomIndicator";
            Size = new Size(600, 83);
            ((ISupportInitialize)(m_grouper)).EndInit();
            m_grouper.ResumeLayout(false);
            m_grouper.PerformLayout();
            m_table.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)(m_error)).EndInit();
            m_tableLink.ResumeLayout(false);
            m_tableLink.PerformLayout();
            ResumeLayout(false);
        }
    }
}
