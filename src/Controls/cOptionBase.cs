using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using ShellInterface;
using UxDto;
using System.IO;

namespace UI.Controls
{
    /// <summary>
    /// Abstract settings row. Subclasses decide where OptionValue is stored and what m_button does,
    /// and each subclass sets OptionValue again after this constructor has run.
    /// </summary>
    public abstract class cOptionBase : UserControl
    {
        #region Variables
        private IShellService m_shellService;
        private PlatformInterface.IPlatformService m_platformService;
        protected uxDtoOption m_option;
        protected string m_true = "";
        protected string m_false = "";
        protected string m_yes = "";
        protected string m_no = "";
        protected string m_name = "";
        #endregion

        #region Constructors
        public cOptionBase(IShellService shellService,PlatformInterface.IPlatformService platformService, uxDtoOption option)
        {
            // Must run first, because the steps below write to the labels, the button and the
            // tooltip that it creates.
            InitializeComponent();

            m_shellService = shellService;
            // Both services must be assigned before the _T calls below, since _T reads
            // PlatformService.
            m_platformService = platformService;
            // The stored bool values stay untranslated, as the build and the Admin option read
            // them; only the button's Y and N are translated.
            m_true = "true";
            m_false = "false";
            m_yes = this._T("Y");
            m_no = this._T("N");

            // Initialize control information.
            m_option = option;
            m_name = option.Name;
            this.OptionDisplayName = option.DisplayName;
            // OptionValue is abstract, so this calls the subclass override before that subclass's
            // own constructor body has run.
            this.OptionValue = option.Value;
       
            // Bool rows keep the designer "Y" text here, and the cOptionBool setter then picks Y
            // or N.
            if(option.DataType.ToLower() != "bool")
            {
                // bool button display Y or N.

                // The button displays ... otherwise
                m_button.Text = "...";
            }
      
            // Initialize tooltip.
            m_toolTip.SetToolTip(m_lblName, option.ToolTip);
            m_toolTip.SetToolTip(m_llReset, this._T("Reset back to devault value"));

            m_linkHelp.Click += new EventHandler(m_linkHelp_Click);
            m_llReset.Click += new EventHandler(m_llReset_Click);
        }
        #endregion

        #region UI EventHandlers
        /// <summary>
        /// m_llReset_Click
        /// - Used to lookup file locations and assist in reseting values.
        /// </summary>
        void m_llReset_Click(object sender, EventArgs e)
        {
            // A bool reset shows m_option.DefaultValue and returns early. It opens no dialog
            // and skips the compiler search.
            if(m_option.DataType == "bool")
            {
                // Boolean options have two values - Y/N and True/False.
                if(m_option.DefaultValue.ToLower() == this.m_true)
                {
                    // Change Y/N if needed.
                    m_button.Text = this.m_yes;
                   // Change True/False if needed.
                    this.m_lblValue.Text = this.m_true;
                }
                else
                {
                    m_button.Text = this.m_no;
                    // Change True/False if needed.
                    this.m_lblValue.Text = this.m_false;
                }

                return;
            }

            // The entry dialog starts from the option's default value unless the compiler search
            // below finds a file.
            string startDir = m_option.DefaultValue;

            // The Compiler path has to be sophisticated in finding the
            // compiler, so do it here.
            if(m_option.Name == "Compiler")
            {
                string dirPath = m_platformService.GetDataDirectory();
                // Every occurrence of "database" is removed, so "C:\Data\database\" becomes
                // "C:\Data\\".
                dirPath = dirPath.Replace("database", "");
                string platformName = m_platformService.GetPlatform();
                string compId = "mql64.exe";
                // Only "MT5" selects metaeditor64.exe. Every other platform name falls back to
                // mql64.exe.
                if(platformName == "MT5")
                {
                    compId = "metaeditor64.exe";
                }
                
                string fullCompName = Path.Combine(dirPath, compId);
                m_shellService.Log("Searching for: " + fullCompName);
                // The found path replaces the default only when the file exists. Otherwise the
                // dialog shows DefaultValue.
                if(File.Exists(fullCompName))
                {
                    m_shellService.Log("Found: " + fullCompName);
                    // Found in dataPath.
                    startDir = fullCompName;
                }
                else
                {
                    m_shellService.Log("Not found: " + fullCompName);
                }
            }

            UI.Forms.form_EnterValue enter = new UI.Forms.form_EnterValue(
                m_shellService, m_platformService, startDir, null, 275);
            // The value changes only on OK. Cancel leaves the current value.
            if(enter.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Update.
                this.OptionValue = enter.Value;
            }
            enter.Dispose();
        }

