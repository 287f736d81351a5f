using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nevron.UI;
using Nevron.UI.WinForm.Controls;
using Nevron.UI.WinForm.Docking;
using ShellInterface;
using PlatformInterface;

namespace UI.Controls
{
    /// <summary>
    /// Save panel with a name box, an italic blue error line and Done/Cancel/Details/Help buttons.
    /// All captions go through the platform service's _T.
    /// </summary>
    public class cButtonsSave : UserControl
    {
        /// <summary>
        /// The services are stored before InitializeComponent because it passes them to the
        /// cButtonDetails constructor.
        /// </summary>
        public cButtonsSave(IShellService shellService, IPlatformService platformService)
        {
            m_shellService = shellService;
            m_platformService = platformService;
            
            InitializeComponent();
            
            m_grouper.HeaderItem.Text = _T("Name") + ":";
            m_obDone.Text = _T("Done");
            m_cBtnDetails.Text = ">> " + _T("Details");
            m_cBtnCancel.SetPreferences();
            m_cBtnDetails.SetPreferences();
            m_cBtnQ.SetPreferences();
            NCommand command = new NCommand();
            command.Properties.Text = _T("Save");
            command.Properties.TooltipText = _T("Save");
            command.Properties.ImageList = shellService.Get("save");
            command.Properties.ImageIndex = 0;
            m_obDone.Commands.Add(command);
            
            m_lblError.Font = new Font(this.Font.Name, this.Font.Size, FontStyle.Italic);
            m_lblError.ForeColor = Color.Blue;

            // Clears the designer placeholder text and starts with Done disabled and the cancel
            // button reading "OK".
            this.Value.Text = String.Empty;
            this.ErrorMessage = String.Empty;
            OkEnableState = eOkEnableState.efalse;
            m_defaultText = false;
            // Regular font restored when a default text gives way to real input.
            m_font = new Font(this.Font.Name, this.Font.Size);
            Value.Enter += new System.EventHandler(this.Value_Enter);
        }
        public string NameText
        {
            get { return m_grouper.HeaderItem.Text; }
            set { m_grouper.HeaderItem.Text = value; }
        }
        public string LastValue
        {
            get { return m_lastvalue; }
            set { m_lastvalue = value; }
        }
        public Button ButtonHelp
        {
            get { return m_cBtnQ.Button; }
        }
        public Nevron.UI.WinForm.Controls.NOptionButton ButtonOk
        {
            get { return m_obDone; }
        }
        public bool HighLightOk
        {
            set
            {
                // Each set creates a new Font. True makes Done bold.
                if (value == true)
                    m_obDone.Font = new Font(this.Font.Name, this.Font.Size, FontStyle.Bold);
                else
                    m_obDone.Font = new Font(this.Font.Name, this.Font.Size);
            }
        }
        /// <summary>
        /// Write-only. efalse labels the cancel button "OK", while etrue and efalseInvalid label it
        /// "Cancel". A value outside these three changes nothing.
        /// </summary>
        public eOkEnableState OkEnableState
        {
            set
            {
                switch (value)
                {
                    case eOkEnableState.etrue:
                        m_obDone.Enabled = true;
                        HighLightOk = true;
                        m_cBtnCancel.Text = _T("Cancel");
                        break;
                    case eOkEnableState.efalse:
                        m_obDone.Enabled = false;
                        HighLightOk = false;
                        m_cBtnCancel.Text = _T("OK");
                        break;
                    case eOkEnableState.efalseInvalid:
                        m_obDone.Enabled = false;
                        HighLightOk = false;
                        m_cBtnCancel.Text = _T("Cancel");
                        break;
                }
            }
        }
        public Button ButtonCancel
        {
            get { return m_cBtnCancel.Button; }
        }
        public Button ButtonDetails
        {
            get { return m_cBtnDetails.Button; }
        }
        public void MoreDetails()
        {
            m_cBtnDetails.More();
        }
        public void LessDetails()
        {
            m_cBtnDetails.Less();
        }
        /// <summary>
        /// Sets both the ErrorProvider icon on the given control and the label. An empty message
        /// clears both.
        /// </summary>
        public void SetError(Control control, string message)
        {
            m_error.SetError(control, message);
            m_lblError.Text = message;
        }
        public bool ShowValueEntry
        {
            set 
            {
                m_rtbValue.Visible = value;
                // Hiding the entry clears the header. Showing it sets "Name" without the colon the
                // constructor adds.
                if (value == false)
                    this.m_grouper.HeaderItem.Text = string.Empty;
                else
                    this.m_grouper.HeaderItem.Text = _T("Name");
            }
        }
        /// <summary>
        /// True shows "&gt;&gt; Details". False hides the button and leaves it reading "&lt;&lt;
        /// Details".
        /// </summary>
        public bool ShowDetails
        {
            set
            {
                if (value == true)
                    m_cBtnDetails.Text = ">> " + _T("Details");
                else
                    m_cBtnDetails.Text = "<< " + _T("Details");
                m_cBtnDetails.Visible = value;
            }
        }
        public TextBox Value
        {
            get { return m_rtbValue; }
        }
        public string TextValue
        {
            get { return this.Value.Text; }
            set
            {
                // Replacing a default text first restores the regular font and clears the flag, so
                // Enter no longer resets it.
                if (m_defaultText == true)
                {
                    this.Value.Font = m_font;
                    m_defaultText = false;
                }
                this.Value.Text = value;
            }
        }
        /// <summary>
        /// Write-only. Shows a suggestion in italics, selected so the first keystroke replaces it.
        /// The flag stays set until TextValue is assigned or the box gains focus.
        /// </summary>
        public string TextDefault
        {
            set
            {
                m_defaultText = true;
                this.Value.Text = value;
                this.Value.SelectAll();
                this.Value.Font = new Font(Value.Font.Name, this.Value.Font.Size, FontStyle.Italic);
            }
        }
        /// <summary>
        /// Restores the font but leaves m_defaultText set, so a later Enter still resets it.
        /// </summary>
        public void ResetValueFont()
        {
            Value.Font = m_font;
        }
        public string ErrorMessage
        {
            get { return m_lblError.Text; }
            set { m_lblError.Text = value; }
        }
        /// <summary>
        /// On first focus, a default text returns to the regular font. The text itself is kept.
        /// </summary>
        private void Value_Enter(object sender, EventArgs e)
        {
            if (m_defaultText == true)
            {
                Value.Font = m_font;
                m_defaultText = false;
            }
        }
        private string _T(string text)
        { 
            return m_platformService._T(text); 
        }
        /// <summary>
        /// Replaces the service used by _T. The details button keeps the instances passed at
        /// construction.
        /// </summary>
        public IShellService ShellService
        {
            set { m_shellService = value; }
        }
        public IPlatformService PlatformService
        {
            set { m_platformService = value; }
        }
        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_grouper = new Nevron.UI.WinForm.Controls.NGrouper();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.m_lblError = new System.Windows.Forms.Label();
            this.m_rtbValue = new System.Windows.Forms.TextBox();
            this.m_cBtnQ = new UI.Controls.cButtonQ();
            this.m_obDone = new Nevron.UI.WinForm.Controls.NOptionButton();
            this.m_cBtnDetails = new UI.Controls.cButtonDetails(this.m_shellService, this.m_platformService);
            this.m_cBtnCancel = new UI.Controls.cButtonCancel();
            this.m_error = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.m_grouper)).BeginInit();
            this.m_grouper.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_cBtnQ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cBtnDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cBtnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_error)).BeginInit();
            this.SuspendLayout();
            // 
            // m_grouper
            // 
            this.m_grouper.BackColor = System.Drawing.SystemColors.ControlLight;
            this.m_grouper.Controls.Add(this.tableLayoutPanel1);
            this.m_grouper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grouper.FillInfo.Color = System.Drawing.SystemColors.Control;
            this.m_grouper.FillInfo.FillStyle = Nevron.UI.WinForm.Controls.FillStyle.Solid;
            this.m_grouper.FooterItem.ContentAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_grouper.FooterItem.Text = "";
            this.m_grouper.HeaderFillInfo.Color = System.Drawing.SystemColors.ControlLight;
            this.m_grouper.HeaderFillInfo.FillStyle = Nevron.UI.WinForm.Controls.FillStyle.Solid;
            this.m_grouper.HeaderFillInfo.Gradient1 = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.m_grouper.HeaderFillInfo.Gradient2 = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(159)))), ((int)(((byte)(159)))));
            this.m_grouper.HeaderItem.ImageTextRelation = Nevron.UI.ImageTextRelation.ImageBeforeText;
            this.m_grouper.HeaderItem.Style.FontInfo = new Nevron.UI.NThemeFontInfo("Tahoma", 8.25F, ((Nevron.GraphicsCore.FontStyleEx)((Nevron.GraphicsCore.FontStyleEx.Bold | Nevron.GraphicsCore.FontStyleEx.Italic))));
            this.m_grouper.HeaderItem.Style.TextFillStyle = new Nevron.GraphicsCore.NColorFillStyle(new Nevron.GraphicsCore.NArgbColor(((byte)(255)), ((byte)(0)), ((byte)(0)), ((byte)(0))));
            this.m_grouper.HeaderItem.Text = "Name:";
            this.m_grouper.Location = new System.Drawing.Point(0, 0);
            this.m_grouper.Name = "m_grouper";
            this.m_grouper.ShadowInfo.BlurColor = System.Drawing.SystemColors.ControlLight;
            this.m_grouper.ShadowInfo.Color = System.Drawing.SystemColors.ControlLight;
            this.m_grouper.Size = new System.Drawing.Size(660, 163);
            this.m_grouper.StrokeInfo.Color = System.Drawing.SystemColors.ControlLight;
            this.m_grouper.StrokeInfo.FillStyle = Nevron.UI.WinForm.Controls.FillStyle.Solid;
            this.m_grouper.StrokeInfo.Rounding = 10;
            this.m_grouper.TabIndex = 12;
            this.m_grouper.Text = "nGrouper1";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel1.Controls.Add(this.m_rtbValue, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_lblError, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.m_cBtnQ, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.m_obDone, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.m_cBtnDetails, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.m_cBtnCancel, 2, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 27);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 36.36364F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 27.27273F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 36.36364F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(643, 125);
            this.tableLayoutPanel1.TabIndex = 16;
            // 
            // m_lblError
            // 
            this.m_lblError.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_lblError.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.SetColumnSpan(this.m_lblError, 2);
            this.m_lblError.Location = new System.Drawing.Point(213, 52);
            this.m_lblError.Name = "m_lblError";
            this.m_lblError.Size = new System.Drawing.Size(215, 20);
            this.m_lblError.TabIndex = 15;
            // 
            // m_rtbValue
            // 
            this.m_rtbValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tableLayoutPanel1.SetColumnSpan(this.m_rtbValue, 2);
            this.m_rtbValue.Location = new System.Drawing.Point(216, 12);
            this.m_rtbValue.Name = "m_rtbValue";
            this.m_rtbValue.Size = new System.Drawing.Size(210, 20);
            this.m_rtbValue.TabIndex = 12;
            this.m_rtbValue.Text = "nRichTextBox1";
            // 
            // m_cBtnQ
            // 
            this.m_cBtnQ.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.m_cBtnQ.BackColor = System.Drawing.SystemColors.Control;
            this.m_cBtnQ.FillInfo.FillStyle = Nevron.UI.WinForm.Controls.FillStyle.Gradient;
            this.m_cBtnQ.FillInfo.Gradient2 = System.Drawing.Color.AliceBlue;
            this.m_cBtnQ.FillInfo.GradientStyle = Nevron.UI.WinForm.Controls.GradientStyle.ToBottom;
            this.m_cBtnQ.Location = new System.Drawing.Point(31, 82);
            this.m_cBtnQ.Name = "m_cBtnQ";
            this.m_cBtnQ.ShadowInfo.Color = System.Drawing.Color.Transparent;
            this.m_cBtnQ.Size = new System.Drawing.Size(34, 33);
            this.m_cBtnQ.StrokeInfo.Rounding = 30;
            this.m_cBtnQ.TabIndex = 6;
            this.m_cBtnQ.Text = " ?";
            // 
            // m_obDone
            // 
            this.m_obDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_obDone.ArrowWidth = 14;
            this.m_obDone.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.m_obDone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_obDone.Location = new System.Drawing.Point(209, 82);
            this.m_obDone.Name = "m_obDone";
            this.m_obDone.Size = new System.Drawing.Size(109, 27);
            this.m_obDone.TabIndex = 14;
            this.m_obDone.Text = "Done";
            this.m_obDone.UseVisualStyleBackColor = false;
            // 
            // m_cBtnDetails
            // 
            this.m_cBtnDetails.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.m_cBtnDetails.FillInfo.FillStyle = Nevron.UI.WinForm.Controls.FillStyle.Gradient;
            this.m_cBtnDetails.FillInfo.Gradient2 = System.Drawing.Color.AliceBlue;
            this.m_cBtnDetails.FillInfo.GradientStyle = Nevron.UI.WinForm.Controls.GradientStyle.ToBottom;
            this.m_cBtnDetails.Location = new System.Drawing.Point(553, 82);
            this.m_cBtnDetails.Name = "m_cBtnDetails";
            this.m_cBtnDetails.Size = new System.Drawing.Size(83, 33);
            this.m_cBtnDetails.StrokeInfo.Rounding = 2;
            this.m_cBtnDetails.TabIndex = 9;
            this.m_cBtnDetails.Text = "<<Details";
            // 
            // m_cBtnCancel
            // 
            this.m_cBtnCancel.FillInfo.FillStyle = Nevron.UI.WinForm.Controls.FillStyle.Gradient;
            this.m_cBtnCancel.FillInfo.Gradient2 = System.Drawing.Color.AliceBlue;
            this.m_cBtnCancel.FillInfo.GradientStyle = Nevron.UI.WinForm.Controls.GradientStyle.ToBottom;
            this.m_cBtnCancel.Item.ContentAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_cBtnCancel.Location = new System.Drawing.Point(324, 82);
            this.m_cBtnCancel.Name = "m_cBtnCancel";
            this.m_cBtnCancel.Size = new System.Drawing.Size(99, 33);
            this.m_cBtnCancel.StrokeInfo.Rounding = 3;
            this.m_cBtnCancel.TabIndex = 8;
            this.m_cBtnCancel.Text = "cButtonCancel1";
            // 
            // m_error
            // 
            this.m_error.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.m_error.ContainerControl = this;
            // 
            // cButtonsSave
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Controls.Add(this.m_grouper);
            this.Name = "cButtonsSave";
            this.Size = new System.Drawing.Size(660, 163);
            ((System.ComponentModel.ISupportInitialize)(this.m_grouper)).EndInit();
            this.m_grouper.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_cBtnQ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cBtnDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cBtnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_error)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

        private cButtonQ m_cBtnQ;
        private cButtonDetails m_cBtnDetails;
        private cButtonCancel m_cBtnCancel;
        private bool m_defaultText;
        private Nevron.UI.WinForm.Controls.NGrouper m_grouper;
        private System.Windows.Forms.TextBox m_rtbValue;
        private Nevron.UI.WinForm.Controls.NOptionButton m_obDone;
        private System.Windows.Forms.ErrorProvider m_error;
        private System.Windows.Forms.Label m_lblError;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Font m_font;
        private IShellService m_shellService;
        private IPlatformService m_platformService;
        private string m_lastvalue = String.Empty;
        private System.ComponentModel.IContainer components;
    }
}
