/*
 * A content form's current stock and its lock state are kept here. Changing the stock makes a
 * FormInterface content broadcast a stock-switch message. IsLocked is not stored on its own; it is
 * read from GroupId and written to it (-1 locked, 0 linked). SetRequestMarketList adds the current
 * stock to the base form's request list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;

namespace BaseLib.TelnoRio.Forms
{
    /// <summary>
    /// 功能窗体的基类，它是功能窗口的容器;
    /// 继承DummyDoc的实现的原因是因为
    /// 1、能需要作为功能窗体使用
    /// 2、功能需要置顶窗体
    /// </summary>
    public partial class FormLayoutContentBase : DummyDoc
    {

        /// <summary>
        ///  股票改变事件
        /// </summary>
        public virtual StockInfo CurrentStockInfo
        {
            get { return currentStockInfo; }
            set
            {
                // Setting the same stock again sends no broadcast.
                if (currentStockInfo == value) return;
                currentStockInfo = value;

                //调用所有行情走势图切换股票
                if (this is FormInterface)
                {
                    // The form is unlocked while it sends and then put back. Example: GroupId -1
                    // becomes 0 for the send and returns to -1. With GroupId 3, IsLocked is
                    // already false, so nothing changes and 3 stays.
                    var lastIsLocked = this.IsLocked;
                    this.IsLocked = false;
                    (this as FormInterface).SendInfoToFrom(new InfoData() { InfoType = MessageKey.MESSAGE_StockInfo_Switch, Info = value });
                  
                    this.IsLocked = lastIsLocked;

                }
            }
        }


        /// <summary>
        /// 依据布局信息，将需要载入的行情信息添加到注册列表中
        /// </summary>
        public virtual void SetRequestMarketList()
        {
            try
            {
                // A form with no stock adds nothing to the request list.
                if (currentStockInfo == null) return;
                this.BaseForm.handler.RequestMarketList.Add(currentStockInfo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 加锁标记 是否加锁
        /// The lock is the one the screen sets: GroupId -1 (not linked). Locking sets it, unlocking
        /// links the form again (0).
        /// </summary>
        public virtual bool IsLocked
        {
            get
            {
                // Any GroupId other than -1, such as 0 or 5, reads as unlocked.
                return GroupId == -1;
            }
            set
            {
                if (IsLocked == value)
                {
                    return;
                }
                // Unlocking always sets 0, so a form locked from group 5 comes back in group 0,
                // not 5.
                GroupId = value ? -1 : 0;
            }
        }





        protected bool isLocked;













        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer components are disposed only when disposing is true, before the base class
        /// runs.
        /// </summary>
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
            this.SuspendLayout();
            // 
            // FormLayoutContentBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(536, 416);
            this.Name = "FormLayoutContentBase";
            this.Text = "FormLayoutContentBase";
            this.ToolTipText = "";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormLayoutContentBase_FormClosed);
            this.Load += new System.EventHandler(this.FormLayoutContentBase_Load);
            this.ResumeLayout(false);
        }
    }
}
