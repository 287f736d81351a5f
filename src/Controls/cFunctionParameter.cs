using PlatformInterface;
using ShellInterface;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using UI.Forms;
using UxDto;

namespace UI.Controls
{
    public partial class cFunctionParameter : ExtensionInterfaces.cParameterBase
    {
        private uxDtoVariable m_parameter;
        private uxDtoFunction m_function;

        private ShellInterface.IShellService m_shellService;
        private PlatformInterface.IPlatformService m_platformService;
        private bool m_admin;

        /// <summary>
        /// Constructor for function parameter object
        /// </summary>
        /// <param name="shellService"></param>
        /// <param name="platformService"></param>
        /// <param name="function"></param>
        /// <param name="variable"></param>
        /// <param name="admin"></param>
        public cFunctionParameter(IShellService shellService, IPlatformService platformService, uxDtoFunction function, uxDtoVariable variable, bool admin)
        {
            // The platform service must be stored before any call to _T below, because _T forwards
            // to it.
            m_shellService = shellService;
            m_platformService = platformService;

            InitializeComponent();
            m_grouper.HeaderItem.Text = _T("Header");
            m_cbValue.Text = _T("type");
            m_lblName.Text = _T("parameter type");
            m_btnChoose.Text = _T("Choose") + "...";
            m_linkAddParameter.Text = _T("Add Input Parameter");

            m_btnAdvanced.Text = _T("Advanced") + "...";

            // Function and parameter must be set before SetEnumeration, which reads both.
            m_function = function;
            m_parameter = variable;
            m_admin = admin;

            m_lblError.Text = string.Empty;

            // The list holds one image, the icon for the parameter's data type, so header and
            // label both use index 0.
            ImageList list = new ImageList();
            list.Images.Add(m_shellService.Get(variable.DataType));

            m_grouper.HeaderItem.ImageList = list;
            m_lblName.Item.ImageList = list;

            m_grouper.HeaderItem.ImageIndex = 0;
            m_lblName.Item.ImageIndex = 0;

            // This runs before the handlers are attached, so preselecting the first suggestion
            // raises no change events here.
            SetEnumeration(m_parameter.ElementGuid);

            m_linkAddParameter.Click += M_linkAddParameter_Click;
            m_cbValue.SelectedIndexChanged += ComboBox_SelectedIndexChanged;
            m_cbValue.EditControl.TextChanged += EditControl_TextChanged;
            m_btnChoose.Click += ChooseButton_Click;
            m_btnAdvanced.Click += M_btnAdvanced_Click;

            // Advanced settings are offered only when the parameter already has name-value pairs.
            if(m_parameter.NVPs.Count > 0)
            {
                m_btnAdvanced.Visible = true;
            } else
            {
                m_btnAdvanced.Visible = false;
            }
        }

        private void M_btnAdvanced_Click(object sender, EventArgs e)
        {
            form_ParmAdvanced frm = new form_ParmAdvanced(m_shellService, m_platformService, m_parameter, 275);
            if(frm.ShowDialog() == DialogResult.OK)
            {
                // Name-value pairs are saved only on OK. Cancel discards the dialog's edits.
                frm.SaveNvps();
            }
            frm.Dispose();
        }

        ///<summary>
        ///Creates a new external parameter for this function. Leave this empty if you don't want this
        ///parameter to expand.
        ///</summary>
        public override void CreateExtern()
        {
            
        }

        public override string EnumName
        {
            get { return m_parameter.EnumName; }
        }

        /// <summary>
        /// Returns the text box used in the parameter for the value. Used for single line selection.
        /// There are other text boxes that aren't used for picking
        /// and this is the one that should be monitored for row picking.
        /// </summary>
        public override Control ValueTextBox
        {
            get { return m_cbValue.EditControl; }
        }

        private void M_linkAddParameter_Click(object sender, EventArgs e)
        {
            CreateExtern();
        }

        private void ChooseButton_Click(object sender, EventArgs e)
        {
            // Users pick a value from the parameter's choose lists. Administrators instead pick
            // which enumeration supplies the allowed values, and the value itself is left
            // unchanged.
            if (!m_admin)
            {
                form_Choose c = new form_Choose(m_shellService, m_platformService, m_platformService.GetChooseLists(m_parameter.ElementGuid, ""), PName, PValue);
                if (c.ShowDialog() == DialogResult.OK)
                {
                    // A blank selection is ignored by the PValue setter, so the previous value
                    // stays.
                    PValue = c.SelectedName;
                }
                c.Dispose();
            } else
            {
                List<uxDtoChooseItem> enums = m_platformService.GetAllEnumerations(false);
                List<List<uxDtoChooseItem>> lists = new List<List<uxDtoChooseItem>>();
                lists.Add(enums);
                form_Choose c = new form_Choose(m_shellService, m_platformService, lists, PName, PValue);
                if (c.ShowDialog() == DialogResult.OK)
                {
                    m_parameter.EnumName = c.SelectedName;
                }
                c.Dispose();
            }
        }

