using System;
using System.Collections.Generic;
using System.ComponentModel;
using UxDto;
using ExtensionInterfaces;
using ShellInterface;
using PlatformInterface;
using Nevron.UI.WinForm.Docking;
using System.Windows.Forms;
using UI.Controls;
using System.Drawing;
using Nevron.UI.WinForm.Controls;

namespace UI.Forms
{
  /// <summary>
  /// Base for docked manager windows. It tracks changed controls, marks the title with "*" and
  /// enables OK only when data is both changed and valid.
  /// </summary>
  public class form_ManagerBase : form_ChangeEventBase, IManagerConfigurationInterface
  {
    private bool m_details;
    private bool m_dirty;
    private cDetailView m_detailview;
    private cHelpView m_helpview;
    private uxDtoManager m_manager;
    private uxDtoFunction m_system;
    private IShellService m_shellService;
    private IPlatformService m_platformService;
    private IContainer components;
    protected cButtonsSave m_cButtons;
    protected NDockManager m_DockManager;
    protected NDockingPanel m_dpBottom;
    private List<Control> m_dirtyList = new List<Control>();


    public form_ManagerBase(IShellService shellService, IPlatformService platformService, uxDtoFunction system, uxDtoManager manager)
      :
      base(shellService, platformService)
    {
      m_shellService = shellService;
      m_platformService = platformService;
      // The services must be set first, because InitializeComponent passes them to the
      // cButtonsSave constructor; otherwise it would receive null.
      InitializeComponent();
      Size = new Size(Size.Width, 500);
      m_manager = manager;
      m_system = system;
      StartPosition = FormStartPosition.CenterScreen;
      var images = ShellService.Get("manager");
      m_DockManager.DocumentStyle.ImageList = images;
      m_DockManager.DocumentManager.DocumentClosing += new DocumentCancelEventHandler(DocumentManager_DocumentClosing);
      Text = _T("Manager ") + m_manager.ManagerTypeType.ToString();
      // The "manager" image list needs at least one entry, and its first entry must be a Bitmap
      // for this cast.
      Icon = System.Drawing.Icon.FromHandle(((Bitmap)images.Images[0]).GetHicon());

      // button panel
      m_dpBottom.Controls.Add(m_cButtons);
      m_dpBottom.SizeInfo.PrefferedSize = new Size(m_dpBottom.SizeInfo.PrefferedSize.Width, 130);
      m_cButtons.HighLightOk = true;
      Controls.Add(m_cButtons.ButtonCancel);
      CancelButton = m_cButtons.ButtonCancel;
      CancelButton.DialogResult = DialogResult.Cancel;
      m_cButtons.ButtonDetails.Click += new EventHandler(ButtonDetails_Click);
      m_cButtons.ButtonHelp.Click += new EventHandler(ButtonHelp_Click);
      m_details = false;
      m_detailview = new cDetailView();
      m_detailview.Dock = System.Windows.Forms.DockStyle.Bottom;
      m_helpview = new cHelpView();
      m_helpview.Dock = System.Windows.Forms.DockStyle.Right;
      DoubleBuffered = true;

      m_cButtons.ShowValueEntry = false;
      m_cButtons.ButtonOk.Click += ButtonOk_Click;
      // AcceptButton is set only while the Value box has focus, so Enter triggers OK there and
      // reaches the focused control elsewhere.
      m_cButtons.Value.Enter += new EventHandler(Value_Enter);
      m_cButtons.Value.Leave += new EventHandler(Value_Leave);
      m_cButtons.Value.ReadOnly = true;
      m_cButtons.OkEnableState = eOkEnableState.etrue;

    }

