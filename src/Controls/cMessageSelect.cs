using System;
using System.Windows.Forms;
using UxDto;
using PlatformInterface;
using ShellInterface;
using Nevron.UI.WinForm.Controls;

namespace UI.Controls
{
  public class cMessageSelect : UserControl
  {
    private IShellService m_shellService;

    private IPlatformService m_platformService;
    float m_emailRowHeight;
    private System.ComponentModel.IContainer components;
    private NRadioButton m_rbClear;
    private NCheckBox m_cbJournal;
    private NCheckBox m_cbAlert;
    private NCheckBox m_cbEmail;
    private NCheckBox m_cbChart;
    private NRadioButton m_rbAdd;
    private NCheckBox m_cbSound;
    private NComboBox m_cbSoundFile;
    private System.Windows.Forms.Label label1;
    public TableLayoutPanel TableLayout;
    public NNumericUpDown NumericUpDown;
    public NCheckBox CheckBoxScreenShot;
    private System.Windows.Forms.Label label2;
    private NCheckBox m_cbNotify;
    private NNumericUpDown m_nupNotify;
    private System.Windows.Forms.Label m_lblMaxTimes;
    private string _T(string text)
    {
      return m_platformService._T(text);
    }
    public cMessageSelect(IShellService shellService, IPlatformService platformService)
    {
      this.InitializeComponent();
      m_shellService = shellService;
      m_platformService = platformService;

      m_cbAlert.Text = _T("Show Alert");
      m_cbJournal.Text = _T("Write to Journal");
      m_rbClear.Text = _T(" Clear other chart messages");
      m_rbAdd.Text = _T(" Add to other chart messages");
      m_cbSound.Text = _T("Play Sound");
      m_cbChart.Text = _T("Write on Chart");
      m_cbEmail.Text = _T("Send Email");
      label1.Text = _T("Max times to send");
      label2.Text = _T("Attach screenshot");
      m_cbNotify.Text = _T("Send Notification");
      m_lblMaxTimes.Text = _T("Max times to send");

      // Must run before HideEmail, which sets this row to 0. Reading it afterwards would store 0,
      // and ShowEmail could then never bring the email rows back. The one saved height serves both
      // rows 5 and 6.
      m_emailRowHeight = TableLayout.RowStyles[5].Height;
      RadioAdd.Visible = false;
      RadioClear.Visible = false;
      m_cbSoundFile.Visible = false;
      HideEmail();
      // Options for unticked methods start hidden, and InitUI syncs them later.
      ShowNotify = false;
      m_cbChart.Click += m_cbChart_Click;
      m_cbSound.Click += m_cbSound_Click;
      m_cbNotify.Click += m_cbNotify_Click;
      m_cbEmail.Click += m_cbEmail_Click;
    }
    public void InitUI()
    {
      // The handlers only read Checked and never use sender or e. Call this after setting the
      // checkboxes from code so the dependent options match them without a click.
      m_cbChart_Click(null, null);
      m_cbSound_Click(null, null);
      m_cbNotify_Click(null, null);
      m_cbEmail_Click(null, null);

    }
    private void m_cbEmail_Click(object sender, EventArgs e)
    {
      ToggleEmailRow();
    }

    private void m_cbNotify_Click(object sender, EventArgs e)
    {
      ShowNotify = m_cbNotify.Checked;
    }

    private void m_cbSound_Click(object sender, EventArgs e)
    {
      m_cbSoundFile.Visible = m_cbSound.Checked;
    }

    private void m_cbChart_Click(object sender, EventArgs e)
    {
      if (m_cbChart.Checked)
      {
        RadioAdd.Visible = true;
        RadioClear.Visible = true;
        // When the chart options appear with neither radio button set, Add becomes the default.
        // One chart mode is therefore always chosen while they are visible.
        if (!RadioAdd.Checked && !RadioClear.Checked)
        {
          RadioAdd.Checked = true;
        }
      }
      else
      {
        RadioAdd.Visible = false;
        RadioClear.Visible = false;
      }
    }

    public bool ShowSoundFiles
    {
      set
      {
        m_cbSoundFile.Visible = value;
      }
    }
    public NComboBox SoundFiles
    {
      get
      {
        return m_cbSoundFile;
      }
    }
    public NCheckBox CheckBoxSound
    {
      get
      {
        return m_cbSound;
      }
    }
    public NCheckBox CheckBoxAlert
    {
      get
      {
        return m_cbAlert;
      }
    }
    public NCheckBox CheckBoxJournal
    {
      get
      {
        return m_cbJournal;
      }
    }
    public NCheckBox CheckBoxEmail
    {
      get
      {
        return m_cbEmail;
      }
    }

