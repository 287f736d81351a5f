using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Nevron.UI;
using Nevron.UI.WinForm.Controls;
using Nevron.UI.WinForm.Docking;
using UI.Dialogs;
using ShellInterface;
using Nevron.GraphicsCore;

namespace UI
{
    namespace Controls
    {
        /// <summary>
        /// Rich-text label drawn as a rounded gradient button. Callers handle Button.Click, and a
        /// click on the label raises it through PerformClick.
        /// </summary>
        public class cButtonRound : NRichTextLabel
        {
            public cButtonRound()
                : base()
            {
                InitializeComponent();
                
                m_button = new Button();
                m_button.Location = Location;
                
                m_button.SendToBack();
                
                MouseHover += new EventHandler(MouseHoverEvent);
                MouseLeave += new EventHandler(MouseLeaveEvent);
                MouseClick += new MouseEventHandler(MouseClickEvent);
                
                StrokeInfo.Draw = true;
                StrokeInfo.Rounding = 2;
                FillInfo.FillStyle = FillStyle.Gradient;
                FillInfo.GradientStyle = GradientStyle.ToBottom;
                FillInfo.Gradient2 = Color.AliceBlue;
                // Read after the style is set so that HighLight false can restore this stroke
                // colour.
                m_color = StrokeInfo.Color;
            }
            public Button Button
            {
                get { return m_button; }
            }
            
            void MouseClickEvent(object sender, MouseEventArgs e)
            {
                this.m_button.PerformClick();
            }
            
            void MouseLeaveEvent(object sender, EventArgs e)
            {
                this.FillInfo.Gradient2 = Color.AliceBlue;
            }
            /// <summary>
            /// Hover tints the lower gradient orange. Leaving restores AliceBlue, the same colour
            /// the constructor sets.
            /// </summary>
            void MouseHoverEvent(object sender, EventArgs e)
            {
                this.FillInfo.Gradient2 = Color.Orange;
            }
            /// <summary>
            /// Write-only. True draws a blue border, and false restores the colour captured at
            /// construction.
            /// </summary>
            public bool HighLight
            {
                set
                {
                    if (value == true)
                        this.StrokeInfo.Color = Color.Blue;
                    else
                        this.StrokeInfo.Color = m_color;
                }
            }
            protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                // A button the owner added to its form goes with the form.
                if (disposing && m_button.Parent == null)
                    m_button.Dispose();
                base.Dispose(disposing);
            }
            private void InitializeComponent()
            {
                this.components = new System.ComponentModel.Container();
            }
            private Button m_button;
            private Color m_color;
            private System.ComponentModel.IContainer components;
        }
    }
}
