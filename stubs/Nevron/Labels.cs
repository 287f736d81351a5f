// Stand-in for the missing third-party UI suite: the rich label, the grouper and the separator line.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Nevron.UI.WinForm.Controls
{
    /// <summary>
    /// A label that draws a rounded, filled background, an image and its text. Text may hold
    /// simple markup (&lt;b&gt;, &lt;br&gt;, &lt;font ...&gt;): tags are not shown, but Text
    /// returns exactly what was set. Item.Text is the same value as Text.
    /// </summary>
    public class NRichTextLabel : Label, ISupportInitialize
    {
        public NRichTextLabel()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            m_item.m_textOwner = this;
            m_item.Changed = m_fillInfo.Changed = m_strokeInfo.Changed = m_shadowInfo.Changed = Invalidate;
            m_strokeInfo.Draw = false;
        }

        public NLabelItem Item
        {
            get { return m_item; }
        }
        public NFillInfo FillInfo
        {
            get { return m_fillInfo; }
        }
        public NStrokeInfo StrokeInfo
        {
            get { return m_strokeInfo; }
        }
        public NShadowInfo ShadowInfo
        {
            get { return m_shadowInfo; }
        }
        public NTooltipInfo TooltipInfo
        {
            get { return m_tooltipInfo; }
        }
        public bool EnableElementTooltips { get; set; }

        public void BeginInit()
        {
        }
        public void EndInit()
        {
            Invalidate();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // The tooltip is set on each entry because its texts may have changed since.
            string caption = NPaint.PlainText(m_tooltipInfo.CaptionText);
            string content = NPaint.PlainText(m_tooltipInfo.ContentText);
            if (caption.Length == 0 && content.Length == 0)
            {
                if (m_tip != null) m_tip.SetToolTip(this, null);
                return;
            }
            if (m_tip == null) m_tip = new ToolTip();
            m_tip.InitialDelay = m_tooltipInfo.InitialDelay;
            m_tip.ToolTipTitle = content.Length > 0 ? caption : "";
            m_tip.SetToolTip(this, content.Length > 0 ? content : caption);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle r = new Rectangle(0, 0, Width - 1, Height - 1);
            if (m_shadowInfo.Draw)
            {
                r.Width -= Math.Abs(m_shadowInfo.OffsetX);
                r.Height -= Math.Abs(m_shadowInfo.OffsetY);
                Rectangle shadow = r;
                shadow.Offset(m_shadowInfo.OffsetX, m_shadowInfo.OffsetY);
                using (GraphicsPath path = NPaint.RoundRect(shadow, m_strokeInfo.Rounding))
                using (Brush b = new SolidBrush(m_shadowInfo.Color))
                    g.FillPath(b, path);
            }
            using (GraphicsPath path = NPaint.RoundRect(r, m_strokeInfo.Rounding))
            {
                NPaint.Fill(g, path, r, m_fillInfo, BackColor);
                if (m_strokeInfo.Draw) NPaint.Stroke(g, path, m_strokeInfo);
            }
            g.SmoothingMode = SmoothingMode.Default;
            Rectangle content = Rectangle.Inflate(r, -3, -2);
            NPaint.DrawItem(g, m_item, content, Font, ForeColor, Enabled);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_tip != null)
            {
                m_tip.Dispose();
                m_tip = null;
            }
            base.Dispose(disposing);
        }

        private NLabelItem m_item = new NLabelItem();
        private NFillInfo m_fillInfo = new NFillInfo();
        private NStrokeInfo m_strokeInfo = new NStrokeInfo();
        private NShadowInfo m_shadowInfo = new NShadowInfo();
        private NTooltipInfo m_tooltipInfo = new NTooltipInfo();
        private ToolTip m_tip;
    }

    /// <summary>
    /// A panel with a header band showing HeaderItem (not Text) and an optional footer. Child
    /// controls are laid out below the header band.
    /// </summary>
    public class NGrouper : Panel, ISupportInitialize
    {
        public NGrouper()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            m_headerItem.Changed = UpdateBands;
            m_footerItem.Changed = m_fillInfo.Changed = m_headerFillInfo.Changed = m_strokeInfo.Changed =
                m_headerStrokeInfo.Changed = m_shadowInfo.Changed = Invalidate;
            m_headerFillInfo.FillStyle = FillStyle.Gradient;
            m_headerFillInfo.Gradient1 = Color.FromArgb(240, 240, 240);
            m_headerFillInfo.Gradient2 = Color.FromArgb(210, 210, 210);
            UpdateBands();
        }

        public NLabelItem HeaderItem
        {
            get { return m_headerItem; }
        }
        public NLabelItem FooterItem
        {
            get { return m_footerItem; }
        }
        public NFillInfo FillInfo
        {
            get { return m_fillInfo; }
        }
        public NFillInfo HeaderFillInfo
        {
            get { return m_headerFillInfo; }
        }
        public NStrokeInfo StrokeInfo
        {
            get { return m_strokeInfo; }
        }
        public NStrokeInfo HeaderStrokeInfo
        {
            get { return m_headerStrokeInfo; }
        }
        public NShadowInfo ShadowInfo
        {
            get { return m_shadowInfo; }
        }
        public NTooltipInfo TooltipInfo
        {
            get { return m_tooltipInfo; }
        }
        public PaletteInheritance PaletteInheritance { get; set; }

        public void BeginInit()
        {
        }
        public void EndInit()
        {
            UpdateBands();
        }

        /// <summary>
        /// Height of the header band: none without header text or image.
        /// </summary>
        private int HeaderHeight
        {
            get
            {
                if (string.IsNullOrEmpty(m_headerItem.Text) && m_headerItem.CurrentImage == null) return 0;
                Font font = m_headerItem.Style.FontInfo != null ? m_headerItem.Style.FontInfo.Font : Font;
                return Math.Max(22, font.Height + 6);
            }
        }

        private void UpdateBands()
        {
            int header = HeaderHeight;
            Padding = new Padding(4, header > 0 ? header + 2 : 4, 4, 4);
            Invalidate();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            UpdateBands();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            string caption = NPaint.PlainText(m_tooltipInfo.CaptionText);
            if (caption.Length == 0 && m_tip == null) return;
            if (m_tip == null) m_tip = new ToolTip();
            m_tip.SetToolTip(this, caption.Length > 0 ? caption : null);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle r = new Rectangle(0, 0, Width - 1, Height - 1);
            int pen = Math.Max(1, m_strokeInfo.PenWidth);
            Rectangle body = Rectangle.Inflate(r, -(pen - 1) / 2, -(pen - 1) / 2);
            using (GraphicsPath path = NPaint.RoundRect(body, m_strokeInfo.Rounding))
            {
                NPaint.Fill(g, path, body, m_fillInfo, BackColor);
                int header = HeaderHeight;
                if (header > 0)
                {
                    Rectangle band = new Rectangle(body.X, body.Y, body.Width, header);
                    Region clip = g.Clip;
                    g.SetClip(path, CombineMode.Intersect);
                    using (GraphicsPath bandPath = NPaint.RoundRect(band, m_headerStrokeInfo.Rounding))
                        NPaint.Fill(g, bandPath, band, m_headerFillInfo, SystemColors.ControlLight);
                    g.Clip = clip;
                    NPaint.DrawItem(g, m_headerItem, Rectangle.Inflate(band, -6, 0), Font, ForeColor, Enabled);
                }
                if (m_footerItem.Visible && !string.IsNullOrEmpty(m_footerItem.Text))
                {
                    int footer = Math.Max(18, Font.Height + 4);
                    NPaint.DrawItem(g, m_footerItem, new Rectangle(body.X + 6, body.Bottom - footer, body.Width - 12, footer),
                        Font, ForeColor, Enabled);
                }
                if (m_strokeInfo.Draw) NPaint.Stroke(g, path, m_strokeInfo);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_tip != null)
            {
                m_tip.Dispose();
                m_tip = null;
            }
            base.Dispose(disposing);
        }

        private NLabelItem m_headerItem = new NLabelItem();
        private NLabelItem m_footerItem = new NLabelItem();
        private NFillInfo m_fillInfo = new NFillInfo();
        private NFillInfo m_headerFillInfo = new NFillInfo();
        private NStrokeInfo m_strokeInfo = new NStrokeInfo();
        private NStrokeInfo m_headerStrokeInfo = new NStrokeInfo();
        private NShadowInfo m_shadowInfo = new NShadowInfo();
        private NTooltipInfo m_tooltipInfo = new NTooltipInfo();
        private ToolTip m_tip;
    }

    /// <summary>
    /// A horizontal etched separator line across the middle of the control.
    /// </summary>
    public class NLineControl : Control
    {
        public NLineControl()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int y = Math.Max(0, Height / 2 - 1);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, y, Width, y);
            e.Graphics.DrawLine(SystemPens.ControlLightLight, 0, y + 1, Width, y + 1);
        }
    }
}
