/*
 * Imports strategy combinations from an exported zip into the current user's accounts and shows a
 * result message per strategy in a grid. The user picks a zip, then btn_Import_Click unzips it to
 * a temporary folder, loads strategies from the first XML file found, asks how to treat code or
 * name clashes, and passes each strategy to Import. Import checks mode, account rights and
 * contracts, rebinds the strategy's identifiers to the logged-in accounts, and raises InfoHandler
 * with a Strategy_Set request; the outcome comes back later through StrategySetCallbackHandle.
 * strategyList is the shared state: it is the grid's data source, and editing an editable row runs
 * Import again for that strategy.
 */
using BaseLib;
using BaseLib.TelnoRio.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.ComponentModel;

namespace VelnoVik
{
    public partial class FormStrategyImport : ZDBaseForm, FormInterface
    {

        #region 属性

        /// <summary>
        /// Points at the open form; set in the constructor and cleared to null in
        /// FormStrategyImport_FormClosing.
        /// </summary>
        public static FormStrategyImport Instance { get; set; }

        #endregion

        #region 变量

        //是否自动重命名重复的策略
        private bool autoRenameRepeatStrategy = true;

        //导入的策略列表
        private BindingList<StrategyCombination> strategyList = new BindingList<StrategyCombination>();

        #endregion

        #region 构造函数

        public FormStrategyImport()
        {
            InitializeComponent();
            Instance = this;
        }

        #endregion

        #region 实现接口
        public event InfoEvent.InfoEventHander InfoHandler;

        public int GetFromKey()
        {
            throw new NotImplementedException();
        }

        public void SendInfoToFrom(InfoData obj)
        {
            throw new NotImplementedException();
        }

        public void setAddKey(int addKey)
        {
            throw new NotImplementedException();
        }
        #endregion

        #region 方法
        /// <summary>
        /// Builds the grid's columns from columns_strategy_import.cfg under the user config path;
        /// any failure is only logged, so the form still opens.
        /// </summary>
        private void initDataGridView()
        {
            try
            {
                string Path = GlobalValues.SelfConfigPath + "\\columns_strategy_import.cfg";

                this.dgv_UpdateList.BorderStyle = BorderStyle.None;
                this.dgv_UpdateList.AllowDrop = true;
                //设置不自动生成列
                this.dgv_UpdateList.AutoGenerateColumns = false;
                //初始化自定义列和列格式
                this.dgv_UpdateList.InitColumns(Path, false);

                this.dgv_UpdateList.Margin = new Padding(0, 0, 0, 0);
                this.dgv_UpdateList.RefreshToNormalStyle(GlobalValues.DrabetorGe, true);
                this.dgv_UpdateList.VirtualMode = true;
                // The column at index 2 comes from the config file, so changing the column order
                // there changes which column this locks.
                this.dgv_UpdateList.Columns[2].ReadOnly = true;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        #endregion

        #region 事件

        private void btn_SelectFile_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("策略导入操作");

                // Only lets the user choose a .zip; the chosen path goes into the read-only text
                // box, which btn_Import_Click reads as its input.
                OpenFileDialog fileDialog = new OpenFileDialog();
                fileDialog.InitialDirectory = "c://";
                fileDialog.Filter = "zip files (*.zip)|*.zip";
                fileDialog.FilterIndex = 1;
                fileDialog.RestoreDirectory = true;
                if (fileDialog.ShowDialog() != DialogResult.OK) { return; }
                zdTextBoxBack1.Text = fileDialog.FileName;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Reruns the whole import for the zip path in the text box: each click empties the grid
        /// and rebuilds it from that file.
        /// </summary>
        private void btn_Import_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing the bound BindingList empties the grid right away, so rows from an
                // earlier import never mix with this one.
                strategyList.Clear();

                string fileName = zdTextBoxBack1.Text;
                if (!File.Exists(fileName))
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100512", null));
                    return;
                }

                // A millisecond timestamp gives each import its own extraction folder, which is
                // deleted recursively once every strategy has been passed to Import.
                string path = GlobalValues.SelfConfigPath + "\\data\\" + DateTime.Now.ToString("yyyyMMddHHmmssfff");
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                new UnZipFloClass().unZipFile(fileName, path);

                // Only top-level files with an .xml extension, compared case-insensitively, are
                // considered, and just the first one is loaded.
                string[] xmlPaths = Directory.GetFiles(path).Where(x => Path.GetExtension(x).ToLower() == ".xml").ToArray();
                if (xmlPaths.Length == 0)
                {
                    MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100508", null));
                    return;
                }
                var xmHpathUrl = xmlPaths[0];
                var xmHpathUrlName = Path.GetFileName(xmHpathUrl);

                List<StrategyCombination> strategylist;
                // In local mode a file whose name contains StrategyExportServer is rejected; in
                // server mode one containing StrategyExportClient is rejected, and each mode uses
                // its own loader.
                if (GlobalValues.isStrategyOnLocalFlag)
                {
                    if (xmHpathUrlName.Contains(@"StrategyExportServer"))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100651", null));
                        return;
                    }
                    strategylist = GlobalFunctions.LoadStrategyDataList(xmHpathUrl);
                }
                else
                {
                    if (xmHpathUrlName.Contains(@"StrategyExportClient"))
                    {
                        MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100652", null));
                        return;
                    }
                    strategylist = GlobalFunctions.LoadStrategyDataListServer(xmHpathUrl);
                }

