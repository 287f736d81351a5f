using System;
using System.Drawing;
using System.Windows.Forms;
using UI.Forms;

namespace UI.Controls
{
    /// <summary>
    /// Picture of barCount bars for form_ShiftSelect. Bar 0, the current bar, is right-most and bar
    /// n is n bars back. A click picks the bar under the mouse and writes its index to the form.
    /// </summary>
    public class cShiftSelect : UserControl
    {
        private form_ShiftSelect m_parent;
        private int m_barCount;
        private int m_shift;

        public cShiftSelect(form_ShiftSelect parent, int barCount, int shift)
        {
            InitializeComponent();
            m_parent = parent;
            m_barCount = barCount;
            // A shift outside 0..barCount-1 shows no highlight.
            m_shift = shift;
            MouseClick += cShiftSelect_MouseClick;
        }

        private float BarWidth
        {
            get { return (float)ClientSize.Width / m_barCount; }
        }

        private void cShiftSelect_MouseClick(object sender, MouseEventArgs e)
        {
            int slot = (int)(e.X / BarWidth);
            if (slot < 0 || slot >= m_barCount) return;
            m_shift = m_barCount - 1 - slot;
            m_parent.ShiftValue = m_shift.ToString();
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_barCount <= 0) return;
            Graphics g = e.Graphics;
            float w = BarWidth;
            int h = ClientSize.Height;
            for (int slot = 0; slot < m_barCount; slot++)
            {
                int index = m_barCount - 1 - slot;
                float x = slot * w;
                if (index == m_shift)
                {
                    g.FillRectangle(Brushes.LightSkyBlue, x, 0, w, h);
                }
                // A fixed wave gives each bar its own open, close, high and low.
                float mid = h / 2f + (float)Math.Sin(slot * 0.6) * h / 6f;
                float body = h / 8f + (slot % 3) * h / 24f;
                bool up = slot % 2 == 0;
                float top = mid - body / 2;
                float cx = x + w / 2;
                g.DrawLine(Pens.Black, cx, top - h / 10f, cx, top + body + h / 10f);
                RectangleF r = new RectangleF(x + w / 4, top, w / 2, body);
                g.FillRectangle(up ? Brushes.White : Brushes.Black, r);
                g.DrawRectangle(Pens.Black, r.X, r.Y, r.Width, r.Height);
            }
            if (m_shift >= 0 && m_shift < m_barCount)
            {
                float x = (m_barCount - 1 - m_shift) * w;
                g.DrawString(m_shift.ToString(), Font, Brushes.DarkBlue, x, 0);
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // cShiftSelect
            // 
            this.BackColor = System.Drawing.Color.White;
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
            this.Name = "cShiftSelect";
            this.Size = new System.Drawing.Size(447, 75);
            this.ResumeLayout(false);
        }
    }
}
