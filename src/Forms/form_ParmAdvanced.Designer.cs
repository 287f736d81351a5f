namespace UI.Forms
{
    partial class form_ParmAdvanced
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
            this.m_btnOK = new UI.Controls.cButtonRound();
            this.m_btnCancel = new UI.Controls.cButtonRound();
            this.m_tableCheckBoxes = new System.Windows.Forms.TableLayoutPanel();
            this.m_radioButton1 = new System.Windows.Forms.RadioButton();
            this.m_radioButton2 = new System.Windows.Forms.RadioButton();
            this.m_checkBox1 = new System.Windows.Forms.CheckBox();
            this.m_gbRadio = new System.Windows.Forms.GroupBox();
            this.m_tableRadioButtons = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_btnOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_btnCancel)).BeginInit();
            this.m_tableCheckBoxes.SuspendLayout();
            this.m_gbRadio.SuspendLayout();
            this.m_tableRadioButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.555555F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44.44444F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44.44444F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.555555F));
            this.tableLayoutPanel1.Controls.Add(this.m_btnOK, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.m_btnCancel, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.m_tableCheckBoxes, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.m_gbRadio, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 17.28395F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 82.71605F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(291, 223);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // m_btnOK
            // 
            this.m_btnOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_btnOK.FillInfo.FillStyle = (Nevron.UI.WinForm.Controls.FillStyle)2;
            this.m_btnOK.FillInfo.Gradient2 = System.Drawing.Color.AliceBlue;
            this.m_btnOK.FillInfo.GradientStyle = (Nevron.UI.WinForm.Controls.GradientStyle)2;
            this.m_btnOK.Location = new System.Drawing.Point(92, 193);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.Size = new System.Drawing.Size(50, 23);
            this.m_btnOK.StrokeInfo.Rounding = 2;
            this.m_btnOK.TabIndex = 2;
            this.m_btnOK.Text = "   OK";
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_btnCancel.FillInfo.FillStyle = (Nevron.UI.WinForm.Controls.FillStyle)2;
            this.m_btnCancel.FillInfo.Gradient2 = System.Drawing.Color.AliceBlue;
            this.m_btnCancel.FillInfo.GradientStyle = (Nevron.UI.WinForm.Controls.GradientStyle)2;
            this.m_btnCancel.Location = new System.Drawing.Point(148, 193);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(50, 23);
            this.m_btnCancel.StrokeInfo.Rounding = 2;
            this.m_btnCancel.TabIndex = 1;
            this.m_btnCancel.Text = "Cancel";
            // 
            // m_tableCheckBoxes
            // 
            this.m_tableCheckBoxes.ColumnCount = 1;
            this.tableLayoutPanel1.SetColumnSpan(this.m_tableCheckBoxes, 2);
            this.m_tableCheckBoxes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_tableCheckBoxes.Controls.Add(this.m_checkBox1, 0, 0);
            this.m_tableCheckBoxes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tableCheckBoxes.Location = new System.Drawing.Point(19, 129);
            this.m_tableCheckBoxes.Name = "m_tableCheckBoxes";
            this.m_tableCheckBoxes.RowCount = 1;
            this.m_tableCheckBoxes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_tableCheckBoxes.Size = new System.Drawing.Size(252, 54);
            this.m_tableCheckBoxes.TabIndex = 4;
            // 
            // m_radioButton1
            // 
            this.m_radioButton1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_radioButton1.AutoSize = true;
            this.m_radioButton1.Location = new System.Drawing.Point(3, 11);
            this.m_radioButton1.Name = "m_radioButton1";
            this.m_radioButton1.Size = new System.Drawing.Size(85, 17);
            this.m_radioButton1.TabIndex = 0;
            this.m_radioButton1.TabStop = true;
            this.m_radioButton1.Text = "radioButton1";
            this.m_radioButton1.UseVisualStyleBackColor = true;
            // 
            // m_radioButton2
            // 
            this.m_radioButton2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_radioButton2.AutoSize = true;
            this.m_radioButton2.Location = new System.Drawing.Point(3, 51);
            this.m_radioButton2.Name = "m_radioButton2";
            this.m_radioButton2.Size = new System.Drawing.Size(85, 17);
            this.m_radioButton2.TabIndex = 1;
            this.m_radioButton2.TabStop = true;
            this.m_radioButton2.Text = "radioButton2";
            this.m_radioButton2.UseVisualStyleBackColor = true;
            // 
            // m_checkBox1
            // 
            this.m_checkBox1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_checkBox1.AutoSize = true;
            this.m_checkBox1.Location = new System.Drawing.Point(3, 18);
            this.m_checkBox1.Name = "m_checkBox1";
            this.m_checkBox1.Size = new System.Drawing.Size(80, 17);
            this.m_checkBox1.TabIndex = 0;
            this.m_checkBox1.Text = "checkBox1";
            this.m_checkBox1.UseVisualStyleBackColor = true;
            // 
            // m_gbRadio
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.m_gbRadio, 2);
            this.m_gbRadio.Controls.Add(this.m_tableRadioButtons);
            this.m_gbRadio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_gbRadio.Location = new System.Drawing.Point(19, 24);
            this.m_gbRadio.Name = "m_gbRadio";
            this.m_gbRadio.Size = new System.Drawing.Size(252, 99);
            this.m_gbRadio.TabIndex = 5;
            this.m_gbRadio.TabStop = false;
            this.m_gbRadio.Text = "Data";
            // 
            // m_tableRadioButtons
            // 
            this.m_tableRadioButtons.ColumnCount = 1;
            this.m_tableRadioButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_tableRadioButtons.Controls.Add(this.m_radioButton1, 0, 0);
            this.m_tableRadioButtons.Controls.Add(this.m_radioButton2, 0, 1);
            this.m_tableRadioButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tableRadioButtons.Location = new System.Drawing.Point(3, 16);
            this.m_tableRadioButtons.Name = "m_tableRadioButtons";
            this.m_tableRadioButtons.RowCount = 2;
            this.m_tableRadioButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_tableRadioButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_tableRadioButtons.Size = new System.Drawing.Size(246, 80);
            this.m_tableRadioButtons.TabIndex = 0;
            // 
            // form_ParmAdvanced
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(291, 223);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "form_ParmAdvanced";
            this.Text = "form_link";
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_btnOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_btnCancel)).EndInit();
            this.m_tableCheckBoxes.ResumeLayout(false);
            this.m_tableCheckBoxes.PerformLayout();
            this.m_gbRadio.ResumeLayout(false);
            this.m_tableRadioButtons.ResumeLayout(false);
            this.m_tableRadioButtons.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private UI.Controls.cButtonRound m_btnCancel;
        private UI.Controls.cButtonRound m_btnOK;
        private System.Windows.Forms.TableLayoutPanel m_tableCheckBoxes;
        private System.Windows.Forms.RadioButton m_radioButton1;
        private System.Windows.Forms.RadioButton m_radioButton2;
        private System.Windows.Forms.CheckBox m_checkBox1;
        private System.Windows.Forms.GroupBox m_gbRadio;
        private System.Windows.Forms.TableLayoutPanel m_tableRadioButtons;
    }
}
