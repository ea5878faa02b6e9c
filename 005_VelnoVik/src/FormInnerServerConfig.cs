/*
 * Lets the user add, edit and delete custom server entries (trade address, market address, broker
 * id and name) kept in the shared ServerInfo.FrontServerCNList. The grid is bound to a BindingList
 * that holds only the entries flagged IsCustom. Double-clicking a row copies it into the text
 * boxes and stores it in modifyInfo, so the Add button updates that object instead of inserting a
 * new one; Clear returns the form to add mode. Every insert or delete is applied to both the grid
 * list and the shared list, and the shared list is saved when the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BaseLib;

namespace VelnoVik
{
    /// <summary>
    /// 自定义内盘服务器配置窗体
    /// </summary>
    public partial class FormInnerServerConfig : BaseLib.TelnoRio.Controls.ZDBaseForm
    {
        #region 参数设置
        /// <summary>
        /// dataGridView绑定的服务器列表集合
        /// </summary>
        private BindingList<ServerInfo> selfDefineFrontServerList;

        /// <summary>
        /// 修改的实体类
        /// </summary>
        private ServerInfo modifyInfo;

        /// <summary>
        /// 交易服务器地址前缀
        /// </summary>
        private string preTradeServer = "tcp://";
        #endregion

        #region 初始化设置
        /// <summary>
        /// 构造函数
        /// </summary>
        public FormInnerServerConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 多语言翻译
        /// </summary>
        private void ControlTextTranslateExtend()
        {
            // Replaces the designer's fixed captions with text looked up by key. If one lookup
            // throws, the exception is logged and the captions after it keep their designer text.
            try
            {
                //界面
                this.Text = GlobalFunctions.getTxtByKey("InnerServerConfig_Text");
                this.label_tradeServerIp.Text = GlobalFunctions.getTxtByKey("InnerServerConfig_label_tradeServerIp");
                this.label_tradeServerPort.Text = GlobalFunctions.getTxtByKey("InnerServerConfig_label_tradeServerPort");
                this.label_marketServerIp.Text = GlobalFunctions.getTxtByKey("InnerServerConfig_label_marketServerIp");
                this.label_marketServerPort.Text = GlobalFunctions.getTxtByKey("InnerServerConfig_label_marketServerPort");
                this.label_brokerId.Text = GlobalFunctions.getTxtByKey("InnerServerConfig_label_brokerId");
                this.label_name.Text = GlobalFunctions.getTxtByKey("InnerServerConfig_label_name");
                this.button_Add.Text = GlobalFunctions.getTxtByKey("InnerServerConfig_button_Add");
                this.button_clear.Text = GlobalFunctions.getTxtByKey("InnerServerConfig_button_clear");
                this.btn_Close.Text = GlobalFunctions.getTxtByKey("InnerServerConfig_btn_Close");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">参数</param>
        private void InnerServerConfig_Load(object sender, EventArgs e)
        {
            try
            {
                // Auto width makes the columns share the grid's width instead of overflowing it.
                this.gv_dataGridView_FrontServer.OptionsView.ColumnAutoWidth = true;
                // Columns are built before the list is bound and captions are translated last;
                // each step catches and logs its own exceptions, so a failure in one does not stop
                // the next.
                this.initDataGridContractlist();
                this.initData();
                this.ControlTextTranslateExtend();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 初始化列表列
        /// </summary>
        private void initDataGridContractlist()
        {
            try
            {
                gv_dataGridView_FrontServer.InitColumns(ServerInfo.ColumnDisplayFile_InnerServerConfig);
                dataGridView_FrontServer.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
                // The operation column is added again after InitColumns and moved to visible index
                // 0, so the delete link stays the leftmost column whatever the column file
                // defines.
                this.gv_dataGridView_FrontServer.Columns.Add(col_operation);
                col_operation.VisibleIndex = 0;
                col_operation.Caption = "Common_ColumnHeaderText_Operation".ResourceValue();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 初始化数据
        /// </summary>
        private void initData()
        {
            try
            {
                // ToList copies only the references of the custom entries. Editing an item's
                // fields therefore changes the same object in the shared list, but inserting into
                // or removing from one list never affects the other, which is why the add and
                // delete handlers update both.
                selfDefineFrontServerList = new BindingList<ServerInfo>(ServerInfo.FrontServerCNList.Where((x) => { return x.IsCustom; }).ToList());

                // Binding to a BindingList means later Insert and Remove calls on
                // selfDefineFrontServerList appear in the grid without rebinding.
                dataGridView_FrontServer.DataSource = selfDefineFrontServerList;
                dataGridView_FrontServer.Refresh();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        #region 界面按钮方法

        /// <summary>
        /// 关闭按钮事件
        /// </summary>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 校验数据是否符合格式
        /// </summary>
        /// <returns></returns>
        private bool checkData()
        {
            bool rechecke = false;
            try
            {
                ServerInfo Info = new ServerInfo();
                Info.IP = preTradeServer + textbox_tradeServerIp.Text + ":" + textbox_tradeServerPort.Text;
                Info.MakrketIP = textbox_marketServerIp.Text + ":" + textbox_marketServerPort.Text;
                Info.Name = textbox_name.Text;
                Info.brokerId = textbox_brokerId.Text;

                // The fields are checked in a fixed order; the first empty one shows its message,
                // takes focus and ends the check with false, so at most one message appears per
                // click.
                if (GlobalFunctions.isNull(textbox_tradeServerIp.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("FormInnerServerConfig_Msg"));
                    textbox_tradeServerIp.Focus();
                    return false;
                }

                if (GlobalFunctions.isNull(textbox_tradeServerPort.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("FormInnerServerConfig_Msg1"));
                    textbox_tradeServerPort.Focus();
                    return false;
                }

                if (GlobalFunctions.isNull(textbox_marketServerIp.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("FormInnerServerConfig_Msg2"));
                    textbox_marketServerIp.Focus();
                    return false;
                }

                if (GlobalFunctions.isNull(textbox_marketServerPort.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("FormInnerServerConfig_Msg3"));
                    textbox_marketServerPort.Focus();
                    return false;
                }

                if (GlobalFunctions.isNull(textbox_name.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("FormInnerServerConfig_Msg4"));
                    textbox_name.Focus();
                    return false;
                }

                if (GlobalFunctions.isNull(textbox_brokerId.Text))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("FormInnerServerConfig_Msg5"));
                    textbox_brokerId.Focus();
                    return false;
                }


                //判断IP是否已经存在
                var dupInfo = ServerInfo.FrontServerCNList.FirstOrDefault((x) => { return x != modifyInfo && x.IP == Info.IP; });
                // The trade-address lookup runs over the whole shared list, built-in entries
                // included, and skips modifyInfo so an entry being edited does not clash with its
                // own current address.
                if (dupInfo != null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("FormInnerServerConfig_Msg6"));
                    textbox_tradeServerIp.Focus();
                    return false;
                }

                //判断名称是否已经存在
                dupInfo = ServerInfo.FrontServerCNList.FirstOrDefault((x) => { return x != modifyInfo && x.Name == Info.Name; });
                // Names must also be unique across the whole shared list, again ignoring the entry
                // being edited.
                if (dupInfo != null)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("FormInnerServerConfig_Msg7"));
                    textbox_name.Focus();
                    return false;
                }

                // True is returned only when every check passes; an exception is logged and leaves
                // the result false, so nothing is saved.
                rechecke = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return rechecke;
        }

        /// <summary>
        /// 添加按钮事件
        /// </summary>
        private void btn_Add_Click(object sender, EventArgs e)
        {
            try
            {
                if (checkData())
                {
                    // A null modifyInfo means add mode; a row double-click sets it and the Clear
                    // button resets it.
                    if (modifyInfo == null)
                    {
                        ServerInfo dinfo = new ServerInfo();
                        dinfo.IP = preTradeServer + textbox_tradeServerIp.Text + ":" + textbox_tradeServerPort.Text;
                        dinfo.MakrketIP = textbox_marketServerIp.Text + ":" + textbox_marketServerPort.Text;
                        // All language variants of the name receive the same typed text.
                        dinfo.Name = dinfo.Name_zh_CN = dinfo.Name_zh_TW = dinfo.Name_en_US = textbox_name.Text;
                        dinfo.brokerId = textbox_brokerId.Text;
                        // IsCustom is what makes initData list this entry the next time the form
                        // opens.
                        dinfo.IsCustom = true;

                        // Finds the smallest unused section number among the custom entries only.
                        // Example: with sections SectionName+"1" and SectionName+"3" present, 1 is
                        // taken, 2 is free, so the new entry gets SectionName+"2".
                        int serverNo = 1;
                        while (selfDefineFrontServerList.FirstOrDefault((x) => { return x.section == ServerInfo.SectionName + serverNo; }) != null)
                        {
                            serverNo++;
                        }
                        dinfo.section = ServerInfo.SectionName + serverNo;

                        // Inserting at index 0 in both lists puts the newest entry first in the
                        // grid and in the shared list.
                        selfDefineFrontServerList.Insert(0, dinfo);
                        ServerInfo.FrontServerCNList.Insert(0, dinfo);

                        MessageBox.Show(GlobalFunctions.getTxtByKey("FormInnerServerConfig_button_Add"));
                    }
                    else
                    {
                        // The edited object is the same one referenced by both lists, so changing
                        // its fields in place is enough and no list insert or remove is needed.
                        // modifyInfo is not cleared here, so further Add clicks keep updating this
                        // entry until Clear is pressed.
                        modifyInfo.IP = preTradeServer + textbox_tradeServerIp.Text + ":" + textbox_tradeServerPort.Text;
                        modifyInfo.MakrketIP = textbox_marketServerIp.Text + ":" + textbox_marketServerPort.Text;
                        modifyInfo.Name = modifyInfo.Name_zh_CN = modifyInfo.Name_zh_TW = modifyInfo.Name_en_US = textbox_name.Text;
                        modifyInfo.brokerId = textbox_brokerId.Text;

                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100155"));
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 清除按钮事件
        /// </summary>
        private void btn_Clean_Click(object sender, EventArgs e)
        {
            try
            {
                // Empties every field, restores the Add caption and leaves edit mode.
                this.textbox_brokerId.Text = "";
                this.textbox_marketServerIp.Text = "";
                this.textbox_marketServerPort.Text = "";
                this.textbox_name.Text = "";
                this.textbox_tradeServerIp.Text = "";
                this.textbox_tradeServerPort.Text = "";
                this.button_Add.Text = GlobalFunctions.getTxtByKey("InnerServerConfig_button_Add");
                modifyInfo = null;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 双击dataGridView编辑列表对应值
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">参数</param>
        private void gv_dataGridView_FrontServer_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Only a left-button double-click on a data row enters edit mode; other buttons,
                // single clicks, clicks outside rows and negative row handles are ignored.
                if (e.Button != System.Windows.Forms.MouseButtons.Left)
                {
                    return;
                }

                DevExpress.XtraGrid.Views.Grid.GridView gView = sender as DevExpress.XtraGrid.Views.Grid.GridView;
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = gView.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
                if (!info.InRow || info.RowHandle < 0 || e.Clicks != 2)
                {
                    return;
                }

                // The entry is read from the focused row and must be a ServerInfo; anything else
                // leaves the form unchanged.
                ServerInfo currdata = gv_dataGridView_FrontServer.GetFocusedRow() as ServerInfo;
                if (currdata == null)
                {
                    return;
                }

                // From here on the Add button updates this object instead of inserting a new
                // entry.
                modifyInfo = currdata;

                //交易服务器，行情服务器
                this.textbox_brokerId.Text = currdata.brokerId;
                // The market value is split as host:port; "srvM:9001" gives "srvM" and "9001". Any
                // value that does not split into exactly two parts, such as one with no colon,
                // goes whole into the IP box with the port left blank.
                var makrketIps = currdata.MakrketIP.Split(':');
                if (makrketIps.Length == 2)
                {
                    this.textbox_marketServerIp.Text = makrketIps[0];
                    this.textbox_marketServerPort.Text = makrketIps[1];
                }
                else
                {
                    this.textbox_marketServerIp.Text = currdata.MakrketIP;
                    this.textbox_marketServerPort.Text = "";
                }
                this.textbox_name.Text = currdata.Name;
                var tradeIps = currdata.IP.Replace(preTradeServer, "").Split(':');
                if (tradeIps.Length == 2)
                {
                    this.textbox_tradeServerIp.Text = tradeIps[0];
                    this.textbox_tradeServerPort.Text = tradeIps[1];
                }
                else
                {
                    this.textbox_tradeServerIp.Text = currdata.IP;
                    this.textbox_tradeServerPort.Text = "";
                }

                // Swaps the button caption for the edit-mode text; only btn_Clean_Click and the
                // translation on load set it back to the Add caption.
                this.button_Add.Text = GlobalFunctions.getTxtByKey("panel_btn_ModifyPassword_button_ModifyPassword");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 删除datagridview的当前行
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">参数</param>
        private void dataGridView_FrontServer_CellContentClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("内盘服务器列配置窗体双击列表操作");
                // Every cell click reaches this handler, so clicks with row handle -1 or with no
                // selected row stop here.
                if (e.RowHandle == -1 || gv_dataGridView_FrontServer.SelectedRowsCount == 0) return;
                ServerInfo dinfo = gv_dataGridView_FrontServer.GetFocusedRow() as ServerInfo;

                // Only a click in the operation column deletes, and only after the user confirms
                // with OK; the entry is then removed from both the grid list and the shared list.
                if (e.Column == col_operation)
                {
                    GlobalFunctions.logOperation("内盘服务器列配置窗体删除按钮操作");
                    if (!MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100200"), GlobalFunctions.getTxtByKey("Msg_Title_200019"), MessageBoxButtons.OKCancel).Equals(DialogResult.OK))
                        return;

                    selfDefineFrontServerList.Remove(dinfo);
                    ServerInfo.FrontServerCNList.Remove(dinfo);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 窗口关闭的时候执行的 方法
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">参数</param>
        private void InnerServerConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Adds, edits and deletes live only in memory until this save runs on close; a
                // failed save is logged and the form still closes.
                ServerInfo.SaveFrontServerCNList();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 设置操作列的显示文本
        /// </summary>
        private void gv_dataGridView_FrontServer_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            try
            {
                // The operation column has no bound field, so each of its cells shows the same
                // translated delete text, drawn as a hyperlink by its editor.
                if (e.Column == col_operation)
                {
                    e.DisplayText = GlobalFunctions.getTxtByKey("tableLayoutPanel1_btn_delete");
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion
    }
}
