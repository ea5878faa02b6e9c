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
    public class FormLayoutContentBase : DummyDoc
    {
        /// <summary>
        /// 宽度是否可变
        /// </summary>
        public bool WidthVariable { get; set; } = true;
        /// <summary>
        /// 高度是否可变
        /// </summary>
        public bool HeightVariable { get; set; } = true;

        /// <summary>
        ///  股票改变事件
        /// </summary>
        public virtual StockInfo CurrentStockInfo
        {
            get { return currentStockInfo; }
            set
            {
                // Equality here is by reference, so setting the same instance again sends no
                // switch message.
                if (currentStockInfo == value) return;
                // The field is set before the message is sent, so receivers that read
                // CurrentStockInfo get the new stock.
                currentStockInfo = value;

                //调用所有行情走势图切换股票
                if (this is FormInterface)
                {
                    // The content is unlocked while sending so even a locked form switches, then
                    // the previous lock is restored. Overrides of IsLocked run on both toggles.
                    var lastIsLocked = this.IsLocked;
                    this.IsLocked = false;
                    (this as FormInterface).SendInfoToFrom(new InfoData() { InfoType = MessageKey.MESSAGE_StockInfo_Switch, Info = value });
                  
                    this.IsLocked = lastIsLocked;

                }
            }
        }

        protected StockInfo currentStockInfo;

        /// <summary>
        /// 依据布局信息，将需要载入的行情信息添加到注册列表中
        /// </summary>
        public virtual void SetRequestMarketList()
        {
            try
            {
                // A null stock is skipped. Duplicates are not checked here.
                if (currentStockInfo == null) return;
                // A null BaseForm throws here, and the exception is only logged.
                this.BaseForm.handler.RequestMarketList.Add(currentStockInfo);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 加锁标记 是否加锁
        /// </summary>
        public virtual bool IsLocked
        {
            get
            {
                return isLocked;
            }
            set
            {
                // Setting the same value returns without changing anything. Derived forms may add
                // more in their overrides.
                if (isLocked == value)
                {
                    return;
                }
                isLocked = value;
            }
        }

        /// <summary>
        /// 持有功能窗体的容器窗体
        /// </summary>
        public virtual FormControlContainer ContainerDockPanel { get; set; }

        /// <summary>
        /// 用于为Container窗口操作区域的添加按钮
        /// </summary>
        public virtual ToolStripItem[] AppendToolStripItemList
        {
            set;
            get;
        }

        /// <summary>
        /// 功能窗体的构造函数
        /// </summary>
        public FormLayoutContentBase()
        {
            InitializeComponent();
        }

        public FormLayoutBase BaseForm { get; set; }

        protected bool isLocked;

        public bool IsTradeForm { get; set; }

        /// <summary>
        /// 是否支持智能搜索，因为快速输入栏影响到部分窗口的易用性，这个方法让窗口可以选择不显示搜索框
        /// </summary>
        public virtual bool SupportSearch { get; set; } = true;

        /// <summary>
        /// 是否使用用户的样式,当初始化默认布局时，使用默认样式，而当其它布局的时候，使用用户的样式
        /// </summary>
        public bool UseCustomerStyle { get; set; } = true;

        public override void changeFormSkinNo()
        {
            // The skin is applied with this form's own style and trade flags.
            MultiLanguage.InitControlValue(this, false, UseCustomerStyle, IsTradeForm);
        }

        /// <summary>
        /// 布局菜单设置语言后，(不包括换肤),调用设置多语言文字方法
        /// </summary>
        public override void changeFormDisplay()
        {
            // Only the language text is refreshed; both skin flags are passed as false.
            MultiLanguage.InitControlValue(this, true, false, false);
        }

        private void FormLayoutContentBase_Load(object sender, EventArgs e)
        {
            try
            {
                // On load, the language text is set before the skin.
                changeFormDisplay();
                this.changeFormSkinNo();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 将容器的信息保存为布局信息节点
        /// </summary>
        /// <returns></returns>
        public virtual void GetContentInfoToXmlList(XElement contentNode)
        {

        }

        /// <summary>
        /// 从布局的XML信息中还原出内容
        /// </summary>
        /// <param name="node"></param>
        public virtual void RestoreContentInfoFromXml(XElement node)
        {
        }

        /// <summary>
        /// 初始化时调用的方法
        /// </summary>
        public virtual void InitForm()
        {
        }

        /// <summary>
        /// 当内容弹出时执行的方法
        /// </summary>
        public virtual void Float(bool isFloat)
        {
        }

        /// <summary>
        /// 从布局窗体的打开窗体列表中移除此Content
        /// </summary>
        private void FormLayoutContentBase_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // This removal keeps OpenForms in step, and CloseChildForm's loop relies on it to
                // finish.
                if (BaseForm != null) BaseForm.handler.OpenForms.Remove(this);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 消息定义
        /// </summary>
        public struct MessageKey
        {
            /// <summary>
            /// 向窗体发送的StockInfo :int = 9001
            /// </summary>
            public const int MESSAGE_StockInfo_Switch = 9001;

        }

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
