using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace UI.Forms
{
    /// <summary>
    /// Dialog that asks for a new system name; OK is enabled only while the platform validation
    /// reports no error.
    /// </summary>
    public class form_NewSystem : Nevron.UI.WinForm.Controls.NForm
    {
        private ShellInterface.IShellService m_shellService;
        private PlatformInterface.IPlatformService m_platformService;

        public form_NewSystem(ShellInterface.IShellService shellService, PlatformInterface.IPlatformService platformService, string value, int width = 275)
        {
            InitializeComponent();
            m_shellService = shellService;
            m_platformService = platformService;

            Size = new System.Drawing.Size(width, Size.Height);
            StartPosition = FormStartPosition.CenterScreen;
            Icon = shellService.GetIcon("system");
            Text = platformService._T("Create new system");
            Controls.Add(m_btnOK.Button);
            Controls.Add(m_btnCancel.Button);
            AcceptButton = m_btnOK.Button;
            CancelButton = m_btnCancel.Button;
            m_btnCancel.Button.DialogResult = DialogResult.Cancel;
            m_btnOK.Button.DialogResult = DialogResult.OK;   

            if (value != string.Empty) { 
                Value = value;
            }
            // The whole text is selected so typing replaces the suggested name.
            m_textbox.SelectionStart = 0;
            m_textbox.SelectionLength = m_textbox.Text.Length;
            m_textbox.Select();
            // Subscribed after the initial value is set, so the pre-filled name is not validated
            // and OK starts enabled.
            m_textbox.TextChanged += m_textbox_TextChanged;    
        }

        private void m_textbox_TextChanged(object sender, EventArgs e)
        {
            // Validation sees the trimmed text; an empty result means valid, and any other text is
            // shown as the error.
            m_lblError.Text = m_platformService.Validate(m_textbox, m_textbox.Text.Trim());
            m_btnOK.Enabled = m_lblError.Text == "" ? true : false;
            // The inner button is the AcceptButton: disabled with it, Enter accepts no bad name.
            m_btnOK.Button.Enabled = m_btnOK.Enabled;
        }
        public string Value
        {
            // Returns the raw text, untrimmed, although validation ran on the trimmed form.
            get { return m_textbox.Text; }
            set
            {
                m_textbox.Text = value;
            }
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
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            m_textbox = new System.Windows.Forms.TextBox();
            m_btnOK = new UI.Controls.cButtonRound();
            m_btnCancel = new UI.Controls.cButtonRound();
            m_lblError = new System.Windows.Forms.Label();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(m_btnOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(m_btnCancel)).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 4;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.555555F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44.44444F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44.44444F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.555555F));
            tableLayoutPanel1.Controls.Add(m_textbox, 1, 0);
            tableLayoutPanel1.Controls.Add(m_btnOK, 1, 2);
            tableLayoutPanel1.Controls.Add(m_btnCancel, 2, 2);
            tableLayoutPanel1.Controls.Add(m_lblError, 1, 1);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 78.21782F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 21.78218F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            tableLayoutPanel1.Size = new System.Drawing.Size(250, 139);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // m_textbox
            // 
            m_textbox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tableLayoutPanel1.SetColumnSpan(m_textbox, 2);
            m_textbox.Location = new System.Drawing.Point(16, 29);
            m_textbox.Name = "m_textbox";
            m_textbox.Size = new System.Drawing.Size(216, 20);
            m_textbox.TabIndex = 3;
            // 
            // m_btnOK
            // 
            m_btnOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
            m_btnOK.FillInfo.FillStyle = Nevron.UI.WinForm.Controls.FillStyle.GradientLinear;
            m_btnOK.FillInfo.Gradient2 = System.Drawing.Color.AliceBlue;
            m_btnOK.FillInfo.GradientStyle = Nevron.UI.WinForm.Controls.GradientStyle.BackwardDiagonal;
            m_btnOK.Location = new System.Drawing.Point(71, 108);
            m_btnOK.Name = "m_btnOK";
            m_btnOK.Size = new System.Drawing.Size(50, 23);
            m_btnOK.StrokeInfo.Rounding = 2;
            m_btnOK.TabIndex = 2;
            m_btnOK.Text = "   OK";
            // 
            // m_btnCancel
            // 
            m_btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            m_btnCancel.FillInfo.FillStyle = Nevron.UI.WinForm.Controls.FillStyle.GradientLinear;
            m_btnCancel.FillInfo.Gradient2 = System.Drawing.Color.AliceBlue;
            m_btnCancel.FillInfo.GradientStyle = Nevron.UI.WinForm.Controls.GradientStyle.BackwardDiagonal;
            m_btnCancel.Location = new System.Drawing.Point(127, 108);
            m_btnCancel.Name = "m_btnCancel";
            m_btnCancel.Size = new System.Drawing.Size(50, 23);
            m_btnCancel.StrokeInfo.Rounding = 2;
            m_btnCancel.TabIndex = 1;
            m_btnCancel.Text = "Cancel";
            // 
            // m_lblError
            // 
            m_lblError.Anchor = System.Windows.Forms.AnchorStyles.None;
            m_lblError.AutoSize = true;
            tableLayoutPanel1.SetColumnSpan(m_lblError, 2);
            m_lblError.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_lblError.ForeColor = System.Drawing.Color.Red;
            m_lblError.Location = new System.Drawing.Point(124, 81);
            m_lblError.Name = "m_lblError";
            m_lblError.Size = new System.Drawing.Size(0, 17);
            m_lblError.TabIndex = 4;
            // 
            // form_NewSystem
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(250, 139);
            Controls.Add(tableLayoutPanel1);
            Name = "form_NewSystem";
            Text = "form_link";
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(m_btnOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(m_btnCancel)).EndInit();
            ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Controls.cButtonRound m_btnCancel;
        private Controls.cButtonRound m_btnOK;
        private System.Windows.Forms.TextBox m_textbox;
        private System.Windows.Forms.Label m_lblError;
    }
}
