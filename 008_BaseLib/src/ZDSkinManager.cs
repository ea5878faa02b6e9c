/*
 * Keeps the program's colour and icon scheme. When the type loads, it tries to load each file in
 * the application Skins folder into SkinList, preferring a same-named copy from the folder given
 * by getSelfConfigDirectory. Later, changeSkin applies one scheme by number. It picks the matching
 * SystemColorConfig, writes default colours and icons into GlobalValues and calls
 * InitGlovaluesColor on the chosen config. It then calls ChangeSkinBlack for 1 or ChangeSkinBlue
 * for 3 to overwrite those values with a fixed palette and DevExpress look-and-feel, and finally
 * derives a few values and calls InitFromGlovalues. The shared state is GlobalValues plus the
 * static Skin field, and because each later assignment replaces an earlier one, the order of these
 * steps decides which value survives.
 */
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace BaseLib
{
    /// <summary>
    /// Static, so SkinList and Skin are shared by the whole process and the static constructor runs
    /// once, before the first access to any member.
    /// </summary>
    public static class ZDSkinManager
    {
        /// <summary>
        /// Loaded skin configurations, one per file in the application Skins folder for which
        /// LoadConfig returned non-null, in the order Directory.GetFiles listed them. It is empty
        /// when that folder is missing. GetConfig and changeSkin search it with FirstOrDefault, so
        /// when names or IDs repeat, the earliest entry wins.
        /// </summary>
        public static List<SystemColorConfig> SkinList;
        /// <summary>
        /// Builds SkinList once. For each file name found in the application Skins folder it loads
        /// the copy in the config Skins folder if one exists, otherwise the application copy. A
        /// file that exists only in the config folder is never picked up, because the loop is
        /// driven by the application folder listing.
        /// </summary>
        static ZDSkinManager()
        {
            // Starting value of Skin before any changeSkin call; afterwards it only changes
            // through ChangeSkinBlack or ChangeSkinBlue.
            Skin = Skin.Black;
            SkinList = new List<SystemColorConfig>();
            // Both paths end with a backslash so a bare file name can be appended directly, e.g. a
            // file named A.xml becomes appPath + "A.xml".
            string appPath = GlobalFunctions.getCurrentDirectory() + "\\Skins\\";
            string cfgPath = GlobalFunctions.getSelfConfigDirectory() + "\\Skins\\";
            // Without the application Skins folder nothing is loaded and SkinList stays empty, so
            // GetConfig returns null and changeSkin finds no config by ID.
            if (!Directory.Exists(appPath))
                return;
            string[] skinFiles = Directory.GetFiles(appPath);
            if (skinFiles == null)
                return;
            foreach (var item in skinFiles)
            {
                string path = Path.GetFileName(item);
                // Looks first for a file of the same name in the config Skins folder, so a copy
                // placed there is loaded instead of the shipped one.
                path = cfgPath + path;
                if (!File.Exists(path))
                {
                    // No copy in the config folder, so fall back to the application-folder file
                    // that the listing just returned.
                    path = Path.GetFileName(item);
                    path = appPath + path;
                }
                // Checks the chosen path again, since it may point at the config copy or the file
                // may have gone since the listing.
                if (File.Exists(path))
                {
                    // A null result from LoadConfig is skipped and the loop moves on to the next
                    // file.
                    var config = SystemColorConfig.LoadConfig(path);
                    if (config != null)
                    {
                        // FileName records only the bare name, not which of the two folders was
                        // read, so a config-folder copy and the shipped file look the same
                        // afterwards.
                        config.FileName = Path.GetFileName(item);
                        SkinList.Add(config);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first SkinList entry whose Name, converted with ToString, equals name
        /// exactly (ordinal, case-sensitive string comparison). Returns null when nothing matches,
        /// including when SkinList is empty.
        /// </summary>
        public static SystemColorConfig GetConfig(string name)
        {
            return SkinList.FirstOrDefault(x => x.Name.ToString() == name);
        }
  


        /// <summary>
        /// Which built-in palette was applied last. It is Black from the static constructor until
        /// ChangeSkinBlue runs, and a skin number other than 1 or 3 leaves it unchanged.
        /// </summary>
        public static Skin Skin;

        /// <summary>
        /// Applies skin number skinNo and returns false when every step completed, or true when an
        /// exception was caught and logged, so callers must read true as failure. The steps run in
        /// a fixed order: pick the config, reset defaults, InitGlovaluesColor, built-in palette,
        /// window-state images, MultiBackColor, then InitFromGlovalues. Moving any step changes
        /// which assignment ends up in GlobalValues.
        /// </summary>
        public static bool changeSkin(int skinNo)
        {
            try
            {
                // 0 is treated as skin 3, so a call with 0 applies the blue palette and stores 3
                // in currentSkinNo.
                if (skinNo == 0) skinNo = 3;
                // Matches on DefaultConfig.ID, not on Name as GetConfig does; the first match in
                // SkinList wins.
                var systemConfig = SkinList.FirstOrDefault(x => x.DefaultConfig.ID == skinNo);

                // When no config has that ID, the SystemColorConfig already in GlobalValues stays
                // and is the object the rest of the method writes into. If it is still null here,
                // the first member access below throws, the catch logs it and the method returns
                // true.
                if (systemConfig != null)
                {
                    GlobalValues.SystemColorConfig = systemConfig;
                }
                // Stored even when no config matched, so currentSkinNo can name a skin whose
                // config was never loaded.
                GlobalValues.currentSkinNo = skinNo;

                // Base colours written before the skin branch. ChangeSkinBlack and ChangeSkinBlue
                // both assign filledForeColor and MainFontColor again, so these two values remain
                // only for skin numbers other than 1 and 3.
                GlobalValues.filledForeColor = GlobalFunctions.getHtmlColor("#FFFFFF00", GlobalValues.filledForeColor);
                GlobalValues.MainFontColor = GlobalFunctions.getHtmlColor("#C0C0C0", GlobalValues.MainFontColor);


                // Light hold-display colours. ChangeSkinBlack replaces all three with darker ones,
                // while ChangeSkinBlue leaves them alone, so the blue skin keeps these values.
                GlobalValues.SystemColorConfig.HoldDisplayBackColor = Color.FromArgb(0xff, 0xbd, 0xd3, 0xfc);
                GlobalValues.SystemColorConfig.HoldDisplayForeColor = Color.FromArgb(0xff, 0x33, 0x33, 0x33);
                GlobalValues.SystemColorConfig.HoldDisplayItemForeColor = Color.FromArgb(0xff, 0x49, 0x80, 0xfd);
                // Resets the icons in GlobalValues to the neutral resource set, so images from a
                // previously applied skin are not carried into the next one; the skin methods then
                // replace most of them. For several pairs, such as HistoryLeft or MinLogin, the
                // normal and _Select entries get the same image.
                GlobalValues.HistoryLeft = global::BaseLib.Properties.GlobalResources.historyleft;
                GlobalValues.HistoryLeft_Select = global::BaseLib.Properties.GlobalResources.historyleft;
                GlobalValues.HistoryRight = global::BaseLib.Properties.GlobalResources.historyright;
                GlobalValues.HistoryRight_Select = global::BaseLib.Properties.GlobalResources.historyright;
                GlobalValues.Tool = global::BaseLib.Properties.GlobalResources.tool;
                GlobalValues.Tool_Select = global::BaseLib.Properties.GlobalResources.tool_select;
                GlobalValues.Trade = global::BaseLib.Properties.GlobalResources.trade;
                GlobalValues.Trade_Select = global::BaseLib.Properties.GlobalResources.trade_select;
                GlobalValues.Market = global::BaseLib.Properties.GlobalResources.market;
                GlobalValues.Market_Select = global::BaseLib.Properties.GlobalResources.market_select;
                GlobalValues.Information = global::BaseLib.Properties.GlobalResources.information;
                GlobalValues.Information_Select = global::BaseLib.Properties.GlobalResources.information_select;
                GlobalValues.News = global::BaseLib.Properties.GlobalResources.news;
                GlobalValues.News_Select = global::BaseLib.Properties.GlobalResources.news_select;
                GlobalValues.Menu = global::BaseLib.Properties.GlobalResources.menu;
                GlobalValues.Menu_Select = global::BaseLib.Properties.GlobalResources.menu_select;
                GlobalValues.ToolBox = global::BaseLib.Properties.GlobalResources.toolBox;
                GlobalValues.ToolBox_Select = global::BaseLib.Properties.GlobalResources.toolBox_select;
                GlobalValues.QuickOrder = global::BaseLib.Properties.GlobalResources.quickorder;
                GlobalValues.QuickOrder_Select = global::BaseLib.Properties.GlobalResources.quickorder_select;
                GlobalValues.Lock = global::BaseLib.Properties.GlobalResources._lock;
                GlobalValues.Lock_Select = global::BaseLib.Properties.GlobalResources.lock_select;
                GlobalValues.Help = global::BaseLib.Properties.GlobalResources.help;
                GlobalValues.Help_Select = global::BaseLib.Properties.GlobalResources.help_select;
                GlobalValues.ToolTrade = global::BaseLib.Properties.GlobalResources.tooltrade;
                GlobalValues.ToolTrade_Select = global::BaseLib.Properties.GlobalResources.tooltrade;
                GlobalValues.Account = global::BaseLib.Properties.GlobalResources.account;
                GlobalValues.Account_Select = global::BaseLib.Properties.GlobalResources.account_select;
                GlobalValues.Tool = global::BaseLib.Properties.GlobalResources.tool;
                GlobalValues.Tool_Select = global::BaseLib.Properties.GlobalResources.tool_select;
                GlobalValues.MinLogin = global::BaseLib.Properties.GlobalResources.minLogin;
                GlobalValues.MinLogin_Select = global::BaseLib.Properties.GlobalResources.minLogin;
                GlobalValues.CloseLogin = global::BaseLib.Properties.GlobalResources.closeLogin;
                GlobalValues.CloseLogin_Select = global::BaseLib.Properties.GlobalResources.closeLogin;
                GlobalValues.WinReturnStatus = global::BaseLib.Properties.GlobalResources.rtnLogin;
                GlobalValues.WinReturnStatus_Select = global::BaseLib.Properties.GlobalResources.rtnLogin;
                GlobalValues.WinMaxStatus = global::BaseLib.Properties.GlobalResources.maxLogin;
                GlobalValues.WinMaxStatus_Select = global::BaseLib.Properties.GlobalResources.maxLogin;
                GlobalValues.Search = global::BaseLib.Properties.GlobalResources.search;
                GlobalValues.Skin = global::BaseLib.Properties.GlobalResources.skin;
                GlobalValues.Skin_Select = global::BaseLib.Properties.GlobalResources.skin_select;
                GlobalValues.Set = global::BaseLib.Properties.GlobalResources.paramset;
                GlobalValues.Set_Select = global::BaseLib.Properties.GlobalResources.paramset_select;
                GlobalValues.Update = global::BaseLib.Properties.GlobalResources.update;
                GlobalValues.Update_Select = global::BaseLib.Properties.GlobalResources.update_select;
                GlobalValues.Net = global::BaseLib.Properties.GlobalResources.net;
                GlobalValues.Net_Select = global::BaseLib.Properties.GlobalResources.net_select;
                GlobalValues.SubMenuClose = global::BaseLib.Properties.GlobalResources.exit_system;
                GlobalValues.SubMenuClose_Select = global::BaseLib.Properties.GlobalResources.exit_system;
                GlobalValues.SubMenuRelogin = global::BaseLib.Properties.GlobalResources.relogin;
                GlobalValues.SubMenuRelogin_Select = global::BaseLib.Properties.GlobalResources.relogin;
                GlobalValues.Arrow = global::BaseLib.Properties.GlobalResources.arrow;
                GlobalValues.Arrow_Select = global::BaseLib.Properties.GlobalResources.arrow;
                GlobalValues.Time = global::BaseLib.Properties.GlobalResources.time;
                GlobalValues.Time_Select = global::BaseLib.Properties.GlobalResources.time_select;
                GlobalValues.Export = global::BaseLib.Properties.GlobalResources.export;
                GlobalValues.Export_Select = global::BaseLib.Properties.GlobalResources.export_select;
                GlobalValues.Import = global::BaseLib.Properties.GlobalResources.import;
                GlobalValues.Import_Select = global::BaseLib.Properties.GlobalResources.import_select;
                GlobalValues.Tip = global::BaseLib.Properties.GlobalResources.tip;
                GlobalValues.Tip_Select = global::BaseLib.Properties.GlobalResources.tip_select;
                // Fold images default to the blue variants and check images to null. Each skin
                // method assigns all four again, so null check images remain only for other skin
                // numbers.
                GlobalValues.Fold_On = global::BaseLib.Properties.GlobalResources.foldon_blue;
                GlobalValues.Fold_Off = global::BaseLib.Properties.GlobalResources.foldoff_blue;
                GlobalValues.Check_On = null;
                GlobalValues.Check_Off = null;
                // Smart_Off is reset here, but Smart_On, Alarm and HoldInfoIco are not. For skin
                // numbers other than 1 and 3 they keep whatever they held before this call.
                GlobalValues.Smart_Off = global::BaseLib.Properties.GlobalResources.SMART_OFF;
                GlobalValues.ImageClose = global::BaseLib.Properties.GlobalResources.blue_close;
                // Runs after the defaults and before the skin branch, so whatever
                // InitGlovaluesColor writes into GlobalValues is overwritten by ChangeSkinBlack or
                // ChangeSkinBlue for every field those methods also set.
                GlobalValues.SystemColorConfig.InitGlovaluesColor();
                // Only 1 and 3 have a built-in palette. Any other number, for example 2, gets only
                // the defaults and the loaded config, and Skin keeps its previous value.
                if (skinNo == 1)
                {
                    ChangeSkinBlack();
                }
                else if (skinNo == 3)
                {
                    ChangeSkinBlue();
                }
                // Runs after the skin branch, so the window-state images the palette chose are
                // passed as the second argument to SystemImageConfig.GetObject with a named key,
                // and its return value becomes the final image.
                GlobalValues.WinReturnStatus = SystemImageConfig.GetObject("windowstate_normal", GlobalValues.WinReturnStatus);
                GlobalValues.WinMaxStatus = SystemImageConfig.GetObject("windowstate_maximized", GlobalValues.WinMaxStatus);
                // Derives MultiBackColor from the chart background by shifting each of R, G and B
                // by 10 while keeping alpha: channels above 10 drop by 10, others rise by 10. For
                // example R=30, G=10, B=0 becomes 20, 20, 10, so a channel of exactly 10 moves up
                // to 20. Results stay within 0 to 255 because subtraction happens only above 10
                // and addition only reaches 20 at most.
                GlobalValues.MultiBackColor = Color.FromArgb(GlobalValues.SystemColorConfig.ChartConfig.BackColor.A,
                    GlobalValues.SystemColorConfig.ChartConfig.BackColor.R > 10 ? GlobalValues.SystemColorConfig.ChartConfig.BackColor.R - 10 : GlobalValues.SystemColorConfig.ChartConfig.BackColor.R + 10,
                    GlobalValues.SystemColorConfig.ChartConfig.BackColor.G > 10 ? GlobalValues.SystemColorConfig.ChartConfig.BackColor.G - 10 : GlobalValues.SystemColorConfig.ChartConfig.BackColor.G + 10,
                    GlobalValues.SystemColorConfig.ChartConfig.BackColor.B > 10 ? GlobalValues.SystemColorConfig.ChartConfig.BackColor.B - 10 : GlobalValues.SystemColorConfig.ChartConfig.BackColor.B + 10);
                // A new 10-point Tahoma font is created on every call, whichever skin is chosen.
                GlobalValues.MainFontYaHei = new Font("tahoma", 10, FontStyle.Regular);
                // Last step, after every GlobalValues colour and image has its final value, so
                // InitFromGlovalues sees the finished palette.
                GlobalValues.SystemColorConfig.InitFromGlovalues();
                // false here means success.
                return false;
            }
            catch (Exception ex)
            {
                // Any exception ends the method early, and the steps already done stay applied, so
                // GlobalValues can be left partly switched.
                GlobalFunctions.logException(ex);
            }
            return true;
        }
        /// <summary>
        /// Built-in dark palette for skin 1. It sets the DevExpress look-and-feel,
        /// SystemColorConfig colours, GlobalValues colours and the dark icon set. It writes into
        /// the current GlobalValues.SystemColorConfig, so changeSkin must have set that object
        /// first. Several assignments copy a value set a few lines earlier, so those lines must
        /// keep their order.
        /// </summary>
        private static void ChangeSkinBlack()
        {
            // Records the palette in the static Skin field before anything else.
            Skin = Skin.Black;
            // The grid skin name stored on the config is different from the application-wide
            // DevExpress skin set on the next line.
            GlobalValues.SystemColorConfig.TradeGridSkinName = "DevExpress Style";
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("Visual Studio 2013 Dark");
            // A new DefaultMenuRender is made on every switch; ChangeSkinBlue does the same at its
            // end.
            GlobalValues.SystemColorConfig.DefaultMenuRender = new DefaultMenuRender();

            // MainMenuBackColor and MainMenuSelectBackColor get the same hex value here, so the
            // icon bar hover background matches its plain background in this skin.
            GlobalValues.SystemColorConfig.TitleMenuBackColor = GlobalFunctions.getHtmlColor("#6C6F74", Color.Black);//   顶部背景和顶部按钮容器背景
            GlobalValues.SystemColorConfig.MainMenuBackColor = GlobalFunctions.getHtmlColor("#44464A", Color.Black);//  图标栏背景
            GlobalValues.SystemColorConfig.MainMenuSelectBackColor = GlobalFunctions.getHtmlColor("#44464A", Color.Black);//     图标悬停栏背景
            GlobalValues.SystemColorConfig.MainMenuSelectForeColor = GlobalFunctions.getHtmlColor("#F8CB43", Color.Black);//   图标悬停栏文字

            // Copies MainMenuSelectForeColor, so this must stay after that assignment; the title
            // shares the icon hover text colour.
            GlobalValues.SystemColorConfig.MainTitleForeColor = GlobalValues.SystemColorConfig.MainMenuSelectForeColor;///      顶部标题颜色   


            // The bottom container follows MainMenuBackColor, unlike the blue palette, which
            // copies the title background.
            GlobalValues.SystemColorConfig.BottomMenuBackColor = GlobalValues.SystemColorConfig.MainMenuBackColor;//   底部容器背景

            //行情表格样式
            GlobalValues.SystemColorConfig.TradeDefaultForeColor = GlobalFunctions.getHtmlColor("#000000", Color.Black);   //  行情表格默认字体色，，市场报价行情价差表格字体色，市场行情报表格列配置表格字体色
            GlobalValues.SystemColorConfig.TradeDefaultBackColor = GlobalFunctions.getHtmlColor("#F3F3F3", Color.Black);   //行情表格默认背景，，市场交易账户信息表格/市场行情成交记表格 背景，市场行情报表格/市场行情报表格 背景
            GlobalValues.SystemColorConfig.TradeTabBackColor = GlobalFunctions.getHtmlColor("#E3E3E3", Color.Black); //行情表格选项卡默认背景，市场交易账户信息，市场行情成交记录，市场行情报表格
            GlobalValues.SystemColorConfig.TradeTabPageSelectForeColor = GlobalFunctions.getHtmlColor("#FFFFFF", Color.White);//市场行情报表格 选项卡选中字体色
            GlobalValues.SystemColorConfig.TradeTabPageSelectBackColor = GlobalFunctions.getHtmlColor("#999999", Color.Black);//行情表格选项卡默认背景，行情表格选中项字体色
            GlobalValues.SystemColorConfig.TradeGridLineColor = GlobalFunctions.getHtmlColor("#C9C9C9", Color.Black);         //表格 单元格分割线色
            GlobalValues.SystemColorConfig.TradeGridBackColor = GlobalFunctions.getHtmlColor("#F3F3F3", Color.White);         //市场交易，未知背景色，市场行情全记录
            GlobalValues.SystemColorConfig.TradeGridSelectBackColor = GlobalFunctions.getHtmlColor("#d2e8ff", Color.White);//市场交易，行情表格选中项背景，市场报价行情/市场行情报表格/市场行情成交记录/市场行情全记录/市场行情报表列配置表格 选中行背景色
            GlobalValues.SystemColorConfig.TradeBorderkColor = GlobalFunctions.getHtmlColor("#A1A1A1", Color.Black);    //市场行情报表格  表格边框色
            // GetHtmlColor takes only the hex text, while getHtmlColor above also takes a second
            // Color; they are separate methods whose names differ only in case.
            GlobalValues.SystemColorConfig.ScrollBarBackColor = GlobalFunctions.GetHtmlColor("#999999"); //滚动条色块
            GlobalValues.SystemColorConfig.MarketScrollBarBackColor = GlobalFunctions.GetHtmlColor("#404346");
            GlobalValues.SystemColorConfig.ContextMenuStripBackColor = GlobalFunctions.GetHtmlColor("#F3F3F3");//菜单背景色
            GlobalValues.SystemColorConfig.ContextMenuStripMarginBackColor = GlobalFunctions.GetHtmlColor("#E3E3E3");//菜单背景左侧绘制的色块色
            GlobalValues.SystemColorConfig.InputControlForeColor = GlobalFunctions.getHtmlColor("#000000", Color.Black); //下单窗体输入控件字体
            GlobalValues.SystemColorConfig.InputControlBackColor = GlobalFunctions.getHtmlColor("#FFFFFF", Color.White); //下单窗体输入背景，，市场行情机隔数列配色天背景色 
            GlobalValues.SystemColorConfig.TabBackColor = GlobalFunctions.GetHtmlColor("#232527");
            GlobalValues.SystemColorConfig.CommondityItemBackColor = GlobalFunctions.GetHtmlColor("#232527"); //下单窗体悬停背景色
            // The second argument reads SystemColorConfig.DefaultBackColor, which neither skin
            // method sets, so its value comes from the loaded config or an earlier call.
            GlobalValues.SystemColorConfig.DisabledBackColor = GlobalFunctions.getHtmlColor("#4d4d4d", GlobalValues.SystemColorConfig.DefaultBackColor); //不可编辑输入框背景，
            // Several second arguments read GlobalValues.DataGridGridColor, which neither skin
            // method assigns.
            GlobalValues.SystemColorConfig.TradeTimeForeColor = GlobalFunctions.getHtmlColor("#ffaf03", GlobalValues.DataGridGridColor); //行情表格状态文字色
            GlobalValues.MainBorderColor = GlobalFunctions.getHtmlColor("#666666", (GlobalValues.DataGridGridColor)); //市场行情文件表格列 分割线  下单表格文件表格相交边框色
            // MainFontColor is set here and then copied into MainMenuFontColor,
            // TabMouseEnterForeColor and ChkForeColor below, so those copies must stay after this
            // line.
            GlobalValues.MainFontColor = GlobalFunctions.getHtmlColor("#cccccc", GlobalValues.MainFontColor); //主体文字色

            GlobalValues.MainMenuFontColor = GlobalValues.MainFontColor;
            // MainBackColor, MainMenuBackColor and MainBackColor2 share one hex value in this
            // skin.
            GlobalValues.MainBackColor = GlobalFunctions.GetHtmlColor("#030405"); //用户未知背景色
            GlobalValues.MainMenuBackColor = GlobalFunctions.GetHtmlColor("#030405");//长主菜单背景  手拍主菜单背景色
            GlobalValues.MainBackColor2 = GlobalFunctions.GetHtmlColor("#030405");//用户未知背景色
            GlobalValues.MainBackColor3 = GlobalFunctions.getHtmlColor("#1c2023", GlobalValues.MainBackColor3); //用户设置窗体菜单背景色

            // MainSelectBackColor comes first because MainMouseEnterBackColor copies it two lines
            // later, and DisabledBackColor copies that in turn.
            GlobalValues.MainSelectBackColor = GlobalFunctions.getHtmlColor("#383f45", GlobalValues.MainSelectBackColor); //顶部选项卡背景
            GlobalValues.MainSelectForeColor = GlobalFunctions.getHtmlColor("#a5cfff", GlobalValues.MainSelectBackColor);
            GlobalValues.MainMouseEnterBackColor = GlobalValues.MainSelectBackColor;  //行情文件行情表格 悬浮背景色   顶部选项卡悬浮色
            GlobalValues.SelectSWMenuFontColor = GlobalFunctions.getHtmlColor("#a5cfff", GlobalValues.SelectSWMenuFontColor); //一级顶部按钮悬浮色
            GlobalValues.SelectSWMenuBackColor = GlobalFunctions.getHtmlColor("#1b324c", GlobalValues.SelectSWMenuFontColor); //一级顶部按钮悬浮色


            GlobalValues.MainIOCSelectForeColor = GlobalFunctions.getHtmlColor("#a5cfff", GlobalValues.MainIOCSelectForeColor);
            // PicGridColor gets its own hex value here, while the blue palette copies
            // DataGridGridColor.
            GlobalValues.PicGridColor = GlobalFunctions.getHtmlColor("#840000", GlobalValues.DataGridGridColor);


            // Replaces the filledForeColor that changeSkin set before the skin branch.
            GlobalValues.filledForeColor = GlobalFunctions.getHtmlColor("#dcdc0a", GlobalValues.filledForeColor);
            // TitlebarColor copies MainSelectForeColor instead of taking its own hex value.
            GlobalValues.TitlebarColor = GlobalValues.MainSelectForeColor;




            GlobalValues.DisableColor = GlobalFunctions.getHtmlColor("#E3E3E3", Color.Black);
            GlobalValues.BtnForeColor = GlobalFunctions.getHtmlColor("#a5cfff", (GlobalValues.BtnForeColor));
            // Alpha 10 out of 255 makes the button background about 4% opaque, so it is nearly
            // transparent over whatever lies beneath.
            GlobalValues.BtnBackColor = Color.FromArgb(10, 0, 120, 255);

            // The border copies the foreground, so both follow the hex value given for
            // BtnForeColor.
            GlobalValues.BtnBorderkColor = GlobalValues.BtnForeColor;
            GlobalValues.BtnDragColor = GlobalFunctions.getHtmlColor("#404346", GlobalValues.BtnDragColor);
            GlobalValues.BtnDragEnterColor = GlobalFunctions.getHtmlColor("#808a8e", GlobalValues.BtnDragEnterColor);
            GlobalValues.BtnMouseEnterForeColor = GlobalFunctions.GetHtmlColor("#030405");
            GlobalValues.BtnMouseEnterBackColor = GlobalFunctions.getHtmlColor("#a5cfff", GlobalValues.BtnMouseEnterBackColor);
            GlobalValues.TabMouseEnterForeColor = GlobalValues.MainFontColor;
            // TabMouseEnterBackColor has its own value here; the blue palette copies
            // MainMouseEnterBackColor instead.
            GlobalValues.TabMouseEnterBackColor = GlobalFunctions.GetHtmlColor("#134073");
            GlobalValues.ChkForeColor = GlobalValues.MainFontColor;
            GlobalValues.ChkBackColor = GlobalFunctions.GetHtmlColor("#030405");
            // Copies MainMouseEnterBackColor, which copied MainSelectBackColor, so all three end
            // equal in this skin.
            GlobalValues.DisabledBackColor = GlobalValues.MainMouseEnterBackColor;
            GlobalValues.DisabledSignBackColor = GlobalValues.DataGridGridColor;
            // Dark icon set. Most entries use black_ resources, but some, such as Update, MinLogin
            // and the login window buttons, reuse neutral or _gray images.
            GlobalValues.HistoryLeft_Select = global::BaseLib.Properties.GlobalResources.black_historyleft_select;
            GlobalValues.HistoryRight = global::BaseLib.Properties.GlobalResources.black_historyright;
            GlobalValues.HistoryRight_Select = global::BaseLib.Properties.GlobalResources.black_historyright_select;
            GlobalValues.Tool = global::BaseLib.Properties.GlobalResources.black_tool;
            GlobalValues.Tool_Select = global::BaseLib.Properties.GlobalResources.black_tool_select;
            GlobalValues.Trade = global::BaseLib.Properties.GlobalResources.black_trade;
            GlobalValues.Trade_Select = global::BaseLib.Properties.GlobalResources.black_trade_select;
            GlobalValues.Market = global::BaseLib.Properties.GlobalResources.black_market;
            GlobalValues.Market_Select = global::BaseLib.Properties.GlobalResources.black_market_select;
            GlobalValues.Information = global::BaseLib.Properties.GlobalResources.black_information;
            GlobalValues.Information_Select = global::BaseLib.Properties.GlobalResources.black_information_select;
            GlobalValues.News = global::BaseLib.Properties.GlobalResources.black_news;
            GlobalValues.News_Select = global::BaseLib.Properties.GlobalResources.black_news_select;
            GlobalValues.Menu = global::BaseLib.Properties.GlobalResources.black_menu;
            GlobalValues.Menu_Select = global::BaseLib.Properties.GlobalResources.black_menu_select;
            GlobalValues.ToolBox = global::BaseLib.Properties.GlobalResources.black_toolbox;
            GlobalValues.ToolBox_Select = global::BaseLib.Properties.GlobalResources.black_toolbox_select;
            GlobalValues.QuickOrder = global::BaseLib.Properties.GlobalResources.black_quickorder;
            GlobalValues.QuickOrder_Select = global::BaseLib.Properties.GlobalResources.black_quickorder_select;
            GlobalValues.Lock = global::BaseLib.Properties.GlobalResources.black_lock;
            GlobalValues.Lock_Select = global::BaseLib.Properties.GlobalResources.black_lock_select;
            GlobalValues.Help = global::BaseLib.Properties.GlobalResources.black_help;
            GlobalValues.Help_Select = global::BaseLib.Properties.GlobalResources.black_help_select;
            GlobalValues.ToolTrade = global::BaseLib.Properties.GlobalResources.black_tooltrade;
            GlobalValues.ToolTrade_Select = global::BaseLib.Properties.GlobalResources.black_tooltrade_select;
            GlobalValues.Account = global::BaseLib.Properties.GlobalResources.black_account;
            GlobalValues.Account_Select = global::BaseLib.Properties.GlobalResources.black_account_select;
            GlobalValues.MinLogin = global::BaseLib.Properties.GlobalResources.minLogin;
            GlobalValues.MinLogin_Select = global::BaseLib.Properties.GlobalResources.minLogin_gray;
            GlobalValues.CloseLogin = global::BaseLib.Properties.GlobalResources.closeLogin_gray;
            GlobalValues.CloseLogin_Select = global::BaseLib.Properties.GlobalResources.closeLogin_gray;
            // WinReturnStatus is not final here: changeSkin passes it to
            // SystemImageConfig.GetObject after this method returns. WinMaxStatus itself is not
            // assigned here, so it keeps the neutral image changeSkin set before the branch, which
            // also goes through GetObject.
            GlobalValues.WinReturnStatus = global::BaseLib.Properties.GlobalResources.rtnLogin_gray;
            GlobalValues.WinReturnStatus_Select = global::BaseLib.Properties.GlobalResources.rtnLogin_gray;
            GlobalValues.WinMaxStatus_Select = global::BaseLib.Properties.GlobalResources.maxLogin_gray;
            GlobalValues.Search = global::BaseLib.Properties.GlobalResources.search_gray;
            GlobalValues.Skin = global::BaseLib.Properties.GlobalResources.black_skin;
            GlobalValues.Skin_Select = global::BaseLib.Properties.GlobalResources.black_skin_select;
            GlobalValues.Set = global::BaseLib.Properties.GlobalResources.black_set;
            GlobalValues.Set_Select = global::BaseLib.Properties.GlobalResources.black_set_select;
            GlobalValues.Update = global::BaseLib.Properties.GlobalResources.update;
            GlobalValues.Update_Select = global::BaseLib.Properties.GlobalResources.black_update_select;
            GlobalValues.Net = global::BaseLib.Properties.GlobalResources.black_net;
            GlobalValues.Net_Select = global::BaseLib.Properties.GlobalResources.black_net_select;
            GlobalValues.SubMenuClose = global::BaseLib.Properties.GlobalResources.black_exit;
            GlobalValues.SubMenuClose_Select = global::BaseLib.Properties.GlobalResources.black_exit_select;
            GlobalValues.SubMenuRelogin = global::BaseLib.Properties.GlobalResources.black_relogin;
            GlobalValues.SubMenuRelogin_Select = global::BaseLib.Properties.GlobalResources.black_relogin_select;
            GlobalValues.Arrow = global::BaseLib.Properties.GlobalResources.black_arrow;
            GlobalValues.Arrow_Select = global::BaseLib.Properties.GlobalResources.black_arrow_select;
            GlobalValues.Time = global::BaseLib.Properties.GlobalResources.time_black;
            GlobalValues.Time_Select = global::BaseLib.Properties.GlobalResources.black_time_select;
            GlobalValues.Export = global::BaseLib.Properties.GlobalResources.export_white;
            GlobalValues.Export_Select = global::BaseLib.Properties.GlobalResources.black_export_select;
            GlobalValues.Import = global::BaseLib.Properties.GlobalResources.import_white;
            GlobalValues.Import_Select = global::BaseLib.Properties.GlobalResources.black_import_select;
            GlobalValues.Tip = global::BaseLib.Properties.GlobalResources.tip_white;
            GlobalValues.Tip_Select = global::BaseLib.Properties.GlobalResources.black_tip_select;
            GlobalValues.Fold_On = global::BaseLib.Properties.GlobalResources.black_foldon;
            GlobalValues.Fold_Off = global::BaseLib.Properties.GlobalResources.black_foldoff;
            // Replaces the null check images that changeSkin assigned before the branch.
            GlobalValues.Check_On = global::BaseLib.Properties.GlobalResources.checkon_blue;
            GlobalValues.Check_Off = global::BaseLib.Properties.GlobalResources.checkoff_gray;

            GlobalValues.Smart_Off = global::BaseLib.Properties.GlobalResources.SMART_OFF;
            // Smart_On, HoldInfoIco and Alarm are set only by the two skin methods, never by
            // changeSkin's defaults.
            GlobalValues.Smart_On = global::BaseLib.Properties.GlobalResources.SMART_ON_BLACK;
            GlobalValues.HoldInfoIco = global::BaseLib.Properties.GlobalResources.holdInfo_black;
            // Lock and News were assigned earlier in this method; these later values are the ones
            // that remain.
            GlobalValues.Lock = global::BaseLib.Properties.GlobalResources.menulock_dark;
            GlobalValues.Alarm = global::BaseLib.Properties.GlobalResources.menualarm_dark;
            GlobalValues.News = global::BaseLib.Properties.GlobalResources.menumews_dark;
            // HistoryLeft is assigned here near the end, while its _Select image was set at the
            // start of the icon block.
            GlobalValues.HistoryLeft = global::BaseLib.Properties.GlobalResources.black_historyleft;
            // Link colours for the normal, active and visited states. activeColor and visitedColor
            // use the same hex values in both palettes; only linkColor differs.
            GlobalValues.linkColor = GlobalFunctions.getHtmlColor("#468cdb", GlobalValues.linkColor);
            GlobalValues.activeColor = GlobalFunctions.getHtmlColor("#ff9600", GlobalValues.activeColor);
            GlobalValues.visitedColor = GlobalFunctions.getHtmlColor("#8e9fb5", GlobalValues.visitedColor);
            GlobalValues.DisabledTitleBackColor = GlobalFunctions.getHtmlColor("#333333", GlobalValues.DataGridGridColor);
            GlobalValues.ImageClose = global::BaseLib.Properties.GlobalResources.black_close;

            // Replaces the light hold-display colours changeSkin set before the branch; the blue
            // palette has no such block and keeps the light ones.
            GlobalValues.SystemColorConfig.HoldDisplayBackColor = Color.FromArgb(0xff, 55, 70, 85);
            GlobalValues.SystemColorConfig.HoldDisplayForeColor = Color.FromArgb(0xff,0xcd, 0xcd, 0xcd);
            GlobalValues.SystemColorConfig.HoldDisplayItemForeColor = Color.FromArgb(0xff, 70, 140, 219);
        }
        /// <summary>
        /// Built-in light palette for skin 3, and for 0, which changeSkin maps to 3. It sets
        /// colours and icons as ChangeSkinBlack does, but derives more values from a few base
        /// colours such as MainBackColor and MainSelectBackColor. It writes into the current
        /// GlobalValues.SystemColorConfig.
        /// </summary>
        private static void ChangeSkinBlue()
        {
            Skin = Skin.Blue;
            // Here the grid skin name and the application-wide DevExpress skin are the same,
            // unlike in the dark palette.
            GlobalValues.SystemColorConfig.TradeGridSkinName = "Office 2010 Blue";
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("Office 2010 Blue");

            // Some second arguments here read GlobalValues fields such as MainBackColor and
            // MainMouseEnterBackColor before this method assigns them, so they still hold their
            // values from before this call.
            GlobalValues.SystemColorConfig.TitleMenuBackColor = GlobalFunctions.getHtmlColor("#D9EAFC", GlobalValues.MainBackColor); //   顶部背景和顶部按钮容器背景
            GlobalValues.SystemColorConfig.MainMenuBackColor = GlobalFunctions.getHtmlColor("#ECF3FD", Color.Black); //  图标栏背景
            GlobalValues.SystemColorConfig.MainMenuSelectBackColor = GlobalFunctions.getHtmlColor("#7eaafc", GlobalValues.MainMouseEnterBackColor);  //     图标悬停栏背景
            // Icon-bar hover text is a fixed Color rather than a parsed hex string.
            GlobalValues.SystemColorConfig.MainMenuSelectForeColor =System.Drawing.Color.White; //   图标悬停栏文字

            GlobalValues.SystemColorConfig.MainTitleForeColor = GlobalFunctions.getHtmlColor("#034da1", Color.Black); //      顶部标题颜色    


            // The bottom container copies the title background, whereas the dark palette copies
            // the icon bar background.
            GlobalValues.SystemColorConfig.BottomMenuBackColor = GlobalValues.SystemColorConfig.TitleMenuBackColor; //   底部容器背景

            //行情表格样式
            GlobalValues.SystemColorConfig.TradeDefaultForeColor = GlobalFunctions.getHtmlColor("#292929", Color.Black);   //  行情表格默认字体色，，市场报价行情价差表格字体色，市场行情报表格列配置表格字体色
            GlobalValues.SystemColorConfig.TradeDefaultBackColor =GlobalFunctions.getHtmlColor("#D9EAFC", Color.Black);   //行情表格默认背景，，市场交易账户信息表格/市场行情成交记表格 背景，市场行情报表格/市场行情报表格 背景
            GlobalValues.SystemColorConfig.TradeTabBackColor = GlobalFunctions.getHtmlColor("#F7F9FD", Color.Black); //行情表格选项卡默认背景，市场交易账户信息，市场行情成交记录，市场行情报表格
            GlobalValues.SystemColorConfig.TradeTabPageSelectForeColor = System.Drawing.Color.White; //市场行情报表格 选项卡选中字体色
            GlobalValues.SystemColorConfig.TradeTabPageSelectBackColor = GlobalFunctions.getHtmlColor("#7eaBfD", Color.Black);//行情表格选项卡默认背景，行情表格选中项字体色
            GlobalValues.SystemColorConfig.TradeGridLineColor = GlobalFunctions.getHtmlColor("#c2d3e5", Color.Black);         //表格 单元格分割线色
            GlobalValues.SystemColorConfig.TradeGridBackColor =GlobalFunctions.getHtmlColor("#F0F4FC", Color.White);          //市场交易，未知背景色，市场行情全记录
            GlobalValues.SystemColorConfig.TradeGridSelectBackColor = GlobalFunctions.getHtmlColor("#D1E7FF", Color.White);//市场交易，行情表格选中项背景，市场报价行情/市场行情报表格/市场行情成交记录/市场行情全记录/市场行情报表列配置表格 选中行背景色
            GlobalValues.SystemColorConfig.TradeBorderkColor = GlobalFunctions.getHtmlColor("#A1A1A1", Color.Black);    //市场行情报表格  表格边框色
            GlobalValues.SystemColorConfig.ScrollBarBackColor = GlobalFunctions.GetHtmlColor("#BBD8F6"); //滚动条色块
            GlobalValues.SystemColorConfig.MarketScrollBarBackColor = GlobalFunctions.GetHtmlColor("#BBD8F6"); 
            GlobalValues.SystemColorConfig.ContextMenuStripBackColor = GlobalFunctions.GetHtmlColor("#ECF3FD");//菜单背景色
            GlobalValues.SystemColorConfig.ContextMenuStripMarginBackColor = GlobalFunctions.GetHtmlColor("#D9EAFC");//菜单背景左侧绘制的色块色
            GlobalValues.SystemColorConfig.InputControlForeColor = GlobalFunctions.getHtmlColor("#000000", Color.Black); //下单窗体输入控件字体
            GlobalValues.SystemColorConfig.InputControlBackColor = GlobalFunctions.getHtmlColor("#FFFFFF", Color.White); //下单窗体输入背景，，市场行情机隔数列配色天背景色 
            GlobalValues.SystemColorConfig.TabBackColor =GlobalFunctions.GetHtmlColor("#D9EAFC");
            GlobalValues.SystemColorConfig.CommondityItemBackColor = GlobalFunctions.GetHtmlColor("#ecf3fd"); //下单窗体悬停背景色
            GlobalValues.SystemColorConfig.DisabledBackColor = GlobalFunctions.getHtmlColor("#e5e5e5", GlobalValues.SystemColorConfig.DefaultBackColor); //不可编辑输入框背景，
            GlobalValues.SystemColorConfig.TradeTimeForeColor = GlobalFunctions.getHtmlColor("#cc00ff", GlobalValues.DataGridGridColor); //行情表格状态文字色
            GlobalValues.MainBorderColor = GlobalFunctions.getHtmlColor("#98b6b9", (GlobalValues.DataGridGridColor)); //市场行情文件表格列 分割线  下单表格文件表格相交边框色
            // MainFontColor and MainBackColor are set first because lines below copy them into the
            // menu, second background, tab, checkbox and button colours.
            GlobalValues.MainFontColor = GlobalFunctions.getHtmlColor("#292929", GlobalValues.MainFontColor); //主体文字色

            GlobalValues.MainMenuFontColor = GlobalValues.MainFontColor;
            GlobalValues.MainBackColor = GlobalFunctions.getHtmlColor("#e3ecfc", GlobalValues.MainBackColor); //用户未知背景色
             GlobalValues.MainMenuBackColor = GlobalValues.MainBackColor;//长主菜单背景  手拍主菜单背景色
            GlobalValues.MainBackColor2 = GlobalValues.MainBackColor;//用户未知背景色
            GlobalValues.MainBackColor3 = GlobalFunctions.getHtmlColor("#b1c7fc", GlobalValues.MainBackColor3); //用户设置窗体菜单背景色

            // MainSelectBackColor feeds BtnForeColor, which in turn feeds BtnBorderkColor and
            // BtnMouseEnterBackColor, so all four end with the same colour.
            GlobalValues.MainSelectBackColor = GlobalFunctions.getHtmlColor("#7eaafc", (GlobalValues.DataGridGridColor)); //顶部选项卡背景
            GlobalValues.MainSelectForeColor = System.Drawing.Color.White;
            // Reused below for BtnDragEnterColor, TabMouseEnterBackColor and DisabledBackColor, so
            // it must be set before them.
            GlobalValues.MainMouseEnterBackColor = GlobalFunctions.getHtmlColor("#bdd3fc", GlobalValues.MainMouseEnterBackColor); //行情文件行情表格 悬浮背景色   顶部选项卡悬浮色
            GlobalValues.SelectSWMenuFontColor = System.Drawing.Color.White; //一级顶部按钮悬浮色
            GlobalValues.SelectSWMenuBackColor = GlobalFunctions.getHtmlColor("#7eaafc", (GlobalValues.MainMouseEnterBackColor)); //一级顶部按钮悬浮色
            // Takes DataGridGridColor as it is, a value neither skin method assigns.
            GlobalValues.PicGridColor = (GlobalValues.DataGridGridColor);
            // Follows SelectSWMenuFontColor, so it ends as white.
            GlobalValues.MainIOCSelectForeColor = GlobalValues.SelectSWMenuFontColor;

            // Replaces the filledForeColor default set by changeSkin before the branch.
            GlobalValues.filledForeColor = GlobalFunctions.getHtmlColor("#F87C07", GlobalValues.filledForeColor);
            GlobalValues.TitlebarColor = GlobalFunctions.getHtmlColor("#292929", GlobalValues.MainFontColor);
            GlobalValues.DisableColor = GlobalFunctions.getHtmlColor("#C0C0C0", GlobalValues.DisableColor);
            GlobalValues.BtnForeColor = GlobalValues.MainSelectBackColor;
            GlobalValues.BtnBackColor = GlobalValues.MainBackColor;
            GlobalValues.BtnBorderkColor = GlobalValues.BtnForeColor;
            GlobalValues.BtnDragColor = GlobalFunctions.getHtmlColor("#BBD8F6", GlobalValues.BtnDragColor);
            GlobalValues.BtnDragEnterColor = GlobalValues.MainMouseEnterBackColor;
            GlobalValues.BtnMouseEnterForeColor = System.Drawing.Color.White;
            GlobalValues.BtnMouseEnterBackColor = GlobalValues.BtnForeColor;
            GlobalValues.TabMouseEnterForeColor = GlobalValues.MainFontColor;
            GlobalValues.TabMouseEnterBackColor = GlobalValues.MainMouseEnterBackColor;
            GlobalValues.ChkForeColor = GlobalValues.MainFontColor;
            GlobalValues.ChkBackColor = GlobalValues.MainBackColor;
            GlobalValues.DisabledBackColor = GlobalValues.MainMouseEnterBackColor;
            GlobalValues.DisabledSignBackColor = GlobalFunctions.getHtmlColor("#CCCCCC", GlobalValues.MainBackColor);
            // Light icon set: normal images are the _black resources and highlighted ones the
            // blue_ _select resources, while the login window buttons use _gray images for both
            // states.
            GlobalValues.Account = global::BaseLib.Properties.GlobalResources.account_black;
            GlobalValues.Account_Select = global::BaseLib.Properties.GlobalResources.blue_account_select;
            GlobalValues.SubMenuClose = global::BaseLib.Properties.GlobalResources.exit_black;
            GlobalValues.SubMenuClose_Select = global::BaseLib.Properties.GlobalResources.blue_exit_select;
            GlobalValues.Export = global::BaseLib.Properties.GlobalResources.export_black;
            GlobalValues.Export_Select = global::BaseLib.Properties.GlobalResources.blue_export_select;
            GlobalValues.Fold_Off = global::BaseLib.Properties.GlobalResources.blue_foldoff_select;
            GlobalValues.Fold_On = global::BaseLib.Properties.GlobalResources.blue_foldon_select;
            GlobalValues.Help = global::BaseLib.Properties.GlobalResources.help_black;
            GlobalValues.Help_Select = global::BaseLib.Properties.GlobalResources.blue_help_select;
            GlobalValues.HistoryLeft_Select = global::BaseLib.Properties.GlobalResources.blue_historyleft_select;
            GlobalValues.HistoryRight = global::BaseLib.Properties.GlobalResources.historyright_gray;
            GlobalValues.HistoryRight_Select = global::BaseLib.Properties.GlobalResources.blue_historyright_select;
            GlobalValues.Import = global::BaseLib.Properties.GlobalResources.import_black;
            GlobalValues.Import_Select = global::BaseLib.Properties.GlobalResources.blue_import_select;
            GlobalValues.Information = global::BaseLib.Properties.GlobalResources.information_black;
            GlobalValues.Information_Select = global::BaseLib.Properties.GlobalResources.blue_information_select;
            GlobalValues.Lock = global::BaseLib.Properties.GlobalResources.lock_black;
            GlobalValues.Lock_Select = global::BaseLib.Properties.GlobalResources.blue_lock_select;
            GlobalValues.Market = global::BaseLib.Properties.GlobalResources.market_black;
            GlobalValues.Market_Select = global::BaseLib.Properties.GlobalResources.blue_market_select;
            GlobalValues.Menu = global::BaseLib.Properties.GlobalResources.menu_black;
            GlobalValues.Menu_Select = global::BaseLib.Properties.GlobalResources.blue_menu_select;
            GlobalValues.Net = global::BaseLib.Properties.GlobalResources.net_black;
            GlobalValues.Net_Select = global::BaseLib.Properties.GlobalResources.blue_net_select;
            GlobalValues.News = global::BaseLib.Properties.GlobalResources.news_black;
            GlobalValues.News_Select = global::BaseLib.Properties.GlobalResources.blue_news_select;
            GlobalValues.QuickOrder = global::BaseLib.Properties.GlobalResources.quickorder_black;
            GlobalValues.QuickOrder_Select = global::BaseLib.Properties.GlobalResources.blue_quickorder_select;
            GlobalValues.SubMenuRelogin = global::BaseLib.Properties.GlobalResources.relogin_black;
            GlobalValues.SubMenuRelogin_Select = global::BaseLib.Properties.GlobalResources.blue_relogin_select;
            GlobalValues.Set = global::BaseLib.Properties.GlobalResources.set_black;
            GlobalValues.Set_Select = global::BaseLib.Properties.GlobalResources.blue_set_select;
            GlobalValues.Skin = global::BaseLib.Properties.GlobalResources.skin_black;
            GlobalValues.Skin_Select = global::BaseLib.Properties.GlobalResources.blue_skin_select;
            GlobalValues.Time = global::BaseLib.Properties.GlobalResources.time_black;
            GlobalValues.Time_Select = global::BaseLib.Properties.GlobalResources.blue_time_select;
            GlobalValues.Tip = global::BaseLib.Properties.GlobalResources.tip_black;
            GlobalValues.Tip_Select = global::BaseLib.Properties.GlobalResources.blue_tip_select;
            GlobalValues.Tool = global::BaseLib.Properties.GlobalResources.tool_black;
            GlobalValues.Tool_Select = global::BaseLib.Properties.GlobalResources.blue_tool_select;
            GlobalValues.ToolBox = global::BaseLib.Properties.GlobalResources.toolBox_black;
            GlobalValues.ToolBox_Select = global::BaseLib.Properties.GlobalResources.blue_toolbox_select;
            GlobalValues.ToolTrade = global::BaseLib.Properties.GlobalResources.tooltrade_black;
            GlobalValues.ToolTrade_Select = global::BaseLib.Properties.GlobalResources.blue_tooltrade_select;
            GlobalValues.Trade = global::BaseLib.Properties.GlobalResources.trade_black;
            GlobalValues.Trade_Select = global::BaseLib.Properties.GlobalResources.blue_trade_select;
            GlobalValues.Update = global::BaseLib.Properties.GlobalResources.update_black;
            GlobalValues.Update_Select = global::BaseLib.Properties.GlobalResources.blue_update_select;
            GlobalValues.MinLogin = global::BaseLib.Properties.GlobalResources.minLogin_gray;
            GlobalValues.MinLogin_Select = global::BaseLib.Properties.GlobalResources.minLogin_gray;
            GlobalValues.CloseLogin = global::BaseLib.Properties.GlobalResources.closeLogin_gray;
            GlobalValues.CloseLogin_Select = global::BaseLib.Properties.GlobalResources.closeLogin_gray;
            GlobalValues.WinReturnStatus = global::BaseLib.Properties.GlobalResources.rtnLogin_gray;
            GlobalValues.WinReturnStatus_Select = global::BaseLib.Properties.GlobalResources.rtnLogin_gray;
            GlobalValues.WinMaxStatus_Select = global::BaseLib.Properties.GlobalResources.maxLogin_gray;
            GlobalValues.Search = global::BaseLib.Properties.GlobalResources.search_gray;
            GlobalValues.Arrow = global::BaseLib.Properties.GlobalResources.arrow_black; ;
            GlobalValues.Arrow_Select = global::BaseLib.Properties.GlobalResources.blue_arrow_select;
            // Replaces the null check images that changeSkin assigned before the branch.
            GlobalValues.Check_On = global::BaseLib.Properties.GlobalResources.blue_checkon;
            GlobalValues.Check_Off = global::BaseLib.Properties.GlobalResources.blue_checkoff;

            GlobalValues.Smart_Off = global::BaseLib.Properties.GlobalResources.SMART_OFF;
            // Smart_On takes the blue variant; Smart_Off is the same resource here, in the dark
            // palette and in the defaults.
            GlobalValues.Smart_On = global::BaseLib.Properties.GlobalResources.SMART_ON_BLUE;
            GlobalValues.HoldInfoIco = global::BaseLib.Properties.GlobalResources.holdInfo_blue;
            // As in the dark palette, Lock and News were set earlier in this method and are
            // replaced here by the menu variants.
            GlobalValues.Lock = global::BaseLib.Properties.GlobalResources.menulock_blue;
            GlobalValues.Alarm = global::BaseLib.Properties.GlobalResources.menualarm_blue;
            GlobalValues.News = global::BaseLib.Properties.GlobalResources.menumews_blue;
            // HistoryLeft is set here at the end, after its _Select image.
            GlobalValues.HistoryLeft = global::BaseLib.Properties.GlobalResources.blue_historyleft;
            GlobalValues.linkColor = GlobalFunctions.getHtmlColor("#4980fd", GlobalValues.linkColor);
            GlobalValues.activeColor = GlobalFunctions.getHtmlColor("#ff9600", GlobalValues.activeColor);
            GlobalValues.visitedColor = GlobalFunctions.getHtmlColor("#8e9fb5", GlobalValues.visitedColor);
            GlobalValues.DisabledTitleBackColor = GlobalFunctions.getHtmlColor("#DDDDDD", GlobalValues.DataGridGridColor);
            // A fresh DefaultMenuRender on each switch, as in ChangeSkinBlack, where it is created
            // before the colours instead of after.
            GlobalValues.SystemColorConfig.DefaultMenuRender = new DefaultMenuRender();
        }
    }
}
