/*
 * Builds related-stock records from the codes the caller passes and hands the chosen one to the
 * stock list form. Init fills the combo box and turns each code into a StockInfo, and the Load
 * event binds those records to a grid whose columns come from a config file, so Init must run
 * before the form is first shown. Clicking a row passes the stock on, then closes. The combo box
 * and buttons sit in a panel the designer hides.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BaseLib;
using CommonClassLib;

namespace FenneLio
{/// <summary>
 /// 获取和显示相关股票
 /// </summary>
    public partial class FormRelatedStock : DummyDoc
    {

        /// <summary>
        /// Holds one record per code from Init, in the same order. It stays null until Init gets a
        /// non-empty array, and it is what the grid binds to on Load.
        /// </summary>
        List<StockInfo> datalist;
        public override void changeFormDisplay()
        {
            try
            {
                // Off the UI thread, the language delegate is queued with BeginInvoke and this
                // call returns without waiting.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(ChangeLanguageDelegate);
                    return;
                }
                GlobalFunctions.changeFormLanguage(this);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }
        //主窗体背景图片
        private Image WinBackImage;
        public Image winBackImage
        {
            get
            {
                return this.WinBackImage;
            }
            set
            {
                // Only a different image reference reapplies the background; assigning the current
                // image again does nothing.
                if (this.WinBackImage != value)
                {
                    this.WinBackImage = value;
                    this.changeFormBackGround();
                }
            }
        }
        public virtual void changeFormBackGround()
        {
            // Uses Invoke, so a worker-thread caller blocks until the background has been applied
            // on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => { GlobalFunctions.changeFormBackGround(this); }));
                return;
            }
            GlobalFunctions.changeFormBackGround(this);
        }


        public FormRelatedStock()
        {
            try
            {
                // Controls must exist before the setters and initDataGrid touch them. The
                // winBackImage setter applies the background when the value differs from the
                // initially null field.
                this.InitializeComponent();
                this.winlanguage = GlobalValues.currentLanguage;
                this.winBackImage = GlobalValues.background;
                this.initDataGrid();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Field initializers run before the constructor body, so this path is ready when
        /// initDataGrid reads it.
        /// </summary>
        string configFile = GlobalValues.SystemConfigPath + @"\columns_relatedStock.cfg";
        public void Init(string[] list)
        {
            try
            {
                // Each call replaces datalist with a fresh list, and a null lookup result is added
                // as it is.
                zdComboBoxBack_RelatedStock.DataSource = list;
                zdComboBoxBack_RelatedStock.SelectedIndex = 0;
                if (list.Length > 0)
                {
                    this.datalist = new List<StockInfo>();
                    for (int i = 0; i < list.Length; i++)
                    {
                        StockInfo stock = GlobalFunctions.getStockInfoStockHK(list[i].ToString());
                        datalist.Add(stock);
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        void initDataGrid()
        {
            try
            {
                this.dataGridView_relatedlist.BorderStyle = BorderStyle.None;
                //设置datagridview是否可以选择
                this.dataGridView_relatedlist.ReadOnly = true;
                this.dataGridView_relatedlist.AllowDrop = false;
                this.dataGridView_relatedlist.Margin = new Padding(0, 0, 0, 0);
                // Existing columns are dropped so that the layout comes only from configFile.
                // Turning AutoGenerateColumns off stops the binding on Load from adding property
                // columns.
                this.dataGridView_relatedlist.Columns.Clear();
                this.dataGridView_relatedlist.InitColumns(configFile, false);
                this.dataGridView_relatedlist.AutoGenerateColumns = false;
                this.dataGridView_relatedlist.setSearchListStyle(GlobalValues.DrabetorGe);
                this.dataGridView_relatedlist.VirtualMode = true;
                this.dataGridView_relatedlist.CellClick += dataGridView_relatedlist_CellClick;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormRelatedStock_Load(object sender, EventArgs e)
        {
            try
            {
                // If Init has not run yet, the source is null and the grid shows no rows.
                this.dataGridView_relatedlist.DataSource = datalist;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Selection changes do nothing here; button_Open_Click reads the combo box Text when
        /// pressed.
        /// </summary>
        private void zdComboBoxBack_RelatedStock_SelectedIndexChanged(object sender, EventArgs e)
        {
        }



        private void dataGridView_relatedlist_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("单击一条相关股票信息数据的处理操作");
                // Header clicks give RowIndex -1 and are ignored, as are rows with no StockInfo
                // behind them.
                if (e != null && e.RowIndex >= 0 && e.RowIndex < this.dataGridView_relatedlist.Rows.Count)
                {
                    DataGridViewRow row = this.dataGridView_relatedlist.Rows[e.RowIndex];
                    DataGridViewColumn col = dataGridView_relatedlist.Columns[e.ColumnIndex];
                    StockInfo stockinfo = row.DataBoundItem as StockInfo;
                    if (stockinfo != null)
                    {
                        // When the form with key 2022 is open it switches to this stock; otherwise
                        // the stock is stored in a global. Either way this dialog closes.
                        if (GlobalFunctions.FormIsExist(2022))
                        {
                            FormStockHAList frm = GlobalFunctions.getFormByFormKey(2022) as FormStockHAList;
                            frm.SelectMarketByStockInfo(stockinfo, false);
                        }
                        else
                        {
                            GlobalValues.currSelectedStockInfo = stockinfo;
                        }
                        this.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void button_Open_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens if the lookup returns null or the 2022 form is not open. Unlike
                // a row click, this leaves the dialog open.
                StockInfo info = GlobalFunctions.getStockInfoStockHK(zdComboBoxBack_RelatedStock.Text);
                if (info != null && GlobalFunctions.FormIsExist(2022))
                {
                    FormStockHAList frm = GlobalFunctions.getFormByFormKey(2022) as FormStockHAList;
                    frm.SelectMarketByStockInfo(info, false);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
