namespace UI.Controls
{
    partial class cOrderSelection
    {
        private System.ComponentModel.IContainer components = null;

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
            this.nGrouper1 = new Nevron.UI.WinForm.Controls.NGrouper();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.m_cbAccount = new Nevron.UI.WinForm.Controls.NCheckBox();
            this.m_cbSymbol = new Nevron.UI.WinForm.Controls.NCheckBox();
            this.m_cbTicket = new Nevron.UI.WinForm.Controls.NCheckBox();
            this.m_tbTicket = new Nevron.UI.WinForm.Controls.NTextBox();
            this.m_cbMagic = new Nevron.UI.WinForm.Controls.NCheckBox();
            this.m_tbMagic = new Nevron.UI.WinForm.Controls.NTextBox();
            this.m_cbOrderType = new Nevron.UI.WinForm.Controls.NCheckBox();
            this.m_cbOrderTypeValue = new Nevron.UI.WinForm.Controls.NComboBox();
            this.m_cbSymbolValue = new Nevron.UI.WinForm.Controls.NComboBox();
            this.m_btnMagic = new cButtonRound();
            this.m_btnTicket = new cButtonRound();
            ((System.ComponentModel.ISupportInitialize)(this.nGrouper1)).BeginInit();
            this.nGrouper1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_btnMagic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_btnTicket)).BeginInit();
            this.SuspendLayout();
            // 
            // nGrouper1
            // 
            this.nGrouper1.Controls.Add(this.tableLayoutPanel1);
            this.nGrouper1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nGrouper1.FooterItem.ContentAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.nGrouper1.FooterItem.Text = "";
            this.nGrouper1.HeaderItem.Text = "Order Selection";
            this.nGrouper1.HeaderStrokeInfo.Rounding = 5;
            this.nGrouper1.Location = new System.Drawing.Point(0, 0);
            this.nGrouper1.Name = "nGrouper1";
            this.nGrouper1.Size = new System.Drawing.Size(667, 238);
            this.nGrouper1.StrokeInfo.Rounding = 5;
            this.nGrouper1.TabIndex = 0;
            this.nGrouper1.Text = "nGrouper1";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.Controls.Add(this.m_tbMagic, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.m_cbOrderTypeValue, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.m_cbSymbolValue, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.m_tbTicket, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.m_cbAccount, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.m_cbSymbol, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.m_cbOrderType, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.m_cbMagic, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.m_cbTicket, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.m_btnMagic, 4, 4);
            this.tableLayoutPanel1.Controls.Add(this.m_btnTicket, 4, 5);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 24);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0.5988024F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19.76048F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19.76048F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19.76048F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19.76048F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19.76048F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0.5988024F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(656, 206);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // m_cbAccount
            // 
            this.m_cbAccount.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_cbAccount.AutoSize = true;
            this.m_cbAccount.ButtonProperties.BorderOffset = 2;
            this.m_cbAccount.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_cbAccount.Location = new System.Drawing.Point(156, 12);
            this.m_cbAccount.Name = "m_cbAccount";
            this.m_cbAccount.Size = new System.Drawing.Size(37, 17);
            this.m_cbAccount.TabIndex = 0;
            this.m_cbAccount.Text = "All";
            // 
            // m_cbSymbol
            // 
            this.m_cbSymbol.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_cbSymbol.AutoSize = true;
            this.m_cbSymbol.ButtonProperties.BorderOffset = 2;
            this.m_cbSymbol.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_cbSymbol.Location = new System.Drawing.Point(133, 52);
            this.m_cbSymbol.Name = "m_cbSymbol";
            this.m_cbSymbol.Size = new System.Drawing.Size(60, 17);
            this.m_cbSymbol.TabIndex = 1;
            this.m_cbSymbol.Text = "Symbol";
            // 
            // m_cbTicket
            // 
            this.m_cbTicket.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_cbTicket.AutoSize = true;
            this.m_cbTicket.ButtonProperties.BorderOffset = 2;
            this.m_cbTicket.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_cbTicket.Location = new System.Drawing.Point(107, 172);
            this.m_cbTicket.Name = "m_cbTicket";
            this.m_cbTicket.Size = new System.Drawing.Size(86, 17);
            this.m_cbTicket.TabIndex = 3;
            this.m_cbTicket.Text = "Exact Ticket";
            // 
            // m_tbTicket
            // 
            this.m_tbTicket.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_tbTicket.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_tbTicket.Location = new System.Drawing.Point(264, 170);
            this.m_tbTicket.Name = "m_tbTicket";
            this.m_tbTicket.Size = new System.Drawing.Size(125, 21);
            this.m_tbTicket.TabIndex = 5;
            this.m_tbTicket.Text = "0";
            // 
            // m_cbMagic
            // 
            this.m_cbMagic.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_cbMagic.AutoSize = true;
            this.m_cbMagic.ButtonProperties.BorderOffset = 2;
            this.m_cbMagic.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_cbMagic.Location = new System.Drawing.Point(101, 132);
            this.m_cbMagic.Name = "m_cbMagic";
            this.m_cbMagic.Size = new System.Drawing.Size(92, 17);
            this.m_cbMagic.TabIndex = 2;
            this.m_cbMagic.Text = "MagicNumber";
            // 
            // m_tbMagic
            // 
            this.m_tbMagic.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_tbMagic.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_tbMagic.Location = new System.Drawing.Point(264, 130);
            this.m_tbMagic.Name = "m_tbMagic";
            this.m_tbMagic.Size = new System.Drawing.Size(125, 21);
            this.m_tbMagic.TabIndex = 4;
            this.m_tbMagic.Text = "0";
            // 
            // m_cbOrderType
            // 
            this.m_cbOrderType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_cbOrderType.AutoSize = true;
            this.m_cbOrderType.ButtonProperties.BorderOffset = 2;
            this.m_cbOrderType.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_cbOrderType.Location = new System.Drawing.Point(114, 92);
            this.m_cbOrderType.Name = "m_cbOrderType";
            this.m_cbOrderType.Size = new System.Drawing.Size(79, 17);
            this.m_cbOrderType.TabIndex = 8;
            this.m_cbOrderType.Text = "Order Type";
            // 
            // m_cbOrderTypeValue
            // 
            this.m_cbOrderTypeValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_cbOrderTypeValue.ListProperties.ColumnOnLeft = false;
            this.m_cbOrderTypeValue.Location = new System.Drawing.Point(264, 90);
            this.m_cbOrderTypeValue.Name = "m_cbOrderTypeValue";
            this.m_cbOrderTypeValue.Size = new System.Drawing.Size(125, 22);
            this.m_cbOrderTypeValue.TabIndex = 9;
            this.m_cbOrderTypeValue.Text = "nComboBox1";
            // 
            // m_cbSymbolValue
            // 
            this.m_cbSymbolValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_cbSymbolValue.ListProperties.ColumnOnLeft = false;
            this.m_cbSymbolValue.Location = new System.Drawing.Point(264, 50);
            this.m_cbSymbolValue.Name = "m_cbSymbolValue";
            this.m_cbSymbolValue.Size = new System.Drawing.Size(125, 22);
            this.m_cbSymbolValue.TabIndex = 10;
            this.m_cbSymbolValue.Text = "nComboBox1";
            // 
            // m_btnMagic
            // 
            this.m_btnMagic.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_btnMagic.FillInfo.FillStyle = Nevron.UI.WinForm.Controls.FillStyle.Gradient;
            this.m_btnMagic.FillInfo.Gradient2 = System.Drawing.Color.AliceBlue;
            this.m_btnMagic.FillInfo.GradientStyle = Nevron.UI.WinForm.Controls.GradientStyle.SigmaBell;
            this.m_btnMagic.Location = new System.Drawing.Point(460, 126);
            this.m_btnMagic.Name = "m_btnMagic";
            this.m_btnMagic.Size = new System.Drawing.Size(100, 30);
            this.m_btnMagic.StrokeInfo.Rounding = 2;
            this.m_btnMagic.TabIndex = 11;
            this.m_btnMagic.Text = "Choose ...";
            // 
            // m_btnTicket
            // 
            this.m_btnTicket.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_btnTicket.FillInfo.FillStyle = Nevron.UI.WinForm.Controls.FillStyle.Gradient;
            this.m_btnTicket.FillInfo.Gradient2 = System.Drawing.Color.AliceBlue;
            this.m_btnTicket.FillInfo.GradientStyle = Nevron.UI.WinForm.Controls.GradientStyle.SigmaBell;
            this.m_btnTicket.Location = new System.Drawing.Point(460, 166);
            this.m_btnTicket.Name = "m_btnTicket";
            this.m_btnTicket.Size = new System.Drawing.Size(100, 30);
            this.m_btnTicket.StrokeInfo.Rounding = 2;
            this.m_btnTicket.TabIndex = 12;
            this.m_btnTicket.Text = "Choose ...";
            // 
            // cOrderSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.nGrouper1);
            this.Name = "cParameterTicket";
            this.Size = new System.Drawing.Size(667, 238);
            ((System.ComponentModel.ISupportInitialize)(this.nGrouper1)).EndInit();
            this.nGrouper1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_btnMagic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_btnTicket)).EndInit();
            this.ResumeLayout(false);

        }

        private Nevron.UI.WinForm.Controls.NGrouper nGrouper1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        public Nevron.UI.WinForm.Controls.NCheckBox m_cbAccount;
        public Nevron.UI.WinForm.Controls.NCheckBox m_cbSymbol;
        public Nevron.UI.WinForm.Controls.NCheckBox m_cbMagic;
        public Nevron.UI.WinForm.Controls.NCheckBox m_cbTicket;
        public Nevron.UI.WinForm.Controls.NTextBox m_tbMagic;
        public Nevron.UI.WinForm.Controls.NTextBox m_tbTicket;
        public Nevron.UI.WinForm.Controls.NCheckBox m_cbOrderType;
        public Nevron.UI.WinForm.Controls.NComboBox m_cbOrderTypeValue;
        private Nevron.UI.WinForm.Controls.NComboBox m_cbSymbolValue;
        private cButtonRound m_btnMagic;
        private cButtonRound m_btnTicket;
    }
}
