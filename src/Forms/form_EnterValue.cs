using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nevron.UI.WinForm.Controls;
using ShellInterface;
using PlatformInterface;
using UI.Controls;

namespace UI.Forms
{
  public class form_EnterValue : Form
  {
    private IContainer components;
    private TableLayoutPanel tableLayoutPanel1;
    private cButtonRound m_btnCancel;
    private cButtonRound m_btnOK;
    private ComboBox m_comboBox;

    public form_EnterValue(IShellService shellService, IPlatformService platformService, string value, List<string> enums = null, int width = 275)
    {
      InitializeComponent();
      this.Size = new System.Drawing.Size(width, this.Size.Height);
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Icon = shellService.GetIcon("ACCOUNT");
      this.Text = platformService._T( "Enter Value");
      // The cButtonRound controls expose an inner Button. Enter and Esc close through it with the
      // DialogResult set below.
      this.Controls.Add(m_btnOK.Button);
      this.Controls.Add(m_btnCancel.Button);
      this.AcceptButton = m_btnOK.Button;
      this.CancelButton = m_btnCancel.Button;

      m_btnCancel.Button.DialogResult = DialogResult.Cancel;
      m_btnOK.Button.DialogResult = DialogResult.OK;

      if (enums != null)
      {
        m_comboBox.Items.AddRange(enums.ToArray());
        // The guard is needed because setting SelectedIndex to 0 on an empty list throws.
        if (m_comboBox.Items.Count > 0)
        {
          m_comboBox.SelectedIndex = 0;
        }
      }

      // Only a non-empty value replaces the first list entry. It need not be one of the enums.
      if (value != string.Empty)
      {
        Value = value;
      }
    }

    public string Value
    {
      set
      {
        m_comboBox.Text = value;
        Text = value;
      }

      get
      {
        // Returns the typed text, which need not match any list entry.
        return m_comboBox.Text;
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
      this.tableLayoutPanel1 = new TableLayoutPanel();
      this.m_btnOK = new cButtonRound();
      this.m_btnCancel = new cButtonRound();
      this.m_comboBox = new ComboBox();
      this.tableLayoutPanel1.SuspendLayout();
      ((ISupportInitialize)(this.m_btnOK)).BeginInit();
      ((ISupportInitialize)(this.m_btnCancel)).BeginInit();
      this.SuspendLayout();
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.ColumnCount = 4;
      this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5.555555F));
      this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 44.44444F));
      this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 44.44444F));
      this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5.555555F));
      this.tableLayoutPanel1.Controls.Add(this.m_btnOK, 1, 1);
      this.tableLayoutPanel1.Controls.Add(this.m_btnCancel, 2, 1);
      this.tableLayoutPanel1.Controls.Add(this.m_comboBox, 1, 0);
      this.tableLayoutPanel1.Dock = DockStyle.Fill;
      this.tableLayoutPanel1.Location = new Point(0, 0);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 2;
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 71.94244F));
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 28.05755F));
      this.tableLayoutPanel1.Size = new Size(250, 139);
      this.tableLayoutPanel1.TabIndex = 0;
      // 
      // m_btnOK
      // 
      this.m_btnOK.Anchor = AnchorStyles.Right;
      this.m_btnOK.FillInfo.FillStyle = FillStyle.Gradient;
      this.m_btnOK.FillInfo.Gradient2 = Color.AliceBlue;
      this.m_btnOK.FillInfo.GradientStyle = GradientStyle.Vertical;
      this.m_btnOK.Location = new Point(71, 108);
      this.m_btnOK.Name = "m_btnOK";
      this.m_btnOK.Size = new Size(50, 23);
      this.m_btnOK.StrokeInfo.Rounding = 2;
      this.m_btnOK.TabIndex = 2;
      this.m_btnOK.Text = "   OK";
      // 
      // m_btnCancel
      // 
      this.m_btnCancel.Anchor = AnchorStyles.Left;
      this.m_btnCancel.FillInfo.FillStyle = FillStyle.Gradient;
      this.m_btnCancel.FillInfo.Gradient2 = Color.AliceBlue;
      this.m_btnCancel.FillInfo.GradientStyle = GradientStyle.Vertical;
      this.m_btnCancel.Location = new Point(127, 108);
      this.m_btnCancel.Name = "m_btnCancel";
      this.m_btnCancel.Size = new Size(50, 23);
      this.m_btnCancel.StrokeInfo.Rounding = 2;
      this.m_btnCancel.TabIndex = 1;
      this.m_btnCancel.Text = "Cancel";
      // 
      // m_comboBox
      // 
      this.m_comboBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
      this.tableLayoutPanel1.SetColumnSpan(this.m_comboBox, 2);
      this.m_comboBox.FormattingEnabled = true;
      this.m_comboBox.Location = new Point(16, 39);
      this.m_comboBox.Name = "m_comboBox";
      this.m_comboBox.Size = new Size(216, 21);
      this.m_comboBox.TabIndex = 3;
      // 
      // form_EnterValue
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(250, 139);
      this.Controls.Add(this.tableLayoutPanel1);
      this.Name = "form_EnterValue";
      this.Text = "form_link";
      this.tableLayoutPanel1.ResumeLayout(false);
      ((ISupportInitialize)(this.m_btnOK)).EndInit();
      ((ISupportInitialize)(this.m_btnCancel)).EndInit();
      this.ResumeLayout(false);
    }
  }
}
