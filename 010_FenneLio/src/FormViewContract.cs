/*
 * Shows the contract document for one stock's commodity. On load it builds the path
 * CommodityInfo\<commodityNo>.PDF under the current directory. If that file exists, it opens it
 * with the system's default PDF handler instead of in the embedded PDF control. The constructor
 * applies the global language and background. The background setter repaints only when the image
 * changes and moves the call onto the UI thread when needed. A missing file shows a message; a
 * load error is logged and closes the form.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using BaseLib;

namespace FenneLio
{
    public partial class FormViewContract : BaseLib.DummyDoc
    {
        /// <summary>
        /// Starts as the current directory, is replaced by the full PDF path in Load, and is
        /// cleared on closing.
        /// </summary>
        private string ContractFilePath = GlobalFunctions.getCurrentDirectory();
        public BaseLib.StockInfo info;
        public FormViewContract(BaseLib.StockInfo stockInfo)
        {
            this.InitializeComponent();
            info = stockInfo;
            this.winlanguage = GlobalValues.currentLanguage;
            // WinBackImage starts null, so a non-null global background triggers
            // changeFormBackGround through the setter; a null one does not.
            this.winBackImage = GlobalValues.background;
        }

        private System.Drawing.Image WinBackImage;

        public System.Drawing.Image winBackImage
        {
            get { return WinBackImage; }
            set
            {
                // Assigning the same image again skips the repaint.
                if (WinBackImage != value)
                {
                    WinBackImage = value;
                    changeFormBackGround();
                }
            }
        }

        public virtual void changeFormBackGround()
        {
            if (this.InvokeRequired)
            {
                // Invoke waits until the UI thread has applied the background.
                this.Invoke(new Action(() =>
                {
                    GlobalFunctions.changeFormBackGround(this);
                }));
            }
            else
            {
                GlobalFunctions.changeFormBackGround(this);
            }
        }

        // 改变窗口语言
        public override void changeFormDisplay()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // Off the UI thread the language change is queued and this call returns
                    // without waiting, unlike the Invoke in changeFormBackGround.
                    this.BeginInvoke(this.ChangeLanguageDelegate);
                }                
                else
                {
                    GlobalFunctions.changeFormLanguage(this);
                }               
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
        
        private void FormViewContract_Load(object sender, EventArgs e)
        {
            try
            {
                ContractFilePath = GlobalFunctions.getCurrentDirectory() + @"\CommodityInfo\" + info.commodityNo + ".PDF";
                if (System.IO.File.Exists(ContractFilePath))
                {
                    // The file opens in a separate process, and axAcroPDF1 keeps no source.
                    Process.Start(ContractFilePath);
                }
                else
                {
                    axAcroPDF1.src = null;
                    MessageBox.Show(GlobalFunctions.getTxtByKey("FormViewContract_NotExists"));
                }
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
                // Any failure while loading closes the form.
                this.Close();
            }
        }
        
        private void FormViewContract_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("合约定义窗体关闭操作");
                ContractFilePath = null;
                axAcroPDF1.src = null;
            }
            catch (Exception exp)
            {
                GlobalFunctions.logException(exp);
            }
        }
    }
}
