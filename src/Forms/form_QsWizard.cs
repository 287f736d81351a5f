using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace UI.Forms
{
    /// <summary>
    /// Wizard for a new system: asks its name and what it holds, and returns the interpreter's
    /// script in Commands: "system NAME", then one "add ITEM" a checked item.
    /// </summary>
    public class form_QsWizard : Nevron.UI.WinForm.Controls.NForm
    {
        // The element kinds the script adds besides library functions.
        private static readonly string[] ElementKinds = { "logic", "loop", "variable" };

        private ShellInterface.IShellService m_shellService;
        private PlatformInterface.IPlatformService m_platformService;

        /// <summary>
        /// lines is a script to start from: its "system" line gives the name and its "add" lines
        /// check their items.
        /// </summary>
        public form_QsWizard(ShellInterface.IShellService shellService, PlatformInterface.IPlatformService platformService, string[] lines, int width = 325)
        {
            InitializeComponent();
            m_shellService = shellService;
            m_platformService = platformService;

            Size = new System.Drawing.Size(width, Size.Height);
            StartPosition = FormStartPosition.CenterScreen;
            Icon = shellService.GetIcon("system");
            Text = _T("New system wizard");
            m_lblName.Text = _T("Name of the new system");
            m_lblItems.Text = _T("Add to the system");
            m_btnOK.Text = "   " + _T("OK");
            m_btnCancel.Text = _T("Cancel");
            Controls.Add(m_btnOK.Button);
            Controls.Add(m_btnCancel.Button);
            AcceptButton = m_btnOK.Button;
            CancelButton = m_btnCancel.Button;
            m_btnCancel.Button.DialogResult = DialogResult.Cancel;
            m_btnOK.Button.DialogResult = DialogResult.OK;

            // A library function is added by the name the Functions tree shows: the last part of
            // its menu path. An element kind the tree also lists is offered once.
            foreach (string name in ElementKinds.Concat(platformService.GetTreeViewMenus().Select(m => m.MenuNames.Split(':').Last()))
                .Distinct(StringComparer.OrdinalIgnoreCase))
            {
                m_clbItems.Items.Add(name);
            }

            m_textbox.Text = platformService.GetNextName("system");
            foreach (string line in lines.Select(l => l.Trim()))
            {
                if (line.StartsWith("system ", StringComparison.OrdinalIgnoreCase))
                {
                    m_textbox.Text = line.Substring(7).Trim();
                }
                else if (line.StartsWith("add ", StringComparison.OrdinalIgnoreCase))
                {
                    string item = line.Substring(4).Trim();
                    for (int i = 0; i < m_clbItems.Items.Count; i++)
                    {
                        if (string.Equals((string)m_clbItems.Items[i], item, StringComparison.OrdinalIgnoreCase))
                            m_clbItems.SetItemChecked(i, true);
                    }
                }
            }

            m_textbox.TextChanged += m_textbox_TextChanged;
            m_textbox_TextChanged(m_textbox, EventArgs.Empty);
            m_textbox.SelectionStart = 0;
            m_textbox.SelectionLength = m_textbox.Text.Length;
            m_textbox.Select();
        }

        private void m_textbox_TextChanged(object sender, EventArgs e)
        {
            // The name is checked as the New System dialog checks it; "" means valid.
            m_lblError.Text = m_platformService.Validate(m_textbox, m_textbox.Text.Trim());
            // The inner button is disabled too, so Enter cannot accept an invalid name.
            m_btnOK.Enabled = m_lblError.Text == "";
            m_btnOK.Button.Enabled = m_btnOK.Enabled;
        }

        /// <summary>
        /// The script for the interpreter: "system NAME", then "add ITEM" for each checked item in
        /// list order.
        /// </summary>
        public string[] Commands
        {
            get
            {
                List<string> commands = new List<string> { "system " + m_textbox.Text.Trim() };
                foreach (object item in m_clbItems.CheckedItems)
                {
                    commands.Add("add " + item);
                }
                return commands.ToArray();
            }
        }

        private string _T(string text)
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
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            m_lblName = new System.Windows.Forms.Label();
            m_textbox = new System.Windows.Forms.TextBox();
            m_lblError = new System.Windows.Forms.Label();
            m_lblItems = new System.Windows.Forms.Label();
            m_clbItems = new System.Windows.Forms.CheckedListBox();
            m_btnOK = new UI.Controls.cButtonRound();
            m_btnCancel = new UI.Controls.cButtonRound();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(m_btnOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(m_btnCancel)).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 4;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            tableLayoutPanel1.Controls.Add(m_lblName, 1, 0);
            tableLayoutPanel1.Controls.Add(m_textbox, 1, 1);
            tableLayoutPanel1.Controls.Add(m_lblError, 1, 2);
            tableLayoutPanel1.Controls.Add(m_lblItems, 1, 3);
            tableLayoutPanel1.Controls.Add(m_clbItems, 1, 4);
            tableLayoutPanel1.Controls.Add(m_btnOK, 1, 5);
            tableLayoutPanel1.Controls.Add(m_btnCancel, 2, 5);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 6;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            tableLayoutPanel1.Size = new System.Drawing.Size(325, 400);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // m_lblName
            // 
            m_lblName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
            m_lblName.AutoSize = true;
            tableLayoutPanel1.SetColumnSpan(m_lblName, 2);
            m_lblName.Name = "m_lblName";
            m_lblName.Text = "Name of the new system";
            // 
            // m_textbox
            // 
            m_textbox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tableLayoutPanel1.SetColumnSpan(m_textbox, 2);
            m_textbox.Name = "m_textbox";
            m_textbox.TabIndex = 0;
            // 
            // m_lblError
            // 
            m_lblError.Anchor = System.Windows.Forms.AnchorStyles.None;
            m_lblError.AutoSize = true;
            tableLayoutPanel1.SetColumnSpan(m_lblError, 2);
            m_lblError.ForeColor = System.Drawing.Color.Red;
            m_lblError.Name = "m_lblError";
            // 
            // m_lblItems
            // 
            m_lblItems.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
            m_lblItems.AutoSize = true;
            tableLayoutPanel1.SetColumnSpan(m_lblItems, 2);
            m_lblItems.Name = "m_lblItems";
            m_lblItems.Text = "Add to the system";
            // 
            // m_clbItems
            // 
            m_clbItems.CheckOnClick = true;
            tableLayoutPanel1.SetColumnSpan(m_clbItems, 2);
            m_clbItems.Dock = System.Windows.Forms.DockStyle.Fill;
            m_clbItems.Name = "m_clbItems";
            m_clbItems.TabIndex = 1;
            // 
            // m_btnOK
            // 
            m_btnOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
            m_btnOK.FillInfo.FillStyle = Nevron.UI.WinForm.Controls.FillStyle.GradientLinear;
            m_btnOK.FillInfo.Gradient2 = System.Drawing.Color.AliceBlue;
            m_btnOK.FillInfo.GradientStyle = Nevron.UI.WinForm.Controls.GradientStyle.BackwardDiagonal;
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
            m_btnCancel.Name = "m_btnCancel";
            m_btnCancel.Size = new System.Drawing.Size(50, 23);
            m_btnCancel.StrokeInfo.Rounding = 2;
            m_btnCancel.TabIndex = 3;
            m_btnCancel.Text = "Cancel";
            // 
            // form_QsWizard
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(325, 400);
            Controls.Add(tableLayoutPanel1);
            Name = "form_QsWizard";
            Text = "form_QsWizard";
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(m_btnOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(m_btnCancel)).EndInit();
            ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label m_lblName;
        private System.Windows.Forms.TextBox m_textbox;
        private System.Windows.Forms.Label m_lblError;
        private System.Windows.Forms.Label m_lblItems;
        private System.Windows.Forms.CheckedListBox m_clbItems;
        private UI.Controls.cButtonRound m_btnOK;
        private UI.Controls.cButtonRound m_btnCancel;
    }
}
