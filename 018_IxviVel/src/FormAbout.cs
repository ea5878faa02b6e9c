/*
 * Shows a software-update dialog that lists the installed version from the loaded config and the
 * latest known version, and enables the update button only when a newer version is flagged.
 * Clicking update records the target version and an update flag in an ini file under the working
 * directory. It then schedules the main form's update exit and this dialog's close on the UI
 * thread, and launches the updater executable. Language and background changes coming from other
 * threads are marshalled onto the UI thread before the form is touched.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Threading;

using BaseLib;

namespace IxviVel
{
    public class FormAbout : DummyDoc, FormInterface
    {
        /// <summary>
        /// Must be set by the caller before the update button is clicked, because the click handler
        /// dereferences it without a null check.
        /// </summary>
        public FormMain main;
        /// <summary>
        /// 版本更新提示（调用方传入；窗口显示当前和最新版本号）
        /// </summary>
        public string msg;
        /// <summary>
        /// Backing delegate for InfoHandler; it is only ever replaced as a whole through
        /// CompareExchange, never edited in place.
        /// </summary>
        private InfoEvent.InfoEventHander py;
        public int AddKey = -1;

        private Image WinBackImage;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label_lastVersion_content;
        private System.Windows.Forms.Label label_lastVersion;
        private System.Windows.Forms.Label label_currVersion_content;
        private System.Windows.Forms.Label label_currentVersion;
        private System.Windows.Forms.Panel panel1;
        private ZDButton button_update;
        private ZDButton button_close;


        /// <summary>
        /// Lock-free subscribe: read the current delegate, combine with the new handler, and retry
        /// if another thread swapped py between the read and the CompareExchange, so concurrent
        /// subscriptions are not lost.
        /// </summary>
        public event InfoEvent.InfoEventHander InfoHandler
        {
            add
            {
                InfoEvent.InfoEventHander up;
                InfoEvent.InfoEventHander org;
                do
                {
                    org = py;
                    up = org + value;
                } while (org != System.Threading.Interlocked.CompareExchange<InfoEvent.InfoEventHander>(ref py, up, org));
            }
            // Same retry loop as add; removing a handler that was never added leaves the delegate
            // unchanged.
            remove
            {
                InfoEvent.InfoEventHander up;
                InfoEvent.InfoEventHander org;
                do
                {
                    org = py;
                    up = org - value;
                } while (org != System.Threading.Interlocked.CompareExchange<InfoEvent.InfoEventHander>(ref py, up, org));
            }
        }

        public override void changeFormDisplay()
        {
            try
            {
                // BeginInvoke queues the language change and returns at once, so a background
                // caller does not wait for the relabelling.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(ChangeLanguageDelegate);
                }
                else
                {
                    GlobalFunctions.changeFormLanguage(this);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void SendInfoToFrom(InfoData obj)
        {
            try
            {
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public int GetFromKey()
        {
            return 3007;
        }

        private System.ComponentModel.IContainer components = null;

        public FormAbout()
        {
            try
            {
                InitializeComponent();
                this.winlanguage = GlobalValues.currentLanguage;
                winBackImage = GlobalValues.background;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// If another instance is detected, only a message is shown and no ini values are written.
        /// </summary>
        private void button_update_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("系统更新窗体更新按钮操作");
                if (main.mainLogicObj.isMultRunCheck())
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100071"));
                    return;
                }
                // This is the process working directory, which need not be the executable's
                // folder; both the ini path and Update.exe are resolved from it.
                string tmpPath = System.IO.Directory.GetCurrentDirectory();

                // Both keys are written before the updater starts, so they are on disk by the time
                // Update.exe launches.
                main.IniWriteValue("Version", "No", GlobalValues.lastVersion, tmpPath + "\\config\\tmpversion.ini");
                main.IniWriteValue("Version", "IsUpdate", "1", tmpPath + "\\config\\tmpversion.ini");
                // Returns immediately; the delayed exit runs after Process.Start below has already
                // launched the updater.
                doUpdate();
                System.Diagnostics.Process.Start(tmpPath + "\\Update.exe");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void doUpdate()
        {
            try
            {
                Task task = new Task(() =>
                {
                    // Waits 100 ms on a pool thread so the updater launch in the click handler
                    // happens before the exit.
                    Thread.Sleep(100);
                    // Invoke marshals back to the UI thread, where the main form and this dialog
                    // can be safely shut down, and blocks the task until that finishes.
                    this.Invoke(new Action(() =>
                    {
                        main.doUpdateExit();
                        this.Close();
                    }));
                });
                task.Start();
            }
            catch (Exception e)
            {
                GlobalFunctions.logException(e);
            }
        }

        private void button_close_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("系统更新窗体关闭按钮操作");
                this.Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormAbout_Load(object sender, EventArgs e)
        {
            try
            {
                this.BackColor = GlobalValues.MainBackColor;
                this.ForeColor = GlobalValues.MainFontColor;
                label_currVersion_content.Text = GlobalFunctions.getIniValueFromDic("Version", "No", GlobalValues.SystemSetConfig);
                label_lastVersion_content.Text = GlobalValues.lastVersion;
                // Button state follows only the global flag; the two version strings are not
                // compared here.
                if (GlobalValues.hasNewVersion)
                {
                    button_update.Enabled = true;
                }
                else
                {
                    button_update.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }

        //窗口背景图片
        public Image winBackImage
        {
            get { return WinBackImage; }
            // The equality check skips a redraw when the same image is assigned again; the
            // constructor's assignment triggers the first redraw.
            set
            {
                if (WinBackImage != value)
                {
                    WinBackImage = value;
                    changeFormBackGround();
                }
            }
        }

        public virtual void changeFormBackGround()
        {
            // Unlike changeFormDisplay, this uses synchronous Invoke, so the calling thread waits
            // until the background has been applied.
            if (this.InvokeRequired)
            {
                Action ac = () => { GlobalFunctions.changeFormBackGround(this); };
                this.Invoke(ac);
            }
            else
            {
                GlobalFunctions.changeFormBackGround(this);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a two-column table with a fixed 120 px label column and 40 px rows: the current
        /// version in row 0, the latest in row 1, and a button panel spanning both columns in row
        /// 2.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label_lastVersion_content = new System.Windows.Forms.Label();
            this.label_lastVersion = new System.Windows.Forms.Label();
            this.label_currVersion_content = new System.Windows.Forms.Label();
            this.label_currentVersion = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button_close = new BaseLib.ZDButton();
            this.button_update = new BaseLib.ZDButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.label_lastVersion_content, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label_lastVersion, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label_currVersion_content, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_currentVersion, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(284, 129);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label_lastVersion_content
            // 
            this.label_lastVersion_content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_lastVersion_content.Location = new System.Drawing.Point(123, 40);
            this.label_lastVersion_content.Name = "label_lastVersion_content";
            this.label_lastVersion_content.Size = new System.Drawing.Size(158, 40);
            this.label_lastVersion_content.TabIndex = 3;
            this.label_lastVersion_content.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_lastVersion
            // 
            this.label_lastVersion.AutoSize = true;
            this.label_lastVersion.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_lastVersion.Location = new System.Drawing.Point(52, 40);
            this.label_lastVersion.Name = "label_lastVersion";
            this.label_lastVersion.Size = new System.Drawing.Size(65, 40);
            this.label_lastVersion.TabIndex = 2;
            this.label_lastVersion.Text = "最新版本：";
            this.label_lastVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_currVersion_content
            // 
            this.label_currVersion_content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_currVersion_content.Location = new System.Drawing.Point(123, 0);
            this.label_currVersion_content.Name = "label_currVersion_content";
            this.label_currVersion_content.Size = new System.Drawing.Size(158, 40);
            this.label_currVersion_content.TabIndex = 1;
            this.label_currVersion_content.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_currentVersion
            // 
            this.label_currentVersion.AutoSize = true;
            this.label_currentVersion.Dock = System.Windows.Forms.DockStyle.Right;
            this.label_currentVersion.Location = new System.Drawing.Point(52, 0);
            this.label_currentVersion.Name = "label_currentVersion";
            this.label_currentVersion.Size = new System.Drawing.Size(65, 40);
            this.label_currentVersion.TabIndex = 0;
            this.label_currentVersion.Text = "当前版本：";
            this.label_currentVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel1, 2);
            this.panel1.Controls.Add(this.button_update);
            this.panel1.Controls.Add(this.button_close);
            this.panel1.Location = new System.Drawing.Point(3, 83);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(278, 34);
            this.panel1.TabIndex = 4;
            // 
            // button_close
            // 
            this.button_close.alpha = 255;
            this.button_close.arc = 4;
            this.button_close.BorderColor = System.Drawing.Color.Silver;
            this.button_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_close.Location = new System.Drawing.Point(154, 2);
            this.button_close.Name = "button_close";
            this.button_close.needDrawXuXian = false;
            this.button_close.Size = new System.Drawing.Size(80, 30);
            this.button_close.TabIndex = 4;
            this.button_close.Text = "关 闭";
            this.button_close.UseVisualStyleBackColor = true;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // button_update
            // 
            this.button_update.alpha = 255;
            this.button_update.arc = 4;
            this.button_update.BorderColor = System.Drawing.Color.Silver;
            this.button_update.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_update.Location = new System.Drawing.Point(51, 2);
            this.button_update.Name = "button_update";
            this.button_update.needDrawXuXian = false;
            this.button_update.Size = new System.Drawing.Size(80, 30);
            this.button_update.TabIndex = 5;
            this.button_update.Text = "更 新";
            this.button_update.UseVisualStyleBackColor = true;
            this.button_update.Click += new System.EventHandler(this.button_update_Click);
            // 
            // FormAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(284, 131);
            this.Controls.Add(this.tableLayoutPanel1);
            this.ForeColor = System.Drawing.Color.Silver;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "系统更新";
            this.ToolTipText = "";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormAbout_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
