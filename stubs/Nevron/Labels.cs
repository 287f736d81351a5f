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
            m_item.Changed = m_fillInfo.Changed = m_strokeInfo.Changed = Invalidate;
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
        /// <summary>
        /// ShadowInfo is never read in this stub, so no shadow is drawn; in the library it sets the
        /// shadow drawn for the label.
        /// </summary>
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
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            m_tooltipInfo.Apply(this);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle r = new Rectangle(0, 0, Width - 1, Height - 1);
            using (GraphicsPath path = NPaint.RoundRect(r, m_strokeInfo.Rounding))
            {
                NPaint.Fill(g, path, r, m_fillInfo, BackColor);
                NPaint.Stroke(g, path, m_strokeInfo);
            }
            g.SmoothingMode = SmoothingMode.Default;
            NPaint.DrawItem(g, m_item, Rectangle.Inflate(r, -3, -2), Font, ForeColor, Enabled);
        }

        private NLabelItem m_item = new NLabelItem();
        private NFillInfo m_fillInfo = new NFillInfo();
        private NStrokeInfo m_strokeInfo = new NStrokeInfo();
        private NShadowInfo m_shadowInfo = new NShadowInfo();
        private NTooltipInfo m_tooltipInfo = new NTooltipInfo();
    }

    /// <summary>
    /// A panel with a header band showing HeaderItem (not Text). Child controls are laid out below
    /// the header band.
    /// </summary>
    public class NGrouper : Panel, ISupportInitialize
    {
        public NGrouper()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            m_headerItem.Changed = UpdateBands;
            m_fillInfo.Changed = m_headerFillInfo.Changed = m_strokeInfo.Changed = m_headerStrokeInfo.Changed = Invalidate;
            m_headerFillInfo.FillStyle = FillStyle.Gradient;
            m_headerFillInfo.Gradient1 = Color.FromArgb(240, 240, 240);
            m_headerFillInfo.Gradient2 = Color.FromArgb(210, 210, 210);
            UpdateBands();
        }

        public NLabelItem HeaderItem
        {
            get { return m_headerItem; }
        }
        /// <summary>
        /// Kept only: no caller shows a footer.
        /// </summary>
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
        /// <summary>
        /// As on NRichTextLabel, ShadowInfo is never read here, so the grouper draws no shadow,
        /// unlike the library.
        /// </summary>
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
        }

        /// <summary>
        /// Height of the header band: none without header text or image.
        /// </summary>
        private int HeaderHeight
        {
            get
            {
                if (string.IsNullOrEmpty(m_headerItem.Text) && m_headerItem.CurrentImage == null) return 0;
                return Math.Max(22, m_headerItem.FontOr(Font).Height + 6);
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
            m_tooltipInfo.Apply(this);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle r = new Rectangle(0, 0, Width - 1, Height - 1);
            // A wide pen stays inside the control.
            int inset = (m_strokeInfo.PenWidth - 1) / 2;
            Rectangle body = Rectangle.Inflate(r, -inset, -inset);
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
                NPaint.Stroke(g, path, m_strokeInfo);
            }
        }

        private NLabelItem m_headerItem = new NLabelItem();
        private NLabelItem m_footerItem = new NLabelItem();
        private NFillInfo m_fillInfo = new NFillInfo();
        private NFillInfo m_headerFillInfo = new NFillInfo();
        private NStrokeInfo m_strokeInfo = new NStrokeInfo();
        private NStrokeInfo m_headerStrokeInfo = new NStrokeInfo();
        private NShadowInfo m_shadowInfo = new NShadowInfo();
        private NTooltipInfo m_tooltipInfo = new NTooltipInfo();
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