    public uxDtoFunction SystemData 
    { 
      get 
      {
        return m_system;
      }
      set 
      {
        m_system = value;
      }
    }
    public uxDtoManager ManagerData
    {
      get
      {
        return m_manager;
      }
      set
      {
        m_manager = value;
      }
    }
    protected string _T( string text )
    {
      return PlatformService._T( text );
    }
    protected string ErrorMessage
    {
      get
      {
        return m_cButtons.ErrorMessage;
      }
      set
      {
        m_cButtons.ErrorMessage = value;
      }
    }
    protected void DocumentManager_DocumentClosing( object sender, DocumentCancelEventArgs e)
    {
      // Every DocumentClosing is cancelled, so hosted pages stay open for the life of the form.
      e.Cancel = true;
    }
    private void ButtonOk_Click( object sender, EventArgs e)
    {
      DialogResult = DialogResult.OK;
    }
    private void Value_Enter( object sender, EventArgs e )
    {
      AcceptButton = m_cButtons.ButtonOk;
      AcceptButton.DialogResult = DialogResult.OK;
    }
    private void Value_Leave(object sender, EventArgs e)
    {
      AcceptButton = null;
    }
    private void ButtonHelp_Click(object sender, EventArgs e)
    {
      // The help topic is "manager-" plus the type, or empty when there is no manager.
      ShellService.ShowHelp( m_manager != null ? "manager-" + m_manager.ManagerTypeType : "" );
    }
    private void ButtonDetails_Click(object sender, EventArgs e)
    {
      // m_details keeps both branches in step, so hiding shrinks the form by exactly the height
      // that showing added.
      if (!m_details)
      {
        m_details = true;
        m_cButtons.LessDetails();
        this.SuspendLayout();
        Size = new Size(Size.Width, Size.Height + m_detailview.Size.Height);
        Controls.Add(m_detailview);
        this.ResumeLayout(true);
      }
      else
      {
        m_details = false;
        m_cButtons.MoreDetails();
        this.SuspendLayout();
        Size = new Size(Size.Width, Size.Height - m_detailview.Size.Height);
        Controls.Remove(m_detailview);
        this.ResumeLayout(true);
      }
    }
    public void ShowDetailText(string text)
    {
      m_detailview.DetailText = text;
    }
    public void ShowHelp(string topic)
    {
      // do nothing for now
    }

    /// <summary>
    /// test a valid state of the data on the form
    /// </summary>
    private bool Valid
    {
      get
      {
        // Valid when ErrorMessage is null, empty or whitespace.
        return string.IsNullOrWhiteSpace( ErrorMessage ) ? true :false;
      }
    }
    /// <summary>
    /// Indicates something has changed on the form
    /// dirty is for the OK button to be enabled
    /// * is for the form title to indicate  a change
    /// allowing for the form to be closed without saving
    /// </summary>
    public virtual bool Dirty
    {
      get
      {
        return m_dirty;
      }
      set
      {
        // Valid is read only at this moment. A later ErrorMessage change does not update the OK
        // state until Dirty is set again.
        m_dirty = value;
        if (value)
        {
          // enable the buttons 
          if (!this.Text.EndsWith("*"))
          {
            this.Text = this.Text + "*";
          }
          if ( Valid )
          {
            m_cButtons.OkEnableState = eOkEnableState.etrue;
          }
          else
          {
            m_cButtons.OkEnableState = eOkEnableState.efalseInvalid;
          }
        }
        else
        {
          // This strips every asterisk, including any that belongs to the title text itself.
          this.Text = this.Text.Replace("*", "");
          m_cButtons.OkEnableState = eOkEnableState.efalse;
        }
      }
    }

    protected void UpdateForm(string ename)
    {
      // With Dirty set, "Input" becomes "Input*".
      if (Dirty)
      {
        ename += "*";
      }
      else 
      {
        ename = ename.Replace("*", "");
      }
      this.Text = ename;
    }

