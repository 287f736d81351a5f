using System;
using System.Windows.Forms;
using PlatformInterface;
using ShellInterface;
using Nevron.UI.WinForm.Controls;

namespace UI.Controls
{
    /// <summary>
    /// The "Data" half of the message tab: the send-message switch, what to send (this value, the
    /// last error, data) and the message text. cMessageRow enables, loads and saves these controls.
    /// </summary>
    public class cMessageData : UserControl
    {
        private IPlatformService m_platformService;
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel m_table;
        private NCheckBox m_cbSendMessage;
        private NCheckBox m_cbThisValue;
        private NCheckBox m_cbLastError;
        private Label m_lblData;
        private TextBox m_tbData;
        private NButton m_btnChoose;
        private Label m_lblMessage;
        private TextBox m_tbMessage;

        private string _T(string text)
        {
            return m_platformService._T(text);
        }
        public cMessageData(IShellService shellService, IPlatformService platformService)
        {
            // The controls exist only after this, and the captions below replace the designer's
            // English text.
            this.InitializeComponent();
            // Must come before the first _T call below.
            m_platformService = platformService;

            m_cbSendMessage.Text = _T("Send Message");
            m_cbThisValue.Text = _T("This value");
            m_cbLastError.Text = _T("Last error");
            m_lblData.Text = _T("Data");
            // The dots are kept outside the translation.
            m_btnChoose.Text = _T("Choose") + " ...";
            m_lblMessage.Text = _T("Message");
        }
        public NCheckBox CheckBoxSendMessage
        {
            get
            {
                return m_cbSendMessage;
            }
        }
        public NCheckBox CheckBoxThisValue
        {
            get
            {
                return m_cbThisValue;
            }
        }
        public NCheckBox CheckBoxLastError
        {
            get
            {
                return m_cbLastError;
            }
        }
        /// <summary>
        /// A WinForms TextBox, so that the dialogs' IGNORE registration applies to it.
        /// </summary>
        public TextBox TextBoxData
        {
            get
            {
                return m_tbData;
            }
        }
        public TextBox TextBoxMessage
        {
            get
            {
                return m_tbMessage;
            }
        }
        public NButton ButtonChoose
        {
            get
            {
                return m_btnChoose;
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

        #region Component Designer generated code

        /// <summary>
        /// Columns are 20/55/25 percent and rows 15/15/15/17/30/8, each set summing to 100. Send
        /// Message spans the full width. The two checkboxes start in the middle column, indented
        /// under it. The message box spans the last two columns. At 209 pixels high the message row
        /// gets about 63, and the last row is left empty.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_table = new System.Windows.Forms.TableLayoutPanel();
            this.m_cbSendMessage = new Nevron.UI.WinForm.Controls.NCheckBox();
            this.m_cbThisValue = new Nevron.UI.WinForm.Controls.NCheckBox();
            this.m_cbLastError = new Nevron.UI.WinForm.Controls.NCheckBox();
            this.m_lblData = new System.Windows.Forms.Label();
            this.m_tbData = new System.Windows.Forms.TextBox();
            this.m_btnChoose = new Nevron.UI.WinForm.Controls.NButton();
            this.m_lblMessage = new System.Windows.Forms.Label();
            this.m_tbMessage = new System.Windows.Forms.TextBox();
            this.m_table.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_table
            // 
            this.m_table.ColumnCount = 3;
            this.m_table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.m_table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.m_table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.m_table.Controls.Add(this.m_cbSendMessage, 0, 0);
            this.m_table.Controls.Add(this.m_cbThisValue, 1, 1);
            this.m_table.Controls.Add(this.m_cbLastError, 1, 2);
            this.m_table.Controls.Add(this.m_lblData, 0, 3);
            this.m_table.Controls.Add(this.m_tbData, 1, 3);
            this.m_table.Controls.Add(this.m_btnChoose, 2, 3);
            this.m_table.Controls.Add(this.m_lblMessage, 0, 4);
            this.m_table.Controls.Add(this.m_tbMessage, 1, 4);
            this.m_table.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_table.Location = new System.Drawing.Point(0, 0);
            this.m_table.Name = "m_table";
            this.m_table.RowCount = 6;
            this.m_table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.m_table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.m_table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.m_table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 17F));
            this.m_table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.m_table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.m_table.Size = new System.Drawing.Size(454, 209);
            this.m_table.TabIndex = 0;
            // 
            // m_cbSendMessage
            // 
            this.m_cbSendMessage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_cbSendMessage.AutoSize = true;
            this.m_cbSendMessage.ButtonProperties.BorderOffset = 2;
            this.m_table.SetColumnSpan(this.m_cbSendMessage, 3);
            this.m_cbSendMessage.Location = new System.Drawing.Point(3, 7);
            this.m_cbSendMessage.Name = "m_cbSendMessage";
            this.m_cbSendMessage.Size = new System.Drawing.Size(95, 16);
            this.m_cbSendMessage.TabIndex = 0;
            this.m_cbSendMessage.Text = "Send Message";
            // 
            // m_cbThisValue
            // 
            this.m_cbThisValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_cbThisValue.AutoSize = true;
            this.m_cbThisValue.ButtonProperties.BorderOffset = 2;
            this.m_table.SetColumnSpan(this.m_cbThisValue, 2);
            this.m_cbThisValue.Location = new System.Drawing.Point(93, 38);
            this.m_cbThisValue.Name = "m_cbThisValue";
            this.m_cbThisValue.Size = new System.Drawing.Size(76, 16);
            this.m_cbThisValue.TabIndex = 1;
            this.m_cbThisValue.Text = "This value";
            // 
            // m_cbLastError
            // 
            this.m_cbLastError.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_cbLastError.AutoSize = true;
            this.m_cbLastError.ButtonProperties.BorderOffset = 2;
            this.m_table.SetColumnSpan(this.m_cbLastError, 2);
            this.m_cbLastError.Location = new System.Drawing.Point(93, 69);
            this.m_cbLastError.Name = "m_cbLastError";
            this.m_cbLastError.Size = new System.Drawing.Size(74, 16);
            this.m_cbLastError.TabIndex = 2;
            this.m_cbLastError.Text = "Last error";
            // 
            // m_lblData
            // 
            this.m_lblData.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_lblData.AutoSize = true;
            this.m_lblData.Location = new System.Drawing.Point(57, 102);
            this.m_lblData.Name = "m_lblData";
            this.m_lblData.Size = new System.Drawing.Size(30, 13);
            this.m_lblData.TabIndex = 3;
            this.m_lblData.Text = "Data";
            // 
            // m_tbData
            // 
            this.m_tbData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_tbData.Location = new System.Drawing.Point(93, 98);
            this.m_tbData.Name = "m_tbData";
            this.m_tbData.Size = new System.Drawing.Size(243, 20);
            this.m_tbData.TabIndex = 4;
            // 
            // m_btnChoose
            // 
            this.m_btnChoose.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_btnChoose.Location = new System.Drawing.Point(342, 96);
            this.m_btnChoose.Name = "m_btnChoose";
            this.m_btnChoose.Size = new System.Drawing.Size(90, 23);
            this.m_btnChoose.TabIndex = 5;
            this.m_btnChoose.Text = "Choose ...";
            // 
            // m_lblMessage
            // 
            this.m_lblMessage.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_lblMessage.AutoSize = true;
            this.m_lblMessage.Location = new System.Drawing.Point(37, 147);
            this.m_lblMessage.Name = "m_lblMessage";
            this.m_lblMessage.Size = new System.Drawing.Size(50, 13);
            this.m_lblMessage.TabIndex = 6;
            this.m_lblMessage.Text = "Message";
            // 
            // m_tbMessage
            // 
            this.m_table.SetColumnSpan(this.m_tbMessage, 2);
            this.m_tbMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tbMessage.Location = new System.Drawing.Point(93, 127);
            this.m_tbMessage.Multiline = true;
            this.m_tbMessage.Name = "m_tbMessage";
            this.m_tbMessage.Size = new System.Drawing.Size(358, 56);
            this.m_tbMessage.TabIndex = 7;
            // 
            // cMessageData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_table);
            this.Name = "cMessageData";
            this.Size = new System.Drawing.Size(454, 209);
            this.m_table.ResumeLayout(false);
            this.m_table.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
