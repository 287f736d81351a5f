using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using UI.Controls;
using Nevron.UI.WinForm.Controls;
using ShellInterface;
using PlatformInterface;

namespace UI.Forms
{
  /// <summary>
  /// Dialog for choosing a shift value. The text box and the cShiftSelect control start from the
  /// same parsed number.
  /// </summary>
  public class form_ShiftSelect : NForm
  {
    private IShellService m_shellService;
    private IPlatformService m_platformService;
    private UI.Controls.cShiftSelect m_cShiftSelect;
    private IContainer components;
    private TableLayoutPanel tableLayoutPanel1;
    private NButton m_btnOK;
    private NButton m_btnCancel;
    private NTextBox m_tbValue;

    public form_ShiftSelect( IShellService shellService, IPlatformService platformService, string value )
    {
      InitializeComponent();
      m_shellService = shellService;
      m_platformService = platformService;
      m_btnOK.Text = m_platformService._T("OK");
      m_btnCancel.Text = m_platformService._T( "Cancel");
      // A blank or unparsable value falls back to 0. Convert.ToInt32 throws on "abc" or
      // "3000000000"; that is logged, not rethrown.
      int shift = 0;
      try {
        if (!string.IsNullOrWhiteSpace(value))
        {
          shift = Convert.ToInt32(value);
        }
      }
      catch(Exception ex)
      {
        m_shellService.Log(ex);
      }
      // The text box shows the normalised number, so " 7 " becomes "7" and "x" becomes "0".
      ShiftValue = shift.ToString();
      m_cShiftSelect = new UI.Controls.cShiftSelect( this, 25, shift );

      StartPosition = FormStartPosition.CenterScreen;
      Text = m_platformService._T("Select Bar");
      Icon = m_shellService.GetIcon("platform");

      // Row 0 spans both columns, above the text box in row 1 and the buttons in row 2.
      tableLayoutPanel1.Controls.Add( m_cShiftSelect, 0, 0 );
      m_cShiftSelect.Dock = DockStyle.Fill;
      tableLayoutPanel1.SetColumnSpan(m_cShiftSelect, 2);
      m_btnOK.DialogResult = DialogResult.OK;
      m_btnCancel.DialogResult = DialogResult.Cancel;
      AcceptButton = m_btnOK;
      CancelButton = m_btnCancel;
    }

    /// <summary>
    /// The value of the shift
    /// </summary>
    public string ShiftValue 
    {
      get
      {
        // The trimmed text may still be non-numeric, so callers must parse it.
        return m_tbValue.Text.Trim();
      }
      set
      {
        m_tbValue.Text = value;
      }
    }

    public IShellService ShellService
    {
      get
      {
        return m_shellService;
      }
    }

    public IPlatformService PlatformService
    {
      get
      {
        return m_platformService;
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
      this.m_btnOK = new NButton();
      this.m_btnCancel = new NButton();
      this.m_tbValue = new NTextBox();
      this.tableLayoutPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.ColumnCount = 2;
      this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
      this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
      this.tableLayoutPanel1.Controls.Add(this.m_btnOK, 0, 2);
      this.tableLayoutPanel1.Controls.Add(this.m_btnCancel, 1, 2);
      this.tableLayoutPanel1.Controls.Add(this.m_tbValue, 0, 1);
      this.tableLayoutPanel1.Dock = DockStyle.Fill;
      this.tableLayoutPanel1.Location = new Point(0, 0);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 3;
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 60F));
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
      this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
      this.tableLayoutPanel1.Size = new Size(447, 126);
      this.tableLayoutPanel1.TabIndex = 0;
      // 
      // m_btnOK
      // 
      this.m_btnOK.Anchor = AnchorStyles.Right;
      this.m_btnOK.Location = new Point(145, 103);
      this.m_btnOK.Name = "m_btnOK";
      this.m_btnOK.Size = new Size(75, 19);
      this.m_btnOK.TabIndex = 0;
      this.m_btnOK.Text = "OK";
      this.m_btnOK.UseVisualStyleBackColor = false;
      // 
      // m_btnCancel
      // 
      this.m_btnCancel.Anchor = AnchorStyles.Left;
      this.m_btnCancel.Location = new Point(226, 103);
      this.m_btnCancel.Name = "m_btnCancel";
      this.m_btnCancel.Size = new Size(75, 19);
      this.m_btnCancel.TabIndex = 1;
      this.m_btnCancel.Text = "Cancel";
      this.m_btnCancel.UseVisualStyleBackColor = false;
      // 
      // m_tbValue
      // 
      this.m_tbValue.Anchor = AnchorStyles.None;
      this.tableLayoutPanel1.SetColumnSpan(this.m_tbValue, 2);
      this.m_tbValue.Location = new Point(198, 78);
      this.m_tbValue.Name = "m_tbValue";
      this.m_tbValue.Size = new Size(50, 18);
      this.m_tbValue.TabIndex = 2;
      this.m_tbValue.Text = "0";
      // 
      // form_ShiftSelect
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(447, 126);
      this.Controls.Add(this.tableLayoutPanel1);
      this.Name = "form_ShiftSelect";
      this.Text = "form_ShiftSelect";
      this.tableLayoutPanel1.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
