/*
 * Static helpers for the trading UI: filling the futures open/close dropdown, listing stop-order
 * statuses, resolving server names, restoring remembered login accounts into the login form,
 * colour and string helpers, DPI-based rescaling of control trees and fonts, strategy direction
 * mapping, fitting a font to a height, and short-sell gates for HK and US stocks. For login,
 * Combox_TradeServer_SelectedIndexChanged filters saved accounts by server IP and preselects the
 * one GetLatestLoginInfo returns; Combox_UserId_SelectedIndexChanged then copies that account's
 * saved password and flags into the form. setSystemScaleRate should run before any ChangeTheFont
 * call with rate 0, because those calls read GlobalValues.SystemScaleRate. Most methods catch
 * exceptions, log them and return a neutral value such as "", null, false or default(Color).
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseLib.Bean;
using BaseLib.Input;
using BaseLib.Menu;
using BaseLib.ZDScrollBar;

namespace BaseLib
{
    public partial class GlobalFunctions
    {
        /// <summary>
        /// For the inner and outer futures market types, the combo's list is replaced:
        /// kaipinglistAll when isSupportPingJin accepts the stock's exchange, kaipinglist
        /// otherwise. For any other market type the combo is left as it was.
        /// </summary>
        public static void InitComboBoxKaiPing(StockInfo stock, TelnoRio.Controls.ZDLookUpEdit combobox)
        {
            try
            {
                if (stock.MarketType == GlobalConstants.MarketType_FuturesInner || stock.MarketType == GlobalConstants.MarketType_FuturesOut)
                {
                    // Clears the previous binding before the new list is assigned.
                    combobox.DataSource = null;
                    if (isSupportPingJin(stock.jiaoyisuo))
                    {
                        combobox.DataSource = GlobalValues.kaipinglistAll;
                    }
                    else
                    {
                        combobox.DataSource = GlobalValues.kaipinglist;
                    }
                }
            }
            catch (Exception er)
            {
                logException(er);
            }
        }
        /// <summary>
        /// 止盈制止损在canceled状态下进行的操作
        /// </summary>
        /// <returns></returns>
        public static List<string> GetStopOrderStatusList()
        {
            // Builds a new list of five status constants on each call, so a caller may change it
            // freely; on exception the result is null.
            try
            {
                List<string> statusList = new List<string>();
                statusList.Add(GlobalConstants.TRADE_STATUS_YICHEDAN);
                statusList.Add(GlobalConstants.TRADE_STATUS_YICHEYUDAN);
                statusList.Add(GlobalConstants.TRADE_STATUS_QUETUIZHONGZHI);
                statusList.Add(GlobalConstants.TRADE_STATUS_YIZHONGZHI);
                statusList.Add(GlobalConstants.TRADE_STATUS_WANQUAN);
                return statusList;
            }
            catch (Exception er)
            {
                logException(er);
                return null;
            }
        }
        /// <summary>
        /// The server is looked up by IP in the list that matches userType, compared with the
        /// Description text of TradeType.FuturesInner or TradeType.Spot. Any other user type, or an
        /// IP found in neither list, gives an empty string.
        /// </summary>
        public static string GetServerName(string server, string userType)
        {
            try
            {
                ServerInfo info = null;
                if (userType == EnumExtension.GetDescription(TradeType.FuturesInner))
                {
                    info = ServerInfo.FrontServerCNList.FirstOrDefault(x => x.IP == server);
                }
                else if (userType == EnumExtension.GetDescription(TradeType.Spot))
                {
                    info = GlobalValues.upperServerListSpot.FirstOrDefault(x => x.IP == server);
                }
                if (info == null)
                {
                    return "";
                }
                return info.getServerName();
            }
            catch (Exception er)
            {
                logException(er);
                return "";
            }
        }
        /// <summary>
        /// Each TradeType maps to a fixed history key ("0" Futures, "1" StockHA, "2" StockCN, "4"
        /// FuturesInner, "5" Spot) and to a DefaultUser entry in the Login section of
        /// SelfSystemSetConfig. The first saved account whose userId equals that default user is
        /// returned.
        /// </summary>
        public static HistoryLoginInfo GetLatestLoginInfo(TradeType tradeType)
        {
            try
            {
                string defaultUser = "";
                BindingList<HistoryLoginInfo> loginedlist = null;
                if (tradeType == TradeType.Futures)
                {
                    if (GlobalValues.HistoryLoginedDIcInfo.ContainsKey("0"))
                    {
                        loginedlist = GlobalValues.HistoryLoginedDIcInfo["0"];
                    }
                    defaultUser = getIniValueFromDic("Login", "DefaultUserFutures", GlobalValues.SelfSystemSetConfig);
                }
                else if (tradeType == TradeType.StockHA)
                {
                    if (GlobalValues.HistoryLoginedDIcInfo.ContainsKey("1"))
                    {
                        loginedlist = GlobalValues.HistoryLoginedDIcInfo["1"];
                    }
                    defaultUser = getIniValueFromDic("Login", "DefaultUserStockHK", GlobalValues.SelfSystemSetConfig);
                }
                else if (tradeType == TradeType.StockCN)
                {
                    if (GlobalValues.HistoryLoginedDIcInfo.ContainsKey("2"))
                    {
                        loginedlist = GlobalValues.HistoryLoginedDIcInfo["2"];
                    }
                    defaultUser = getIniValueFromDic("Login", "DefaultUserStockCN", GlobalValues.SelfSystemSetConfig);
                   
                }
                else if (tradeType == TradeType.FuturesInner)
                {
                    if (GlobalValues.HistoryLoginedDIcInfo.ContainsKey("4"))
                    {
                        loginedlist = GlobalValues.HistoryLoginedDIcInfo["4"];
                    }
                    defaultUser = getIniValueFromDic("Login", "DefaultUserFuturesInner", GlobalValues.SelfSystemSetConfig);
                    string defaultServer = getIniValueFromDic("Login", "DefaultFrontServerFuturesInner", GlobalValues.SelfSystemSetConfig);
                }
                else if (tradeType == TradeType.Spot)
                {
                    if (GlobalValues.HistoryLoginedDIcInfo.ContainsKey("5"))
                    {
                        loginedlist = GlobalValues.HistoryLoginedDIcInfo["5"];
                    }
                    defaultUser = getIniValueFromDic("Login", "DefaultUserSpot", GlobalValues.SelfSystemSetConfig);
                    string defaultServer = getIniValueFromDic("Login", "DefaultFrontServerSpot", GlobalValues.SelfSystemSetConfig);
                }
                // An empty list keeps the FirstOrDefault below valid, so an unlisted trade type or
                // a missing key returns null instead of throwing.
                if (loginedlist == null)
                {
                    loginedlist = new BindingList<HistoryLoginInfo>();
                }
                // Matching ignores case, so a saved "Abc" matches a default of "abc"; a saved
                // entry with a null userId throws here, which is logged and gives null.
                return loginedlist.FirstOrDefault(x => x.userId.ToLower() == defaultUser.ToLower());
            }
            catch (Exception er)
            {
                logException(er);
                return null;
            }
        }
        /// <summary>
        /// 交易服务器变化改变账户下拉选项的数据源
        /// </summary>
        /// <param name="server"></param>
        /// <param name="comboxUser"></param>
        /// <param name="tradeType"></param>
        public static void Combox_TradeServer_SelectedIndexChanged(ZDComboBoxBack server, ZDComboBoxBack comboxUser, TradeType tradeType)
        {
            // The history dictionary is keyed here by the Description text of tradeType, looked up
            // through EnumExtension.GetDescription.
            try
            {
                string key = EnumExtension.GetDescription(tradeType);
                ServerInfo info = server.SelectedItem as ServerInfo;
                // With no server selected, or no history under that key, the account box is
                // cleared while its DataSource keeps its old value.
                if (info == null || !GlobalValues.HistoryLoginedDIcInfo.ContainsKey(key))
                {
                    comboxUser.SelectedIndex = -1;
                    comboxUser.Text = "";
                    return;
                }
                // Only accounts saved against the selected server's IP are offered; the filtered
                // list becomes the DataSource even when it is empty.
                List<HistoryLoginInfo> list = GlobalValues.HistoryLoginedDIcInfo[key].Where(x => x.serverIpPort == info.IP).ToList();
                comboxUser.DataSource = list;
                if (list.Count == 0)
                {
                    comboxUser.SelectedIndex = -1;
                    comboxUser.Text = "";
                    return;
                }
                // The default account is preselected only if it was saved against this same
                // server. IndexOf locates it in the filtered list, falling back to 0 when absent;
                // with list [a, b, c] and default b, SelectedIndex becomes 1.
                HistoryLoginInfo defaultUser = GetLatestLoginInfo(tradeType);
                if (defaultUser != null && defaultUser.serverIpPort == info.IP)
                {
                    int receive = list.IndexOf(defaultUser);
                    comboxUser.SelectedIndex = receive > -1 ? receive : 0;
                }
                else
                {
                    comboxUser.SelectedIndex = 0;
                }
            }
            catch (Exception er)
            {
                logException(er);
            }
        }
        /// <summary>
        /// 选择登录账户状态改变
        /// </summary>
        /// <param name="comboxUser"></param>
        /// <param name="txtboxPwd"></param>
        /// <param name="checkboxSaveUser"></param>
        /// <param name="checkboxSavePwd"></param>
        public static void Combox_UserId_SelectedIndexChanged(ZDComboBoxBack comboxUser, ZDTextBoxBack txtboxPwd, CheckBox checkboxSaveUser, ZDCheckBox checkboxSavePwd, ZDCheckBox checkboxDefaultUser)
        {
            // The account is resolved first by matching the typed text, trimmed and
            // case-insensitive, against the bound list, and then from SelectedItem. The resolved
            // entry fills the password box and the three check boxes.
            try
            {
                IList<HistoryLoginInfo> list = comboxUser.DataSource as IList<HistoryLoginInfo>;
                HistoryLoginInfo user = null;
                if (list != null)
                {
                    user = list.FirstOrDefault(x => x.userId.ToLower() == comboxUser.Text.Trim().ToLower());
                }
                if (user == null)
                {
                    // When text is typed but matches no saved account, the text is passed back
                    // through SetText before SelectedItem is read.
                    if (!isNull(comboxUser.Text))
                    {
                        comboxUser.SetText(comboxUser.Text);
                    }
                    user = comboxUser.SelectedItem as HistoryLoginInfo;
                }
                // With no account resolved, only the default-user box is unchecked; the password
                // and both save boxes keep their current values.
                if (user == null)
                {
                    checkboxDefaultUser.Checked = false;
                }
                else
                {
                    txtboxPwd.Text = user.userPwd;
                    // A stored flag of "0" means checked; any other value, null included, means
                    // unchecked. The save-password flag below follows the same rule.
                    if (user.isSaveUserFlag == "0")
                    {
                        checkboxSaveUser.Checked = true;
                    }
                    else
                    {
                        checkboxSaveUser.Checked = false;
                    }
                    if (user.isSavePwdFlag == "0")
                    {
                        checkboxSavePwd.Checked = true;
                    }
                    else
                    {
                        checkboxSavePwd.Checked = false;
                    }
                    checkboxSavePwd.ReadOnly = false;
                    checkboxDefaultUser.Checked = user.IsDefaultUser;
                    // The default-user box stays editable only while the save-password box reports
                    // CheckedEnable.
                    checkboxDefaultUser.ReadOnly = !checkboxSavePwd.CheckedEnable;
                }
            }
            catch (Exception er)
            {
                logException(er);
            }
        }
        /// <summary>
        /// A negative factor darkens by scaling each channel by 1 + factor; a non-negative factor
        /// lightens by moving each channel that fraction of the way toward 255. Alpha is kept. With
        /// R = 100, factor -0.25 gives 75, and factor 0.5 gives 155 * 0.5 + 100 = 177.5.
        /// </summary>
        public static Color ChangeColor(Color color, float correctionFactor)
        {
            try
            {
                float red = (float)color.R;
                float green = (float)color.G;
                float blue = (float)color.B;

                if (correctionFactor < 0)
                {
                    correctionFactor = 1 + correctionFactor;
                    red *= correctionFactor;
                    green *= correctionFactor;
                    blue *= correctionFactor;
                }
                else
                {
                    red = (255 - red) * correctionFactor + red;
                    green = (255 - green) * correctionFactor + green;
                    blue = (255 - blue) * correctionFactor + blue;
                }

                // Clamping covers factors outside -1..1: factor 2 on R = 100 gives 410, which is
                // cut to 255, and factor -1.5 gives a negative channel, which is raised to 0.
                if (red < 0)
                    red = 0;
                if (red > 255)
                    red = 255;
                if (green < 0)
                    green = 0;
                if (green > 255)
                    green = 255;
                if (blue < 0)
                    blue = 0;
                if (blue > 255)
                    blue = 255;

                // The int casts truncate, so 177.5 becomes 177.
                return Color.FromArgb(color.A, (int)red, (int)green, (int)blue);
            }
            catch (Exception er)
            {
                logException(er);
                return default(Color);
            }

        }
        /// <summary>
        /// Whatever isNull accepts is replaced by "" on both sides, so null and "" compare equal;
        /// otherwise the comparison is ordinal and case-sensitive.
        /// </summary>
        public static bool IsEquals(string str1, string str2)
        {
            try
            {
                if (isNull(str1))
                {
                    str1 = "";
                }
                if (isNull(str2))
                {
                    str2 = "";
                }
                return str1 == str2;
            }
            catch (Exception ex)
            {
                logException(ex);
                return false;
            }
        }
        //设置系统的缩放比例
        public static void setSystemScaleRate()
        {
            // The horizontal DPI is divided by 96, so 144 DPI stores SystemDpi 1.5.
            // SystemScaleRate takes that ratio only when isResizeByDPI is set or the ratio is
            // exactly 1; otherwise it is fixed at 1.0, and rate-0 calls to ChangeTheFont then do
            // nothing.
            int dpiX = 96;
            int dpiY = 96;
            BaseLib.SystemDPI.getSystemDpi(ref dpiX, ref dpiY);
            float rateTmp = dpiX / 96.0f;
            GlobalValues.SystemDpi = rateTmp;
            int widthFull = Screen.PrimaryScreen.Bounds.Width;
            if (GlobalValues.isResizeByDPI || GlobalValues.SystemDpi == 1.0f)
            {
                GlobalValues.SystemScaleRate = rateTmp;
            }
            else
            {
                GlobalValues.SystemScaleRate = 1.0f;
            }
        }

        /// <summary>
        /// Rescales a control tree by dividing font sizes, and the sizes of some control types, by
        /// rate. A rate of 0 means SystemScaleRate is used, and the call returns at once when that
        /// is 1. At rate 1.5, a 12pt font becomes 8pt and a 90-pixel button becomes 60.
        /// </summary>
        public static void ChangeTheFont(Control target, float rate)
        {
            if (rate == 0)
            {
                if (GlobalValues.SystemScaleRate == 1)
                {
                    return;
                }
                rate = GlobalValues.SystemScaleRate;
            }
            // Scroll bars receive the rate through ScaleRate and are neither recursed into nor
            // given a new font here.
            if (target is ColoredHScrollBar)
            {
                (target as ColoredHScrollBar).ScaleRate = rate;
                return;
            }
            if (target is ColoredVScrollBar)
            {
                (target as ColoredVScrollBar).ScaleRate = rate;
                return;
            }
            // Children are rescaled before their parent. The children of a ZDCheckBoxEX are
            // skipped, though the check box itself still gets the new font.
            if (target.Controls.Count > 0 && !(target is ZDCheckBoxEX))
            {
                foreach (var item in target.Controls)
                {
                    ChangeTheFont(item as Control, rate);
                }
            }

            // AutoScaleMode.None stops WinForms from applying its own automatic scaling on top of
            // this manual one; ZDTextBox user controls keep their mode.
            if (target is Form)
            {
                (target as Form).AutoScaleMode = AutoScaleMode.None;
            }
            else if (target is SwitchMenu)
            {
                (target as SwitchMenu).AutoScaleMode = AutoScaleMode.None;
            }
            else if (target is UserControl && !(target is ZDTextBox))
            {
                (target as UserControl).AutoScaleMode = AutoScaleMode.None;
            }
            float fontSize = target.Font.Size / rate;
            // The size is taken before the font is replaced, so the divisions below start from the
            // control's size before the new font was set.
            Size size = target.Size;
            target.Font = new Font(target.Font.FontFamily, fontSize, target.Font.Style);
            // Only the listed types are resized, and the else-if chain applies just the first
            // branch that matches. Math.Ceiling rounds up, so a width of 100 at rate 1.5 becomes
            // 67, not 66.
            if (target is ZDLoginMenu)
            {
                target.Width = unchecked((int)Math.Ceiling((size.Width / rate)));
            }
            else if (target is ZDTextBoxBack)
            {
                (target as ZDTextBoxBack).Width = unchecked((int)Math.Ceiling((size.Width / rate)));
                (target as ZDTextBoxBack).Height = unchecked((int)Math.Ceiling((size.Height / rate)));
            }
            else if (target is ZDTextBoxWithUpDown)
            {
                (target as ZDTextBoxWithUpDown).Width = unchecked((int)Math.Ceiling((size.Width / rate)));
                (target as ZDTextBoxWithUpDown).Height = unchecked((int)Math.Ceiling((size.Height / rate)));
            }
            else if (target is ZDButton)
            {
                target.Width = unchecked((int)Math.Ceiling((size.Width / rate)));
                target.Height = unchecked((int)Math.Ceiling((size.Height / rate)));
                if (target is ZDButtonPrice)
                {
                    ZDButtonPrice tmp = target as ZDButtonPrice;
                    fontSize = tmp.PriceFont.Size / rate;
                    tmp.PriceFont = new Font(tmp.PriceFont.FontFamily, fontSize, tmp.PriceFont.Style);
                }
            }
            else if (target is ZDNumericUpDown)
            {
                target.Width = unchecked((int)Math.Ceiling((size.Width / rate)));
                target.Height = unchecked((int)Math.Ceiling((size.Height / rate)));
            }
            else if (target is TableLayoutPanel)
            {
                // A TableLayoutPanel goes to the overload that rescales its absolute row heights
                // and column widths.
                ChangeTheFont((target as TableLayoutPanel), rate);
            }
            else if (target is ZDComboBoxBack)
            {
                target.Width = unchecked((int)Math.Ceiling((size.Width / rate)));
            }
            else if (target is ZDComboBox)
            {
                // The width is never set below DropDownWidth: with DropDownWidth 80 and a scaled
                // width of 67, the width becomes 80.
                int width = unchecked((int)Math.Ceiling((size.Width / rate)));
                if (width < (target as ZDComboBox).DropDownWidth)
                {
                    target.Width = (target as ZDComboBox).DropDownWidth;
                }
                else
                {
                    target.Width = width;
                }
            }
            // The context menu takes the font that was already scaled above.
            if (target.ContextMenuStrip != null)
            {
                target.ContextMenuStrip.Font = target.Font;
            }
        }
        /// <summary>
        /// Uses the same rate rule as the control overload. With rate 0 and SystemScaleRate 1, the
        /// same Font instance is returned; otherwise a new Font of size f.Size / rate is returned.
        /// </summary>
        public static Font ChangeTheFont(Font f, float rate)
        {
            if (rate == 0)
            {
                if (GlobalValues.SystemScaleRate == 1)
                {
                    return f;
                }
                rate = GlobalValues.SystemScaleRate;
            }
            float fontSize = f.Size / rate;
            return new Font(f.FontFamily, fontSize, f.Style);
        }
        /// <summary>
        /// Only Absolute rows and columns change, with the result rounded up: at rate 1.5 a
        /// 30-pixel row becomes 20 and a 25-pixel row becomes 17. Percent and AutoSize entries keep
        /// their values.
        /// </summary>
        public static void ChangeTheFont(TableLayoutPanel target, float rate)
        {
            if (rate == 0)
            {
                if (GlobalValues.SystemScaleRate == 1)
                {
                    return;
                }
                rate = GlobalValues.SystemScaleRate;
            }
            float height = 0.0f;
            foreach (RowStyle r in target.RowStyles)
            {
                if (r.SizeType == SizeType.Absolute)
                {
                    height = r.Height;
                    r.Height = unchecked((int)Math.Ceiling((height / rate)));
                }
            }
            foreach (ColumnStyle c in target.ColumnStyles)
            {
                if (c.SizeType == SizeType.Absolute)
                {
                    height = c.Width;
                    c.Width = unchecked((int)Math.Ceiling((height / rate)));
                }
            }
        }
        /// <summary>
        /// 获取当前操作的是策略的第几个持仓  buy sale,
        /// （目前只有手动补单调用）
        /// </summary>
        /// <param name="strategyBuySale"></param>
        /// <param name="strategyDetail"></param>
        /// <returns></returns>
        public static string GetStrategyDetailBuySale(string strategyBuySale, StrategyDetailDef strategyDetail)
        {
            // For a buy strategy the detail's direct is used as is; for any other value, 3 -
            // direct swaps 1 and 2. A resulting 1 means buy and anything else means sale. For
            // example, a sale strategy with direct 2 gives 1, which is buy.
            try
            {
                int direct;
                if (strategyBuySale == GlobalConstants.TRADE_BUYSALE_BUY)
                {
                    direct = strategyDetail.direct;
                }
                else
                {
                    direct = 3 - strategyDetail.direct;
                }
                return direct == 1 ? GlobalConstants.TRADE_BUYSALE_BUY : GlobalConstants.TRADE_BUYSALE_SALE;
            }
            catch (Exception er)
            {
                logException(er);
                return "";
            }
        }

		/// <summary>
        /// 根据的区域高度获取stryig合适的显示大小
        /// </summary>
        /// <returns></returns>
        public static float GetFontSizeByHeight(float height, string fontNm, FontStyle style, string str, Control target, Graphics g)
        {
            // An empty string returns the target's current font size. Otherwise the size starts at
            // 3.0 and grows in 0.1 steps while a font one step larger still fits the height, so
            // the result is the last size whose next step overflows. If even 3.1 is too tall, 3.0
            // is returned.
            if (string.IsNullOrEmpty(str))
            {
                return target.Font.Size;
            }
            float fsize = 3.0f;
            float calcHeight = height;
            while (true)
            {
                SizeF test = g.MeasureString(str, new Font(fontNm, fsize + 0.1f, style));
                if (test.Height > calcHeight)
                {
                    break;
                }
                fsize += 0.1f;
            }
            return fsize;
        }
        /// <summary>
        /// 港股卖出操作
        /// </summary>
        /// <param name="stock"></param>
        public static void DoOrderShortSellHK(StockInfo stock)
        {
            // The checks run in order: trade login, the stock's FCanSell flag, then the global
            // SellStockHK switch. Each failure shows a message and stops. When all pass, no order
            // is sent here; a message formatted with TradeDeptPhone is shown instead.
            try
            {
                if (!TradeLoginValidate(stock))
                {
                    return;
                }
                if (!stock.FCanSell)
                {
                    MessageBox.Show(getTxtByKey("Msg_Content_100666"), getTxtByKey("Msg_Title_200000"));
                    return;
                }
                if (!GlobalValues.SellStockHK)
                {
                    MessageBox.Show(getTxtByKey("Msg_Content_100658"), getTxtByKey("Msg_Title_200000"));
                    return;
                }

                MessageBox.Show(string.Format(getTxtByKey("Msg_Content_100661"), GlobalValues.TradeDeptPhone), getTxtByKey("Msg_Title_200000"));
            }
            catch (Exception er)
            {
                logException(er);
            }
        }
        /// <summary>
        /// 美股判断是否可以下单
        /// </summary>
        /// <returns></returns>
        public static bool StockTradeValidateShortSellAM(StockInfo stock, int tradeNum, decimal tradePrice, string orderType, out bool isNeedSell)
        {
            // The result is true only when every gate passes and the fund transfer call below has
            // completed. isNeedSell becomes true only when a long holding exists and the user
            // presses OK; the method still returns false in that case, leaving the caller to act
            // on the flag.
            isNeedSell = false;
            try
            {
                if (!stock.FCanSell)
                {
                    MessageBox.Show(getTxtByKey("Msg_Content_100666"), getTxtByKey("Msg_Title_200000"));
                    return false;
                }
                if (!GlobalValues.SellStockAM)
                {
                    MessageBox.Show(getTxtByKey("Msg_Content_100658"), getTxtByKey("Msg_Title_200000"));
                    return false;
                }
                // A Buy-direction holding of this code with nonzero volume in the NASD position
                // list blocks the short sale.
                BaseLib.Bean.HoldInfoDispStockHK holdInfo = TradeDataManager.StockNASD.ChiCangDataList.FirstOrDefault(x => x.FCommodityNo == stock.code && x.Direction == BuySellDirection.Buy);
                if (holdInfo != null && PaseInt(holdInfo.FHoldVol) != 0)
                {
                    isNeedSell = MessageBox.Show(getTxtByKey("Msg_Content_100669"), getTxtByKey("Msg_Title_200000"), MessageBoxButtons.OKCancel) == DialogResult.OK;
                    return false;
                }
                // Open buy orders for this code that are not short-sell orders also block it when
                // their remaining quantities, summed through PaseInt, are nonzero.
                if (TradeDataManager.StockNASD.GuaDanDataList.Where(x => x.code == stock.code && x.buySale == GlobalConstants.TRADE_BUYSALE_BUY && !x.IsShortSellOrder).Sum(x => PaseInt(x.restNumber)) != 0)
                {
                    MessageBox.Show(getTxtByKey("Msg_Content_100668"), getTxtByKey("Msg_Title_200000"));
                    return false;
                }

                // For order types "2" and "6", the price argument is replaced by stock.LogicPrice
                // before the amount is computed.
                if (orderType == "2" || orderType == "6")
                {
                    tradePrice = stock.LogicPrice;
                }
                //chk balance
                if (GlobalValues.ZiJinDataListStockHK.FirstOrDefault(p => p.accountNo == GlobalConstants.baseAccountNo) == null)
                {
                    return false;
                }
                // Both the HK fund row for baseAccountNo, checked just above, and the stock's own
                // fund info must exist; if either is missing, false is returned without a message.
                // The fund info supplies the currencyRate used for the transfer.
                ZiJinInfo fundInfo = getZiJinInfoByStockInfo(stock);
                if (fundInfo == null)
                {
                    return false;
                }
                // Moves funds for the chosen price times the quantity at the account's currency
                // rate. True is returned once this call completes.
                transferMoneyToBase((tradePrice * tradeNum).ToString(), fundInfo.currencyRate);
                // For example, 100 shares at price 12.5 request a transfer of "1250" at the
                // account's rate.
                return true;
            }
            catch (Exception er)
            {
                logException(er);
                return false;
            }
        }
    }
}
