namespace VelnoVik.Tractor
{
    partial class Block_Trade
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
            this.labTickChanges = new System.Windows.Forms.Label();
            this.labVolume = new System.Windows.Forms.Label();
            this.labPriceType = new System.Windows.Forms.Label();
            this.labInstrument = new System.Windows.Forms.Label();
            this.comboBoxPriceType = new BaseLib.ZDComboBox();
            this.upDownTextVolume = new UpDownText();
            this.upDownTextTickChanges = new UpDownText();
            this.btnSell = new SellButton();
            this.btnBuy = new BuyButton();
            this.txtInstrument = new BaseLib.ZDTextBoxBack();
            this.panelTickChanges = new System.Windows.Forms.Panel();
            this.panelTickChanges.SuspendLayout();
            this.SuspendLayout();
            // 
            // labTickChanges
            // 
            this.labTickChanges.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labTickChanges.Location = new System.Drawing.Point(0, 0);
            this.labTickChanges.Name = "labTickChanges";
            this.labTickChanges.Size = new System.Drawing.Size(109, 18);
            this.labTickChanges.TabIndex = 23;
            this.labTickChanges.Text = "超价";
            this.labTickChanges.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labVolume
            // 
            this.labVolume.AutoSize = true;
            this.labVolume.Location = new System.Drawing.Point(205, 3);
            this.labVolume.Name = "labVolume";
            this.labVolume.Size = new System.Drawing.Size(53, 12);
            this.labVolume.TabIndex = 20;
            this.labVolume.Text = "委托数量";
            // 
            // labPriceType
            // 
            this.labPriceType.AutoSize = true;
            this.labPriceType.Location = new System.Drawing.Point(116, 3);
            this.labPriceType.Name = "labPriceType";
            this.labPriceType.Size = new System.Drawing.Size(53, 12);
            this.labPriceType.TabIndex = 19;
            this.labPriceType.Text = "委托价格";
            // 
            // labInstrument
            // 
            this.labInstrument.AutoSize = true;
            this.labInstrument.Location = new System.Drawing.Point(36, 3);
            this.labInstrument.Name = "labInstrument";
            this.labInstrument.Size = new System.Drawing.Size(29, 12);
            this.labInstrument.TabIndex = 18;
            this.labInstrument.Text = "合约";
            // 
            // comboBoxPriceType
            // 
            this.comboBoxPriceType.arc = 4;
            this.comboBoxPriceType.BackColor = System.Drawing.Color.White;
            this.comboBoxPriceType.Color1 = System.Drawing.Color.White;
            this.comboBoxPriceType.Color2 = System.Drawing.Color.Gainsboro;
            this.comboBoxPriceType.Color3 = System.Drawing.Color.White;
            this.comboBoxPriceType.Color4 = System.Drawing.Color.PaleGoldenrod;
            this.comboBoxPriceType.ColorBorder = System.Drawing.Color.White;
            this.comboBoxPriceType.ColorDropButton = System.Drawing.Color.White;
            this.comboBoxPriceType.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBoxPriceType.DropDownHeight = 200;
            this.comboBoxPriceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPriceType.DropDownWidth = 70;
            this.comboBoxPriceType.IsDroppedDown = false;
            this.comboBoxPriceType.Location = new System.Drawing.Point(113, 18);
            this.comboBoxPriceType.MaxDropDownItems = 8;
            this.comboBoxPriceType.Name = "comboBox_tractor_PriceType_tractor";
            this.comboBoxPriceType.ReadOnly = false;
            this.comboBoxPriceType.SelectedIndex = -1;
            this.comboBoxPriceType.SelectedItem = null;
            this.comboBoxPriceType.Size = new System.Drawing.Size(70, 22);
            this.comboBoxPriceType.Soreted = false;
            this.comboBoxPriceType.TabIndex = 17;
            this.comboBoxPriceType.Text = "对盘价";
            // 
            // upDownTextVolume
            // 
            this.upDownTextVolume.Location = new System.Drawing.Point(204, 16);
            this.upDownTextVolume.Name = "upDownTextVolume";
            this.upDownTextVolume.Size = new System.Drawing.Size(93, 26);
            this.upDownTextVolume.TabIndex = 22;
            // 
            // upDownTextTickChanges
            // 
            this.upDownTextTickChanges.Location = new System.Drawing.Point(112, 46);
            this.upDownTextTickChanges.Name = "upDownTextTickChanges";
            this.upDownTextTickChanges.Size = new System.Drawing.Size(77, 26);
            this.upDownTextTickChanges.TabIndex = 21;
            // 
            // btnSell
            // 
            this.btnSell.Location = new System.Drawing.Point(429, 5);
            this.btnSell.Name = "btnSell";
            this.btnSell.Size = new System.Drawing.Size(97, 69);
            this.btnSell.TabIndex = 15;
            // 
            // btnBuy
            // 
            this.btnBuy.Location = new System.Drawing.Point(340, 5);
            this.btnBuy.Name = "btnBuy";
            this.btnBuy.Size = new System.Drawing.Size(94, 63);
            this.btnBuy.TabIndex = 14;
            // 
            // txtInstrument
            // 
            this.txtInstrument.BackColor = System.Drawing.Color.Black;
            this.txtInstrument.BorderColor = System.Drawing.Color.Silver;
            this.txtInstrument.CanFuShu = false;
            this.txtInstrument.Enabled = false;
            this.txtInstrument.IsIntData = true;
            this.txtInstrument.Location = new System.Drawing.Point(38, 18);
            this.txtInstrument.Margin = new System.Windows.Forms.Padding(0);
            this.txtInstrument.MinChangedValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.txtInstrument.MouseWheelChangeValue = false;
            this.txtInstrument.MultiLine = false;
            this.txtInstrument.Name = "txtInstrument";
            this.txtInstrument.needSelectAll = false;
            this.txtInstrument.PassworChar = '\0';
            this.txtInstrument.ReadOnly = false;
            this.txtInstrument.Size = new System.Drawing.Size(55, 22);
            this.txtInstrument.stockInfo = null;
            this.txtInstrument.TabIndex = 24;
            // 
            // panelTickChanges
            // 
            this.panelTickChanges.Controls.Add(this.labTickChanges);
            this.panelTickChanges.Location = new System.Drawing.Point(3, 50);
            this.panelTickChanges.Name = "panelTickChanges";
            this.panelTickChanges.Size = new System.Drawing.Size(109, 18);
            this.panelTickChanges.TabIndex = 25;
            // 
            // Block_Trade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelTickChanges);
            this.Controls.Add(this.txtInstrument);
            this.Controls.Add(this.upDownTextVolume);
            this.Controls.Add(this.upDownTextTickChanges);
            this.Controls.Add(this.labVolume);
            this.Controls.Add(this.labPriceType);
            this.Controls.Add(this.labInstrument);
            this.Controls.Add(this.comboBoxPriceType);
            this.Controls.Add(this.btnSell);
            this.Controls.Add(this.btnBuy);
            this.Name = "Block_Trade";
            this.Size = new System.Drawing.Size(611, 76);
            this.panelTickChanges.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labTickChanges;
        private UpDownText upDownTextVolume;
        private UpDownText upDownTextTickChanges;
        private System.Windows.Forms.Label labVolume;
        private System.Windows.Forms.Label labPriceType;
        private System.Windows.Forms.Label labInstrument;
        private BaseLib.ZDComboBox comboBoxPriceType;
        private SellButton btnSell;
        private BuyButton btnBuy;
        private BaseLib.ZDTextBoxBack txtInstrument;
        private System.Windows.Forms.Panel panelTickChanges;
    }
}
