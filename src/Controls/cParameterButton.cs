using System.Windows.Forms;
namespace UI.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using ShellInterface;
    using UxDto;
    public partial class cParameterButton : ExtensionInterfaces.cParameterBase
    {        
        ToolTip m_tooltip = new ToolTip();
        IShellService m_shellService = null;
        PlatformInterface.IPlatformService m_platformService = null;
        UxDto.uxDtoVariable m_parameter = null;
        public cParameterButton(IShellService shellService, PlatformInterface.IPlatformService platformService, UxDto.uxDtoVariable variable)
        {
            InitializeComponent();

            m_shellService = shellService;
            // The platform service must be stored before the _T calls below, since _T forwards to
            // it.
            m_platformService = platformService;
            this.m_grouper.HeaderItem.Text = this._T("Header");
            this.m_btnChoose.Text = this._T("Choose") + " ...";
            this.m_cbLock.Text = this._T("Lock");

            BackColor = System.Drawing.Color.AntiqueWhite;
            this.m_parameter = variable;
            m_grouper.HeaderItem.ImageList = shellService.Get("setup");
            // Shows the first image of the list returned for "setup".
            m_grouper.HeaderItem.ImageIndex = 0;
            // This replaces the translated header set above, so PType reads back the parameter's
            // value.
            m_grouper.HeaderItem.Text = variable.Value;
            // Grow-and-shrink sizing without ellipsis lets the button fit the whole value text
            // rather than clip it.
            this.Button.AutoSize = true;
            Button.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Button.AutoEllipsis = false;
            Button.Text = variable.Value;
            this.m_tooltip.SetToolTip(Button, variable.ToolTip);
            this.m_tooltip.SetToolTip(this.m_cbLock, this._T("Check to lock or unlock"));
            this.m_cbLock.CheckedChanged += M_cbLock_CheckedChanged;
        }

        public override void CreateExtern()
        {
          
        }
        public string _T(string text)
        {
            return this.m_platformService._T(text);
        }
        public override string EnumName { get { return this.m_parameter.EnumName; } }
        public override bool IsPoint { get { return false; } set { } }
        public override Control ValueTextBox { get { return this.Button; } }

        public Nevron.UI.WinForm.Controls.NCheckBox Lock { get { return this.m_cbLock; } }
        private void M_cbLock_CheckedChanged(object sender, EventArgs e)
        {
           
        }

        public Button Button { get { return this.m_btnChoose; } }

        public override void Save()
        {
          
        }

        /// <summary>
        /// Only the Choose button is disabled; the lock checkbox stays usable.
        /// </summary>
        public override bool ReadOnly { set { m_btnChoose.Enabled = !value; } }
        public override string PType { get { return this.m_grouper.HeaderItem.Text; } set {  } }
        public override string PDataType { get { return this.m_parameter.DataType; } set { } }
        public override string PCategory { get { return this.m_parameter.ParmCategory; } }
        /// <summary>
        /// Assignments are discarded; every read comes from the variable passed to the constructor.
        /// </summary>
        public override string PName { get { return this.m_parameter.Name; } set { } }
        public override string PValue { get { return this.m_parameter.Value; } set { } }
        public override string PDefaultValue { get { return this.m_parameter.DefaultValue; } set { } }

        public override bool IsParm {
            get
            {
               return false;
            }
        }
    }
}