    protected override void ShowError(string message)
    {
      ErrorMessage = message;
    }
    protected override void HandleError(Control control, string text, string error)
    {
      // do not need an error indicated on the form.  
    }
    protected override void EchoChange(Control control, bool changed)
    {
      if (changed)
      {
        // Each control is listed once. After two controls change and one reverts, the count is 1
        // and the form stays dirty.
        if (!m_dirtyList.Contains(control)) m_dirtyList.Add(control);
      }
      else
      {
        if (m_dirtyList.Contains(control)) m_dirtyList.Remove(control);
      }
      Dirty = m_dirtyList.Count == 0 ? false : true;
      // This overwrites the title the Dirty setter just marked, rebuilding it from the name text.
      UpdateForm(m_cButtons.TextValue);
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
      this.components = new Container();
      NDockingPanelHost nDockZone1 = new NDockingPanelHost();
      this.m_DockManager = new NDockManager(this.components);
      this.m_cButtons = new cButtonsSave(m_shellService, m_platformService);
      this.m_dpBottom = new NDockingPanel();
      ((ISupportInitialize)(this.m_DockManager)).BeginInit();
      this.SuspendLayout();
      // 
      // m_DockManager
      // 
      this.m_DockManager.Form = this;
      this.m_DockManager.RootContainerZIndex = 0;
      this.m_DockManager.RootContainer.RootZone.AddChild(nDockZone1);
      this.m_DockManager.RootContainer.RootZone.Orientation = Orientation.Vertical;
      // 
      // nDockZone1
      // 
      nDockZone1.AddChild(this.m_dpBottom);
      nDockZone1.Name = "nDockZone1";
      nDockZone1.Orientation = Orientation.Horizontal;
      nDockZone1.Index = 1;
      nDockZone1.SizeInfo.SizeLogic = SizeLogic.Absolute;
      nDockZone1.SizeInfo.PrefferedSize = new Size(650, 150);
      // 
      // m_cButtons
      // 
      this.m_cButtons.BackColor = SystemColors.ControlLight;
      this.m_cButtons.Dock = DockStyle.Fill;
      this.m_cButtons.LastValue = "";
      this.m_cButtons.Location = new Point(0, 0);
      this.m_cButtons.Name = "m_cButtons";
      this.m_cButtons.NameText = "Name:";
      this.m_cButtons.Size = new Size(657, 173);
      this.m_cButtons.TabIndex = 0;
      this.m_cButtons.TextValue = "";
      // 
      // m_dpBottom
      // 
      this.m_dpBottom.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.m_dpBottom.CaptionVisibility = CaptionVisibility.Hidden;
      this.m_dpBottom.Location = new Point(1, 1);
      this.m_dpBottom.Name = "m_dpBottom";
      this.m_dpBottom.Size = new Size(718, 144);
      this.m_dpBottom.SizeInfo.PrefferedSize = new Size(650, 150);
      this.m_dpBottom.SizeInfo.SizeLogic = SizeLogic.Absolute;
      this.m_dpBottom.TabIndex = 1;
      this.m_dpBottom.Text = "Docking Panel";
      // 
      // form_ManagerBase
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(720, 447);
      this.Name = "form_ConfigureBase";
      this.Text = "form_Standard";
      ((ISupportInitialize)(this.m_DockManager)).EndInit();
      this.ResumeLayout(false);
    }

    DialogResult IManagerConfigurationInterface.ShowDialog()
    {
      return ShowDialog();
    }

    void IManagerConfigurationInterface.Show()
    {
      base.Show();
    }
  }
  public class form_ManagerInput : form_ManagerBase
  {
    private IContainer components;

    public form_ManagerInput(IShellService shellService, IPlatformService platformService, uxDtoFunction system, uxDtoManager manager, List<uxDtoVariable> inputs)
      :
      base(shellService, platformService, system, manager )
    {
      InitializeComponent();
      Text = _T("Input Manager");
      // Overrides the base height of 500.
      Size = new Size( Size.Width, 700);
      m_DockManager.DocumentStyle.ImageList.Images.Add(ShellService.Get("configure"));
      NUIDocument doc = new NUIDocument( _T("Configure"),0);
      var manager_input = new UI.Controls.cManagerInputEx(shellService, platformService, system, manager, inputs);
      manager_input.Dock = DockStyle.Fill;
      doc.Client = manager_input;
      m_DockManager.DocumentManager.AddDocument(doc);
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
      this.components = new Container();
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Text = "form_ManagerInput";
    }
  }
}
