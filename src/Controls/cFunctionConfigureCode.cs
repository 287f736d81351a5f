using ExtensionInterfaces;
using ShellInterface;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using UI.Forms;
using UxDto;

namespace UI.Controls
{
    /// <summary>
    /// Edits a function's code and requests AI generated code and notes.
    /// </summary>
    public class cFunctionConfigureCode : cChangeEventBase, IControlConfiguration
    {
        private uxDtoFunction m_function;
        private bool m_admin;
        private UI.Forms.form_ConfigureFunction m_parent;
        private List<cParameterBase> m_parmControls = new List<cParameterBase>();
        private Font m_saveFont;
        private Color m_saveColor;

        private IContainer components;
        private TableLayoutPanel m_table;
        private TableLayoutPanel m_table2;
        private RadioButton m_rbSnippet;
        private RadioButton m_rbFunction;
        private TextBox m_tbCode;
        private Button m_btnPull;
        private Button m_btnPush;
        private TableLayoutPanel tableLayoutPanel1;
        private CheckBox m_cbReadOnly;
        private TabControl m_tabControl;
        private TabPage m_tabPageAI;
        private TabPage m_tabPageMql;
        private TableLayoutPanel m_tableLayoutAI;
        private TextBox m_textBoxAiPrompt;
        private ComboBox m_comboBoxPrompts;
        private TableLayoutPanel tableLayoutPanel2;
        private ComboBox m_comboBoxAiModel;
        private TableLayoutPanel tableLayoutPanel3;
        private Label m_lblaskAi;
        private Button m_btnAskAi;
        private TableLayoutPanel tableLayoutPanel4;
        private Button m_btnGetNotes;
        private Label m_lblGetNotes;
        private ToolTip m_toolTip;

        /// <summary>
        /// Constructor
        /// </summary>
        public cFunctionConfigureCode(
            form_ConfigureFunction parent,
            uxDtoFunction function,
            string category,
            bool admin = false,
            bool snippetOnly = false
        )
        {
            InitializeComponent();
            m_admin = admin;
            m_parent = parent;
            EnableAiNotes = false;

            m_rbSnippet.Text = _T("Code Snippet");
            m_rbFunction.Text = _T("Function");
            m_btnPush.Text = _T("Update");
            m_tbCode.Font = new Font(m_tbCode.Font.FontFamily, 12);

            m_function = function;
            m_cbReadOnly.Checked = m_function.bReadOnly;
            m_btnPull.Visible = false;
            m_rbFunction.Checked = true;
            m_rbSnippet.Checked = false;
            parent.AddValidatorException(m_comboBoxPrompts, ValidationException.IGNORE);
            parent.AddValidatorException(m_textBoxAiPrompt, ValidationException.IGNORE);

            m_comboBoxAiModel.Items.Add("gpt-4o-mini");
            m_comboBoxAiModel.SelectedIndex = 0;

            LoadData(function);
            m_btnGetNotes.Click += M_btnGetNotes_Click;
            m_btnAskAi.Click += M_btnAskAi_Click;
            m_btnPush.Click += M_btnPush_Click;
            m_btnPull.Click += M_btnPull_Click;
            m_rbSnippet.Click += M_rbSnippet_Click;
            m_rbFunction.Click += M_rbFunction_Click;
            m_cbReadOnly.CheckedChanged += M_cbReadOnly_CheckedChanged;

            // The ReadOnly setter also writes bReadOnly = false and bAllowClone = true on the
            // function, whatever the checkbox shows.
            if (admin)
            {
                ReadOnly = false;
                m_btnPull.Visible = true;
            }

            // Tooltips
            m_toolTip.SetToolTip(m_lblGetNotes, _T("Get notes from AI based on the function code and prompt."));
            m_toolTip.SetToolTip(m_btnGetNotes, _T("Get notes from AI based on the function code and prompt."));
            m_toolTip.SetToolTip(m_btnAskAi, _T("Send prompt to AI and get response."));
            m_toolTip.SetToolTip(m_textBoxAiPrompt, _T("Enter prompt for AI to generate code or notes."));
            m_toolTip.SetToolTip(m_comboBoxPrompts, _T("Select a prompt to use with AI."));
            m_toolTip.SetToolTip(m_comboBoxAiModel, _T("Select AI model to use for the request."));
            m_toolTip.SetToolTip(m_tbCode, _T("Enter or edit the function code here."));
            m_toolTip.SetToolTip(m_btnPush, _T("Click Update to set the function name and parameters."));

            m_saveColor = m_textBoxAiPrompt.ForeColor;
            m_saveFont = m_textBoxAiPrompt.Font;

            m_lblGetNotes.Visible = true;
            m_btnGetNotes.Visible = true;

            m_textBoxAiPrompt.KeyDown += M_textBoxAiPrompt_KeyDown;
            m_comboBoxPrompts.SelectedIndexChanged += M_comboBoxPrompts_SelectedIndexChanged;
            m_textBoxAiPrompt.Enter += M_textBoxAiPrompt_Enter;

            if (snippetOnly)
            {
                // Removes the tab by its Name, so this key must stay equal to the Name set in
                // InitializeComponent, or nothing is removed.
                m_tabControl.TabPages.RemoveByKey("m_tabPageAI");
                m_rbSnippet.Checked = true;
                m_rbFunction.Visible = false;
                m_btnPush.Visible = false;
                m_cbReadOnly.Visible = false;
                // Halves the fixed-height bottom row in snippet mode, e.g. 228 px becomes 114 px.
                // A second call would halve it again.
                if (m_table.RowCount >= 3)
                {
                    m_table.RowStyles[2].Height = m_table.RowStyles[2].Height / 2;
                }
            }
        }

