/*
 * Shows read-only settlement text for domestic futures. The constructor stores the supplied list
 * of strings and sizes the form to the screen under the cursor. The Load handler joins the entries
 * into the multiline text box and then moves focus to the close button. Skin and language changes
 * are marshalled onto the UI thread before the global helpers apply them. The constructor and the
 * event handlers catch exceptions and log them instead of letting them propagate.
 */
using BaseLib;
using BaseLib.TelnoRio.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;

namespace VelnoVik
{
    public partial class FormFuturesInnerSettleWin : DummyDoc, FormInterface
    {
        public const int FORM_KEY = 3101;

        public List<string> settleInfoList = null;

        #region 皮肤
        private Image WinBackImage;

        /// <summary>
        /// 注意：如果用该方法改变窗体的皮肤，则无法与模板实例保持图片引用的一致，有可能对引起其他实例无法改变皮肤
        /// </summary>
        public Image winBackImage
        {
            get
            {
                return this.WinBackImage;
            }

            set
            {
                // Assigning the same image reference does nothing, so the background is re-applied
                // only when the reference changes.
                if (this.WinBackImage != value)
                {
                    this.WinBackImage = value;

                    this.changeFormBackGround();
                } 
            }
        }
        public virtual void changeFormBackGround()
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks until the UI thread has applied the background, whereas
                // changeFormDisplay posts its work with BeginInvoke and does not wait.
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
        #endregion

        /// <summary>
        /// Stays -1 until setAddKey is called.
        /// </summary>
        public int AddKey = -1;
        public FormFuturesInnerSettleWin(List<string> settleInfoList)
        {
            try
            {
                InitializeComponent();
                this.settleInfoList = settleInfoList;
                this.winlanguage = GlobalValues.currentLanguage;
                
                //界面加载
                this.BackColor = Color.WhiteSmoke;
                button_Close.BackColor = Color.WhiteSmoke;
                button_Close.ForeColor = Color.Black;

                // Uses the screen that contains the cursor, so the form sizes itself to that
                // monitor's working area.
                Screen screen = Screen.FromPoint(new Point(Cursor.Position.X, Cursor.Position.Y));
                // Example: a 1920x1040 working area gives a width of min(1440, 1250) = 1250 and a
                // height of 780; the height has no cap.
                this.Width = Math.Min((int)(screen.WorkingArea.Width * 0.75), 1250);
                this.Height = (int)(screen.WorkingArea.Height * 0.75);
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        public override void changeFormDisplay()
        {
            try
            {

                if (this.InvokeRequired)
                {
                    // Queues ChangeLanguageDelegate on the UI thread and returns without waiting
                    // for it to run.
                    this.BeginInvoke(ChangeLanguageDelegate, null);
                }
                else
                {
                    GlobalFunctions.changeFormLanguage(this);
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        //向窗口发送信息
        public void SendInfoToFrom(InfoData obj)
        {
        }

        //界面产生的信息通知出去
        public event InfoEvent.InfoEventHander InfoHandler;

        public int GetFromKey()
        {
            return FORM_KEY;
        }

        public void setAddKey(int addKey)
        {
            this.AddKey = addKey;
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("内盘期货结算单窗体关闭按钮操作");
                Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormFuturesInnerSettleWin_Load(object sender, EventArgs e)
        {
            try
            {
                // Calls the resize handler directly so the close button is centred at load even if
                // no size change occurs; the handler ignores its sender and args.
                panel1_SizeChanged(null, null);
                
                // With a null list the text box stays empty and focus is not moved to the close
                // button.
                if (this.settleInfoList == null)
                {
                    return;
                }
                for (int i = 0; i < this.settleInfoList.Count; i++)
                {
                    // Entries are appended with no separator, so any line breaks must already be
                    // inside the strings.
                    textBox_Msg.Text += this.settleInfoList[i];
                }
                // Collapses the selection to the start so the loaded text is not shown
                // highlighted; assigning an empty SelectedText to an empty selection inserts
                // nothing.
                textBox_Msg.Select(0, 0);
                textBox_Msg.SelectedText = "";
                button_Close.Focus();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            } 
        }

        private void panel1_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Example: a panel width of 1008 and a button width of 80 give x = (1008 - 80) / 2
                // = 464, and Y is kept.
                button_Close.Location = new Point((FormFuturesInnerSettleWin_panel.Width - button_Close.Width) / 2, button_Close.Location.Y);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
