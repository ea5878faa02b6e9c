/*
 * Builds and shows per-exchange context menus of contracts laid out as a grid, plus a separate
 * menu of stock-future contracts that also appears as a submenu entry in the main menu.
 * SetItemList must first register an exchange with its contract list. Show and ShowStockFuture
 * then lazily call InitItems and Init, which lay items out on the shared static contextMenuStrip
 * through CreateMenuItem and copy the resulting items, size and auto-size flag into that
 * exchange's MenuConfig. Later displays reload those cached items into the same strip instead of
 * rebuilding them, and failures are passed to logException rather than thrown.
 */
using CommonClassLib;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BaseLib.Menu
{
    /// <summary>
    /// 现金合约菜单
    /// </summary>
    public partial class ZDStockFutureMenu
    {
        #region 现金合约

        //现金合约选择字典
        public static Dictionary<string, bool> StockFutureDic = new Dictionary<string, bool>();

        /// <summary>
        /// Per-exchange cache keyed by exchange code; entries are created only by SetItemList, so
        /// Init and InitItems throw and log for an unregistered code.
        /// </summary>
        static Dictionary<string, MenuConfig> dic = new Dictionary<string, MenuConfig>();

        /// <summary>
        /// 菜单配置类
        /// </summary>
        private class MenuConfig
        {
            /// <summary>
            /// 现金合约项
            /// </summary>
            public ToolStripMenuItem StockFutureItem { get; set; }

            /// <summary>
            /// 现金合约菜单项
            /// </summary>
            public ToolStripMenuItem[] StockFutureItems { get; set; }

            /// <summary>
            /// 菜单项
            /// </summary>
            public ToolStripMenuItem[] Items { get; set; }
            /// <summary>
            /// 菜单项
            /// </summary>
            public List<UseContract> ItemList { get; set; }

            /// <summary>
            /// 现金合约菜单大小
            /// </summary>
            public Size StockFutureSize { get; set; }

            /// <summary>
            /// 现金合约菜单自动大小
            /// </summary>
            public bool StockFutureAutoSize { get; set; }

            /// <summary>
            /// 菜单大小
            /// </summary>
            public Size Size { get; set; }

            /// <summary>
            /// 菜单自动大小
            /// </summary>
            public bool AutoSize { get; set; }
        }

        /// <summary>
        /// 自动支持的菜单
        /// </summary>
        public static ContextMenuStrip contextMenuStrip = new ContextMenuStrip();

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="exchangeCode">交易所编码</param>
        public static void Init(string exchangeCode)
        {
            try
            {
                MenuConfig config = dic[exchangeCode];
                // Built once per exchange: StockFutureItem is assigned before the layout runs, so
                // any later call returns here even if that layout failed.
                if (config.StockFutureItem != null)
                {
                    return;
                }
                config.StockFutureItem = new ToolStripMenuItem("FormAllMarket_stockFuture".ResourceValue());
                // Selects, from the global futures list, contracts of this exchange whose
                // FisSFuture flag is "1" and whose FCommodityType is neither "S" nor "O".
                var list = GlobalValues.CommondityListFutures.FindAll(p => p.FExchangeNo == exchangeCode && p.FCommodityType != "S" && p.FCommodityType != "O" && p.FisSFuture == "1");

                // The shared strip serves as a scratch surface: it is emptied and laid out here,
                // then its items, size and AutoSize state are copied into the config so they can
                // be reattached later.
                contextMenuStrip.Items.Clear();
                contextMenuStrip.AutoSize = true;
                CreateMenuItem(contextMenuStrip, list, null);
                config.StockFutureItems = new ToolStripMenuItem[contextMenuStrip.Items.Count];
                contextMenuStrip.Items.CopyTo(config.StockFutureItems, 0);
                config.StockFutureSize = contextMenuStrip.Size;
                config.StockFutureAutoSize = contextMenuStrip.AutoSize;
            }
            catch (Exception e)
            {
                e.logException();
            }
        }
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="exchangeCode">交易所编码</param>
        public static void InitItems(string exchangeCode)
        {
            try
            {
                MenuConfig config = dic[exchangeCode];
                if (config.Items != null)
                {
                    return;
                }
                // The main menu needs the stock-future entry and its items, so those are built
                // first; the strip is cleared afterwards because Init leaves its own items on it.
                if(config.StockFutureItem == null)
                {
                    Init(exchangeCode);
                }
                contextMenuStrip.Items.Clear();
                contextMenuStrip.AutoSize = true;
                // The stock-future entry is appended as the last item only when the exchange has
                // at least one stock-future contract.
                CreateMenuItem(contextMenuStrip, config.ItemList, config.StockFutureItems.Count() > 0 ? config.StockFutureItem : null);
                config.Items = new ToolStripMenuItem[contextMenuStrip.Items.Count];
                contextMenuStrip.Items.CopyTo(config.Items, 0);
                config.Size = contextMenuStrip.Size;
                config.AutoSize = contextMenuStrip.AutoSize;
                dic[exchangeCode] = config;
            }
            catch (Exception e)
            {
                e.logException();
            }
        }

        /// <summary>
        /// 创建菜单项
        /// </summary>
        /// <param name="toolStrip">菜单控件</param>
        /// <param name="list">合约列表</param>
        /// <param name="item">菜单项</param>
        private static void CreateMenuItem(ContextMenuStrip toolStrip, List<UseContract> list, ToolStripMenuItem item)
        {
            try
            {
                // The optional trailing item counts toward the grid size.
                int allCount = list.Count + (item == null ? 0 : 1);
                int maxCol = 20;
                int maxRow = allCount / maxCol;
                // Starting from 20 lines, maxCol shrinks while the last line would lack more
                // entries than maxRow; e.g. for 45 entries, 20 lines leave 5 over (gap 15 > 2),
                // and stepping down reaches 15, where 45 divides evenly into 3 entries per line.
                while (allCount % maxCol > 0 && maxCol - allCount % maxCol > maxRow)
                {
                    maxCol--;
                    maxRow = allCount / maxCol;
                }

                // A remainder needs one more entry per line.
                if (allCount % maxCol > 0)
                {
                    maxRow++;
                }

                // Up to 30 entries are shown as a plain single-column list in their original
                // order, overriding the grid computation.
                if (allCount <= 30)
                {
                    maxCol = allCount;
                    maxRow = 1;
                }

                if (maxRow == 1)
                {
                    for (int i = 0; i < allCount && i < list.Count; i++)
                    {
                        // The single-contract overload may return null, in which case that
                        // contract is skipped.
                        ToolStripMenuItem toolStripItem = CreateMenuItem(list[i]);
                        if (toolStripItem != null)
                            toolStrip.Items.Add(toolStripItem);
                    }
                    if (item != null)
                        toolStrip.Items.Add(item);
                    return;
                }

                // Grid mode adds items line by line: line i takes list entries i, i+maxCol,
                // i+2*maxCol and so on, so reading down a visual column gives consecutive
                // contracts; maxCol is the number of lines and maxRow the number of entries side
                // by side.
                for (int i = 0; i < maxCol; i++)
                {
                    for (int j = 0; j < maxRow; j++)
                    {
                        int size = j * maxCol + i;
                        if (size >= allCount || size >= list.Count)
                            break;
                        ToolStripMenuItem toolStripItem = CreateMenuItem(list[size]);
                        if (toolStripItem != null)
                            toolStrip.Items.Add(toolStripItem);
                    }
                }

                if(item != null)
                    toolStrip.Items.Add(item);

                (toolStrip.Items[1] as ToolStripMenuItem).Margin = new Padding(toolStrip.Items[0].Width, -toolStrip.Items[0].Height, 0, 0);

                // widths[j] becomes the widest entry in slot j across all lines, treating strip
                // position i*maxRow+j as slot j of line i; these are the visual column widths.
                int[] widths = new int[maxRow];
                for (int i = 0; i < maxCol; i++)
                {
                    for (int j = 0; j < maxRow; j++)
                    {
                        int size = i * maxRow + j;
                        if (size >= allCount)
                            break;
                        var childrenItem = toolStrip.Items[size] as ToolStripMenuItem;
                        if (childrenItem.Width > widths[j])
                            widths[j] = childrenItem.Width;
                    }
                }

                // A negative top margin of one item height pulls each non-first slot up onto its
                // line's first entry, and a left margin equal to the summed widths of earlier
                // slots shifts it into its column.
                int top = -toolStrip.Items[0].Height;
                int right = 0;
                int bottom = 0;
                int left = 0;

                for (int j = 1; j < maxRow; j++)
                {
                    left = widths.Take(j).Sum();
                    for (int i = 0; i < maxCol; i++)
                    {
                        int size = i * maxRow + j;
                        if (size >= allCount)
                            break;
                        (toolStrip.Items[size] as ToolStripMenuItem).Margin = new Padding(left, top, right, bottom);
                    }
                }
                // The height measured under auto-size is kept while auto-size is turned off, so
                // the width can be fixed to the total column width; Init and InitItems store these
                // values for reuse.
                var size1 = toolStrip.Height;
                toolStrip.AutoSize = false;
                toolStrip.Width = widths.Sum();
                toolStrip.Height = size1;
            }
            catch (Exception e)
            {
                e.logException();
            }
        }



        /// <summary>
        /// 设置菜单项
        /// </summary>
        /// <param name="exchangeCode">交易所编码</param>
        /// <param name="list">菜单项集合</param>
        public static void SetItemList(string exchangeCode, List<UseContract> list)
        {
            try
            {
                // The first registration for an exchange wins; later calls keep the existing
                // config and its list.
                if (dic.ContainsKey(exchangeCode))
                {
                    return;
                }
                MenuConfig config = new MenuConfig();
                dic[exchangeCode] = config;
                if (config.ItemList != null)
                {
                    return;
                }
                config.ItemList = list;
            }
            catch (Exception ex)
            {
                ex.logException();
            }
        }

        /// <summary>
        /// 显示菜单
        /// </summary>
        /// <param name="point">菜单位置</param>
        /// <param name="exchangeCode">交易所编码</param>
        public static void ShowStockFuture(Point point, string exchangeCode)
        {
            try
            {
                // Unregistered exchanges show nothing.
                if (!dic.ContainsKey(exchangeCode))
                {
                    return;
                }
                MenuConfig config = dic[exchangeCode];
                if (config.StockFutureItem == null)
                {
                    Init(exchangeCode);
                }
                // Still null means Init did not get as far as creating the entry, so there is
                // nothing to show.
                if (config.StockFutureItem == null)
                {
                    return;
                }
                contextMenuStrip.Items.Clear();
                // The cached item objects are placed directly on the strip, and the stored size
                // replaces the auto-sized one.
                contextMenuStrip.Items.AddRange(config.StockFutureItems);
                contextMenuStrip.AutoSize = config.StockFutureAutoSize;
                contextMenuStrip.Size = config.StockFutureSize;
                // Y is reduced by the menu height so the menu's bottom edge sits at the given
                // point.
                contextMenuStrip.Show(point.X, point.Y - contextMenuStrip.Size.Height);
            }
            catch (Exception ex)
            {
                ex.logException();
            }
        }
        /// <summary>
        /// 显示菜单
        /// </summary>
        /// <param name="point">菜单位置</param>
        /// <param name="exchangeCode">交易所编码</param>
        public static void Show(Point point, string exchangeCode)
        {
            try
            {
                if (!dic.ContainsKey(exchangeCode))
                {
                    return;
                }
                MenuConfig config = dic[exchangeCode];
                // Items is built lazily; InitItems also builds the stock-future part if needed.
                if (config.Items==null)
                {
                    InitItems(exchangeCode);
                }
                if (config.Items == null)
                {
                    return;
                }
                // The same stock-future item objects may have been placed on the top-level strip
                // by ShowStockFuture, so they are put back into the submenu's dropdown with their
                // stored size each time the main menu opens.
                if (config.StockFutureItems.Count() > 0)
                {
                    config.StockFutureItem.DropDownItems.Clear();
                    config.StockFutureItem.DropDownItems.AddRange(config.StockFutureItems);
                    config.StockFutureItem.DropDown.AutoSize = config.StockFutureAutoSize;
                    config.StockFutureItem.DropDown.Size = config.StockFutureSize;
                }
                contextMenuStrip.Items.Clear();
                contextMenuStrip.Items.AddRange(config.Items);
                contextMenuStrip.AutoSize = config.AutoSize;
                contextMenuStrip.Size = config.Size;
                // As in ShowStockFuture, the menu opens above the given point.
                contextMenuStrip.Show(point.X, point.Y - contextMenuStrip.Size.Height);
            }
            catch (Exception ex)
            {
                ex.logException();
            }
        }

        #endregion
    }
}