        private void M_textBoxAiPrompt_Enter(object sender, EventArgs e)
        {
            if (sender is TextBox tb)
            {
                // Assumes the prompt list has at least one item and that item 0 is the placeholder
                // text. With an empty list this indexer throws. Only the placeholder is cleared on
                // entry, so a typed or chosen prompt is kept.
                if (tb.Text == m_comboBoxPrompts.Items[0].ToString())
                {
                    tb.Text = "";
                }
                m_textBoxAiPrompt.Font = new Font(m_saveFont, FontStyle.Regular);
                m_textBoxAiPrompt.ForeColor = Color.Black;
            }
        }

        private void M_textBoxAiPrompt_TextChanged(object sender, EventArgs e)
        {

        }

        private void M_btnGetNotes_Click(object sender, EventArgs e)
        {
            var mql = m_tbCode.Text;
            // Relies on the constructor selecting index 0. A SelectedIndex of -1 would throw here.
            var model = m_comboBoxAiModel.Items[m_comboBoxAiModel.SelectedIndex].ToString();
            // On failure the error has been shown and null comes back; the notes stay as they are.
            var responseText = SendAiNoteRequest(mql, model);
            if (responseText == null)
                return;
            m_parent.Notes.NoteText = responseText;
            m_function.Comment = responseText;
            // Disables the button again, so each notes request needs a new successful AI request
            // first.
            EnableAiNotes = false;
            // Matches the document title without regard to case. When no "notes" document exists,
            // the active document is left alone.
            var doc = m_parent.DockManager.DocumentManager.Documents.Where(de => de.Text.ToLower() == "notes").FirstOrDefault();
            if (doc != null)
            {
                m_parent.DockManager.DocumentManager.ActiveDocument = doc;
            }
        }

        private void M_btnAskAi_Click(object sender, EventArgs e)
        {
            // This literal must match the placeholder prompt text exactly, or the placeholder is
            // sent as a real prompt.
            if (m_textBoxAiPrompt.Text.Trim() == "" || m_textBoxAiPrompt.Text.Trim() == "Select a sample prompt to get started ...")
            {
                MessageBox.Show("Select a sample prompt or enter a prompt in the form", "Enter Prompt");
                return;
            }
            SendAiRequest();
        }

