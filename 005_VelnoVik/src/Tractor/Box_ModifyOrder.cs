/*
 * Presents a small fixed dialog for changing the price and volume of an existing order. The
 * constructor loads two up-down inputs from the order's price, tick, volume and unit. It also
 * keeps the original values, order number, member and instrument in private properties. The modify
 * button sends both new values through TradeUIController.ModifyOrder and closes only when one of
 * them differs from the original; the cancel button just closes.
 */
using System;
using System.Windows.Forms;

using BaseLib;
using GroupTradeLib;
using GroupTradeLib.UIController;
using CommonClassLib.Tools;

namespace VelnoVik.Tractor
{
    public class Box_ModifyOrder : DummyDoc
    {
        private System.ComponentModel.IContainer components;
        private Label label1;
        private Label label2;
        private ZDButton btnModify;
        private ZDButton btnQuit;
        private UpDownText upDownPrice;
        private UpDownText upDownVolume;

        public Box_ModifyOrder(decimal price, decimal tick, int volume, int unit, string orderNo, string memberID, string instrument)
        {
            // This has to run first because it creates the up-down controls that the following
            // lines configure.
            InitializeComponent();
            this.winlanguage = GlobalValues.currentLanguage;
            this.StartPosition = FormStartPosition.CenterScreen;
            //
            upDownPrice.SetParams(tick, decimal.MaxValue, 0.0m, price, NumberEx.Follow(price));
            upDownVolume.SetParams(unit, int.MaxValue, unit, volume, 0);
            //
            this.MemberID = memberID;
            this.OrderNo = orderNo;
            this.OriginalPrice = price;
            this.OriginalVolume = volume;
            this.Instrument = instrument;

            upDownPrice.SetDisplayStyle();
            upDownVolume.SetDisplayStyle();
        }

        #region private
        private string MemberID { get; set; }
        private decimal OriginalPrice { get; set; }
        private string OrderNo { get; set; }
        private int OriginalVolume { get; set; }
        private string Instrument { get; set; }
        #endregion

        #region  事件
        private void btnQuit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            decimal newPrice = upDownPrice.Value;
            // The cast drops any fractional part of the control's decimal value, so 3.7 would
            // become 3.
            int newVolume = (int)upDownVolume.Value;
            // When nothing changed, the handler returns without sending or closing, so the dialog
            // stays open.
            if (newPrice == OriginalPrice && newVolume == OriginalVolume)
                return;
            // Both values are sent even when only one changed, so moving the volume from 2 to 4 at
            // an unchanged 3500 sends 3500 and 4.
            TradeUIController.ModifyOrder(MemberID, OrderNo, Instrument, newPrice, newVolume);
            this.Close();
        }

        #endregion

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
            this.label1 = new Label();
            this.label2 = new Label();
            this.btnModify = new ZDButton();
            this.btnQuit = new ZDButton();
            this.upDownVolume = new UpDownText();
            this.upDownPrice = new UpDownText();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "委托价格：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "委托数量：";
            // 
            // btnModify
            // 
            this.btnModify.alpha = 255;
            this.btnModify.arc = 2;
            this.btnModify.BorderColor = System.Drawing.Color.Silver;
            this.btnModify.Cursor = Cursors.Hand;
            this.btnModify.Location = new System.Drawing.Point(15, 64);
            this.btnModify.Name = "btnModify";
            this.btnModify.needDrawXuXian = false;
            this.btnModify.Size = new System.Drawing.Size(75, 31);
            this.btnModify.TabIndex = 2;
            this.btnModify.Text = "改单";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new EventHandler(this.btnModify_Click);
            // 
            // btnQuit
            // 
            this.btnQuit.alpha = 255;
            this.btnQuit.arc = 2;
            this.btnQuit.BorderColor = System.Drawing.Color.Silver;
            this.btnQuit.Cursor = Cursors.Hand;
            this.btnQuit.Location = new System.Drawing.Point(108, 64);
            this.btnQuit.Name = "btnQuit";
            this.btnQuit.needDrawXuXian = false;
            this.btnQuit.Size = new System.Drawing.Size(75, 31);
            this.btnQuit.TabIndex = 3;
            this.btnQuit.Text = "取消";
            this.btnQuit.UseVisualStyleBackColor = true;
            this.btnQuit.Click += new EventHandler(this.btnQuit_Click);
            // 
            // upDownVolume
            // 
            this.upDownVolume.Location = new System.Drawing.Point(88, 32);
            this.upDownVolume.Name = "upDownVolume";
            this.upDownVolume.Size = new System.Drawing.Size(90, 26);
            this.upDownVolume.TabIndex = 5;
            // 
            // upDownPrice
            // 
            this.upDownPrice.Location = new System.Drawing.Point(88, 4);
            this.upDownPrice.Name = "upDownPrice";
            this.upDownPrice.Size = new System.Drawing.Size(90, 26);
            this.upDownPrice.TabIndex = 4;
            // 
            // Box_ModifyOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(197, 104);
            this.Controls.Add(this.upDownVolume);
            this.Controls.Add(this.upDownPrice);
            this.Controls.Add(this.btnQuit);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "Box_ModifyOrder";
            this.Text = "改单";
            this.ToolTipText = "";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