                if (strategylist == null || strategylist.Count == 0) { return; }

                // Finds the first imported strategy whose code or name matches any existing
                // self-defined strategy; one match is enough to show the prompt.
                var repeatStrategy = strategylist.FirstOrDefault(x =>
                    GlobalValues.strategySelfDefineList.FirstOrDefault(p =>
                            (p.fCode == x.fCode || p.fName == x.fName)
                            ) != null);

                if (repeatStrategy != null)
                {
                    // The resource text holds literal backslash-n pairs, so it is split on those
                    // two characters and rejoined with CRLF to get real line breaks.
                    string[] splitList = new string[] { "\\n" };
                    string msg = GlobalFunctions.getTxtByKey("Msg_Content_100679", null);
                    string[] result = msg.Split(splitList, StringSplitOptions.None);
                    var dialogResult = MessageBox.Show(String.Join("\r\n", result), GlobalFunctions.getTxtByKey("Msg_Title_200000", null),
                        MessageBoxButtons.YesNoCancel);

                    // Cancel stops before any strategy is imported.
                    if (dialogResult == DialogResult.Cancel) { return; }

                    // Yes turns on automatic renaming, No turns it off. If there is no clash, the
                    // earlier value stays, which starts as true, and grid edits later reuse
                    // whatever was last chosen.
                    autoRenameRepeatStrategy = (dialogResult == DialogResult.Yes);
                }

                foreach (var strategy in strategylist)
                {
                    Import(strategy);
                }

