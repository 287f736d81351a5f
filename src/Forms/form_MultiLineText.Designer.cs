using System.Windows.Forms;
using UI.Controls;
namespace UI.Forms
{
    partial class form_MultiLineText
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.m_textbox = new System.Windows.Forms.TextBox();
            this.m_btnOK = new UI.Controls.cButtonRound();
            this.m_btnCancel = new UI.Controls.cButtonRound();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_btnOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_btnCancel)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.555555F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44.44444F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44.44444F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.555555F));
            this.tableLayoutPanel1.Controls.Add(this.m_textbox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_btnOK, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.m_btnCancel, 2, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 83.54115F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.45885F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(373, 401);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // m_textbox
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.m_textbox, 2);
            this.m_textbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_textbox.Location = new System.Drawing.Point(23, 3);
            this.m_textbox.Multiline = true;
            this.m_textbox.Name = "m_textbox";
            this.m_textbox.Size = new System.Drawing.Size(324, 328);
            this.m_textbox.TabIndex = 3;
            // 
            // m_btnOK
            // 
            this.m_btnOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_btnOK.FillInfo.FillStyle = Nevron.UI.WinForm.Controls.FillStyle.Solid;
            this.m_btnOK.FillInfo.Gradient2 = System.Drawing.Color.AliceBlue;
            this.m_btnOK.FillInfo.GradientStyle = Nevron.UI.WinForm.Controls.GradientStyle.RadialRight;
            this.m_btnOK.Location = new System.Drawing.Point(132, 356);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.Size = new System.Drawing.Size(50, 23);
            this.m_btnOK.StrokeInfo.Rounding = 2;
            this.m_btnOK.TabIndex = 2;
            this.m_btnOK.Text = "   OK";
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_btnCancel.FillInfo.FillStyle = Nevron.UI.WinForm.Controls.FillStyle.Solid;
            this.m_btnCancel.FillInfo.Gradient2 = System.Drawing.Color.AliceBlue;
            this.m_btnCancel.FillInfo.GradientStyle = Nevron.UI.WinForm.Controls.GradientStyle.RadialRight;
            this.m_btnCancel.Location = new System.Drawing.Point(188, 356);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(50, 23);
            this.m_btnCancel.StrokeInfo.Rounding = 2;
            this.m_btnCancel.TabIndex = 1;
            this.m_btnCancel.Text = "Cancel";
            // 
            // form_MultiLineText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(373, 401);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "form_MultiLineText";
            this.Text = "form_link";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_btnOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_btnCancel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Controls.cButtonRound m_btnCancel;
        private Controls.cButtonRound m_btnOK;
        private TextBox m_textbox;
    }
}
