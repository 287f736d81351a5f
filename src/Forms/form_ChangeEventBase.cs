using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using ShellEnum;
using ShellInterface;
using PlatformInterface;
using Nevron;
using Nevron.UI.WinForm.Controls;
using Nevron.UI.WinForm.Docking;

namespace UI.Forms
{
    /// <summary>
    /// Tracks edits on every supported control in a form. Each control's text form is kept as a
    /// baseline, and the subclass is told whether the current value differs from it.
    /// </summary>
    public abstract class form_ChangeEventBase : Form
    {
        private IShellService m_shellService;
        private IPlatformService m_platformService;
        private Dictionary<Control, string> m_data = new Dictionary<Control, string>();
        private Dictionary<Control, ValidationException> m_validationExceptions = new Dictionary<Control, ValidationException>();
        public form_ChangeEventBase(IShellService shellService, IPlatformService platformService)
        {
            InitializeComponent();
            m_shellService = shellService;
            m_platformService = platformService;
        }
        /// <summary>
        /// Call once, after all controls exist and hold their initial values. Controls added
        /// afterwards are neither tracked nor validated.
        /// </summary>
        protected void LoadChangeEvents(Form form)
        {
            try
            {
                // Registering must come first, because Add stores an empty baseline that
                // SaveUIValues then replaces with each control's current value.
                AddControls(form);
                SaveUIValues();
            }
            catch (Exception exc)
            {
                ShellService.Log(exc);
            }
        }
        protected void SaveUIValues()
        {
            string text = "";
            // Keys are copied first, because assigning into the dictionary while enumerating its
            // Keys throws.
            foreach (Control control in m_data.Keys.ToList())
            {
                if (GetControlText(control, ref text, false))
                    m_data[control] = text;
            }
        }
        
        /// <summary>
        /// True while any tracked control differs from its baseline.
        /// </summary>
        protected bool AnyChanged()
        {
            string text = "";
            return m_data.Keys.Any(c => GetControlText(c, ref text, false) && m_data[c] != text);
        }

        public void AddValidatorException(Control control, ValidationException validationException)
        {
            // The first exception registered for a control wins; later calls for that control are
            // ignored.
            if (!m_validationExceptions.ContainsKey(control))
            {
                m_validationExceptions.Add(control, validationException);
            }
        }
        private bool RegisterControl(Control control)
        {
            string text = "";
            return GetControlText(control, ref text,true);
        }
        protected abstract void ShowError(string message);
        /// <summary>
        /// The first matching branch wins, and a control matching none returns false and is not
        /// tracked. With loadEvent true, the change handler is also subscribed.
        /// </summary>
        private bool GetControlText(Control control, ref string text, bool loadEvent = false)
        {
            text = string.Empty;
            if (control is NTextBox)
            {
                text = (control as NTextBox).Text;
                if (loadEvent) (control as NTextBox).TextChanged += new EventHandler(Change_Event);
                return true;
            }
            else if (control is RichTextBox)
            {
                text = (control as RichTextBox).Text;
                if (loadEvent) (control as RichTextBox).TextChanged += new EventHandler(Change_Event);
                return true;
            }
            else if (control is TextBox)
            {
                text = (control as TextBox).Text;
                if (loadEvent) (control as TextBox).TextChanged += new EventHandler(Change_Event);
                return true;
            }
            else if (control is NComboBox)
            {
                // Combo and list selections are compared by index, e.g. "2", not by item text;
                // only a plain combo box is compared by its text.
                text = (control as NComboBox).SelectedIndex.ToString();
                if (loadEvent) (control as NComboBox).SelectedIndexChanged += new EventHandler(Change_Event);
                return true;
            }
            else if (control is ComboBox)
            {
                text = (control as ComboBox).Text;
                if (loadEvent) (control as ComboBox).SelectedIndexChanged += new EventHandler(Change_Event);
                return true;
            }
            else if (control is NRadioButton)
            {
                text = (control as NRadioButton).Checked.ToString();
                if (loadEvent) (control as NRadioButton).CheckedChanged += new EventHandler(Change_Event);
                return true;
            }
            else if (control is RadioButton)
            {
                text = (control as RadioButton).Checked.ToString();
                if (loadEvent) (control as RadioButton).CheckedChanged += new EventHandler(Change_Event);
                return true;
            }
            else if (control is NCheckBox)
            {
                text = (control as NCheckBox).Checked.ToString();
                if (loadEvent) (control as NCheckBox).CheckedChanged += new EventHandler(Change_Event);
                return true;
            }
            else if (control is CheckBox)
            {
                text = (control as CheckBox).Checked.ToString();
                if (loadEvent) (control as CheckBox).CheckedChanged += new EventHandler(Change_Event);
                return true;
            }
            else if (control is NListBox)
            {
                text = (control as NListBox).SelectedIndex.ToString();
                if (loadEvent) (control as NListBox).CheckedChanged += new NListBoxItemCheckedEventHandler(Change_Event);
                return true;
            }
            else if (control is ListBox)
            {
                text = (control as ListBox).SelectedIndex.ToString();
                if (loadEvent) (control as ListBox).SelectedIndexChanged += new EventHandler(Change_Event);
                return true;
            }
            else if (control is NTreeViewEx)
            {
                NTreeViewEx thisControl = control as NTreeViewEx;
                // With no selection, the first node's text is used, or "" when there is none.
                text = thisControl.SelectedNodes != null && thisControl.SelectedNodes.Length > 0 ?
                    thisControl.SelectedNodes[0].Text : 
                    thisControl.Nodes.Count > 0 ? thisControl.Nodes[0].Text : "";
                // Tree views are checked when the mouse leaves, not when the selection changes.
                if (loadEvent) thisControl.MouseLeave += new EventHandler(Change_Event);
                return true;
            }
            return false;
        }