    public NCheckBox CheckBoxChart
    {
      get
      {
        return m_cbChart;
      }
    }
    public NRadioButton RadioAdd
    {
      get
      {
        return m_rbAdd;
      }
    }
    public NRadioButton RadioClear
    {
      get
      {
        return m_rbClear;
      }
    }
    public NCheckBox CheckBoxNotify
    {
      get
      {
        return m_cbNotify;
      }
    }
    /// <summary>
    /// As with email, the notification send limit starts at 1 and cannot go below it.
    /// </summary>
    public NNumericUpDown SendCountNotification
    {
      get
      {
        return m_nupNotify;
      }
    }
    /// <summary>
    /// The designer sets Minimum and Value to 1, so the email send limit is never below 1.
    /// </summary>
    public NNumericUpDown SendCountEmail
    {
      get
      {
        return NumericUpDown;
      }
    }
    public void ShowEmail()
    {
      // Rows 5 and 6 hold the email send limit and the screenshot option. Setting their percent
      // height to 0 collapses them, and the rest of the table takes up the space.
      TableLayout.RowStyles[5].Height = m_emailRowHeight;
      TableLayout.RowStyles[6].Height = m_emailRowHeight;
      NumericUpDown.Visible = true;
      CheckBoxScreenShot.Visible = true;
    }

    public void HideEmail()
    {
      TableLayout.RowStyles[5].Height = 0;
      TableLayout.RowStyles[6].Height = 0;
      NumericUpDown.Visible = false;
      CheckBoxScreenShot.Visible = false;
    }

    public void ToggleEmailRow()
    {
      if (m_cbEmail.Checked)
        ShowEmail();
      else
        HideEmail();
    }