        void m_linkHelp_Click(object sender, EventArgs e)
        {
            MessageBox.Show("help");
        }
        #endregion

        #region Control properties
        public string OptionDisplayName
        {
            get
            {
                return m_lblName.Text;
            }

            set
            {
                m_lblName.Text = value;
            }
        }

        public string OptionName
        {
            get
            {
                return m_name;
            }
        }

        /// <summary>
        /// Option - get the UI option.
        /// </summary>
        public uxDtoOption Option
        {
            get
            {
                return m_option;
            }
        }

        public abstract string OptionValue{ get; set;}

        public List<string> OptionEnumList
        { 
            get
            {
                return m_option.EnumList;
            }
        }
        #endregion

        #region Utilities
        public string _T(string text)
        {
            return PlatformService._T(text);
        }
        #endregion

        #region US shell appearance properties
        public IShellService ShellService
        {
            get
            {
                return m_shellService;
            }
        }

        public PlatformInterface.IPlatformService PlatformService
        {
            get
            {
                return m_platformService;
            }
        }
        #endregion

        #region Designer generated code
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        protected Label m_lblValue;
        protected LinkLabel m_linkHelp;
        protected ToolTip m_toolTip;
        protected LinkLabel m_llReset;
        private Label m_lblName;
        protected Button m_button;
        /// <summary>
        /// Disposing components also disposes m_toolTip, which was created with this container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.m_linkHelp = new System.Windows.Forms.LinkLabel();
            this.m_lblValue = new System.Windows.Forms.Label();
            this.m_llReset = new System.Windows.Forms.LinkLabel();
            this.m_lblName = new System.Windows.Forms.Label();
            this.m_button = new System.Windows.Forms.Button();
            this.m_toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 42F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel1.Controls.Add(this.m_linkHelp, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_lblValue, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_llReset, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_lblName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_button, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(450, 37);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // m_linkHelp
            // 
            this.m_linkHelp.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_linkHelp.AutoSize = true;
            this.m_linkHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_linkHelp.Location = new System.Drawing.Point(405, 11);
            this.m_linkHelp.Name = "m_linkHelp";
            this.m_linkHelp.Size = new System.Drawing.Size(33, 15);
            this.m_linkHelp.TabIndex = 2;
            this.m_linkHelp.TabStop = true;
            this.m_linkHelp.Text = "Help";
            // 
            // m_lblValue
            // 
            this.m_lblValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_lblValue.AutoSize = true;
            this.m_lblValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblValue.ForeColor = System.Drawing.Color.Red;
            this.m_lblValue.Location = new System.Drawing.Point(151, 11);
            this.m_lblValue.Name = "m_lblValue";
            this.m_lblValue.Size = new System.Drawing.Size(38, 15);
            this.m_lblValue.TabIndex = 1;
            this.m_lblValue.Text = "Value";
            // 
            // m_llReset
            // 
            this.m_llReset.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_llReset.AutoSize = true;
            this.m_llReset.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_llReset.Location = new System.Drawing.Point(345, 11);
            this.m_llReset.Name = "m_llReset";
            this.m_llReset.Size = new System.Drawing.Size(39, 15);
            this.m_llReset.TabIndex = 3;
            this.m_llReset.TabStop = true;
            this.m_llReset.Text = "Reset";
            // 
            // m_lblName
            // 
            this.m_lblName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_lblName.AutoSize = true;
            this.m_lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblName.Location = new System.Drawing.Point(52, 9);
            this.m_lblName.Name = "m_lblName";
            this.m_lblName.Size = new System.Drawing.Size(48, 18);
            this.m_lblName.TabIndex = 4;
            this.m_lblName.Text = "Name";
            // 
            // m_button
            // 
            this.m_button.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_button.Location = new System.Drawing.Point(112, 7);
            this.m_button.Name = "m_button";
            this.m_button.Size = new System.Drawing.Size(27, 23);
            this.m_button.TabIndex = 5;
            this.m_button.Text = "Y";
            this.m_button.UseVisualStyleBackColor = true;
            // 
            // cOptionBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "cOptionBase";
            this.Size = new System.Drawing.Size(450, 37);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
