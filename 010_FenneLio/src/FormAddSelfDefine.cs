/*
 * Runs a dialog for managing self-defined watchlist tabs and the quotes stored under each. The
 * left list holds tab names loaded from GlobalFunctions.getSelfDefineTabNameList; selecting a tab
 * calls seltab_Contractlist, which has GlobalFunctions build that tab's market data and binds it
 * to the grid. Reordering and adding tabs change the list only in memory, while deleting and
 * renaming also save the tab list at once and delete or rename the tab's .cfg file. Quote edits
 * rewrite that .cfg file as '@'-separated lines and then reload the grid. Most handlers set
 * intFlag to 1; on closing, a set flag saves the tab list and notifies the open form with key 2010
 * of the selected tab.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using BaseLib;

namespace FenneLio
{
    /// <summary>
    /// 加入自选栏
    /// </summary>
    public partial class FormAddSelfDefine : DummyDoc
    {
        /// <summary>
        /// 窗口状态标志，用于保存自选修改，增加 删除等操作后的关闭保存操作
        /// </summary>
        private int intFlag = 0;

        /// <summary>
        /// 存储当前为选中项行情的StockInfo
        /// </summary>
        public BaseLib.StockInfo info;
        /// <summary>
        /// A single text box reused for renaming any tab. It is parented to the list box and moved
        /// over the item being edited, and its two handlers are attached once in the constructor.
        /// </summary>
        private TextBox txtEdit = new TextBox();
        /// <summary>
        /// Set to 1 when Enter rejects a duplicate name. Showing the message box takes focus from
        /// the edit box, so the next LostFocus sees this flag, clears it and returns without
        /// running its own check a second time.
        /// </summary>
        private int keyflag = 0;

        #region 窗体初始化

        #region 换肤
        /// <summary>
        /// Backing field for winBackImage. It starts null, so the first non-null image assigned
        /// causes a background change.
        /// </summary>
        private System.Drawing.Image WinBackImage;
        /// <summary>
        /// Reapplies localized text. When called from a non-UI thread it posts
        /// ChangeLanguageDelegate with BeginInvoke, so the call returns before the text has
        /// changed.
        /// </summary>
        public override void changeFormDisplay()
        {
            try
            {
                if (this.InvokeRequired)
                    this.BeginInvoke(ChangeLanguageDelegate);
                else
                    GlobalFunctions.changeFormLanguage(this);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Assigning a different image stores it and repaints the background; assigning the same
        /// reference does nothing.
        /// </summary>
        public System.Drawing.Image winBackImage
        {
            get
            {
                return WinBackImage;
            }
            set
            {
                if (WinBackImage != value)
                {
                    WinBackImage = value;
                    changeFormBackGround();
                }
            }
        }

        /// <summary>
        /// Unlike changeFormDisplay, this marshals with Invoke, so a caller on another thread
        /// blocks until the background has been changed on the UI thread.
        /// </summary>
        virtual public void changeFormBackGround()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(
                    new Action(
                        delegate()
                        {
                            GlobalFunctions.changeFormBackGround(this);
                        }
                        )
                        );
            }
            else
            {
                GlobalFunctions.changeFormBackGround(this);
            }
        }
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public FormAddSelfDefine(StockInfo stockInfo)
        {
            try
            {
                // Runs before the background assignment below, which goes through the winBackImage
                // setter and may call changeFormBackGround on this form.
                InitializeComponent();

                this.winlanguage = GlobalValues.currentLanguage;
                // Goes through the property setter, so a non-null GlobalValues.background repaints
                // at once; a null one leaves the field unchanged and skips the repaint.
                this.winBackImage = GlobalValues.background;

                // Attached only once, here. Later edits only reposition and show the same box, so
                // repeated edits never add a second subscription.
                txtEdit.KeyDown += new KeyEventHandler(txtEdit_KeyDown);
                txtEdit.LostFocus += new EventHandler(txtEdit_LostFocus);
                // May be null. In that case button_AddSelfDefine_Click adds nothing and resets
                // intFlag to 0.
                this.info = stockInfo;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #region 加载窗体初始化
        public event InfoEvent.InfoEventHander InfoHandler;

        /// <summary>
        /// 窗体加载时的动作
        /// </summary>
        private void FormAddSelfDefine_Load(object sender, EventArgs e)
        {
            try
            {
                //设置窗体背景颜色
                this.BackColor = GlobalValues.MainBackColor;
                //设置按钮的文字颜色
                if (GlobalValues.currentSkinNo == 3)
                {
                    // Skin number 3 takes the main font color; every other skin takes the main
                    // selected-item color.
                    this.button_AddSelfDefine.ForeColor = GlobalValues.MainFontColor;
                }
                else
                {
                    this.button_AddSelfDefine.ForeColor = GlobalValues.MainSelectForeColor;
                }
                this.button_AddSelfDefine.Font = GlobalValues.MainFontBold;
                //设置自选栏列表的背景颜色和字体颜色
                this.listBox_AddSelfDefine.BackColor = GlobalValues.MainBackColor;
                this.listBox_AddSelfDefine.ForeColor = GlobalValues.MainFontColor;
                //清空自选栏
                this.listBox_AddSelfDefine.Items.Clear();
                // Rebuilt from the saved names on each load; the designer's placeholder items were
                // cleared just above.
                List<string> tabList = GlobalFunctions.getSelfDefineTabNameList();
                //加载自选栏
                if (tabList.Count > 0)
                {
                    foreach (string tab in tabList)
                    {
                        this.listBox_AddSelfDefine.Items.Add(tab);
                    }
                }
                //初始化合约信息列表
                initDataGridContractlist();

                //处理添加数据到自选窗体支持给各种名词创建自选栏并添加相应行情
                if (this.listBox_AddSelfDefine.Items.Count > 0)
                {
                    // Selecting the first tab and then calling seltab_Contractlist gives the grid
                    // content on open. Setting SelectedIndex alone does not fill the grid, because
                    // only MouseClick and explicit calls reach seltab_Contractlist.
                    this.listBox_AddSelfDefine.SelectedIndex = 0;
                    seltab_Contractlist();
                }
                else
                {
                    // With no saved tabs, a localized default name such as 自选1 or Self 1 is shown.
                    // It is not saved here and intFlag stays 0, so it is written on close only
                    // after a later change sets the flag.
                    string addItem = "";
                    switch (GlobalValues.currentLanguage)
                    {
                        case "zh-CN"://简体中文
                            {
                                addItem = "自选1";
                                break;
                            }
                        case "zh-TW"://繁体中文
                            {
                                addItem = "自選1";
                                break;
                            }
                        default:
                            {
                                addItem = "Self " + 1;
                                break;
                            }
                    }

                    this.listBox_AddSelfDefine.Items.Add(addItem);
                    this.listBox_AddSelfDefine.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化合约信息列表
        /// </summary>
        private void initDataGridContractlist()
        {
            try
            {
                dataGridView_Contractlist.BorderStyle = BorderStyle.None;
                // Rows cannot be edited or dropped here, so the grid changes only through the
                // buttons, which rewrite the tab's .cfg file and reload.
                dataGridView_Contractlist.ReadOnly = true;    //只读
                dataGridView_Contractlist.AllowDrop = false;  //行是否允许拖拽到DataGridView
                dataGridView_Contractlist.Margin = new Padding(0, 0, 0, 0);    //控件的外边距为0
                // Columns come from the self-define column display file and are set up before the
                // style and virtual mode are applied.
                dataGridView_Contractlist.InitColumns(GlobalValues.ColumnDisplayFile_SelfDefine, false);
                dataGridView_Contractlist.AutoGenerateColumns = false;
                dataGridView_Contractlist.setStyle(GlobalValues.DrabetorGe, true);
                dataGridView_Contractlist.VirtualMode = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 自选栏操作事件
        /// <summary>
        /// 点击【上移】按钮时的操作
        /// </summary>
        private void button_Up_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("加入自选窗体自选项上移操作");
                int itemCount = this.listBox_AddSelfDefine.Items.Count;
                //获得选中项的索引
                int itemSelected = this.listBox_AddSelfDefine.SelectedIndex;
                // Index -1 (no selection) and 0 (already first) both fail this test. Example: with
                // 3 tabs and index 2 selected, the item is removed, reinserted at 1 and reselected
                // at 1.
                if (itemCount > itemSelected && itemSelected > 0)
                {
                    //获得选中项的值
                    object D = this.listBox_AddSelfDefine.SelectedItem;
                    this.listBox_AddSelfDefine.Items.RemoveAt(itemSelected);    //删除选中项
                    this.listBox_AddSelfDefine.Items.Insert(itemSelected - 1, D);    //上移
                    this.listBox_AddSelfDefine.SelectedIndex = itemSelected - 1;   //使移动后的项为选中项
                    // The order changes only in memory here; the tab list is written when the form
                    // closes with this flag set.
                    intFlag = 1;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 点击【下移】按钮时的操作
        /// </summary>
        private void button_Down_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("加入自选窗体自选项下移操作");
                int itemCount = this.listBox_AddSelfDefine.Items.Count;
                //获得选中项的索引
                int itemSelected = this.listBox_AddSelfDefine.SelectedIndex;
                // Excludes no selection and the last item. Example: with 3 tabs and index 0
                // selected, the item moves to index 1.
                if (itemCount > itemSelected && itemSelected < itemCount - 1 && itemSelected != -1)
                {
                    //获得选中项的值
                    object D = this.listBox_AddSelfDefine.SelectedItem;
                    this.listBox_AddSelfDefine.Items.RemoveAt(itemSelected);    //删除选中项
                    this.listBox_AddSelfDefine.Items.Insert(itemSelected + 1, D);    //下移
                    this.listBox_AddSelfDefine.SelectedIndex = itemSelected + 1;   //使移动后的项为选中项
                    // Marks the reorder for saving on close, as in the Up handler.
                    intFlag = 1;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 点击【移至首条】按钮时的操作
        /// </summary>
        private void button_Top_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("加入自选窗体自选项移到顶部操作");
                int itemCount = this.listBox_AddSelfDefine.Items.Count;
                //获得选中项的索引
                int itemSelected = this.listBox_AddSelfDefine.SelectedIndex;
                // Same guard as Up: nothing happens with no selection or when the item is already
                // at index 0.
                if (itemCount > itemSelected && itemSelected > 0)
                {
                    //获得选中项的值
                    object D = this.listBox_AddSelfDefine.SelectedItem;
                    this.listBox_AddSelfDefine.Items.RemoveAt(itemSelected);    //删除选中项
                    this.listBox_AddSelfDefine.Items.Insert(0, D);    //移到顶部
                    this.listBox_AddSelfDefine.SelectedIndex = 0;   //使移动后的项为选中项
                    intFlag = 1;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 点击【移至尾条】按钮时的操作
        /// </summary>
        private void button_Bottom_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("加入自选窗体自选项移到底部操作");
                int itemCount = this.listBox_AddSelfDefine.Items.Count;
                //获得选中项的索引
                int itemSelected = this.listBox_AddSelfDefine.SelectedIndex;
                if (itemCount > itemSelected && itemSelected < itemCount - 1 && itemSelected != -1)  //如果有选中项且不为末项
                {
                    //获得选中项的值
                    object D = this.listBox_AddSelfDefine.SelectedItem;
                    this.listBox_AddSelfDefine.Items.RemoveAt(itemSelected);    //删除选中项
                    // After RemoveAt the list holds itemCount - 1 items, so inserting at itemCount
                    // - 1 appends. Example: with 4 tabs and index 1 selected, the item ends at
                    // index 3.
                    this.listBox_AddSelfDefine.Items.Insert(itemCount - 1, D);    //移到底部
                    this.listBox_AddSelfDefine.SelectedIndex = itemCount - 1;   //使移动后的项为选中项
                    intFlag = 1;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 点击【添加自选栏】按钮时的操作
        /// </summary>
        private void button_AddItem_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("加入自选窗体添加自选项操作");
                string item = "";
                bool nameTaken = false;
                #region 加载自选栏
                // Chooses a free localized default name. With no tabs it is number 1; otherwise
                // numbering starts at count + 1 and climbs until a name not already in the list is
                // found.
                int itemCount = this.listBox_AddSelfDefine.Items.Count;
                if (itemCount == 0)
                {
                    itemCount++;
                    switch (GlobalValues.currentLanguage)
                    {
                        case "zh-CN"://简体中文
                            {
                                item = "自选" + itemCount;
                                break;
                            }
                        case "zh-TW"://繁体中文
                            {
                                item = "自選" + itemCount;
                                break;
                            }
                        default:
                            {
                                item = "Self " + itemCount;
                                break;
                            }
                    }

                }
                else
                {
                    itemCount++;
                    // Tries at most itemCount names. Example: tabs 自选1, 自选2 and 自选4 give itemCount
                    // 4; i = 0 tries 自选4, which is taken, and i = 1 tries 自选5, which is free and
                    // ends the loop.
                    for (int i = 0; i < itemCount; i++)
                    {
                        switch (GlobalValues.currentLanguage)   //执行
                        {
                            case "zh-CN"://简体中文
                                {
                                    item = "自选" + (itemCount + i);
                                    break;
                                }
                            case "zh-TW"://繁体中文
                                {
                                    item = "自選" + (itemCount + i);
                                    break;
                                }
                            default:
                                {
                                    item = "Self " + (itemCount + i);
                                    break;
                                }
                        }

                        foreach (object itemTab in this.listBox_AddSelfDefine.Items)
                        {
                            // string.Equals(object) matches only string items with the same text,
                            // so the comparison is exact and case-sensitive.
                            if (item.Equals(itemTab))
                            {
                                nameTaken = true;
                                break;
                            }
                        }
                        if (nameTaken == false)
                            break;
                        // Reset so that the next candidate name starts unmarked.
                        nameTaken = false;
                    }
                }
                // The new tab is appended, selected and opened straight into the rename editor. No
                // .cfg file is created for it here; one appears when a quote is first added.
                this.listBox_AddSelfDefine.Items.Add(item);
                int selectItem = this.listBox_AddSelfDefine.Items.Count - 1;
                //使添加的自选栏变成选中项
                this.listBox_AddSelfDefine.SelectedIndex = selectItem;
                listBoxAddSelfDefineDoubleClick(selectItem);
                intFlag = 1;
                #endregion
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 点击【加入自选】按钮时的操作
        /// </summary>
        private void button_AddSelfDefine_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("加入自选窗体添加自选到选中的自选项操作");
                List<string> l_cfg = new List<string>();
                // Throws if no tab is selected; the catch logs the exception and nothing is
                // written.
                string selectTabName = this.listBox_AddSelfDefine.SelectedItem.ToString();
                // Each tab's quotes are kept in a file under SelfConfigPath, named from
                // SelfDefineMarketListNameStart plus the tab name and '.cfg'. The rename, delete
                // and reorder handlers build the same path.
                string cfgFile = GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + selectTabName + ".cfg";

                if (info != null)
                {
                    #region 判断是否存在
                    // The duplicate check uses the grid's bound list and matches both code and
                    // MarketType, so the same code under another market type still passes. If the
                    // grid's source is not a BindingList of StockInfo, the check is skipped.
                    var inputData = this.dataGridView_Contractlist.DataSource as BindingList<StockInfo>;
                    if (inputData != null)
                    {
                        if (inputData.FirstOrDefault(p => p.code == info.code && p.MarketType == info.MarketType) != null)
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("FormAddSelfDefine_AddFail_added"));
                            return;
                        }
                    }
                    #endregion
                    // Existing lines are copied from index 1 onward, so the file's first line is
                    // not part of the list handed to SaveAddSelfDefineDetail. A line that appears
                    // more than once is kept only once.
                    if (File.Exists(cfgFile))
                    {
                        string[] infoFromCfg = GlobalFunctions.getFileContent(cfgFile);
                        for (int i = 1; i < infoFromCfg.Length; i++)
                        {
                            string data = infoFromCfg[i];
                            if (!l_cfg.Contains(data))
                            {
                                l_cfg.Add(data);
                            }
                        }
                    }
                    string str = "";
                    // Each line has the form exchange@code@name@number, with the trailing number
                    // chosen by market type. The reorder and delete handlers rely on field 1 being
                    // the code.
                    if (info.MarketType == GlobalConstants.MarketType_StockHK)
                    {
                        str = info.jiaoyisuo_name + "@" + info.code + "@" + info.name + "@1";
                    }
                    else if (info.MarketType == GlobalConstants.MarketType_StockCN)
                    {
                        str = info.jiaoyisuo_name + "@" + info.code + "@" + info.name + "@2";
                    }
                    else if (info.MarketType == GlobalConstants.MarketType_StockAM)
                    {
                        str = info.jiaoyisuo_name + "@" + info.code + "@" + info.name + "@3";
                    }
                    else if (info.MarketType == GlobalConstants.MarketType_FuturesOut)
                    {
                        str = info.jiaoyisuo_name + "@" + info.code + "@" + info.name + "@4";
                    }
                    else if (info.MarketType == GlobalConstants.MarketType_FuturesInner)
                    {
                        str = info.jiaoyisuo_name + "@" + info.code + "@" + info.name + "@5";
                    }
                    else if (info.MarketType == GlobalConstants.MarketType_KRX)
                    {
                        // KRX and SGQ lines take the exchange from jiaoyisuo instead of
                        // jiaoyisuo_name.
                        str = info.jiaoyisuo + "@" + info.code + "@" + info.name + "@8";
                    }
                    else if (info.MarketType == GlobalConstants.MarketType_SGQ)
                    {
                        str = info.jiaoyisuo + "@" + info.code + "@" + info.name + "@17";
                    }
                    // Skips the new line if the file already held exactly this text.
                    if (!l_cfg.Contains(str))
                    {
                        l_cfg.Add(str);
                    }
                    // The whole list, existing lines plus the new one, is passed back for the
                    // selected tab, and the grid is then reloaded from the rebuilt market data.
                    GlobalFunctions.SaveAddSelfDefineDetail(l_cfg, selectTabName);

                    if (!string.IsNullOrEmpty(this.listBox_AddSelfDefine.SelectedItem.ToString()))
                    {
                        seltab_Contractlist();
                    }
                    intFlag = 1;
                }
                else
                {
                    // With no quote supplied, the flag is cleared, so a later close skips saving
                    // unless another change sets it again.
                    intFlag = 0;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 点击【删除选中】按钮时的操作
        /// </summary>
        private void button_Delete_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("加入自选窗体删除自选项操作");
                if (this.listBox_AddSelfDefine.Items.Count > 0)
                {
                    string selectTabName = this.listBox_AddSelfDefine.SelectedItem.ToString();
                    // The tab currently selected elsewhere in the program, held in
                    // GlobalValues.currSelectedTabName, cannot be deleted from this dialog.
                    if (!string.IsNullOrEmpty(selectTabName) && GlobalValues.currSelectedTabName == selectTabName)
                    {
                        MessageBox.Show("您选择删除的是当前自选行情，不能删除！");
                        return;
                    }
                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100200"), GlobalFunctions.getTxtByKey("Msg_Title_200019"), MessageBoxButtons.OKCancel).Equals(DialogResult.OK))
                    {
                        if (!string.IsNullOrEmpty(selectTabName))
                        {
                            //记录删除项的索引
                            int itemDeled = this.listBox_AddSelfDefine.SelectedIndex;
                            this.listBox_AddSelfDefine.Items.Remove(this.listBox_AddSelfDefine.SelectedItem);
                            // Deletion is written at once: the tab list is saved now and the tab's
                            // .cfg file is removed, independent of the save on close.
                            GlobalFunctions.SaveAddSelfDefinetab(this.listBox_AddSelfDefine, GlobalValues.ListSelfDefineTab);

                            string cfgFile = GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + selectTabName + ".cfg";
                            if (File.Exists(cfgFile))
                            {
                                File.Delete(cfgFile);
                            }
                            // The grid is emptied before a new selection is chosen; if no tabs
                            // remain, it stays empty.
                            dataGridView_Contractlist.Rows.Clear();
                            if (this.listBox_AddSelfDefine.Items.Count > 0)
                            {
                                // Selection falls back to a neighbour. Deleting index 0 selects
                                // the tab that moved into index 0; deleting index 3 selects index
                                // 2.
                                if (itemDeled == 0)
                                {
                                    this.listBox_AddSelfDefine.SelectedIndex = itemDeled;
                                }
                                else
                                {
                                    this.listBox_AddSelfDefine.SelectedIndex = itemDeled - 1;
                                }
                                seltab_Contractlist();
                            }
                            intFlag = 1;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 点击【清空自选栏】按钮时的操作
        /// </summary>
        private void button_DeleteAll_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("加入自选窗体清空自选项操作");
                // Its button is created with Visible set to false in the designer layout.
                if (this.listBox_AddSelfDefine.Items.Count > 0)
                {
                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100201"), GlobalFunctions.getTxtByKey("Msg_Title_200019"), MessageBoxButtons.OKCancel).Equals(DialogResult.OK))
                    {
                        // Every tab's .cfg file is deleted first; then the list and grid are
                        // cleared and the now empty tab list is saved.
                        for (int i = 0; i < this.listBox_AddSelfDefine.Items.Count; i++)
                        {
                            string selectTabName = this.listBox_AddSelfDefine.Items[i].ToString();
                            if (!string.IsNullOrEmpty(selectTabName))
                            {
                                string cfgFile = GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + selectTabName + ".cfg";
                                if (File.Exists(cfgFile))
                                {
                                    File.Delete(cfgFile);
                                }
                            }
                        }
                        this.listBox_AddSelfDefine.Items.Clear();
                        dataGridView_Contractlist.Rows.Clear();

                        GlobalFunctions.SaveAddSelfDefinetab(this.listBox_AddSelfDefine, GlobalValues.ListSelfDefineTab);
                        intFlag = 1;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 双击某项会显示可编辑控件
        /// </summary>
        private void listBox_AddSelfDefine_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("加入自选窗体双击项时显示编辑框操作");
                // SelectedIndex is -1 when nothing is selected. The helper then hits a null
                // SelectedItem, throws, and its own catch logs the exception.
                int itemSelected = this.listBox_AddSelfDefine.SelectedIndex;
                listBoxAddSelfDefineDoubleClick(itemSelected);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 单击其他项时,编辑框消失
        /// </summary>
        private void listBox_AddSelfDefine_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("加入自选窗体点击其它项 隐藏编辑框 显示相应列表信息操作");
                // The click moves focus to the list box, so the edit box's LostFocus handler has
                // already dealt with any typed name; this line hides the editor.
                txtEdit.Visible = false;
                // Reloads the grid for the tab selected after the click.
                if (!string.IsNullOrEmpty(this.listBox_AddSelfDefine.SelectedItem.ToString()))
                {
                    seltab_Contractlist();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 使用绘制项显示自选栏list控件
        /// </summary>
        private void listBox_AddSelfDefine_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                // Owner drawing (OwnerDrawFixed in the designer) means items show nothing unless
                // painted here. Calls with index -1 paint nothing. DrawBackground and the event's
                // ForeColor give selected items the highlight colors.
                if (e.Index > -1)
                {
                    // 绘制选中的背景色
                    e.DrawBackground();
                    // 绘制选中的焦点框
                    e.DrawFocusRectangle();
                    // 设置项目要显示的字体
                    e.Graphics.DrawString(listBox_AddSelfDefine.Items[e.Index].ToString(), e.Font,
                    new SolidBrush(e.ForeColor), e.Bounds);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 文本编辑框键盘按下事件
        /// </summary>
        private void txtEdit_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("加入自选窗体键盘事件操作");
                // Enter commits the rename unless the new text equals another tab's name. An
                // unchanged name just hides the editor.
                if (e.KeyCode == Keys.Return)
                {
                    string oldtabname = this.listBox_AddSelfDefine.SelectedItem.ToString();
                    string newtabname = txtEdit.Text;
                    if (oldtabname != newtabname)
                    {
                        for (int i = 0; i < this.listBox_AddSelfDefine.Items.Count; i++)
                        {
                            if (this.listBox_AddSelfDefine.Items[i].ToString() == newtabname)
                            {
                                // Set before the message box because showing it takes focus from
                                // the edit box and raises LostFocus, which must skip its own check
                                // this once.
                                keyflag = 1;
                                txtEdit.Text = oldtabname;
                                MessageBox.Show(GlobalFunctions.getTxtByKey("FormAddSelfDefine_ModifyFail_itemadded"));
                                txtEdit.Text = oldtabname;
                                txtEdit.SelectAll();
                                return;
                            }
                        }
                        // Renames the item, saves the tab list and renames the .cfg file.
                        // Afterwards the selected item already holds the new text, so a LostFocus
                        // raised by hiding the editor finds no difference and does nothing.
                        tabchange_Savelist(oldtabname, newtabname);
                    }
                    txtEdit.Visible = false;
                }
                // Escape hides the editor without renaming anything in this handler.
                if (e.KeyCode == Keys.Escape)
                {
                    txtEdit.Visible = false;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 文本编辑框离开焦点事件
        /// </summary>
        private void txtEdit_LostFocus(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("加入自选窗体编辑项离开焦点操作");
                // Consumes the one-shot flag set by the Enter path's duplicate message and
                // returns, leaving the edit box as that path left it.
                if (keyflag == 1)
                {
                    keyflag = 0;
                    return;
                }
                if (this.listBox_AddSelfDefine.SelectedIndex > -1)
                {
                    string oldtabname = this.listBox_AddSelfDefine.SelectedItem.ToString();
                    string newtabname = txtEdit.Text;
                    // A changed name is committed on focus loss. Besides a clash with another tab,
                    // the new name may not equal either of the two localized labels looked up by
                    // key below.
                    if (oldtabname != newtabname)
                    {
                        for (int i = 0; i < this.listBox_AddSelfDefine.Items.Count; i++)
                        {
                            if (this.listBox_AddSelfDefine.Items[i].ToString() == newtabname ||
                                newtabname == GlobalFunctions.getTxtByKey("panel_SearchHold_label_SearchHold") ||//"我的持仓"
                                newtabname == GlobalFunctions.getTxtByKey("tabPage_BrowsingHistory"))  //历史浏览
                            {
                                MessageBox.Show(GlobalFunctions.getTxtByKey("FormAddSelfDefine_ModifyFail_itemadded"));
                                txtEdit.Text = oldtabname;
                                // On refusal the old text is restored and focus is put back into
                                // the edit box, which keeps the editor open.
                                txtEdit.Visible = true;
                                txtEdit.Focus();
                                return;
                            }
                        }
                        // Commits the rename and then closes the editor.
                        tabchange_Savelist(oldtabname, newtabname);
                        txtEdit.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 当双击某项时，使该项可以被编辑
        /// </summary>
        /// <param name="itemSelected">选中项的索引</param>
        private void listBoxAddSelfDefineDoubleClick(int itemSelected)
        {
            try
            {
                GlobalFunctions.logOperation("加入自选窗体双击自选项后可编辑操作");
                // A null SelectedItem throws here, so an edit can only start with a tab selected.
                // The index passed in is used for both the text and the position.
                if (!string.IsNullOrEmpty(this.listBox_AddSelfDefine.SelectedItem.ToString()))
                {
                    string itemstr = this.listBox_AddSelfDefine.Items[itemSelected].ToString();   //选中项的值
                    // The edit box is laid over this item's rectangle, which is in list-box
                    // coordinates; that is why its parent is the list box. Multiline lets it take
                    // the item's height from Bounds, because a single-line TextBox keeps a
                    // font-based height.
                    Rectangle rec = this.listBox_AddSelfDefine.GetItemRectangle(itemSelected);    //选中项的矩形区域
                    //设置文本编辑框的父级控件，文本编辑框显示在该父级控件上
                    txtEdit.Parent = this.listBox_AddSelfDefine;
                    //设置文本编辑框的范围为选中项的矩形区域(显示在选中项所在的位置)
                    txtEdit.Bounds = rec;
                    //设置文本编辑框为多行显示
                    txtEdit.Multiline = true;
                    //显示文本编辑框
                    txtEdit.Visible = true;
                    //将选中项的值赋给文本编辑框
                    txtEdit.Text = itemstr;
                    //使文本编辑框获得焦点
                    txtEdit.Focus();
                    // With all text selected, typing replaces the old name at once.
                    txtEdit.SelectAll();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 自选窗体关闭时保存操作
        /// <summary>
        /// 保存已添加的自选栏的值至“ListSelfDefineTab.cfg”文件，保存已修改的自选栏的值至“ListSelfDefineTab.cfg”文件
        /// </summary>
        private void FormAddSelfDefine_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("加入自选窗体自选窗体关闭 保存自选项操作");
                //增加加入自选回调
                if (intFlag == 1)
                {
                    // Saved only when some handler set intFlag. The order in the list box becomes
                    // the saved tab order.
                    GlobalFunctions.SaveAddSelfDefinetab(this.listBox_AddSelfDefine, GlobalValues.ListSelfDefineTab);

                    // IsLoadingDataFlag is raised around the notification and cleared again in
                    // finally, so it does not stay set if sending throws.
                    GlobalValues.IsLoadingDataFlag = true;
                    // Only when a form registered under key 2010 exists is it sent an InfoData of
                    // type 1077. The InfoData carries the selected tab item, which is null if
                    // nothing is selected.
                    if (GlobalFunctions.FormIsExist(2010))
                    {

                        FormInterface myForm = GlobalFunctions.getFormByFormKey(2010);
                        InfoData IData = new InfoData();
                        IData.InfoType = 1077;
                        IData.Info = this.listBox_AddSelfDefine.SelectedItem;
                        myForm.SendInfoToFrom(IData);
                    }
                    GlobalValues.IsLoadingDataFlag = false;
                }
            }
            catch (Exception ex) 
            {
                GlobalFunctions.logException(ex);
            }
            finally
            {
                GlobalValues.IsLoadingDataFlag = false;
            }
        }
        #endregion

        /// <summary>
        /// 通过编辑框的内容来保存自选栏的值至“ListSelfDefineTab.cfg”文件，并将修改的自选栏下的自选项保存至单独的文件
        /// </summary>
        /// <param name="oldtabname">修改前的值</param>
        /// <param name="newtabname">编辑框的内容</param>
        private void tabchange_Savelist(string oldtabname, string newtabname)
        {
            try
            {
                //修改列表中选中项对应的值
                this.listBox_AddSelfDefine.Items[this.listBox_AddSelfDefine.SelectedIndex] = newtabname;
                // The list item is replaced first, so the saved tab list already holds the new
                // name.
                GlobalFunctions.SaveAddSelfDefinetab(this.listBox_AddSelfDefine, GlobalValues.ListSelfDefineTab);

                string file1;
                string file2;
                // Old and new .cfg paths use the same naming as elsewhere, so renaming the file
                // keeps the tab's quotes with it.
                file1 = GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + oldtabname + ".cfg"; ;
                file2 = GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + newtabname + ".cfg";;

                //如果存在文件，则修改文件名
                if (File.Exists(file1))
                {
                    // Only an existing file is moved; a tab without a file, such as a freshly
                    // added one, is renamed in the list only. Path.Combine with a single argument
                    // returns that path unchanged.
                    FileInfo FileName = new FileInfo(file1);
                    FileName.MoveTo(System.IO.Path.Combine(file2));
                }
                intFlag = 1;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 根据选中的自选寇填充合约信息列表
        /// </summary>
        private void seltab_Contractlist()
        {
            try
            {
                // Raised for the whole reload and lowered in finally, so it is always reset
                // afterwards, even if binding throws.
                GlobalValues.IsLoadingDataFlag = true;
                // Throws when nothing is selected; the finally still lowers the flag.
                string tabname = this.listBox_AddSelfDefine.SelectedItem.ToString();

                // Builds the tab's market data first. The matching entry is then looked up in
                // hangqingSelfInfoList by an exchangeNo equal to the tab name.
                GlobalFunctions.initMarketDataDisplaySelfDefine(tabname);

                var priceList = GlobalValues.hangqingSelfInfoList.FirstOrDefault(p => p.exchangeNo == tabname);
                // A missing entry or an empty collection leaves the grid with no rows, not with
                // rows left over from the previous tab.
                if (priceList != null && priceList.StockDataCollection.Count > 0)
                {
                    dataGridView_Contractlist.bindData(priceList.StockDataCollection);
                }
                else
                {
                    dataGridView_Contractlist.Rows.Clear();
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            finally
            {
                GlobalValues.IsLoadingDataFlag = false;
            }
        }

        /// <summary>
        /// 在合约信息列表中点击【上移】按钮时的操作
        /// </summary>
        private void btn_Contractlist_up_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("加入自选窗体自选行情选中行 上移操作");
                // The tab whose .cfg file is rewritten; this throws and is logged if no tab is
                // selected.
                string selfStr = this.listBox_AddSelfDefine.SelectedItem.ToString();
                int selectRow = 0;
                List<string> l_cgg = new List<string>();
                //若行情列表中已有数据
                if (dataGridView_Contractlist.Rows.Count > 1)
                {
                    #region 获得选中行的索引
                    // 获得选中行的索引
                    for (int i = 0; i < dataGridView_Contractlist.Rows.Count; i++)
                    {
                        if (dataGridView_Contractlist.Rows[i].Selected)
                        {
                            selectRow = i;
                            break;
                        }
                    }
                    #endregion
                    // The grid needs more than one row. selectRow stays 0 when no row is selected,
                    // so no selection, like the first row, moves nothing.
                    if (selectRow > 0)
                    {
                        string path = GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + selfStr + ".cfg";
                        #region 向自选文件中插入数据
                        if (File.Exists(path))
                        {
                            string[] infoFromCfg = GlobalFunctions.getFileContent(path);
                            for (int i = dataGridView_Contractlist.Rows.Count - 1; i >= 0; i--)
                            {
                                for (int j = 1; j < infoFromCfg.Length; j++)
                                {
                                    string info = infoFromCfg[j];
                                    string[] arrInfo = info.Split('@');
                                    if (i == selectRow - 1)
                                    {
                                        if (arrInfo[1] == dataGridView_Contractlist.Rows[i + 1].Cells[1].Value.ToString())
                                        {
                                            l_cgg.Add(info);
                                            break;
                                        }
                                    }
                                    else if (i == selectRow)
                                    {
                                        if (arrInfo[1] == dataGridView_Contractlist.Rows[i - 1].Cells[1].Value.ToString())
                                        {
                                            l_cgg.Add(info);
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        if (arrInfo[1] == dataGridView_Contractlist.Rows[i].Cells[1].Value.ToString())
                                        {
                                            l_cgg.Add(info);
                                            break;
                                        }
                                    }
                                }
                            }
                            // Only lines matched to grid rows are written, with at most one line
                            // per row; this happens only when the file exists.
                            GlobalFunctions.SaveAddSelfDefineDetail(l_cgg, selfStr);
                            intFlag = 1;
                        }
                        #endregion
                        //重新加载自选项
                        seltab_Contractlist();
                        //使移动后的项为选中项
                        dataGridView_Contractlist.Rows[selectRow - 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 在合约信息列表中点击【下移】按钮时的操作
        /// </summary>
        private void btn_Contractlist_down_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("加入自选窗体自选行情选中行 下移操作");
                string selfStr = this.listBox_AddSelfDefine.SelectedItem.ToString();
                int selectRow = 0;
                List<string> l_cgg = new List<string>();
                if (dataGridView_Contractlist.Rows.Count > 1)
                {
                    #region 获得选中行的索引
                    // 获得选中行的索引
                    for (int i = 0; i < dataGridView_Contractlist.Rows.Count; i++)
                    {
                        if (dataGridView_Contractlist.Rows[i].Selected)
                        {
                            selectRow = i;
                            break;
                        }
                    }
                    #endregion
                    // The last row cannot move down.
                    if (selectRow < dataGridView_Contractlist.Rows.Count - 1)
                    {
                        string path = GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + selfStr + ".cfg";
                        #region  向自选文件中插入数据
                        if (File.Exists(path))
                        {
                            string[] infoFromCfg = GlobalFunctions.getFileContent(path);
                            // Same reverse walk as the up move, but rows selectRow and selectRow +
                            // 1 swap lines. Example: rows A, B, C with A selected: index 1 takes
                            // A's line and index 0 takes B's.
                            for (int i = dataGridView_Contractlist.Rows.Count - 1; i >= 0; i--)
                            {
                                for (int j = 1; j < infoFromCfg.Length; j++)
                                {
                                    string info = infoFromCfg[j];
                                    string[] arrInfo = info.Split('@');
                                    if (i == selectRow + 1)
                                    {
                                        if (arrInfo[1] == dataGridView_Contractlist.Rows[i - 1].Cells[1].Value.ToString())
                                        {
                                            l_cgg.Add(info);
                                            break;
                                        }
                                    }
                                    else if (i == selectRow)
                                    {
                                        if (arrInfo[1] == dataGridView_Contractlist.Rows[i + 1].Cells[1].Value.ToString())
                                        {
                                            l_cgg.Add(info);
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        if (arrInfo[1] == dataGridView_Contractlist.Rows[i].Cells[1].Value.ToString())
                                        {
                                            l_cgg.Add(info);
                                            break;
                                        }
                                    }
                                }
                            }
                            // Written only when the file exists. The grid is reloaded and the row
                            // below is reselected either way.
                            GlobalFunctions.SaveAddSelfDefineDetail(l_cgg, selfStr);
                            intFlag = 1;
                        }
                        #endregion
                        seltab_Contractlist();
                        //使移动后的项为选中项
                        dataGridView_Contractlist.Rows[selectRow + 1].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 在合约信息列表中点击【移至首条】按钮时的操作
        /// </summary>
        private void btn_Contractlist_top_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("加入自选窗体自选行情选中行 移到顶部操作");
                string selfStr = this.listBox_AddSelfDefine.SelectedItem.ToString();
                int selectRow = 0;
                List<string> l_cgg = new List<string>();
                // Needs at least two rows; as with the up move, the first row or no selection
                // leaves everything unchanged.
                if (dataGridView_Contractlist.Rows.Count > 1)
                {
                    #region 获得选中行的索引
                    // 获得选中行的索引
                    for (int i = 0; i < dataGridView_Contractlist.Rows.Count; i++)
                    {
                        if (dataGridView_Contractlist.Rows[i].Selected)
                        {
                            selectRow = i;
                            break;
                        }
                    }
                    #endregion
                    if (selectRow > 0)
                    {
                        string path = GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + selfStr + ".cfg";
                        #region  向自选文件中插入数据
                        if (File.Exists(path))
                        {
                            string[] infoFromCfg = GlobalFunctions.getFileContent(path);
                            for (int j = 1; j < infoFromCfg.Length; j++)
                            {
                                string info = infoFromCfg[j];
                                // Pass one keeps lines where the selected code is absent or at the
                                // very start (IndexOf <= 0). A line begins with the exchange
                                // field, so a line holding the code has it at a later position and
                                // is left for pass two.
                                if (info.IndexOf(dataGridView_Contractlist.Rows[selectRow].Cells[1].Value.ToString()) <= 0)
                                {
                                    l_cgg.Add(info);
                                }

                            }
                            for (int i = 0; i < dataGridView_Contractlist.Rows.Count; i++)
                            {
                                string info = infoFromCfg[i + 1];
                                if (info.IndexOf(dataGridView_Contractlist.Rows[selectRow].Cells[1].Value.ToString()) > 0)
                                {
                                    l_cgg.Add(info);
                                }
                            }

                            // Top and bottom differ only in which pass runs first. Afterwards the
                            // first or the last row is selected.
                            GlobalFunctions.SaveAddSelfDefineDetail(l_cgg, selfStr);
                            intFlag = 1;
                        }
                        #endregion
                        seltab_Contractlist();
                        //使移动后的项为选中项
                        dataGridView_Contractlist.Rows[0].Selected = true;
                    }

                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 在合约信息列表中点击【移至尾条】按钮时的操作
        /// </summary>
        private void btn_Contractlist_bottom_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("加入自选窗体自选行情选中行 移到底部操作");
                string selfStr = this.listBox_AddSelfDefine.SelectedItem.ToString();
                int selectRow = 0;
                List<string> l_cgg = new List<string>();
                if (dataGridView_Contractlist.Rows.Count > 1)
                {
                    #region 获得选中行的索引
                    // 获得选中行的索引
                    for (int i = 0; i < dataGridView_Contractlist.Rows.Count; i++)
                    {
                        if (dataGridView_Contractlist.Rows[i].Selected)
                        {
                            selectRow = i;
                            break;
                        }
                    }
                    #endregion
                    // The last row cannot move to the bottom; no selection leaves selectRow at 0
                    // like a first-row selection.
                    if (selectRow < dataGridView_Contractlist.Rows.Count - 1)
                    {
                        string path = GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + selfStr + ".cfg";
                        #region  向自选文件中插入数据
                        if (File.Exists(path))
                        {
                            string[] infoFromCfg = GlobalFunctions.getFileContent(path);
                            // The reverse of the top move: lines containing the selected code
                            // after position 0 are gathered first, then all others.
                            for (int i = 0; i < dataGridView_Contractlist.Rows.Count; i++)
                            {
                                string info = infoFromCfg[i + 1];
                                if (info.IndexOf(dataGridView_Contractlist.Rows[selectRow].Cells[1].Value.ToString()) > 0)
                                {
                                    l_cgg.Add(info);
                                }
                            }
                            for (int j = 1; j < infoFromCfg.Length; j++)
                            {
                                string info = infoFromCfg[j];
                                if (info.IndexOf(dataGridView_Contractlist.Rows[selectRow].Cells[1].Value.ToString()) <= 0)
                                {
                                    l_cgg.Add(info);
                                }

                            }
                            GlobalFunctions.SaveAddSelfDefineDetail(l_cgg, selfStr);
                            intFlag = 1;
                        }
                        #endregion
                        seltab_Contractlist();
                        //使移动后的项为选中项
                        dataGridView_Contractlist.Rows[dataGridView_Contractlist.Rows.Count - 1].Selected = true;
                    }

                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 在合约信息列表中点击【删除选中】按钮时的操作
        /// </summary>
        private void btn_Contractlist_delete_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("加入自选窗体自选行情选中行 删除操作");
                string selfStr = this.listBox_AddSelfDefine.SelectedItem.ToString();
                int selectRow = 0;
                List<string> l_cgg = new List<string>();
                #region 获得选中行的索引
                // 获得选中行的索引
                if (dataGridView_Contractlist.SelectedRows.Count > 0)
                {
                    //先检查是否可删除
                    var StockSelected = this.dataGridView_Contractlist.SelectedRows[0].DataBoundItem as StockInfo;
                    // Deletion is refused, with the code shown, if isDataCanDel rejects the bound
                    // StockInfo of the first selected row.
                    if (!GlobalFunctions.isDataCanDel(StockSelected))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100480", new string[] { StockSelected.code }), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                        return;
                    }
                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100200"), GlobalFunctions.getTxtByKey("Msg_Title_200019"), MessageBoxButtons.OKCancel).Equals(DialogResult.OK))
                    {
                        // There is no break, so selectRow ends as the last selected row; with a
                        // single selection that is the row checked above.
                        for (int i = 0; i < dataGridView_Contractlist.Rows.Count; i++)
                        {
                            if (dataGridView_Contractlist.Rows[i].Selected)
                            {
                                selectRow = i;
                            }
                        }
                        #endregion
                        string path = GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + selfStr + ".cfg";
                        #region 向自选文件中插入数据
                        if (File.Exists(path))
                        {
                            string[] infoFromCfg = GlobalFunctions.getFileContent(path);
                            for (int j = 1; j < infoFromCfg.Length; j++)
                            {
                                string info = infoFromCfg[j];
                                string[] arrInfo = info.Split('@');
                                // Keeps every line whose code field differs from the row's
                                // column-1 value, so every line with that code is dropped.
                                if (arrInfo[1] != dataGridView_Contractlist.Rows[selectRow].Cells[1].Value.ToString())
                                {
                                    l_cgg.Add(info);
                                }
                                GlobalFunctions.SaveAddSelfDefineDetail(l_cgg, selfStr);
                                intFlag = 1;
                            }
                            // The grid reloads only when the file existed.
                            seltab_Contractlist();
                        }
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 在合约信息列表中点击【删除全部】按钮时的操作
        /// </summary>
        private void btn_Contractlist_deleteall_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("加入自选窗体自选行情 全部删除操作");
                string selfStr = this.listBox_AddSelfDefine.SelectedItem.ToString();
                List<string> l_cgg = new List<string>();
                // Nothing happens on an empty grid. Otherwise one undeletable row blocks the whole
                // clear before any confirmation is asked.
                if (dataGridView_Contractlist.Rows.Count > 0)
                {
                    //检查是否存在不可删除的情况
                    for (int i = 0; i < dataGridView_Contractlist.Rows.Count; i++)
                    {
                        // Each row's bound StockInfo is checked with the same rule used for single
                        // deletion.
                        var StockSelected = this.dataGridView_Contractlist.Rows[i].DataBoundItem as StockInfo;
                        if (!GlobalFunctions.isDataCanDel(StockSelected))
                        {
                            MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100480", new string[] { StockSelected.code }), GlobalFunctions.getTxtByKey("Msg_Title_200000"));
                            return;
                        }
                    }
                    if (MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100201"), GlobalFunctions.getTxtByKey("Msg_Title_200019"), MessageBoxButtons.OKCancel).Equals(DialogResult.OK))
                    {
                        string path = GlobalValues.SelfConfigPath + "\\" + GlobalValues.SelfDefineMarketListNameStart + selfStr + ".cfg";
                        #region 向自选文件中插入数据
                        if (File.Exists(path))
                        {
                            string[] infoFromCfg = GlobalFunctions.getFileContent(path);
                            // An empty list is written, which clears the tab's quotes, and the
                            // grid is reloaded; intFlag is not changed here.
                            GlobalFunctions.SaveAddSelfDefineDetail(l_cgg, selfStr);
                            seltab_Contractlist();
                        }
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 【关闭】按钮
        /// </summary>
        private void btn_close_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("加入自选窗体自选行情关闭按钮操作");
                // Closing raises FormClosing, where pending tab changes are saved.
                this.Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion
    }
}