        private void M_comboBoxPrompts_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender is ComboBox cb)
            {
                m_textBoxAiPrompt.Text = cb.Items[cb.SelectedIndex].ToString();
            }
        }

        private void M_textBoxAiPrompt_KeyDown(object sender, KeyEventArgs e)
        {
            // Key value 13 is Enter. It asks as the Ask AI button does, and types no newline.
            if (e.KeyValue == 13)
            {
                M_btnAskAi_Click(sender, e);
                e.SuppressKeyPress = true;
            }
        }

        private string SendAiNoteRequest(string mql, string model)
        {
            string code = "";
            try
            {
                var saveCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                var request = new AiRequest
                {
                    Prompt = "format this response as html. describe what this mql code does and why: " + mql,
                    Model = model
                };
                var response = m_parent.ShellService.AiPromptRequest(request);
                code = response.Code;
                // Reached only when the request did not throw, so notes are enabled only after a
                // response arrives.
                m_parent.SaveOnOk(true);
                EnableAiNotes = true;
                // The finally block always sets the Default cursor afterwards, so this restore has
                // no lasting effect.
                Cursor.Current = saveCursor;
            }
            catch (Exception ex)
            {
                MessageBox.Show(_T("Error processing AI request: ") + ex.Message, _T("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                code = null;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
            return code;
        }

        private void SendAiRequest()
        {
            try
            {
                var saveCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                var request = new AiRequest
                {
                    Prompt = m_textBoxAiPrompt.Text,
                    Model = m_comboBoxAiModel.Items[m_comboBoxAiModel.SelectedIndex].ToString()
                };
                var response = m_parent.ShellService.AiPromptRequest(request);
                SetAiResponse(response);
                m_parent.SaveOnOk(true);
                EnableAiNotes = true;
                Cursor.Current = saveCursor;
            }
            catch (Exception ex)
            {
                MessageBox.Show(_T("Error processing AI request: ") + ex.Message,
                                _T("Error"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                // Runs on error too, so focus always returns to the prompt box.
                m_textBoxAiPrompt.Focus();
            }
        }

        private void SetAiResponse(AiResponse response)
        {
            // Replaces the whole code text and puts the caret at the start.
            m_tbCode.Text = response.Code;
            m_tbCode.SelectionStart = 0;
            m_tbCode.SelectionLength = 0;
            m_tbCode.Focus();
        }

        private void M_cbReadOnly_CheckedChanged(object sender, EventArgs e)
        {
            ReadOnly = m_cbReadOnly.Checked;
        }

        private void M_rbFunction_Click(object sender, EventArgs e)
        {
            m_btnPush.Enabled = true; 
        }

        private void M_rbSnippet_Click(object sender, EventArgs e)
        {
            m_btnPush.Enabled = false; 
        }

        private void M_btnPull_Click(object sender, EventArgs e)
        {
            // Overwrites any edited code with the prototype and a trailing semicolon.
            m_tbCode.Text = m_parent.PlatformService.GetCodePrototype(m_function) + ";";  
        }

        private void M_btnPush_Click(object sender, EventArgs e)
        {
            m_parent.ReLoadFunction(m_admin); 
        }

        /// <summary>
        /// Provide access to the code text box.
        /// Allows ParameterKey to change text as user selects track.
        /// </summary>
        public TextBox CodeTextBox
        {
            get { return m_tbCode; }
        }

        /// <summary>
        /// Not used.
        /// </summary>
        public void UpdateControl()
        {
        }

        public bool Save()
        {
            m_function.Name = m_parent.ValueText;
            m_function.Code = m_tbCode.Text;
            // These strings must match the value checked in LoadData, or a reload shows a function
            // as a snippet.
            m_function.CodeType = m_rbFunction.Checked ? "native-function" : "native-snippet";
            // bAllowClone is forced on only for library functions. Otherwise it keeps the value
            // last written by the ReadOnly setter.
            if (!string.IsNullOrEmpty(m_function.LibraryFunctionName))
            {
                m_function.bAllowClone = true;
            }
            // Runs after Name, Code and CodeType are assigned. The function is passed by ref, so
            // the call may replace the instance this control holds.
            m_parent.PlatformService.ParseFunctionPrototypeFromCode(ref m_function);
            if (m_admin)
            {
                m_function.Configured = true;
            }
            return true;
        }

        /// <summary>
        /// Save this as the title for the dialog.
        /// </summary>
        public string Title
        {
            get
            {
                string title = String.Empty;
                if (!String.IsNullOrEmpty(m_function.Name))
                {
                    title = m_function.Name;
                }
                return title;
            }
            set
            {
                // not used
            }
        }

        /// <summary>
        /// Load UI data from the UxDto.
        /// </summary>
        private void LoadData(uxDtoFunction function)
        {
            // Null or whitespace-only code leaves the box at its designer default.
            if (!string.IsNullOrWhiteSpace(function.Code))
            {
                m_tbCode.Text = function.Code;
            }
            // Any non-empty type other than "native-function" counts as a snippet. An empty type
            // keeps the Function default from the constructor.
            if (!string.IsNullOrEmpty(m_function.CodeType))
            {
                if (m_function.CodeType == "native-function")
                {
                    m_rbFunction.Checked = true;
                    m_rbSnippet.Checked = false;
                }
                else
                {
                    m_rbFunction.Checked = false;
                    m_rbSnippet.Checked = true;
                }
            }
        }

        /// <summary>
        /// Determine if user input is valid for this control.
        /// </summary>
        public bool IsValid
        {
            get { return true; }
        }

        /// <summary>
        /// Enable and disable control.
        /// </summary>
        public bool ReadOnly
        {
            // Write-only. It keeps the editor state, bReadOnly and bAllowClone together, and
            // bAllowClone is always the inverse of the flag.
            set 
            {
                m_tbCode.Enabled = !value;
                m_rbFunction.Enabled = !value;
                m_rbSnippet.Enabled = !value;
                m_function.bReadOnly = value;
                m_function.bAllowClone = !value;
            }
        }

        public int DisplayOrder
        {
            get { return 2; }
        }

        private string _T(string text)
        {
            return m_parent.PlatformService._T(text);
        }

        public List<cParameterBase> ParmControls
        {
            get { return m_parmControls; }
        }

        public ComboBox Prompts { get { return m_comboBoxPrompts; } }

        public TextBox AiPrompt { get { return m_textBoxAiPrompt; } }

        /// <summary>
        /// The label is visible only while the notes button is enabled.
        /// </summary>
        bool EnableAiNotes
        {
            set 
            { 
                m_btnGetNotes.Enabled = value; 
                m_lblGetNotes.Visible = value; 
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            m_table = new TableLayoutPanel();
            m_tbCode = new TextBox();
            m_tabControl = new TabControl();
            m_tabPageAI = new TabPage();
            m_tableLayoutAI = new TableLayoutPanel();
            m_textBoxAiPrompt = new TextBox();
            tableLayoutPanel2 = new TableLayoutPanel();
            m_comboBoxPrompts = new ComboBox();
            m_comboBoxAiModel = new ComboBox();
            tableLayoutPanel3 = new TableLayoutPanel();
            m_lblaskAi = new Label();
            m_btnAskAi = new Button();
            tableLayoutPanel4 = new TableLayoutPanel();
            m_btnGetNotes = new Button();
            m_lblGetNotes = new Label();
            m_tabPageMql = new TabPage();
            m_table2 = new TableLayoutPanel();
            m_btnPush = new Button();
            tableLayoutPanel1 = new TableLayoutPanel();
            m_rbSnippet = new RadioButton();
            m_rbFunction = new RadioButton();
            m_btnPull = new Button();
            m_cbReadOnly = new CheckBox();
            m_toolTip = new ToolTip(components);
            m_table.SuspendLayout();
            m_tabControl.SuspendLayout();
            m_tabPageAI.SuspendLayout();
            m_tableLayoutAI.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            m_tabPageMql.SuspendLayout();
            m_table2.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();

            // m_table
            m_table.ColumnCount = 1;
            m_table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            m_table.Controls.Add(m_tbCode, 0, 0);
            m_table.Controls.Add(m_tabControl, 0, 2);
            m_table.Dock = DockStyle.Fill;
            m_table.Location = new Point(0, 0);
            m_table.Name = "m_table";
            m_table.RowCount = 3;
            m_table.RowStyles.Add(new RowStyle(SizeType.Percent, 95.30686F));
            m_table.RowStyles.Add(new RowStyle(SizeType.Percent, 4.693141F));
            m_table.RowStyles.Add(new RowStyle(SizeType.Absolute, 228F));
            m_table.Size = new Size(510, 503);
            m_table.TabIndex = 0;

            // m_tbCode
            m_tbCode.Dock = DockStyle.Fill;
            m_tbCode.Location = new Point(3, 3);
            m_tbCode.Multiline = true;
            m_tbCode.Name = "m_tbCode";
            m_tbCode.ScrollBars = ScrollBars.Both;
            m_tbCode.Size = new Size(504, 256);
            m_tbCode.TabIndex = 1;

            // m_tabControl
            m_tabControl.Controls.Add(m_tabPageAI);
            m_tabControl.Controls.Add(m_tabPageMql);
            m_tabControl.Dock = DockStyle.Fill;
            m_tabControl.Location = new Point(3, 277);
            m_tabControl.Name = "m_tabControl";
            m_tabControl.SelectedIndex = 0;
            m_tabControl.Size = new Size(504, 223);
            m_tabControl.TabIndex = 2;

            // m_tabPageAI
            m_tabPageAI.Controls.Add(m_tableLayoutAI);
            m_tabPageAI.Location = new Point(4, 22);
            m_tabPageAI.Name = "m_tabPageAI";
            m_tabPageAI.Padding = new Padding(3);
            m_tabPageAI.Size = new Size(496, 197);
            m_tabPageAI.TabIndex = 0;
            m_tabPageAI.Text = "AI";
            m_tabPageAI.UseVisualStyleBackColor = true;

            // m_tableLayoutAI
            m_tableLayoutAI.ColumnCount = 3;
            m_tableLayoutAI.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 4.690832F));
            m_tableLayoutAI.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 95.30917F));
            m_tableLayoutAI.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 21F));
            m_tableLayoutAI.Controls.Add(m_textBoxAiPrompt, 1, 2);
            m_tableLayoutAI.Controls.Add(tableLayoutPanel2, 1, 1);
            m_tableLayoutAI.Controls.Add(tableLayoutPanel3, 1, 3);
            m_tableLayoutAI.Controls.Add(tableLayoutPanel4, 1, 4);
            m_tableLayoutAI.Dock = DockStyle.Fill;
            m_tableLayoutAI.Location = new Point(3, 3);
            m_tableLayoutAI.Name = "m_tableLayoutAI";
            m_tableLayoutAI.RowCount = 5;
            m_tableLayoutAI.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            m_tableLayoutAI.RowStyles.Add(new RowStyle(SizeType.Percent, 80F));
            m_tableLayoutAI.RowStyles.Add(new RowStyle(SizeType.Absolute, 88F));
            m_tableLayoutAI.RowStyles.Add(new RowStyle(SizeType.Absolute, 31F));
            m_tableLayoutAI.RowStyles.Add(new RowStyle(SizeType.Absolute, 33F));
            m_tableLayoutAI.Size = new Size(490, 191);
            m_tableLayoutAI.TabIndex = 0;

            // m_textBoxAiPrompt
            m_textBoxAiPrompt.Dock = DockStyle.Fill;
            m_textBoxAiPrompt.Location = new Point(25, 41);
            m_textBoxAiPrompt.Multiline = true;
            m_textBoxAiPrompt.Name = "m_textBoxAiPrompt";
            m_textBoxAiPrompt.Size = new Size(441, 82);
            m_textBoxAiPrompt.TabIndex = 0;

            // tableLayoutPanel2
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 76.87075F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 23.12925F));
            tableLayoutPanel2.Controls.Add(m_comboBoxPrompts, 0, 0);
            tableLayoutPanel2.Controls.Add(m_comboBoxAiModel, 1, 0);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(25, 10);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.Size = new Size(441, 25);
            tableLayoutPanel2.TabIndex = 2;

            // m_comboBoxPrompts
            m_comboBoxPrompts.Dock = DockStyle.Fill;
            // A pick list only: Mono's edit box fails on the prompts' line breaks.
            m_comboBoxPrompts.DropDownStyle = ComboBoxStyle.DropDownList;
            m_comboBoxPrompts.FormattingEnabled = true;
            m_comboBoxPrompts.Location = new Point(3, 3);
            m_comboBoxPrompts.Name = "m_comboBoxPrompts";
            m_comboBoxPrompts.Size = new Size(333, 21);
            m_comboBoxPrompts.TabIndex = 1;

            // m_comboBoxAiModel
            m_comboBoxAiModel.Dock = DockStyle.Fill;
            m_comboBoxAiModel.FormattingEnabled = true;
            m_comboBoxAiModel.Location = new Point(342, 3);
            m_comboBoxAiModel.Name = "m_comboBoxAiModel";
            m_comboBoxAiModel.Size = new Size(96, 21);
            m_comboBoxAiModel.TabIndex = 2;

            // tableLayoutPanel3
            tableLayoutPanel3.ColumnCount = 2;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 77.0975F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.90249F));
            tableLayoutPanel3.Controls.Add(m_lblaskAi, 0, 0);
            tableLayoutPanel3.Controls.Add(m_btnAskAi, 1, 0);
            tableLayoutPanel3.Dock = DockStyle.Fill;
            tableLayoutPanel3.Location = new Point(25, 129);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 1;
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel3.Size = new Size(441, 25);
            tableLayoutPanel3.TabIndex = 3;

            // m_lblaskAi
            m_lblaskAi.Anchor = AnchorStyles.Right;
            m_lblaskAi.AutoSize = true;
            m_lblaskAi.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Italic, GraphicsUnit.Point, 0);
            m_lblaskAi.Location = new Point(7, 6);
            m_lblaskAi.Name = "m_lblaskAi";
            m_lblaskAi.Size = new Size(330, 13);
            m_lblaskAi.TabIndex = 0;
            m_lblaskAi.Text = "After entering prompt, press the Enter key or click the [Ask AI] button";
            m_lblaskAi.TextAlign = ContentAlignment.MiddleRight;

            // m_btnAskAi
            m_btnAskAi.Dock = DockStyle.Fill;
            m_btnAskAi.Location = new Point(343, 3);
            m_btnAskAi.Name = "m_btnAskAi";
            m_btnAskAi.Size = new Size(95, 19);
            m_btnAskAi.TabIndex = 1;
            m_btnAskAi.Text = "Ask AI";
            m_btnAskAi.UseVisualStyleBackColor = true;

            // tableLayoutPanel4
            tableLayoutPanel4.ColumnCount = 2;
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 77.0975F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.90249F));
            tableLayoutPanel4.Controls.Add(m_btnGetNotes, 1, 0);
            tableLayoutPanel4.Controls.Add(m_lblGetNotes, 0, 0);
            tableLayoutPanel4.Dock = DockStyle.Fill;
            tableLayoutPanel4.Location = new Point(25, 160);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 1;
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel4.Size = new Size(441, 28);
            tableLayoutPanel4.TabIndex = 4;

            // m_btnGetNotes
            m_btnGetNotes.Dock = DockStyle.Fill;
            m_btnGetNotes.Location = new Point(343, 3);
            m_btnGetNotes.Name = "m_btnGetNotes";
            m_btnGetNotes.Size = new Size(95, 22);
            m_btnGetNotes.TabIndex = 2;
            m_btnGetNotes.Text = "Add Notes";
            m_btnGetNotes.UseVisualStyleBackColor = true;

            // m_lblGetNotes
            m_lblGetNotes.Anchor = AnchorStyles.Right;
            m_lblGetNotes.AutoSize = true;
            m_lblGetNotes.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Italic, GraphicsUnit.Point, 0);
            m_lblGetNotes.Location = new Point(29, 7);
            m_lblGetNotes.Name = "m_lblGetNotes";
            m_lblGetNotes.Size = new Size(308, 13);
            m_lblGetNotes.TabIndex = 1;
            m_lblGetNotes.Text = "Request a description of the generated code and save to Notes";
            m_lblGetNotes.TextAlign = ContentAlignment.MiddleRight;

            // m_tabPageMql
            m_tabPageMql.Controls.Add(m_table2);
            m_tabPageMql.Location = new Point(4, 22);
            m_tabPageMql.Name = "m_tabPageMql";
            m_tabPageMql.Padding = new Padding(3);
            m_tabPageMql.Size = new Size(496, 197);
            m_tabPageMql.TabIndex = 1;
            m_tabPageMql.Text = "MQL";
            m_tabPageMql.UseVisualStyleBackColor = true;

            // m_table2
            m_table2.ColumnCount = 4;
            m_table2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.69841F));
            m_table2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 29.16667F));
            m_table2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 28.37302F));
            m_table2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30.15873F));
            m_table2.Controls.Add(m_btnPush, 2, 0);
            m_table2.Controls.Add(tableLayoutPanel1, 1, 0);
            m_table2.Controls.Add(m_btnPull, 0, 0);
            m_table2.Controls.Add(m_cbReadOnly, 3, 0);
            m_table2.Dock = DockStyle.Fill;
            m_table2.Location = new Point(3, 3);
            m_table2.Name = "m_table2";
            m_table2.RowCount = 2;
            m_table2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            m_table2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            m_table2.Size = new Size(490, 191);
            m_table2.TabIndex = 0;

            // m_btnPush
            m_btnPush.Anchor = AnchorStyles.None;
            m_btnPush.Location = new Point(218, 74);
            m_btnPush.Name = "m_btnPush";
            m_btnPush.Size = new Size(107, 23);
            m_btnPush.TabIndex = 2;
            m_btnPush.Text = "Update";
            m_btnPush.UseVisualStyleBackColor = true;

            // tableLayoutPanel1
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(m_rbSnippet, 0, 1);
            tableLayoutPanel1.Controls.Add(m_rbFunction, 0, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(64, 3);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Size = new Size(136, 165);
            tableLayoutPanel1.TabIndex = 4;

            // m_rbSnippet
            m_rbSnippet.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            m_rbSnippet.AutoSize = true;
            m_rbSnippet.CheckAlign = ContentAlignment.MiddleRight;
            m_rbSnippet.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            m_rbSnippet.Location = new Point(3, 115);
            m_rbSnippet.Name = "m_rbSnippet";
            m_rbSnippet.Size = new Size(130, 17);
            m_rbSnippet.TabIndex = 0;
            m_rbSnippet.TabStop = true;
            m_rbSnippet.Text = "Code Snippet";
            m_rbSnippet.TextAlign = ContentAlignment.MiddleRight;
            m_rbSnippet.UseVisualStyleBackColor = true;

            // m_rbFunction
            m_rbFunction.Anchor = AnchorStyles.Right;
            m_rbFunction.AutoSize = true;
            m_rbFunction.CheckAlign = ContentAlignment.MiddleRight;
            m_rbFunction.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            m_rbFunction.Location = new Point(67, 32);
            m_rbFunction.Name = "m_rbFunction";
            m_rbFunction.Size = new Size(66, 17);
            m_rbFunction.TabIndex = 1;
            m_rbFunction.TabStop = true;
            m_rbFunction.Text = "Function";
            m_rbFunction.TextAlign = ContentAlignment.MiddleRight;
            m_rbFunction.UseVisualStyleBackColor = true;

            // m_btnPull
            m_btnPull.Anchor = AnchorStyles.None;
            m_btnPull.Location = new Point(3, 74);
            m_btnPull.Name = "m_btnPull";
            m_btnPull.Size = new Size(55, 23);
            m_btnPull.TabIndex = 3;
            m_btnPull.Text = "Pull";
            m_btnPull.UseVisualStyleBackColor = true;

            // m_cbReadOnly
            m_cbReadOnly.Anchor = AnchorStyles.Left;
            m_cbReadOnly.AutoSize = true;
            m_cbReadOnly.Location = new Point(344, 77);
            m_cbReadOnly.Name = "m_cbReadOnly";
            m_cbReadOnly.Size = new Size(76, 17);
            m_cbReadOnly.TabIndex = 5;
            m_cbReadOnly.Text = "Read Only";
            m_cbReadOnly.UseVisualStyleBackColor = true;

            // cFunctionConfigureCode
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(m_table);
            Name = "cFunctionConfigureCode";
            Size = new Size(510, 503);

            m_table.ResumeLayout(false);
            m_table.PerformLayout();
            m_tabControl.ResumeLayout(false);
            m_tabPageAI.ResumeLayout(false);
            m_tableLayoutAI.ResumeLayout(false);
            m_tableLayoutAI.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            m_tabPageMql.ResumeLayout(false);
            m_table2.ResumeLayout(false);
            m_table2.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