                Directory.Delete(path, true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void btn_Close_Click(object sender, EventArgs e)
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

        /// <summary>
        /// Columns must be set up before the list is bound, because automatic column generation is
        /// switched off inside initDataGridView.
        /// </summary>
        private void FormStrategyImport_Load(object sender, EventArgs e)
        {
            try
            {
                this.initDataGridView();
                dgv_UpdateList.DataSource = strategyList;

                // This subscription to a static event is paired with the removal in
                // FormStrategyImport_FormClosing.
                StrategyGlobalValues.OnStrategySetCallBack += StrategySetCallbackHandle;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void FormStrategyImport_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                Instance = null;
                StrategyGlobalValues.OnStrategySetCallBack -= StrategySetCallbackHandle;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion

        /// <summary>
        /// e.RowIndex indexes strategyList directly, which relies on the grid being bound to that
        /// list in the same order.
        /// </summary>
        private void dgv_UpdateList_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                if (!this.strategyList[e.RowIndex].CanEdit)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// A changed cell, such as a clashing code or name the user corrected, sends that row's
        /// strategy through Import again; the Contains check there stops a second row being added.
        /// </summary>
        private void dgv_UpdateList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                var strategy = this.strategyList[e.RowIndex];
                this.Import(strategy);
                
                dgv_UpdateList.Refresh();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Each early return leaves a reason in strategy.Message and sends nothing; only a strategy
        /// that passes every check is raised through InfoHandler.
        /// </summary>
        private void Import(StrategyCombination strategy)
        {
            try
            {
                string strategyAddSuccess = GlobalFunctions.getTxtByKey("Msg_Content_100509", null);//策略添加成功
                string userRightForFuture = GlobalFunctions.getTxtByKey("Msg_Content_100645", null);//该账户不具备商品期货权限，请先开通相关权限，再尝试添加该策略
                string userRightNotAllExport = GlobalFunctions.getTxtByKey("Msg_Content_100646", null);//导出该策略的用户不具备该策略全部账户的权限，无法创建该策略
                string commandContain = GlobalFunctions.getTxtByKey("Msg_Content_100647", null);//报单和止损指令不允许同时存在
                string strategyOnLocalOnTimeImport = GlobalFunctions.getTxtByKey("Msg_Content_100648", null);//该策略允许在线或本地导入
                string strategyOnServerImport = GlobalFunctions.getTxtByKey("Msg_Content_100649", null);//该策略只允许云端导入
                string strategyOnLocalImport = GlobalFunctions.getTxtByKey("Msg_Content_100650", null);//该策略只允许本地导出，无法进行云端导入
                string ZFNoFound = GlobalFunctions.getTxtByKey("Msg_Content_100680", null);//匹配自主账户失败，未找到该商品【{0}】的合约
                // Import is also called from the grid edit handler for strategies already listed,
                // so the strategy is added only if it is not there yet.
                if (this.strategyList.Contains(strategy) == false)
                {
                    this.strategyList.Add(strategy);
                }

                // Local mode accepts only setType "2", and server mode rejects setType "2", so
                // each strategy fits exactly one mode.
                if (GlobalValues.isStrategyOnLocalFlag && strategy.setType != "2")
                {
                    strategy.Message = strategyOnServerImport;
                    return;
                }

                if (!GlobalValues.isStrategyOnLocalFlag && strategy.setType == "2")
                {
                    strategy.Message = strategyOnLocalImport;
                    return;
                }


                // The account type is the first comma-separated field of each entry. For userId
                // "1,A:2,B,K" sRights is ["1","2"]; if the user holds only type "1", iRights is
                // ["1"], the lengths differ, and the strategy is refused.
                string[] cRights = GlobalValues.loginedUserList.Select(x => x.Split(',')[0]).ToArray();//当前用户的账户权限
                string[] sRights = strategy.userId.Split(':').Select(x => x.Split(',')[0]).ToArray();//策略文件中的账户权限
                string[] iRights = sRights.Where(x => cRights.Contains(x)).ToArray();

                if (sRights.Length != iRights.Length)
                {
                    strategy.Message = userRightNotAllExport;
                    return;
                }

                //新的userId
                var newUserIds = new List<string>();
                // Rebuilds one entry per type in the file's order using the current user's
                // accounts: with sRights ["1","3"] the result is "1,F" and "3,S,B", joined below
                // by colons, where F, S and B are the current futures, spot and spot-broker
                // values. Unknown types add nothing.
                foreach (var right in sRights)
                {
                    switch (right)
                    {
                        case "1":
                            newUserIds.Add("1," + GlobalValues.CurrentUserFutures);
                            break;
                        case "2":
                            newUserIds.Add("2," + GlobalValues.CurrentUserFuturesInner + "," + GlobalValues.CurrentUserBrokerIdFuturesInner);
                            break;
                        case "3":
                            newUserIds.Add("3," + GlobalValues.CurrentUserSpot + "," + GlobalValues.CurrentUserBrokerIdSpot);
                            break;
                        default:
                            break;
                    }
                }

                var newUserId = String.Join(":", newUserIds);
                if (newUserId == strategy.userId)
                {
                    GlobalValues.strategySelfDefineList.FirstOrDefault(x => x.fKeyId == strategy.fKeyId);
                }

                //自主账户匹配的合约
                foreach (var item in strategy.selfList.OrderBy(x => x.model).OrderBy(x => x.indexNo).ToList())
                {
                    //自选合约
                    var stock = GlobalFunctions.getStockInfoByStrategyDetailInfo(item);
                    if (stock == null)
                    {
                        // Stops at the first contract with no match; items already matched keep
                        // their new codeName.
                        strategy.Message = string.Format(ZFNoFound, item.code);
                        return;
                    }

                    item.codeName = stock.name;
                }

                //重命名重名策略
                if (GlobalValues.strategySelfDefineList.FirstOrDefault(p => p.fCode == strategy.fCode) != null)
                {
                    if (autoRenameRepeatStrategy)
                    {
                        strategy.fCode = StrategyGlobalFunctions.GetStrategyCode(strategy.selfList.Select(x => x.code).ToArray());
                    }
                    else
                    {
                        strategy.Message = GlobalFunctions.getTxtByKey("Msg_Content_100654", null);//策略代码已存在
                        // CanEdit lets the user correct the code in the grid, which sends the
                        // strategy back through Import.
                        strategy.CanEdit = true;
                        return;
                    }
                }

                if (GlobalValues.strategySelfDefineList.FirstOrDefault(p => p.fName == strategy.fName) != null)
                {
                    if (autoRenameRepeatStrategy)
                    {
                        strategy.fName = StrategyGlobalFunctions.GetStrategyName(strategy.selfList.Select(x => x.codeName).ToArray());
                    }
                    else
                    {
                        strategy.Message = GlobalFunctions.getTxtByKey("Msg_Content_100655", null);//策略名称已存在
                        strategy.CanEdit = true;
                        return;
                    }
                }
                
                // The new userId and fKeyId are written only after renaming, since fKeyId joins
                // the final userId and fCode with "~", for example "1,F~ABC".
                strategy.userId = newUserId;
                strategy.fKeyId = strategy.userId + "~" + strategy.fCode;
                foreach (var item in strategy.selfList)
                {
                    item.userId = strategy.userId;
                    item.fCode = strategy.fCode;
                    item.fKeyId = strategy.fKeyId;
                    // Type "1" gets the futures account with an empty broker and the current front
                    // server, type "2" the inner futures account, broker and server, type "3" only
                    // the spot user id; other types keep their values.
                    if (item.codeType == "1")//期货
                    {
                        item.tradeUserId = GlobalValues.CurrentUserFutures;
                        item.tradeUserPwd = GlobalValues.CurrentUserPwdFutures;
                        item.tradeBroker = "";
                        item.tradeServer = GlobalValues.currFrontServer;
                    }
                    else if (item.codeType == "2") //期货内盘
                    {
                        item.tradeUserId = GlobalValues.CurrentUserFuturesInner;
                        item.tradeUserPwd = GlobalValues.CurrentUserPwdFuturesInner;
                        item.tradeBroker = GlobalValues.CurrentUserBrokerIdFuturesInner;
                        item.tradeServer = GlobalValues.CurrentUserTradeServerFuturesInner;
                    }
                    else if (item.codeType == "3") //现货
                    {
                        item.tradeUserId = GlobalValues.CurrentUserSpot;
                    }
                }

                // This message is temporary; StrategySetCallbackHandle replaces it once the set
                // request reports back.
                strategy.Message = strategyOnLocalOnTimeImport;

                var info = new InfoData();
                info.Info = strategy;
                info.InfoType = InfoType.Strategy_Set;
                InfoHandler(this, new InfoEvent(info));
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Success locks the row against further edits and shows the resource text
        /// Msg_Content_100510; a failure shows the message carried by the event args instead.
        /// </summary>
        private void StrategySetCallbackHandle(object sender, StrategySetEventArgs args)
        {
            try
            {
                if (args == null || args.Strategy == null) { return; }
                var strategy = args.Strategy;
                if (strategy == null) { return; }
                if (args.Success)
                {
                    var strategyLocalSendCanceled = GlobalFunctions.getTxtByKey("Msg_Content_100510", null);
                    strategy.CanEdit = false;
                    strategy.Message = strategyLocalSendCanceled;
                }
                else
                {
                    strategy.Message = args.Message;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