        ///<summary>
        ///Makes the control readonly or enables it for input.
        ///</summary>
        public override bool ReadOnly
        {
            set { 
                m_grouper.Enabled = !value;
                tableLayoutPanel1.Enabled = !value;
                m_cbValue.Enabled = !value;
                m_lblName.Enabled = !value;
                m_lblError.Enabled = !value;
                m_btnChoose.Enabled = !value;
                m_linkAddParameter.Enabled = !value;
            }
        }

        ///<summary>
        ///Gets or sets the parameter type, 'INPUT PARAMETER' or 'EXTERNAL PARAMETER'. This controls
        ///the grouper text.
        ///</summary>
        public override string PType
        {
            get { return m_grouper.HeaderItem.Text; }
            set { m_grouper.HeaderItem.Text = value; }
        }

        ///<summary>
        ///Gets or sets the parameter data type, 'real', 'integer', ..
        ///The data type supplied is the data type from the parameter set from the plug in.
        ///This is a read only value for Tool Box parameters. For user created parameters however,
        ///the data type can change if the parameter is converted to a function parameter that is
        ///being controlled by Ciloci based on a selection in Excel. The only two data types
        ///that have that behavior are 'range' and 'array'.
        ///</summary>
        public override string PDataType
        {
            get { return m_parameter.DataType; }
            // Assignments are ignored. The data type always comes from the parameter.
            set { }
        }

        ///<summary>
        ///Gets or sets the parameter name.
        ///</summary>
        public override string PName
        {
            // Every colon is removed, not only a trailing one: "Rate:" gives "Rate" and "a:b:"
            // gives "ab".
            get { return m_lblName.Text.Replace(":", ""); }
            set { m_lblName.Text = value; }
        }

        ///<summary>
        ///Gets the category of this parameter. This is used by the platform for VBA related functions
        ///and isn't used by addins.
        ///</summary>
        public override string PCategory
        {
            get { return m_parameter.ParmCategory; }
        }

        ///<summary>
        ///Gets or sets the parameter value.
        ///</summary>
        public override string PValue
        {
            get
            {
                // Never returns null. A null or empty combo text comes back as an empty string.
                if (!String.IsNullOrEmpty(m_cbValue.Text))
                {
                    return m_cbValue.Text;
                }
                return String.Empty;
            }
            set
            {
                // Null, empty or whitespace values are ignored, so this setter cannot clear the
                // value.
                if (!String.IsNullOrWhiteSpace(value))
                {
                    m_cbValue.Text = value;
                }
            }
        }
        ///<summary>
        ///Gets or sets the parameter default value.
        ///</summary>
        public override string PDefaultValue
        {
            get; set;
        }

        ///<summary>
        ///Saves any uxDto settings needed.
        ///</summary>
        public override void Save()
        {
            // Nothing reaches the parameter until Save is called. It stores whatever text the
            // combo shows then.
            m_parameter.Value = PValue;
        }

        ///<summary>
        ///Flag used by Ciloci for Enabling additional features like the Picker and the On Cell Evaluate paste.
        ///</summary>
        public override bool IsPoint
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        ///<summary>
        ///Tells Ciloci that this parameter is associated with a function parameter.
        ///That is always true for External parameters now, though in the future calculated parameters
        ///can be created that don't have controls associated with them, only those will return false.
        ///</summary>
        public override bool IsParm
        {
            get
            {
                return true;
            }
        }

        private void EditControl_TextChanged(object sender, System.EventArgs e)
        {
        }

        private void ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        public void SetEnumeration(string guid)
        {
            // A non-blank library function name takes precedence over the display name.
            string funcName = (String.IsNullOrWhiteSpace(m_function.LibraryFunctionName) ? m_function.Name : m_function.LibraryFunctionName);
            List<string> parmSets = m_platformService.GetParameterAutoComplete(m_parameter.EnumName, funcName, m_parameter.Name, m_parameter.DataType);
            // When the service returns null, the combo keeps its current text and autocomplete is
            // not configured.
            if(parmSets != null)
            {
                // Items are appended to any already present. The list is not cleared first.
                foreach (string t in parmSets)
                {
                    Nevron.UI.WinForm.Controls.NListBoxItem item = new Nevron.UI.WinForm.Controls.NListBoxItem(t);
                    m_cbValue.Items.Add(item);
                }
                // Selecting the first suggestion replaces the placeholder text, so PValue starts
                // as that suggestion.
                if (m_cbValue.Items.Count > 0)
                    m_cbValue.SelectedIndex = 0;
                m_cbValue.EditControl.Multiline = false;
                m_cbValue.EditControl.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                // The autocomplete source is built from the items, so it must follow the loop.
                m_cbValue.SetItemsAsAutoCompleteSource();
            }
        }

        public void SetError(string message)
        {
            // An empty message clears both the label and the error icon. Any other message, null
            // included, is prefixed with the name and a space. A null message gives just the name
            // and the space.
            if(message != String.Empty)
            {
                message = m_lblName.Text + " " + message;
            }
            m_lblError.Text = message;
            m_error.SetError(m_cbValue, message);
        }

        public string _T(string text)
        {
            return m_platformService._T(text);
        }
    }
}