    public bool ShowNotify
    {
      set
      {
        // Only the send limit and its label are toggled. The Send Notification checkbox itself
        // always stays visible.
        m_nupNotify.Visible = value;
        m_lblMaxTimes.Visible = value;
      }
    }
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
    /// This method is required for Windows Forms designer support.
    /// Do not change the method contents inside the source code editor. The Forms designer might
    /// not be able to load this method if it was changed manually.
    /// </summary>
    private void InitializeComponent()
    {
      this.TableLayout = new System.Windows.Forms.TableLayoutPanel();
      this.m_cbAlert = new Nevron.UI.WinForm.Controls.NCheckBox();
      this.m_cbJournal = new Nevron.UI.WinForm.Controls.NCheckBox();
      this.m_rbClear = new Nevron.UI.WinForm.Controls.NRadioButton();
      this.m_rbAdd = new Nevron.UI.WinForm.Controls.NRadioButton();
      this.m_cbSound = new Nevron.UI.WinForm.Controls.NCheckBox();
      this.m_cbSoundFile = new Nevron.UI.WinForm.Controls.NComboBox();
      this.m_cbChart = new Nevron.UI.WinForm.Controls.NCheckBox();
      this.m_cbEmail = new Nevron.UI.WinForm.Controls.NCheckBox();
      this.NumericUpDown = new Nevron.UI.WinForm.Controls.NNumericUpDown();
      this.label1 = new System.Windows.Forms.Label();
      this.CheckBoxScreenShot = new Nevron.UI.WinForm.Controls.NCheckBox();
      this.label2 = new System.Windows.Forms.Label();
      this.m_cbNotify = new Nevron.UI.WinForm.Controls.NCheckBox();
      this.m_nupNotify = new Nevron.UI.WinForm.Controls.NNumericUpDown();
      this.m_lblMaxTimes = new System.Windows.Forms.Label();
      this.TableLayout.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_nupNotify)).BeginInit();
      this.SuspendLayout();
      // 
      // TableLayout
      // 
      this.TableLayout.ColumnCount = 3;
      this.TableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 2.979704F));
      this.TableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 57.33018F));
      this.TableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 39.69012F));
      this.TableLayout.Controls.Add(this.m_cbAlert, 0, 2);
      this.TableLayout.Controls.Add(this.m_cbJournal, 0, 1);
      this.TableLayout.Controls.Add(this.m_rbClear, 1, 9);
      this.TableLayout.Controls.Add(this.m_rbAdd, 1, 8);
      this.TableLayout.Controls.Add(this.m_cbSound, 0, 3);
      this.TableLayout.Controls.Add(this.m_cbSoundFile, 2, 3);
      this.TableLayout.Controls.Add(this.m_cbChart, 0, 7);
      this.TableLayout.Controls.Add(this.m_cbEmail, 0, 4);
      this.TableLayout.Controls.Add(this.NumericUpDown, 2, 5);
      this.TableLayout.Controls.Add(this.label1, 1, 5);
      this.TableLayout.Controls.Add(this.CheckBoxScreenShot, 2, 6);
      this.TableLayout.Controls.Add(this.label2, 1, 6);
      this.TableLayout.Controls.Add(this.m_cbNotify, 1, 10);
      this.TableLayout.Controls.Add(this.m_nupNotify, 2, 11);
      this.TableLayout.Controls.Add(this.m_lblMaxTimes, 1, 11);
      this.TableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
      this.TableLayout.Location = new System.Drawing.Point(0, 0);
      this.TableLayout.Name = "TableLayout";
      this.TableLayout.RowCount = 13;
      this.TableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0.5F));
      this.TableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9F));
      this.TableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9F));
      this.TableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9F));
      this.TableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9F));
      this.TableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9F));
      this.TableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9F));
      this.TableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9F));
      this.TableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9F));
      this.TableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9F));
      this.TableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9F));
      this.TableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9F));
      this.TableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0.5F));
      this.TableLayout.Size = new System.Drawing.Size(226, 249);
      this.TableLayout.TabIndex = 0;
      // 
      // m_cbAlert
      // 
      this.m_cbAlert.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.m_cbAlert.AutoSize = true;
      this.m_cbAlert.ButtonProperties.BorderOffset = 2;
      this.TableLayout.SetColumnSpan(this.m_cbAlert, 2);
      this.m_cbAlert.Location = new System.Drawing.Point(3, 26);
      this.m_cbAlert.Name = "m_cbAlert";
      this.m_cbAlert.Size = new System.Drawing.Size(77, 16);
      this.m_cbAlert.TabIndex = 2;
      this.m_cbAlert.Text = "Show Alert";
      // 
      // m_cbJournal
      // 
      this.m_cbJournal.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.m_cbJournal.AutoSize = true;
      this.m_cbJournal.ButtonProperties.BorderOffset = 2;
      this.TableLayout.SetColumnSpan(this.m_cbJournal, 3);
      this.m_cbJournal.Location = new System.Drawing.Point(3, 4);
      this.m_cbJournal.Name = "m_cbJournal";
      this.m_cbJournal.Size = new System.Drawing.Size(100, 16);
      this.m_cbJournal.TabIndex = 0;
      this.m_cbJournal.Text = "Write to Journal";
      // 
      // m_rbClear
      // 
      this.m_rbClear.AutoSize = true;
      this.m_rbClear.ButtonProperties.BorderOffset = 2;
      this.TableLayout.SetColumnSpan(this.m_rbClear, 2);
      this.m_rbClear.Location = new System.Drawing.Point(9, 180);
      this.m_rbClear.Name = "m_rbClear";
      this.m_rbClear.Size = new System.Drawing.Size(156, 16);
      this.m_rbClear.TabIndex = 5;
      this.m_rbClear.Text = " Clear other chart messages";
      // 
      // m_rbAdd
      // 
      this.m_rbAdd.AutoSize = true;
      this.m_rbAdd.ButtonProperties.BorderOffset = 2;
      this.TableLayout.SetColumnSpan(this.m_rbAdd, 2);
      this.m_rbAdd.Location = new System.Drawing.Point(9, 158);
      this.m_rbAdd.Name = "m_rbAdd";
      this.m_rbAdd.Size = new System.Drawing.Size(163, 16);
      this.m_rbAdd.TabIndex = 4;
      this.m_rbAdd.Text = " Add to other chart messages";
      // 
      // m_cbSound
      // 
      this.m_cbSound.AutoSize = true;
      this.m_cbSound.ButtonProperties.BorderOffset = 2;
      this.TableLayout.SetColumnSpan(this.m_cbSound, 2);
      this.m_cbSound.Location = new System.Drawing.Point(3, 48);
      this.m_cbSound.Name = "m_cbSound";
      this.m_cbSound.Size = new System.Drawing.Size(80, 16);
      this.m_cbSound.TabIndex = 6;
      this.m_cbSound.Text = "Play Sound";
      // 
      // m_cbSoundFile
      // 
      this.m_cbSoundFile.ListProperties.ColumnOnLeft = false;
      this.m_cbSoundFile.Location = new System.Drawing.Point(138, 48);
      this.m_cbSoundFile.Name = "m_cbSoundFile";
      this.m_cbSoundFile.Size = new System.Drawing.Size(85, 16);
      this.m_cbSoundFile.TabIndex = 7;
      this.m_cbSoundFile.Text = "nComboBox1";
      // 
      // m_cbChart
      // 
      this.m_cbChart.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.m_cbChart.AutoSize = true;
      this.m_cbChart.ButtonProperties.BorderOffset = 2;
      this.TableLayout.SetColumnSpan(this.m_cbChart, 2);
      this.m_cbChart.Location = new System.Drawing.Point(3, 136);
      this.m_cbChart.Name = "m_cbChart";
      this.m_cbChart.Size = new System.Drawing.Size(94, 16);
      this.m_cbChart.TabIndex = 1;
      this.m_cbChart.Text = "Write on Chart";
      // 
      // m_cbEmail
      // 
      this.m_cbEmail.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.m_cbEmail.AutoSize = true;
      this.m_cbEmail.ButtonProperties.BorderOffset = 2;
      this.TableLayout.SetColumnSpan(this.m_cbEmail, 2);
      this.m_cbEmail.Location = new System.Drawing.Point(3, 70);
      this.m_cbEmail.Name = "m_cbEmail";
      this.m_cbEmail.Size = new System.Drawing.Size(79, 16);
      this.m_cbEmail.TabIndex = 3;
      this.m_cbEmail.Text = "Send Email";
      // 
      // NumericUpDown
      // 
      this.NumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.NumericUpDown.CustomText = " ";
      this.NumericUpDown.Location = new System.Drawing.Point(138, 92);
      this.NumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.NumericUpDown.Name = "NumericUpDown";
      this.NumericUpDown.Size = new System.Drawing.Size(85, 20);
      this.NumericUpDown.TabIndex = 8;
      this.NumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.NumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      // 
      // label1
      // 
      this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(40, 93);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(92, 13);
      this.label1.TabIndex = 10;
      this.label1.Text = "Max times to send";
      // 
      // CheckBoxScreenShot
      // 
      this.CheckBoxScreenShot.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.CheckBoxScreenShot.AutoSize = true;
      this.CheckBoxScreenShot.ButtonProperties.BorderOffset = 2;
      this.CheckBoxScreenShot.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.CheckBoxScreenShot.Location = new System.Drawing.Point(138, 115);
      this.CheckBoxScreenShot.Name = "CheckBoxScreenShot";
      this.CheckBoxScreenShot.Size = new System.Drawing.Size(15, 14);
      this.CheckBoxScreenShot.TabIndex = 9;
      // 
      // label2
      // 
      this.label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(39, 115);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(93, 13);
      this.label2.TabIndex = 11;
      this.label2.Text = "Attach screenshot";
      // 
      // m_cbNotify
      // 
      this.m_cbNotify.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.m_cbNotify.AutoSize = true;
      this.m_cbNotify.ButtonProperties.BorderOffset = 2;
      this.m_cbNotify.Location = new System.Drawing.Point(9, 202);
      this.m_cbNotify.Name = "m_cbNotify";
      this.m_cbNotify.Size = new System.Drawing.Size(107, 16);
      this.m_cbNotify.TabIndex = 12;
      this.m_cbNotify.Text = "Send Notification";
      // 
      // m_nupNotify
      // 
      this.m_nupNotify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.m_nupNotify.Location = new System.Drawing.Point(138, 224);
      this.m_nupNotify.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.m_nupNotify.Name = "m_nupNotify";
      this.m_nupNotify.Size = new System.Drawing.Size(85, 20);
      this.m_nupNotify.TabIndex = 13;
      this.m_nupNotify.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      // 
      // m_lblMaxTimes
      // 
      this.m_lblMaxTimes.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.m_lblMaxTimes.AutoSize = true;
      this.m_lblMaxTimes.Location = new System.Drawing.Point(40, 225);
      this.m_lblMaxTimes.Name = "m_lblMaxTimes";
      this.m_lblMaxTimes.Size = new System.Drawing.Size(92, 13);
      this.m_lblMaxTimes.TabIndex = 14;
      this.m_lblMaxTimes.Text = "Max times to send";
      // 
      // cMessageSelect
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.TableLayout);
      this.Name = "cMessageSelect";
      this.Size = new System.Drawing.Size(226, 249);
      this.TableLayout.ResumeLayout(false);
      this.TableLayout.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_nupNotify)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion
  }
}
