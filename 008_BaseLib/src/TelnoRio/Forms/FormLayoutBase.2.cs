using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseLib.Properties;

namespace BaseLib.TelnoRio.Forms
{
    /// <summary>
    /// 布局窗体的基类, 它是布局系统的容器,请求信息的承载体; 
    /// 管理挂载窗体注册等功能;
    /// </summary>
    public abstract class FormLayoutBase : DummyDoc
    {
        /// <summary>
        /// The handler holds OpenForms and RequestMarketList, which the content forms read and
        /// change.
        /// </summary>
        public LayoutHandler handler;
        /// <summary>
        /// 是否使用用户的样式,当初始化默认布局时，使用默认样式，而当其它布局的时候，使用用户的样式
        /// </summary>
        public bool UseCustomerStyle { get; set; } = true;
        /// <summary>
        /// 标识是否是交易窗体
        /// </summary>
        public bool IsTradeForm { get; set; }
        /// <summary>
        ///  当前活动的容器窗体
        /// </summary>
        virtual public FormLayoutContentBase ActiveMarketContentForm
        {
            // Nothing assigns this, so it reads null unless a derived class overrides it.
            get;
        }

        /// <summary>
        ///  布局窗体的构造函数
        /// </summary>
        public FormLayoutBase()
        {
            InitializeComponent();
            // The handler is created after the designer setup and receives this form.
            handler = new LayoutHandler(this);
        }
        /// <summary> 
        /// 界面是否为主布局界面
        /// </summary>
        public bool IsDefaultLayoutForm
        {
            get
            {
                // The comparison is by reference against the global default layout.
                if (this == GlobalValues.DefaultLayoutForm)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 需要将信息发送给客户端的组合
        /// </summary>
        public virtual List<StockInfo> NeedRequestMarketList { get { return null; } }

        /// <summary>
        /// 当前的活动的容器窗体
        /// </summary>
        public FormControlContainer ActiveContainer { get; set; }

      

        /// <summary>
        /// 将信息添加到请求列表中
        /// </summary>
        public abstract void SynchroSmartSearchStockInfo();

        /// <summary>
        /// 将键盘信息发送给子窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public abstract void ReceiveKey(object sender, KeyEventArgs e);

        /// <summary>
        /// 功能布局切换 单级
        /// </summary>
        public virtual void ChangeMultiLevelMarketDisplay() { }

        /// <summary>
        /// 马上行情所有
        /// </summary>
        public virtual void OpenMarketAll()
        {
        }

        public virtual void OpenMarketAll(ZDEnum.ZDEnumCls.MarketType marketType)
        {
        }

        public override void changeFormSkinNo()
        {
            // The skin colours use this form's style and trade flags.
            GlobalFunctions.ChangeTradeControlColor(this, this.UseCustomerStyle, this.IsTradeForm);
        }

        /// <summary>
        /// 依据菜单打开新窗体
        /// </summary>
        /// <param name="option"></param>
        public virtual void OpenForm(MenuOption option) { }

      
        /// <summary>
        /// 关闭当前载入功能菜单
        /// </summary>
        public virtual void CloseForm() { }


        /// <summary>
        /// 分时
        /// </summary>
        /// <param name="days"></param>
        public virtual void OpenMinute(int days, string marketType) { }

        /// <summary>
        /// k线
        /// </summary>
        /// <param name="KLineType"></param>
        public virtual void OpenKLine(string KLineType) { }

        /// <summary>
        /// 逐笔
        /// </summary>
        public virtual void OpenTick() { }
        /// <summary>
        /// 打开笔单一体化下单窗口
        /// </summary>
        public virtual void OpenClickOrderForm() { }

        /// <summary>
        /// 功能布局切换  多级
        /// </summary>
        public virtual void ChangeMarketDisplay() { }

        /// <summary>
        /// 显示功能菜单 设置活跃容器窗体的可见性
        /// </summary>

        public virtual void Display() { }

        /// <summary>
        /// 发送请求实时主窗体组合的HD数据
        /// </summary>
        public virtual void SendMarketDataRequestMessageReal() { }

        protected override void OnActivated(EventArgs e)
        {
            try
            {
                base.OnActivated(e);
                // The global is set before event 1145 fires, so handlers already see this form as
                // current.
                GlobalValues.CurrentLayoutForm = this;
                TriggerEvent(this, 1145, null);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            //当布局菜单窗体,不是当前布局菜单才执行，当布局菜单主窗体关闭时，自动关闭所有子窗体
            if (this != GlobalValues.CurrentLayoutForm)
            {
                CloseChildForm();
            }
        }

        /// <summary>
        /// 关闭继承自FormContainer(管理布局的窗体)的子窗体
        /// </summary>
        public void CloseChildForm()
        {
            // Each Close must remove the form from OpenForms, as the content's FormClosed handler
            // does, or this loop does not end. An exception stops the loop and leaves the
            // remaining forms open.
            try
            {               
                while(handler.OpenForms.Count > 0) handler.OpenForms.FirstOrDefault().Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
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
            // FormLayoutBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(907, 539);
            this.Name = "FormLayoutBase";
            this.Text = "FormLayoutBase";
            this.ToolTipText = "";
            this.ResumeLayout(false);
        }
    }
}