        private void Add(Control control)
        {
            string text = "";
            // The stored baseline is empty until SaveUIValues runs.
            if (RegisterControl(control))
                m_data.Add(control, text);
        }
        private void AddControls(Form f)
        {
            try
            {
                foreach (Control child in f.Controls)
                    AddControls(child);
            }
            catch (Exception exc) { ShellService.Log(exc); }
        }
        private void AddControls(Control c)
        {
            Add(c);
            foreach (Control child in c.Controls)
            {
                AddControls(child);
            }
        }
        /// <summary>
        /// Exceptions are logged rather than passed to the control raising the event.
        /// </summary>
        private void Change_Event(object sender, System.EventArgs e)
        {
            try
            {
                if (sender is Control)
                {
                    Control control = sender as Control;
                    string text = "";
                    if (GetControlText(control,ref text,false))
                    {
                        if (m_data.ContainsKey(control))
                        {
                            // Changed means different from the baseline, so typing a value back to
                            // what it was reports unchanged.
                            EchoChange(control, m_data[control] != text);
                        }
                        // RichTextBox is not a TextBox, so its contents are never validated here.
                        if (((control is TextBox) || (control is ComboBox)))
                        {
                            ValidationException ve = ValidationException.NONE;
                            m_validationExceptions.TryGetValue(control, out ve);
                            if (ve == ValidationException.IGNORE) return;
                            // Whitespace-only text passes, since only an exact empty string is
                            // rejected. Any non-empty text clears the error.
                            if (ve == ValidationException.EMPTY_ONLY)
                            {
                                if (text == "") ShowError(PlatformService._T("Can not be empty or blank"));
                                else ShowError("");
                                return;
                            }
                            string error = m_platformService.Validate(control, text);
                            // FORWARD sends the result to the subclass instead of showing it. The
                            // forms here leave HandleError empty.
                            if (ve == ValidationException.FORWARD)
                                HandleError(control, text, error);
                            else
                                ShowError(error);
                        }
                    }
                }
            }
            catch (Exception exc) { ShellService.Log(exc); }
        }

        public IShellService ShellService
        {
            get { return m_shellService; }
        }
        public IPlatformService PlatformService
        {
            get { return m_platformService; }
        }
        protected abstract void HandleError(Control control, string text, string error);
        protected abstract void EchoChange(Control control, bool changed);

       
        System.ComponentModel.IContainer components;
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
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "form_ChangeEventBase";
        }
    }
}
