using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace UserInterface.Controls
{
    public partial class cTextEntry : UserControl
    {
        private ShellInterface.IShellService m_shellService;
        private PlatformInterface.IPlatformService m_platformService;

        /// <summary>
        /// Restyles the grouper after InitializeComponent so these values replace the designer's
        /// ones; moving this above that call would let the designer settings win.
        /// </summary>
        public cTextEntry()
        {
            InitializeComponent();

            // Override Designer settings that do not standout
            m_gbName.BackColor = SystemColors.Control;
            m_gbName.FillInfo.Color = SystemColors.ActiveCaptionText;
            m_gbName.FillInfo.FillStyle = (Nevron.UI.WinForm.Controls.FillStyle)2;
            m_gbName.HeaderStrokeInfo.FillStyle = (Nevron.UI.WinForm.Controls.FillStyle)2;
            m_gbName.HeaderStrokeInfo.Rounding = 5;
            m_gbName.PaletteInheritance = (Nevron.UI.WinForm.Controls.PaletteInheritance)0;
            m_gbName.StrokeInfo.Color = Color.Aquamarine;
            m_gbName.StrokeInfo.FillStyle = (Nevron.UI.WinForm.Controls.FillStyle)1;

            // Create a tooltip
            m_tooltip = new ToolTip();

            // ToolTip for the Choose button.
            m_tooltip.SetToolTip(m_btnChoose, "Choose a value");

            // Wire-up the Choose event
            m_btnChoose.Click += M_btnChoose_Click;
        }


        /// <summary>
        /// The wait cursor covers only building the chooser, including the GetAllChooseLists call,
        /// and is restored before the modal dialog opens. The trimmed text is passed as both name
        /// arguments, and the text box changes only on OK.
        /// </summary>
        private void M_btnChoose_Click(object sender, EventArgs e)
        {
            Cursor oldCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            var name = TextBoxControl.Text.Trim();
            var f = new UI.Forms.form_Choose(ShellService, PlatformService, 
                PlatformService.GetAllChooseLists(ShellService.SelectedSystemGuid) , name, name); 
            Cursor.Current = oldCursor;
            if (f.ShowDialog() == DialogResult.OK)
            {
                TextBoxControl.Text = f.SelectedName;
            }
            f.Dispose();
        }

        /// <summary>
        /// ShellService and PlatformService must be set before the Choose button is clicked,
        /// because the click handler dereferences both.
        /// </summary>
        public ShellInterface.IShellService ShellService
        {
            get { return m_shellService; }
            set { m_shellService = value; }
        }
        public PlatformInterface.IPlatformService PlatformService
        {
            get { return m_platformService; }
            set { m_platformService = value; }
        }

        public String ToolTip
        {
            set { m_gbName.TooltipInfo.CaptionText = value; }
        }
        public String EntryName
        {
            get { return m_gbName.HeaderItem.Text; }
            set { m_gbName.HeaderItem.Text = value; }
        }
        public String EntryValue
        {
            get { return m_tbValue.Text; }
            set { m_tbValue.Text = value; }
        }

        public TextBox TextBoxControl { get { return m_tbValue;
            } }
        public Button ChooseButton { get { return m_btnChoose;} }

        private ToolTip m_tooltip;

    }
}
