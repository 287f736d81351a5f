using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Nevron.UI;
using Nevron.UI.WinForm.Controls;
using ShellInterface;
using UxDto;

namespace UI.Controls
{
    public class cWelcomeIcon : UserControl
    {
        private IShellService m_shellService;
        private PlatformInterface.IPlatformService m_platformService;
        private uxDtoWelcomeIcon m_icontype;
        private System.ComponentModel.IContainer components;
        public NRichTextLabel m_label;
        private System.Globalization.CultureInfo m_CultureInfo
            = System.Globalization.CultureInfo.CurrentCulture;

        /// <summary>
        /// InitializeComponent must run first, because Init configures m_label, which it creates.
        /// </summary>
        public cWelcomeIcon(IShellService shellService, PlatformInterface.IPlatformService platformService, uxDtoWelcomeIcon iconType)
        {
            this.InitializeComponent();
            this.m_shellService = shellService;
            this.m_platformService = platformService;
            this.Init(iconType);
        }

        private void Init(uxDtoWelcomeIcon iconType)
        {
            WelcomeTagEx tag = new WelcomeTagEx();
            tag.Type = iconType.IconType;
            tag.Filename = "";
            tag.PlainText = iconType.IconText;

            // The control and its label share one tag, so either can be read back to reach the
            // type and plain text.
            this.Tag = tag;
            this.m_label.Tag = tag;

            this.m_icontype = iconType;
            this.m_label.Dock = DockStyle.Fill;
            // Looks the resource up by the image's file name without extension, so "x.ico" uses
            // key "x"; it must be an Icon. IconType reads m_icontype, so that field is assigned
            // first.
            this.m_label.Item.Image = ((Icon)this.m_shellService.ResourceManager.GetObject(Path.GetFileNameWithoutExtension(this.IconType.Image))).ToBitmap();
            // Type "new", in any case, gets a 50x50 image at 85% opacity; any other type, null
            // included, gets 25x25 at 50%.
            if(iconType.IconType != null && iconType.IconType.ToLower() == "new")
            {
                this.m_label.Item.ImageSize = new Nevron.GraphicsCore.NSize(50, 50);
                this.m_label.Item.ImageAlpha = .85f;
            }
            else
            { 
            this.m_label.Item.ImageSize = new Nevron.GraphicsCore.NSize(25, 25);
            this.m_label.Item.ImageAlpha = .5f;
            }
            this.m_label.Item.ImageGrayScale = false;
            this.m_label.StrokeInfo.PenWidth = 2;
            this.m_label.Visible = true;
            this.m_label.EnableElementTooltips = false;
            this.m_label.FillInfo.Color = Color.FromArgb(255,255,255);
            this.m_label.FillInfo.Gradient2 = Color.White;
            this.m_label.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.m_label.Name = "m_label";
            this.m_label.StrokeInfo.Draw = false;
            this.m_label.StrokeInfo.Rounding = 10;

            this.m_label.TooltipInfo.CaptionText = iconType.ToolTipCaption;
            this.m_label.TooltipInfo.ContentText = iconType.ToolTipText;
            this.m_label.TooltipInfo.InitialDelay = 300;
            this.m_label.TooltipInfo.Opacity = 200;
            this.m_label.Item.TextAlign = ContentAlignment.TopCenter;
            // Display name on the first line, icon text in bold below it.
            this.m_label.Item.Text = "<font face='Tahoma' color='black' size='8'>" + iconType.DisplayName + "</font><br><b>" + iconType.IconText + "</b></br>";
        }

        /// <summary>
        /// Write-only. Sets the enabled state of both the control and its label, then rebuilds the
        /// label text: enabled, the text Init gave; disabled, the tag's plain text when not empty,
        /// otherwise the current label text.
        /// </summary>
        public bool IconEnable
        {
            set
            {
                string s = this.m_label.Text;
                if (this.Tag is WelcomeTagEx)
                {
                    var tag = this.Tag as WelcomeTagEx;
                    if (!string.IsNullOrEmpty(tag.PlainText))
                    {
                        s = tag.PlainText;
                    }
                }
                this.Enabled = value;
                this.m_label.Enabled = value;
                if (value == false)
                {
                    this.m_label.Text = s;
                }
                else
                {
                    // The text Init gave: display name, then the icon text in bold.
                    this.m_label.Text = "<font face='Tahoma' color='black' size='8'>" + this.m_icontype.DisplayName + "</font><br><b>" + this.m_icontype.IconText + "</b></br>";
                }
            }
        }

        public uxDtoWelcomeIcon IconType
        {
            get
            {
                return this.m_icontype;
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
            this.m_label = new NRichTextLabel();
            ((System.ComponentModel.ISupportInitialize)(this.m_label)).BeginInit();
            this.SuspendLayout();
            // 
            // m_label
            // 
            this.m_label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_label.Item.ContentAlign = System.Drawing.ContentAlignment.TopCenter;
            this.m_label.Location = new System.Drawing.Point(0, 0);
            this.m_label.Name = "m_label";
            this.m_label.Size = new System.Drawing.Size(133, 88);
            this.m_label.TabIndex = 0;
            this.m_label.Text = "nRichTextLabel1";
            // 
            // cWelcomeIcon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_label);
            this.Name = "cWelcomeIcon";
            this.Size = new System.Drawing.Size(133, 88);
            ((System.ComponentModel.ISupportInitialize)(this.m_label)).EndInit();
            this.ResumeLayout(false);

        }
    }

    /// <summary>
    /// Fields default to empty strings rather than null.
    /// </summary>
    public class WelcomeTagEx
    {
        public string Type = string.Empty;
        public string Filename = string.Empty;
        public string SType = string.Empty;
        public string PlainText = string.Empty;
    }

    public interface IControlConfiguration
    {
        int DisplayOrder { get; }

        bool ReadOnly
        {
            set;
        }

        bool Save();

        void UpdateControl();

        bool IsValid
        {
            get;
        }

        string Title { get; set; }
              
    }
    public enum eOkEnableState
    {
        etrue,
        efalse,
        efalseInvalid
    } 
}
