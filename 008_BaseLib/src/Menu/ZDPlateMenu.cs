/*
 * Builds and shows cascading right-click menus of plate groups for futures and for several stock
 * markets, and a contract menu whose clicks raise an arbitrage-monitor request. Show builds a
 * trade type's top-level items once through Init_Futures or Init_Stock, caches them in dic, and on
 * later calls swaps them into the single shared contextMenuStrip. Each level is filled by a
 * CreateMenuItem overload that wraps more than 30 entries into side-by-side columns using item
 * margins. Leaf items carry a "type@key@main" tag, and clicking one checks it and raises a layout
 * request with that tag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonClassLib;

namespace BaseLib.Menu
{
    /// <summary>
    /// Static menu builder. All state lives in static fields, so every caller shares one strip, one
    /// cache and one checked item.
    /// </summary>
    public class ZDPlateMenu
    {
        /// <summary>
        /// Cache of top-level items per trade type. Init_Futures and Init_Stock write it and Show
        /// reads it, so each menu tree is built only once per process.
        /// </summary>
        static Dictionary<TradeType, ToolStripMenuItem[]> dic = new Dictionary<TradeType, ToolStripMenuItem[]>();

        /// <summary>
        /// The one strip that every trade type is shown in. Show clears it and refills it with the
        /// cached items before each display.
        /// </summary>
        protected static ContextMenuStrip contextMenuStrip = new ContextMenuStrip();

        /// <summary>
        /// The leaf item that was clicked last. It is shared by the futures and stock trees, so a
        /// click in either tree unchecks the item checked in the other.
        /// </summary>
        static ToolStripMenuItem selectedItem = null;

        /// <summary>
        /// Strip size captured right after the futures tree is laid out. Show restores it because
        /// the grid layout can turn AutoSize off and fix the size.
        /// </summary>
        static Size futuresSize;

        /// <summary>
        /// AutoSize state captured with futuresSize. It stays true when the futures list has 30 or
        /// fewer groups and so never reaches the grid layout.
        /// </summary>
        static bool futuresAutoSize = true;

        /// <summary>
        /// 生成港股菜单
        /// </summary>
        public static void Init_Stock()
        {
            // Builds the stock top level. It has one item per market: Hong Kong and the AM group
            // always, then one item for each optional market that is enabled or open, in a fixed
            // order.
            try
            {
                // Without the HK/AM flag nothing is built and dic gets no StockHA entry, so Show
                // returns without displaying anything.
                if (!GlobalValues.CanUseStockHKAMFlag)
                {
                    return;
                }
                // The array is sized before any item is built. It starts at 2 for the HK and AM
                // items and adds one for each optional condition checked below.
                int countstock = 2;
                if (GlobalValues.CanUseStockKRXFlag)
                {
                    countstock++;
                }
                if (GlobalValues.CanUseStockSGQFlag)
                {
                    countstock++;
                }
                if (TradeConfigDataManager.StockInstance[TradeType.StockASX].IsOpen)
                {
                    countstock++;
                }
                if (TradeConfigDataManager.StockInstance["XSSC"].IsOpen)
                {
                    countstock++;
                }
                if (TradeConfigDataManager.StockInstance["XSEC"].IsOpen)
                {
                    countstock++;
                }
                ToolStripMenuItem[] ListItem = new ToolStripMenuItem[countstock];
                // The array is stored in the cache before it is filled, and the same array
                // instance is filled in place below.
                dic[TradeType.StockHA] = ListItem;
                // Top-level items are added straight to the shared strip here. Show clears the
                // strip anyway before it displays the cached array.
                ToolStripMenuItem item = new ToolStripMenuItem();
                item.Name = "toolStripMenuItem_Net";
                item.Size = new System.Drawing.Size(120, 22);
                item.Text = GlobalFunctions.getTxtByKey("tabControl_Market_tabPage_groupHK");
                contextMenuStrip.Items.Add(item);
                // item.DropDown is a ToolStripDropDown, so this call goes to the ToolStrip
                // overload. It adds one group item per key, named after that key.
                CreateMenuItem(item.DropDown, GlobalValues.plateDataDicStockHK.Keys.ToList(), "StockHK", "");
                // Each group item's Name is its dictionary key, so it can look up its own inner
                // dictionary. A group whose inner dictionary holds the key "NOSUB" gets no submenu
                // and therefore stays clickable as a leaf.
                foreach (ToolStripMenuItem subItem in (item as ToolStripMenuItem).DropDownItems)
                {
                    if (!GlobalValues.plateDataDicStockHK[subItem.Name].ContainsKey("NOSUB"))
                    {
                        CreateMenuItem(subItem.DropDown, GlobalValues.plateDataDicStockHK[subItem.Name].Keys.ToList(), "StockHK", subItem.Name);
                    }
                }
                // Slots 0 and 1 are always HK and AM. index then hands out the remaining slots in
                // the order KRX, SGQ, ASX, ChinaSH, ChinaSZ.
                ListItem[0] = item;

                ToolStripMenuItem itemam = new ToolStripMenuItem();
                itemam.Name = "toolStripMenuItem_Net";
                itemam.Size = new System.Drawing.Size(120, 22);
                itemam.Text = GlobalFunctions.getTxtByKey("tabControl_Market_tabPage_groupAM");
                contextMenuStrip.Items.Add(itemam);
                CreateMenuItem(itemam.DropDown, GlobalValues.plateDataDicStockAM.Keys.ToList(), "StockAM", "");
                foreach (ToolStripMenuItem subItem in (itemam as ToolStripMenuItem).DropDownItems)
                {
                    if (!GlobalValues.plateDataDicStockAM[subItem.Name].ContainsKey("NOSUB"))
                    {
                        CreateMenuItem(subItem.DropDown, GlobalValues.plateDataDicStockAM[subItem.Name].Keys.ToList(), "StockAM", subItem.Name);
                    }
                }
                ListItem[1] = itemam;
                int index = 2;

                // KRX and SGQ read their plate data from GlobalValues. The type strings "StockKRX"
                // and "StockSGXQ" must match the names that CreateMenuItem(string, ...) compares
                // against.
                if (GlobalValues.CanUseStockKRXFlag)
                {
                    ToolStripMenuItem itemkr = new ToolStripMenuItem();
                    itemkr.Name = "toolStripMenuItem_Net";
                    itemkr.Size = new System.Drawing.Size(120, 22);
                    itemkr.Text = GlobalFunctions.getTxtByKey("tabControl_Market_tabPage_groupKR");
                    contextMenuStrip.Items.Add(itemkr);
                    CreateMenuItem(itemkr.DropDown, GlobalValues.plateDataDicStockKRX.Keys.ToList(), "StockKRX", "");
                    foreach (ToolStripMenuItem subItem in (itemkr as ToolStripMenuItem).DropDownItems)
                    {
                        if (!GlobalValues.plateDataDicStockKRX[subItem.Name].ContainsKey("NOSUB"))
                        {
                            CreateMenuItem(subItem.DropDown, GlobalValues.plateDataDicStockKRX[subItem.Name].Keys.ToList(), "StockKRX", subItem.Name);
                        }
                    }
                    ListItem[index++] = itemkr;
                }

                if (GlobalValues.CanUseStockSGQFlag)
                {
                    ToolStripMenuItem itemsgq = new ToolStripMenuItem();
                    itemsgq.Name = "toolStripMenuItem_Net";
                    itemsgq.Size = new System.Drawing.Size(120, 22);
                    itemsgq.Text = GlobalFunctions.getTxtByKey("tabControl_Market_tabPage_groupSGQ");
                    contextMenuStrip.Items.Add(itemsgq);
                    CreateMenuItem(itemsgq.DropDown, GlobalValues.plateDataDicStockSGXQ.Keys.ToList(), "StockSGXQ", "");
                    foreach (ToolStripMenuItem subItem in (itemsgq as ToolStripMenuItem).DropDownItems)
                    {
                        if (!GlobalValues.plateDataDicStockSGXQ[subItem.Name].ContainsKey("NOSUB"))
                        {
                            CreateMenuItem(subItem.DropDown, GlobalValues.plateDataDicStockSGXQ[subItem.Name].Keys.ToList(), "StockSGXQ", subItem.Name);
                        }
                    }
                    ListItem[index++] = itemsgq;
                }

                // ASX, ChinaSH and ChinaSZ read their plate data from TradeDataManager. They pass
                // TradeType.ToString() as the type, and the item factory compares against that
                // same string.
                if (TradeConfigDataManager.StockInstance[TradeType.StockASX].IsOpen)
                {
                    ToolStripMenuItem toolstripasx = new ToolStripMenuItem();
                    toolstripasx.Name = "toolStripMenuItem_Net";
                    toolstripasx.Size = new Size(120, 22);
                    toolstripasx.Text = GlobalFunctions.getTxtByKey("tabControl_Market_tabPage_groupASX");
                    contextMenuStrip.Items.Add(toolstripasx);
                    // The dictionary is read once into a local and used both for the top level and
                    // for each group's second level.
                    var plateDataDic11 = TradeDataManager.Instance[TradeType.StockASX].plateDataDicStock;
                    CreateMenuItem(toolstripasx.DropDown, plateDataDic11.Keys.ToList(), TradeType.StockASX.ToString(), "");
                    foreach (ToolStripMenuItem subItem in (toolstripasx as ToolStripMenuItem).DropDownItems)
                    {
                        if (!plateDataDic11[subItem.Name].ContainsKey("NOSUB"))
                        {
                            CreateMenuItem(subItem.DropDown, plateDataDic11[subItem.Name].Keys.ToList(), TradeType.StockASX.ToString(), subItem.Name);
                        }
                    }
                    ListItem[index++] = toolstripasx;
                }

                // Same steps as the ASX block, only for the ChinaSH market data, with its own
                // localized caption.
                if (TradeConfigDataManager.StockInstance[TradeType.StockChinaSH].IsOpen)
                {
                    ToolStripMenuItem toolstripasx = new ToolStripMenuItem();
                    toolstripasx.Name = "toolStripMenuItem_Net";
                    toolstripasx.Size = new Size(120, 22);
                    toolstripasx.Text = GlobalFunctions.getTxtByKey("tabControl_Market_tabPage_groupStockChinaSH");
                    contextMenuStrip.Items.Add(toolstripasx);
                    var plateDataDic11 = TradeDataManager.Instance[TradeType.StockChinaSH].plateDataDicStock;
                    CreateMenuItem(toolstripasx.DropDown, plateDataDic11.Keys.ToList(), TradeType.StockChinaSH.ToString(), "");
                    foreach (ToolStripMenuItem subItem in (toolstripasx as ToolStripMenuItem).DropDownItems)
                    {
                        if (!plateDataDic11[subItem.Name].ContainsKey("NOSUB"))
                        {
                            CreateMenuItem(subItem.DropDown, plateDataDic11[subItem.Name].Keys.ToList(), TradeType.StockChinaSH.ToString(), subItem.Name);
                        }
                    }
                    ListItem[index++] = toolstripasx;
                }

                // Same steps again for ChinaSZ.
                if (TradeConfigDataManager.StockInstance[TradeType.StockChinaSZ].IsOpen)
                {
                    ToolStripMenuItem toolstripasx = new ToolStripMenuItem();
                    toolstripasx.Name = "toolStripMenuItem_Net";
                    toolstripasx.Size = new Size(120, 22);
                    toolstripasx.Text = GlobalFunctions.getTxtByKey("tabControl_Market_tabPage_groupStockChinaSZ");
                    contextMenuStrip.Items.Add(toolstripasx);
                    var plateDataDic11 = TradeDataManager.Instance[TradeType.StockChinaSZ].plateDataDicStock;
                    CreateMenuItem(toolstripasx.DropDown, plateDataDic11.Keys.ToList(), TradeType.StockChinaSZ.ToString(), "");
                    foreach (ToolStripMenuItem subItem in (toolstripasx as ToolStripMenuItem).DropDownItems)
                    {
                        if (!plateDataDic11[subItem.Name].ContainsKey("NOSUB"))
                        {
                            CreateMenuItem(subItem.DropDown, plateDataDic11[subItem.Name].Keys.ToList(), TradeType.StockChinaSZ.ToString(), subItem.Name);
                        }
                    }
                    ListItem[index++] = toolstripasx;
                }

            }
            catch (Exception ex)
            {
                // Any exception is only logged. Whatever was built before it stays in the strip
                // and in the cache.
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 生成菜单
        /// </summary>
        public static void Init_Futures()
        {
            // Builds the futures tree directly on the shared strip, so the grid layout sizes the
            // strip itself when there are more than 30 groups.
            try
            {
                // With futures disabled, dic gets no Futures entry and Show returns without
                // displaying anything.
                if (!GlobalValues.CanUseFuturesOutFlag)
                {
                    return;
                }

                // Clears any items left from an earlier Show so the new groups become the strip's
                // only items. The grid layout relies on that, because it indexes the strip's items
                // from 0.
                contextMenuStrip.Items.Clear();
                // Empty type and main tell the item factory to use plateDataDicFutures and group
                // captions.
                CreateMenuItem(contextMenuStrip, GlobalValues.plateDataDicFutures.Keys.ToList(), "", "");
                // Each item's Name is its group key. Groups without a "NOSUB" entry get a second
                // level whose main is that key, so those leaves get sub-plate captions.
                foreach (ToolStripMenuItem item in contextMenuStrip.Items)
                {
                    if (!GlobalValues.plateDataDicFutures[item.Name].ContainsKey("NOSUB"))
                    {
                        CreateMenuItem(item.DropDown, GlobalValues.plateDataDicFutures[item.Name].Keys.ToList(), "", item.Name);
                    }
                }

                // Copies the items out so Show can clear the strip and re-add them later. This
                // copy is the array cached for futures.
                ToolStripMenuItem[] ListItem = new ToolStripMenuItem[contextMenuStrip.Items.Count];
                contextMenuStrip.Items.CopyTo(ListItem, 0);
                // Captured after layout, so the fixed width and height set by the grid path are
                // what Show restores.
                futuresSize = contextMenuStrip.Size;
                futuresAutoSize = contextMenuStrip.AutoSize;
                dic[TradeType.Futures] = ListItem;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 生成菜单
        /// </summary>
        private static void CreateMenuItem(ToolStripMenuItem item, Dictionary<string, Dictionary<string, List<PlateCommodityInfo>>> plateDataDic)
        {
            // Adds one untagged item per key of plateDataDic, in key order, with the key itself as
            // text. Unlike the other overloads it attaches no click handler.
            try
            {
                var keys = plateDataDic.Keys.ToList();
                int totalCount = keys.Count();//区段总数量
                int columNum = 20;//列
                int rowNum = totalCount / columNum;//行
                //调整行列数、避免出现数量不足时二级菜单选择
                while ((totalCount % columNum > 0) && (columNum - totalCount % columNum) > rowNum)
                {
                    columNum--;
                    rowNum = totalCount / columNum;
                }
                if (totalCount % columNum > 0)
                {
                    rowNum++;
                }
                if (totalCount <= 30)
                {
                    columNum = totalCount;
                    rowNum = 1;
                }
                int maxCount = columNum;
                for (int i = 0; i < totalCount; i++)
                {
                    int columID = i % maxCount;
                    int rowID = i / maxCount;
                    ToolStripMenuItem itemColum = new ToolStripMenuItem();
                    itemColum.Text = keys[i];
                    item.DropDown.Items.Add(itemColum);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 生成菜单
        /// </summary>
        private static void CreateMenuItem(ToolStripMenuItem item, List<string> itemListKeys, string type, string main)
        {
            // Same row and column calculation as the ToolStrip overload below, except that items
            // go into item.DropDown and the top margin is a fixed -22 instead of the first item's
            // height.
            try
            {
                // totalCount is the number of entries. columNum ends up as the number of entries
                // stacked in one visual column, and rowNum as the number of columns placed side by
                // side.
                int totalCount = itemListKeys.Count;//区段总数量
                int columNum = 20;//列
                // The loop below lowers columNum while the empty slots in the last column
                // (columNum - remainder) outnumber rowNum. For 45 keys it stops at 15 with rowNum
                // 3, giving three full columns of 15.
                int rowNum = totalCount / columNum;//行
                //调整行列数、避免出现数量不足时二级菜单选择
                while ((totalCount % columNum > 0) && (columNum - totalCount % columNum) > rowNum)
                {
                    columNum--;
                    rowNum = totalCount / columNum;
                }
                // A partial last column adds one more column. For 31 keys the loop stops at
                // columNum 16 with rowNum 1, which this step raises to 2: 16 entries, then 15.
                if (totalCount % columNum > 0)
                {
                    rowNum++;
                }
                // Up to 30 entries are always a plain single list, whatever the loop computed.
                // totalCount 0 also lands here and adds nothing.
                if (totalCount <= 30)
                {
                    columNum = totalCount;
                    rowNum = 1;
                }
                // The single-list path adds entries in key order. Null items from the factory, for
                // example from an unknown type, are skipped.
                if (rowNum == 1)
                {
                    for (int i = 0; i < totalCount; i++)
                    {
                        ToolStripMenuItem itemColum = CreateMenuItem(itemListKeys[i], type, main);
                        if (itemColum != null)
                        {
                            item.DropDown.Items.Add(itemColum);
                        }
                    }
                    return;
                }

                // Outer loop i is the line and inner loop j is the column. Entry j*columNum+i is
                // appended, so keys run down the first column and then continue down the next.
                // Items therefore sit in the collection as line-by-line groups of rowNum.
                for (int i = 0; i < columNum; i++)
                {
                    for (int j = 0; j < rowNum; j++)
                    {
                        int indx = j * columNum + i;
                        if (indx >= totalCount)
                        {
                            break;
                        }
                        ToolStripMenuItem itemColum = CreateMenuItem(itemListKeys[indx], type, main);
                        if (itemColum != null)
                        {
                            item.DropDown.Items.Add(itemColum);
                        }
                    }
                }
                // maxLenListY[j] becomes the largest Width among the items read for that j. These
                // maxima set the left offsets below and the final width.
                int[] maxLenListY = new Int32[rowNum];
                for (int i = 0; i < columNum; i++)
                {
                    for (int j = 0; j < rowNum; j++)
                    {
                        int indx = j * columNum + i;
                        if (indx >= totalCount)
                        {
                            break;
                        }
                        ToolStripMenuItem itemColum = item.DropDown.Items[indx] as ToolStripMenuItem;
                        if (itemColum.Width > maxLenListY[j])
                        {
                            maxLenListY[j] = itemColum.Width;
                        }
                    }
                }
                //计算偏移
                int topPadding = -22;
                int bottomPadding = 0;
                int leftPadding = 0;
                int rightPadding = 0;

                // Column 0 keeps its default margin. Each item in a later column j gets a left
                // margin equal to the summed widths of columns 0 to j-1, and a negative top margin
                // that lifts it beside the item added just before it.
                for (int j = 1; j < rowNum; j++)
                {
                    leftPadding = maxLenListY.Take(j).Sum();
                    for (int i = 0; i < columNum; i++)
                    {
                        // i*rowNum+j is the item's position in the collection, given the
                        // line-by-line add order. For rowNum 3, items 1, 4, 7… go to column 1 and
                        // items 2, 5, 8… go to column 2.
                        int indx = i * rowNum + j;
                        if (indx >= totalCount)
                        {
                            break;
                        }
                        (item.DropDown.Items[indx] as ToolStripMenuItem).Margin = new System.Windows.Forms.Padding(leftPadding, topPadding, rightPadding, bottomPadding);
                    }
                }
                // The height is read while AutoSize is still on, then written back after AutoSize
                // is turned off. The width is fixed to the total of all column widths.
                int height = item.DropDown.Height;
                item.DropDown.AutoSize = false;
                item.DropDown.Width = maxLenListY.Sum();
                item.DropDown.Height = height;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Grid layout used for both the shared strip and every submenu. A ContextMenuStrip and a
        /// ToolStripMenuItem.DropDown both bind here, because they are ToolStrips.
        /// </summary>
        private static void CreateMenuItem(ToolStrip toolStrip, List<string> itemListKeys, string type, string main)
        {
            try
            {
                // totalCount is the number of keys. The grid is columNum entries tall and rowNum
                // columns wide once the steps below settle.
                int totalCount = itemListKeys.Count;//区段总数量
                int columNum = 20;//列
                int rowNum = totalCount / columNum;//行
                //调整行列数、避免出现数量不足时二级菜单选择
                while ((totalCount % columNum > 0) && (columNum - totalCount % columNum) > rowNum)
                {
                    // This loop never reaches zero for a positive count, because totalCount % 1 is
                    // 0 and ends the loop at columNum 1 at the latest.
                    columNum--;
                    rowNum = totalCount / columNum;
                }
                // Any leftover entries need one extra column. For any total above 30 this leaves
                // rowNum at 2 or more, so the grid path below is reached only for more than 30
                // entries.
                if (totalCount % columNum > 0)
                {
                    rowNum++;
                }
                // 30 or fewer entries become a single list, which keeps AutoSize untouched.
                if (totalCount <= 30)
                {
                    columNum = totalCount;
                    rowNum = 1;
                }
                // The single-list path adds entries in key order and skips null items.
                if (rowNum == 1)
                {
                    for (int i = 0; i < totalCount; i++)
                    {
                        ToolStripMenuItem itemColum = CreateMenuItem(itemListKeys[i], type, main);
                        if (itemColum != null)
                        {
                            toolStrip.Items.Add(itemColum);
                        }
                    }
                    return;
                }

                // Appends entry j*columNum+i for each line i and column j. This stops early on a
                // short last column once the index passes totalCount.
                for (int i = 0; i < columNum; i++)
                {
                    for (int j = 0; j < rowNum; j++)
                    {
                        int indx = j * columNum + i;
                        if (indx >= totalCount)
                        {
                            break;
                        }
                        ToolStripMenuItem itemColum = CreateMenuItem(itemListKeys[indx], type, main);
                        if (itemColum != null)
                        {
                            toolStrip.Items.Add(itemColum);
                        }
                    }
                }
                // One maximum width per column j. The maxima are summed below for the offsets and
                // for the strip's width.
                int[] maxLenListY = new Int32[rowNum];
                for (int i = 0; i < columNum; i++)
                {
                    for (int j = 0; j < rowNum; j++)
                    {
                        // Index j*columNum+i is used to look the item up in the strip's
                        // collection.
                        int indx = j * columNum + i;
                        if (indx >= totalCount)
                        {
                            break;
                        }
                        ToolStripMenuItem itemColum = toolStrip.Items[indx] as ToolStripMenuItem;
                        if (itemColum.Width > maxLenListY[j])
                        {
                            maxLenListY[j] = itemColum.Width;
                        }
                    }
                }
                //计算偏移
                int topPadding = -toolStrip.Items[0].Height;
                int bottomPadding = 0;
                int leftPadding = 0;
                int rightPadding = 0;

                // The top margin is minus the first item's height, so each lifted item moves up
                // exactly one line onto the line of the item before it.
                for (int j = 1; j < rowNum; j++)
                {
                    leftPadding = maxLenListY.Take(j).Sum();
                    for (int i = 0; i < columNum; i++)
                    {
                        // Item position i*rowNum+j matches the line-by-line add order of the loop
                        // above. The break ends the current column when the index passes the item
                        // count.
                        int indx = i * rowNum + j;
                        if (indx >= totalCount)
                        {
                            break;
                        }
                        (toolStrip.Items[indx] as ToolStripMenuItem).Margin = new System.Windows.Forms.Padding(leftPadding, topPadding, rightPadding, bottomPadding);
                    }
                }
                // The strip's height is kept and its width becomes the sum of column widths.
                // Init_Futures captures both for Show when this strip is the shared one.
                int height = toolStrip.Height;
                toolStrip.AutoSize = false;
                toolStrip.Width = maxLenListY.Sum() ;
                toolStrip.Height = height;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// 创建菜单项
        /// </summary>
        private static ToolStripMenuItem CreateMenuItem(string text, string type, string main)
        {
            // Picks a plate dictionary by type, builds a clickable item for key text, and returns
            // null for an unrecognised type, which every caller skips.
            try
            {
                ToolStripMenuItem item = new ToolStripMenuItem();
                Dictionary<string, Dictionary<string, List<PlateCommodityInfo>>> plateDataDic = null;
                // An empty or null type means futures. The named strings and TradeType names
                // select the stock markets used by Init_Stock.
                if (string.IsNullOrEmpty(type))
                {
                    plateDataDic = GlobalValues.plateDataDicFutures;
                }
                else if (type == "StockHK")
                {
                    plateDataDic = GlobalValues.plateDataDicStockHK;
                }
                else if (type == "StockAM")
                {
                    plateDataDic = GlobalValues.plateDataDicStockAM;
                }
                else if (type == "StockKRX")
                {
                    plateDataDic = GlobalValues.plateDataDicStockKRX;
                }
                else if (type== "StockSGXQ")
                {
                    plateDataDic = GlobalValues.plateDataDicStockSGXQ;
                }
                else if (type == TradeType.StockASX.ToString())
                {
                    plateDataDic = TradeDataManager.Instance[TradeType.StockASX].plateDataDicStock;
                }
                else if (type == TradeType.StockChinaSH.ToString())
                {
                    plateDataDic = TradeDataManager.Instance[TradeType.StockChinaSH].plateDataDicStock;
                }
                else if (type == TradeType.StockChinaSZ.ToString())
                {
                    plateDataDic = TradeDataManager.Instance[TradeType.StockChinaSZ].plateDataDicStock;
                }
                else
                {
                    return null;
                }
                // An empty main means text is a group key. Otherwise text is a sub-plate key
                // inside group main, and both are needed to resolve the caption.
                if (string.IsNullOrEmpty(main))
                {
                    item.Text = BusinessFunction.getPlateNameGroupByKey(text, plateDataDic);
                }
                else
                {
                    item.Text = BusinessFunction.getPlateNameSubByKey( main, text, plateDataDic);
                }
                // Name holds the raw key. Init_Futures and Init_Stock read it back to look up the
                // item's inner dictionary.
                item.Name = text;
                item.Click += new EventHandler(toolStripMenuItem_Click);
                // The tag joins type, key and group with '@', and is the payload of the click
                // event. A futures group item gets "@key@", and a sub item gets "@key@group".
                item.Tag = string.Format("{0}@{1}@{2}",type, text, main);
                return item;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return null;
        }

        static void toolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Clicks are ignored when the sender is not a menu item, when the item opens a
                // submenu, or when it is already the selected item. Re-clicking therefore raises
                // no duplicate request.
                ToolStripMenuItem item = sender as ToolStripMenuItem;
                if (item == null || item.HasDropDownItems || selectedItem == item)
                {
                    return;
                }

                // Only one leaf is checked at a time, across both the futures and the stock trees.
                if (selectedItem != null)
                {
                    selectedItem.Checked = false;
                }
                selectedItem = item;
                selectedItem.Checked = true;
                // Raises the layout request with the clicked item's "type@key@main" tag as its
                // argument.
                ZDBaseUserControl.TriggerEvent( typeof( ZDPlateMenu ), (int)ZDDataManagerEvent.RequestLayOutRiskMonitor, item.Tag );
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public static void RefreshStyle()
        {
            try
            {
                // Swaps in a fresh renderer so the shared strip picks up the current style for
                // every trade type.
                contextMenuStrip.Renderer = new ToolStripRendererEx();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public static void Show(Point point, TradeType tradeType)
        {
            try
            {
                // The first Show for a type builds its tree. Types other than Futures and StockHA
                // have no builder and return at once.
                if (!dic.ContainsKey(tradeType))
                {
                    switch (tradeType)
                    {
                        case TradeType.Futures:
                            Init_Futures();
                            break;
                        case TradeType.StockHA:
                            Init_Stock();
                            break;
                        default:
                            return;
                    }
                }
                // Checked again because the builder returns without caching when its flag is off,
                // or it logs an exception thrown before the cache is written.
                if (!dic.ContainsKey(tradeType))
                {
                    return;
                }
                // The cached items replace whatever the strip held, which lets the futures and
                // stock trees share one strip.
                contextMenuStrip.Items.Clear();
                contextMenuStrip.Items.AddRange(dic[tradeType]);
                // Futures get back the size and AutoSize captured at build time. Stock turns
                // AutoSize back on, in case futures had turned it off.
                if (tradeType == TradeType.Futures)
                {
                    contextMenuStrip.AutoSize = futuresAutoSize;
                    contextMenuStrip.Size = futuresSize;
                }
                else
                {
                    contextMenuStrip.AutoSize = true;
                }
                contextMenuStrip.Show(point);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }

    public partial class ZDStockFutureMenu
    {





        /// <summary>
        /// Fills a context menu with one item per contract, using the same row and column
        /// calculation as ZDPlateMenu. More than 30 contracts are wrapped into side-by-side columns
        /// of columNum entries.
        /// </summary>
        private static void CreateMenuItem(ContextMenuStrip toolStrip, List<UseContract> list)
        {
            try
            {
                // totalCount is the number of contracts. The loop below balances the columns, for
                // example 31 contracts give two columns of 16 and 15.
                int totalCount = list.Count;//区段总数量
                int columNum = 20;//列
                int rowNum = totalCount / columNum;//行
                //调整行列数、避免出现数量不足时二级菜单选择
                while ((totalCount % columNum > 0) && (columNum - totalCount % columNum) > rowNum)
                {
                    columNum--;
                    rowNum = totalCount / columNum;
                }
                if (totalCount % columNum > 0)
                {
                    rowNum++;
                }
                if (totalCount <= 30)
                {
                    columNum = totalCount;
                    rowNum = 1;
                }
                if (rowNum == 1)
                {
                    for (int i = 0; i < totalCount; i++)
                    {
                        // Single-list path for 30 or fewer contracts, added in list order. Null
                        // items are skipped.
                        ToolStripMenuItem itemColum = CreateMenuItem(list[i]);
                        if (itemColum != null)
                        {
                            toolStrip.Items.Add(itemColum);
                        }
                    }
                    return;
                }

                for (int i = 0; i < columNum; i++)
                {
                    for (int j = 0; j < rowNum; j++)
                    {
                        int indx = j * columNum + i;
                        if (indx >= totalCount)
                        {
                            break;
                        }
                        ToolStripMenuItem itemColum = CreateMenuItem(list[indx]);
                        if (itemColum != null)
                        {
                            toolStrip.Items.Add(itemColum);
                        }
                    }
                }
                // Per-column maximum widths, used for the left margins and for the menu's final
                // width.
                int[] maxLenListY = new Int32[rowNum];
                for (int i = 0; i < columNum; i++)
                {
                    for (int j = 0; j < rowNum; j++)
                    {
                        int indx = j * columNum + i;
                        if (indx >= totalCount)
                        {
                            break;
                        }
                        ToolStripMenuItem itemColum = toolStrip.Items[indx] as ToolStripMenuItem;
                        if (itemColum.Width > maxLenListY[j])
                        {
                            maxLenListY[j] = itemColum.Width;
                        }
                    }
                }
                //计算偏移
                int topPadding = -toolStrip.Items[0].Height;
                int bottomPadding = 0;
                int leftPadding = 0;
                int rightPadding = 0;

                // Columns after the first are shifted right by the widths of earlier columns and
                // lifted by one item height, as in ZDPlateMenu.
                for (int j = 1; j < rowNum; j++)
                {
                    leftPadding = maxLenListY.Take(j).Sum();
                    for (int i = 0; i < columNum; i++)
                    {
                        int indx = i * rowNum + j;
                        if (indx >= totalCount)
                        {
                            break;
                        }
                        (toolStrip.Items[indx] as ToolStripMenuItem).Margin = new System.Windows.Forms.Padding(leftPadding, topPadding, rightPadding, bottomPadding);
                    }
                }
                // The measured height is kept after AutoSize is switched off, and the width is set
                // to the summed column widths.
                int height = toolStrip.Height;
                toolStrip.AutoSize = false;
                toolStrip.Width = maxLenListY.Sum();
                toolStrip.Height = height;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Builds one item per contract. Name is the commodity number, text is the full commodity
        /// name, and the tag is the contract object itself rather than a string.
        /// </summary>
        private static ToolStripMenuItem CreateMenuItem(UseContract contract)
        {
            try
            {
                ToolStripMenuItem item = new ToolStripMenuItem();
                item.Name = contract.FCommodityNo;
                item.Text = contract.CommodityFName;
                item.Click += new EventHandler(toolStripMenuItem_Click);
                item.Tag = contract;
                return item;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            return null;
        }

        /// <summary>
        /// Unlike the plate menu, it keeps no checked state and ignores nothing, so every click,
        /// repeats included, raises the event.
        /// </summary>
        static void toolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem item = sender as ToolStripMenuItem;
                // Raises the arbitrage-monitor request with the clicked item's contract as its
                // argument.
                ZDBaseUserControl.TriggerEvent( typeof( ZDStockFutureMenu ), (int)ZDDataManagerEvent.RequestLArbitrageMonitor, item.Tag );
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        public static void RefreshStyle()
        {
            try
            {
                // Replaces the renderer on this class's contextMenuStrip so the menu follows the
                // current style.
                contextMenuStrip.Renderer = new ToolStripRendererEx();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
