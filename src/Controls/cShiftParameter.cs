using PlatformInterface;
using ShellInterface;
using System;
using System.Windows.Forms;
using UI.Forms;
using UxDto;

namespace UI.Controls
{
    /// <summary>
    /// Parameter editor for a bar "shift". The value is typed or picked on a bar picture through
    /// form_ShiftSelect.
    /// </summary>
    public partial class cShiftParameter : ExtensionInterfaces.cParameterBase
    {
        private uxDtoVariable m_parameter;

        private IShellService m_shellService;
        private IPlatformService m_platformService;

        public cShiftParameter(IShellService shellService, IPlatformService platformService, uxDtoFunction function, uxDtoVariable parameter)
        {
            // The platform service must be stored before any call to _T below.
            m_shellService = shellService;
            m_platformService = platformService;

            InitializeComponent();
            m_grouper.HeaderItem.Text = _T("Header");
            m_lblName.Text = _T("shift");
            m_btnChoose.Text = _T("Choose") + "...";

            m_parameter = parameter;
            PDefaultValue = parameter.DefaultValue;

            // The list holds one image, the icon for the parameter's data type.
            ImageList list = new ImageList();
            list.Images.Add(m_shellService.Get(parameter.DataType));
            m_grouper.HeaderItem.ImageList = list;
            m_grouper.HeaderItem.ImageIndex = 0;

            m_btnChoose.Click += ChooseButton_Click;
        }

        private void ChooseButton_Click(object sender, EventArgs e)
        {
            form_ShiftSelect f = new form_ShiftSelect(m_shellService, m_platformService, PValue);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // A blank value is ignored by the PValue setter.
                PValue = f.ShiftValue;
            }
            f.Dispose();
        }

        public override void CreateExtern()
        {
        }

        public override string EnumName
        {
            get { return m_parameter.EnumName; }
        }

        public override Control ValueTextBox
        {
            get { return m_tbValue; }
        }

        public override bool ReadOnly
        {
            set
            {
                m_tbValue.Enabled = !value;
                m_btnChoose.Enabled = !value;
            }
        }

        /// <summary>
        /// The grouper header.
        /// </summary>
        public override string PType
        {
            get { return m_grouper.HeaderItem.Text; }
            set { m_grouper.HeaderItem.Text = value; }
        }

        /// <summary>
        /// Always the parameter's data type; assignments are ignored.
        /// </summary>
        public override string PDataType
        {
            get { return m_parameter.DataType; }
            set { }
        }

        /// <summary>
        /// The label text without its colons.
        /// </summary>
        public override string PName
        {
            get { return m_lblName.Text.Replace(":", ""); }
            set { m_lblName.Text = value; }
        }

        public override string PCategory
        {
            get { return m_parameter.ParmCategory; }
        }

        /// <summary>
        /// Never null; blank assignments are ignored.
        /// </summary>
        public override string PValue
        {
            get { return m_tbValue.Text ?? String.Empty; }
            set
            {
                if (!String.IsNullOrWhiteSpace(value))
                {
                    m_tbValue.Text = value;
                }
            }
        }

        public override string PDefaultValue
        {
            get; set;
        }

        public override void Save()
        {
            m_parameter.Value = PValue;
        }

        public override bool IsPoint
        {
            get { return false; }
            set { }
        }

        public override bool IsParm
        {
            get { return true; }
        }

        public string _T(string text)
        {
            return m_platformService._T(text);
        }
    }
}
