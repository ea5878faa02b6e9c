/*
 * Builds one right-click ContextMenuStrip and four groups of menu items, stores the groups in
 * itemDic under MenuOption keys, and on ShowMenu swaps the requested group into the strip and
 * opens it. Init has to run first, because it creates the strip and fills the dictionary that
 * ShowMenu and GetMenuList only read. Most click handlers report the clicked item's Name through
 * ZDBaseUserControl.TriggerEvent, with a message type chosen by group. Three handlers first act
 * locally: one toggles TopMost on open forms, one deletes cached files and restarts, and one
 * launches a log uploader. A separate renderer class paints a drop-down menu's image margin as
 * side-by-side slices.
 */
using TelnoRio.Common;
using StockCNLib;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows;

namespace BaseLib.Menu
{
    /// <summary>
    /// Holds a single ContextMenuStrip that is reused for every group. The item arrays are built
    /// once, and only which array sits in the strip changes between calls to ShowMenu. A
    /// ToolStripItem belongs to one owner at a time, and the arrays returned by GetMenuList hold
    /// the very instances that ShowMenu places in the strip.
    /// </summary>
    public class ZDCommonMenu
    {
        /// <summary>
        /// Keys of itemDic. None gets no entry during initialization, so ShowMenu with None returns
        /// without showing anything and GetMenuList returns null. A new value needs its own builder
        /// method that adds to itemDic and is called from InitContentMenuItem.
        /// </summary>
        public enum MenuOption
        {
            None = 0,
            MenuTool_SystemTool = 1,
            MenuTool_SystemHelp = 2,
            MenuTool_MenuTitle = 3,
            MenuTool_MenuButton = 4
        }

        /// <summary>
        /// Created by InitContentMenuItem and null until Init runs. It is protected, so derived
        /// classes can reach the strip.
        /// </summary>
        protected System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        /// <summary>
        /// Maps each group to its items in display order. The arrays are filled once at Init and
        /// reused on every show, so visibility set on an item at build time stays until someone
        /// changes that same instance.
        /// </summary>
        private Dictionary<ZDCommonMenu.MenuOption, System.Windows.Forms.ToolStripItem[]> itemDic = new Dictionary<ZDCommonMenu.MenuOption, System.Windows.Forms.ToolStripItem[]>();
        /// <summary>
        /// Call this once before ShowMenu, GetMenuList or RefreshStyle. A second call creates a
        /// fresh strip, but each Dictionary.Add then throws for the key already present. The group
        /// builder logs that, and the item arrays from the first call stay in use.
        /// </summary>
        public void Init()
        {
            try
            {
                this.InitContentMenuItem();
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Creates the strip first, then the four groups. An exception while setting up the strip
        /// skips all four builders. Each group builder has its own try/catch, so a failure in one
        /// group is logged and the later groups are still built. A group that failed before its Add
        /// has no key, and ShowMenu for it does nothing.
        /// </summary>
        private void InitContentMenuItem()
        {
            try
            {
                this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip();
                this.contextMenuStrip.Name = "contextMenuStrip";
                this.contextMenuStrip.Size = new System.Drawing.Size(181, 88);
                // The font comes from a global and is read here once, so assigning a different
                // font to that global later does not restyle this strip.
                this.contextMenuStrip.Font = GlobalValues.MainFontSongTi;
                this.InitContentMenuItem_SystemTool();
                this.InitContentMenuItem_SystemHelp();
                this.InitContentMenuItem_MenuTitle();
                this.InitContentMenuItem_MenuButton();
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Builds the system tool group. Every item is created first, then named, sized, given text
        /// through getTxtByKey and wired. The array at the end fixes the on-screen order, which
        /// differs from the creation order: the initial-data item comes after the second separator
        /// and the market-maker item.
        /// </summary>
        private void InitContentMenuItem_SystemTool()
        {
            try
            {
                System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_TopMost = new System.Windows.Forms.ToolStripMenuItem();
                // SetSkinMenu and LanguageSettings are ToolStripMenuItem subclasses built with
                // this menu as an argument. SetSkin gets no Click handler in this method, while
                // LanguageSettings is also wired to toolStripMenuItem_Click below.
                System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_SetSkin = new SetSkinMenu(null, this);
                System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ParamSet = new System.Windows.Forms.ToolStripMenuItem();
                System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_DefaultVolSet = new System.Windows.Forms.ToolStripMenuItem();
                System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_InitializeData = new System.Windows.Forms.ToolStripMenuItem();
                System.Windows.Forms.ToolStripSeparator toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
                System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_LocalParamImport = new System.Windows.Forms.ToolStripMenuItem();
                System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_LocalParamExport = new System.Windows.Forms.ToolStripMenuItem();
                System.Windows.Forms.ToolStripSeparator toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
                System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_UploadLog = new System.Windows.Forms.ToolStripMenuItem();
                System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Mak = new System.Windows.Forms.ToolStripMenuItem();
                System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_LanguageSettings = new LanguageSettings(null, this);
                System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ServerSelection = new System.Windows.Forms.ToolStripMenuItem();
                toolStripMenuItem_TopMost.Name = "toolStripMenuItem_TopMost";
                toolStripMenuItem_TopMost.Size = new System.Drawing.Size(120, 22);
                toolStripMenuItem_TopMost.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_TopMost");
                // Top-most, initial-data and upload-log have handlers of their own. Most other
                // items here go to toolStripMenuItem_Click, which sends the item Name. The Name
                // strings set in this method are therefore the values the event carries, and
                // renaming one changes the message.
                toolStripMenuItem_TopMost.Click += new System.EventHandler(this.toolStripMenuItemTopMost_Click);
                toolStripMenuItem_SetSkin.Name = "toolStripMenuItem_SetSkin";
                toolStripMenuItem_SetSkin.Size = new System.Drawing.Size(120, 22);
                toolStripMenuItem_SetSkin.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_SetSkin_1");
                toolStripMenuItem_ParamSet.Name = "toolStripMenuItem_paramset";
                toolStripMenuItem_ParamSet.Size = new System.Drawing.Size(120, 22);
                toolStripMenuItem_ParamSet.Text = GlobalFunctions.getTxtByKey("panel_paramset_text_label_paramset");
                toolStripMenuItem_ParamSet.Click += new System.EventHandler(this.toolStripMenuItem_Click);
                toolStripMenuItem_DefaultVolSet.Name = "toolStripMenuItem_defaultvolset";
                toolStripMenuItem_DefaultVolSet.Size = new System.Drawing.Size(120, 22);
                toolStripMenuItem_DefaultVolSet.Text = GlobalFunctions.getTxtByKey("panel_defaultvolset_text_label_defaultvolset");
                toolStripMenuItem_DefaultVolSet.Click += new System.EventHandler(this.toolStripMenuItem_Click);
                toolStripMenuItem_InitializeData.Name = "toolStripMenuItem_InitialData";
                toolStripMenuItem_InitializeData.Size = new System.Drawing.Size(120, 22);
                toolStripMenuItem_InitializeData.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_InitialData");
                toolStripMenuItem_InitializeData.Click += new System.EventHandler(this.toolStripMenuItemInitialData_Click);
                toolStripSeparator1.Name = "toolStripSeparator1";
                toolStripSeparator1.Size = new System.Drawing.Size(189, 6);
                toolStripMenuItem_LocalParamImport.Name = "toolStripMenuItem_selfconfigimport";
                toolStripMenuItem_LocalParamImport.Size = new System.Drawing.Size(120, 22);
                toolStripMenuItem_LocalParamImport.Text = GlobalFunctions.getTxtByKey("panel_selfconfigimport_text_label_selfconfigimport");
                toolStripMenuItem_LocalParamImport.Click += new System.EventHandler(this.toolStripMenuItem_Click);
                toolStripMenuItem_LocalParamExport.Name = "toolStripMenuItem_selfconfigexport";
                toolStripMenuItem_LocalParamExport.Size = new System.Drawing.Size(120, 22);
                toolStripMenuItem_LocalParamExport.Text = GlobalFunctions.getTxtByKey("panel_selfconfigexport_text_label_selfconfigexport");
                toolStripMenuItem_LocalParamExport.Click += new System.EventHandler(this.toolStripMenuItem_Click);
                toolStripSeparator2.Name = "toolStripSeparator2";
                toolStripSeparator2.Size = new System.Drawing.Size(189, 6);
                toolStripMenuItem_UploadLog.Name = "toolStripMenuItem_UploadLog";
                toolStripMenuItem_UploadLog.Size = new System.Drawing.Size(120, 22);
                toolStripMenuItem_UploadLog.Text = GlobalFunctions.getTxtByKey("Common_MenuItem_UploadLog");
                toolStripMenuItem_UploadLog.Click += new System.EventHandler(this.toolStripMenuItemUploadLog_Click);
                toolStripMenuItem_Mak.Name = "toolStripMenuItem_maker";
                toolStripMenuItem_Mak.Size = new System.Drawing.Size(120, 22);
                toolStripMenuItem_Mak.Text = GlobalFunctions.getTxtByKey("MenuButtonOption_MenuButton_Maker");
                toolStripMenuItem_Mak.Click += new System.EventHandler(this.toolStripMenuItem_Click);
                // The flag is read once at build time and copied into Visible, so a later change
                // to CanUseMarketMakerFlag does not affect this item.
                toolStripMenuItem_Mak.Visible = GlobalValues.CanUseMarketMakerFlag;
                toolStripMenuItem_LanguageSettings.Name = "toolStripMenuItem_LanguageSettings";
                toolStripMenuItem_LanguageSettings.Size = new System.Drawing.Size(120, 22);
                toolStripMenuItem_LanguageSettings.Text = GlobalFunctions.getTxtByKey("MenuButtonOption_MenuButton_LanguageSettings");
                toolStripMenuItem_LanguageSettings.Click += new System.EventHandler(this.toolStripMenuItem_Click);
                toolStripMenuItem_ServerSelection.Name = "toolStripMenuItem_ServerSelection";
                toolStripMenuItem_ServerSelection.Size = new System.Drawing.Size(120, 22);
                toolStripMenuItem_ServerSelection.Text = GlobalFunctions.getTxtByKey("MenuButtonOption_MenuButton_ServerSelection");
                toolStripMenuItem_ServerSelection.Click += new System.EventHandler(this.toolStripMenuItem_Click);
                // Display order of the group. The two separators split the items into three bands,
                // and the second band holds the two local parameter items.
                System.Windows.Forms.ToolStripItem[] ary = new System.Windows.Forms.ToolStripItem[] {
					toolStripMenuItem_TopMost,
					toolStripMenuItem_SetSkin,
					toolStripMenuItem_ParamSet,
					toolStripMenuItem_DefaultVolSet,
					toolStripSeparator1,
					toolStripMenuItem_LocalParamImport,
					toolStripMenuItem_LocalParamExport,
					toolStripSeparator2,
					toolStripMenuItem_Mak,
					toolStripMenuItem_InitializeData,
					toolStripMenuItem_UploadLog,
					toolStripMenuItem_LanguageSettings,
					toolStripMenuItem_ServerSelection
				};
                // Keyed add. If the key already exists this throws, the catch below logs it, and
                // the earlier array stays in place.
                this.itemDic.Add(ZDCommonMenu.MenuOption.MenuTool_SystemTool, ary);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Builds the help group. Visibility of the Hong Kong stock and futures items depends on
        /// two GlobalValues flags and the current language. It is set after the array is stored,
        /// which works because the dictionary holds the same item instances.
        /// </summary>
        private void InitContentMenuItem_SystemHelp()
        {
            try
            {
                System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_stockHK = new System.Windows.Forms.ToolStripMenuItem();
                System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_futures = new System.Windows.Forms.ToolStripMenuItem();

                System.Windows.Forms.ToolStripSeparator toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();

                System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Net = new System.Windows.Forms.ToolStripMenuItem();
                System.Windows.Forms.ToolStripSeparator toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
                System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Update = new System.Windows.Forms.ToolStripMenuItem();
                toolStripMenuItem_stockHK.Name = "toolStripMenuItem_stockHK";
                toolStripMenuItem_stockHK.Size = new System.Drawing.Size(120, 22);
                toolStripMenuItem_stockHK.Text = GlobalFunctions.getTxtByKey("panel_software_stockHK_label_software_stockHK");
                toolStripMenuItem_stockHK.Click += new System.EventHandler(this.toolStripMenuItem_Click);
                toolStripMenuItem_futures.Name = "toolStripMenuItem_futures";
                toolStripMenuItem_futures.Size = new System.Drawing.Size(120, 22);
                toolStripMenuItem_futures.Text = GlobalFunctions.getTxtByKey("panel_software_futures_label_software_futures");
                toolStripMenuItem_futures.Click += new System.EventHandler(this.toolStripMenuItem_Click);
                toolStripSeparator1.Name = "toolStripSeparator1";
                toolStripSeparator1.Size = new System.Drawing.Size(189, 6);
                toolStripMenuItem_Net.Name = "toolStripMenuItem_Net";
                toolStripMenuItem_Net.Size = new System.Drawing.Size(120, 22);
                toolStripMenuItem_Net.Text = GlobalFunctions.getTxtByKey("panel_net_text_label_net");
                toolStripMenuItem_Net.Click += new System.EventHandler(this.toolStripMenuItem_Click);
                toolStripSeparator2.Name = "toolStripSeparator2";
                toolStripSeparator2.Size = new System.Drawing.Size(189, 6);
                // The second separator and the update item share IsNeedUpdateCheckFlag. When that
                // flag is false, the separator before the update item is hidden along with it, and
                // the group does not end with a separator.
                toolStripSeparator2.Visible = GlobalValues.IsNeedUpdateCheckFlag;
                toolStripMenuItem_Update.Name = "toolStripMenuItem_Update";
                toolStripMenuItem_Update.Size = new System.Drawing.Size(120, 22);
                toolStripMenuItem_Update.Text = GlobalFunctions.getTxtByKey("panel_update_text_label_update");
                toolStripMenuItem_Update.Click += new System.EventHandler(this.toolStripMenuItem_Click);
                toolStripMenuItem_Update.Visible = GlobalValues.IsNeedUpdateCheckFlag;
                System.Windows.Forms.ToolStripItem[] ary = new System.Windows.Forms.ToolStripItem[] {
					toolStripMenuItem_stockHK,
					toolStripMenuItem_futures,
					toolStripSeparator1,
					toolStripMenuItem_Net,
					toolStripSeparator2,
					toolStripMenuItem_Update
				};
                this.itemDic.Add(ZDCommonMenu.MenuOption.MenuTool_SystemHelp, ary);
                // Each item is shown only when its matching GlobalValues flag is true and the
                // language is not CultureLanguage.TW. For example, with CanUseStockHKAMFlag true
                // and Language TW, the Hong Kong stock item is hidden.
                toolStripMenuItem_stockHK.Visible = (GlobalValues.CanUseStockHKAMFlag && GlobalValues.Language != CultureLanguage.TW);
                toolStripMenuItem_futures.Visible = (GlobalValues.CanUseFuturesOutFlag && GlobalValues.Language != CultureLanguage.TW);
                toolStripSeparator1.Visible = (toolStripMenuItem_stockHK.Visible || toolStripMenuItem_futures.Visible);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Builds the title group of chart views. The view items go to
        /// toolStripMenuTitleItem_Click, which raises OpMenuClickAction instead of the
        /// right-hand-menu action. Clicks in this group therefore carry a different message type
        /// from the tool and help groups.
        /// </summary>
        private void InitContentMenuItem_MenuTitle()
        {
            try
            {
                System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ShowModel = new System.Windows.Forms.ToolStripMenuItem();
                System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_PicMinute = new System.Windows.Forms.ToolStripMenuItem();
                System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_PicTicks = new System.Windows.Forms.ToolStripMenuItem();
                System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_PicKLineday = new System.Windows.Forms.ToolStripMenuItem();
                System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_PicKLineOneMinute = new System.Windows.Forms.ToolStripMenuItem();
                System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_PicKLineThreeMinute = new System.Windows.Forms.ToolStripMenuItem();
                System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_PicKLineFiveMinute = new System.Windows.Forms.ToolStripMenuItem();
                System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_PicKLineFifteenMinute = new System.Windows.Forms.ToolStripMenuItem();
                System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_PicKLineThirtyMinute = new System.Windows.Forms.ToolStripMenuItem();
                System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_PicKLineSixtyMinute = new System.Windows.Forms.ToolStripMenuItem();
                System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_PicKLineAnyMinute = new System.Windows.Forms.ToolStripMenuItem();
                System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_PicKLineAnyday = new System.Windows.Forms.ToolStripMenuItem();
                System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_PicKLineweek = new System.Windows.Forms.ToolStripMenuItem();
                System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_PicKLinemonth = new System.Windows.Forms.ToolStripMenuItem();
                System.Windows.Forms.ToolStripSeparator toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
                System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_PaintTools = new System.Windows.Forms.ToolStripMenuItem();


                toolStripMenuItem_ShowModel.Name = "toolStripMenuItem_Market";
                toolStripMenuItem_ShowModel.Size = new System.Drawing.Size(120, 22);
                toolStripMenuItem_ShowModel.Text = GlobalFunctions.getTxtByKey("MenuTitleOption_Menu_Market");
                toolStripMenuItem_ShowModel.Click += new System.EventHandler(this.toolStripMenuTitleItem_Click);
                toolStripMenuItem_PicMinute.Name = "toolStripMenuItem_PicMinute";
                toolStripMenuItem_PicMinute.Size = new System.Drawing.Size(120, 22);
                toolStripMenuItem_PicMinute.Text = GlobalFunctions.getTxtByKey("MenuTitleOption_Menu_PicMinute");
                toolStripMenuItem_PicMinute.Click += new System.EventHandler(this.toolStripMenuTitleItem_Click);
                toolStripMenuItem_PicTicks.Name = "toolStripMenuItem_PicTicks";
                toolStripMenuItem_PicTicks.Size = new System.Drawing.Size(120, 22);
                toolStripMenuItem_PicTicks.Text = GlobalFunctions.getTxtByKey("MenuTitleOption_Menu_PicTicks");
                toolStripMenuItem_PicTicks.Click += new System.EventHandler(this.toolStripMenuTitleItem_Click);
                toolStripMenuItem_PicKLineday.Name = "toolStripMenuItem_PicKLineday";
                toolStripMenuItem_PicKLineday.Size = new System.Drawing.Size(120, 22);
                toolStripMenuItem_PicKLineday.Text = GlobalFunctions.getTxtByKey("MenuTitleOption_Menu_PicKLineday");
                toolStripMenuItem_PicKLineday.Click += new System.EventHandler(this.toolStripMenuTitleItem_Click);
                toolStripMenuItem_PicKLineOneMinute.Name = "toolStripMenuItem_PicKLineOneMinute";
                toolStripMenuItem_PicKLineOneMinute.Size = new System.Drawing.Size(120, 22);
                toolStripMenuItem_PicKLineOneMinute.Text = GlobalFunctions.getTxtByKey("MenuTitleOption_Menu_PicKLineOneMinute");
                toolStripMenuItem_PicKLineOneMinute.Click += new System.EventHandler(this.toolStripMenuTitleItem_Click);
                toolStripMenuItem_PicKLineThreeMinute.Name = "toolStripMenuItem_PicKLineThreeMinute";
                toolStripMenuItem_PicKLineThreeMinute.Size = new System.Drawing.Size(120, 22);
                toolStripMenuItem_PicKLineThreeMinute.Text = GlobalFunctions.getTxtByKey("MenuTitleOption_Menu_PicKLineThreeMinute");
                toolStripMenuItem_PicKLineThreeMinute.Click += new System.EventHandler(this.toolStripMenuTitleItem_Click);
                toolStripMenuItem_PicKLineFiveMinute.Name = "toolStripMenuItem_PicKLineFiveMinute";
                toolStripMenuItem_PicKLineFiveMinute.Size = new System.Drawing.Size(120, 22);
                toolStripMenuItem_PicKLineFiveMinute.Text = GlobalFunctions.getTxtByKey("MenuTitleOption_Menu_PicKLineFiveMinute");
                toolStripMenuItem_PicKLineFiveMinute.Click += new System.EventHandler(this.toolStripMenuTitleItem_Click);
                toolStripMenuItem_PicKLineFifteenMinute.Name = "toolStripMenuItem_PicKLineFifteenMinute";
                toolStripMenuItem_PicKLineFifteenMinute.Size = new System.Drawing.Size(120, 22);
                toolStripMenuItem_PicKLineFifteenMinute.Text = GlobalFunctions.getTxtByKey("MenuTitleOption_Menu_PicKLineFifteenMinute");
                toolStripMenuItem_PicKLineFifteenMinute.Click += new System.EventHandler(this.toolStripMenuTitleItem_Click);
                toolStripMenuItem_PicKLineThirtyMinute.Name = "toolStripMenuItem_PicKLineThirtyMinute";
                toolStripMenuItem_PicKLineThirtyMinute.Size = new System.Drawing.Size(120, 22);
                toolStripMenuItem_PicKLineThirtyMinute.Text = GlobalFunctions.getTxtByKey("MenuTitleOption_Menu_PicKLineThirtyMinute");
                toolStripMenuItem_PicKLineThirtyMinute.Click += new System.EventHandler(this.toolStripMenuTitleItem_Click);
                toolStripMenuItem_PicKLineSixtyMinute.Name = "toolStripMenuItem_PicKLineSixtyMinute";
                toolStripMenuItem_PicKLineSixtyMinute.Size = new System.Drawing.Size(120, 22);
                toolStripMenuItem_PicKLineSixtyMinute.Text = GlobalFunctions.getTxtByKey("MenuTitleOption_Menu_PicKLineSixtyMinute");
                toolStripMenuItem_PicKLineSixtyMinute.Click += new System.EventHandler(this.toolStripMenuTitleItem_Click);
                toolStripMenuItem_PicKLineAnyMinute.Name = "toolStripMenuItem_PicKLineAnyMinute";
                toolStripMenuItem_PicKLineAnyMinute.Size = new System.Drawing.Size(120, 22);
                toolStripMenuItem_PicKLineAnyMinute.Text = GlobalFunctions.getTxtByKey("MenuTitleOption_Menu_PicKLineAnyMinute");
                toolStripMenuItem_PicKLineAnyMinute.Click += new System.EventHandler(this.toolStripMenuTitleItem_Click);
                toolStripMenuItem_PicKLineAnyday.Name = "toolStripMenuItem_PicKLineAnyday";
                toolStripMenuItem_PicKLineAnyday.Size = new System.Drawing.Size(120, 22);
                toolStripMenuItem_PicKLineAnyday.Text = GlobalFunctions.getTxtByKey("MenuTitleOption_Menu_PicKLineAnyday");
                toolStripMenuItem_PicKLineAnyday.Click += new System.EventHandler(this.toolStripMenuTitleItem_Click);
                toolStripMenuItem_PicKLineweek.Name = "toolStripMenuItem_PicKLineweek";
                toolStripMenuItem_PicKLineweek.Size = new System.Drawing.Size(120, 22);
                toolStripMenuItem_PicKLineweek.Text = GlobalFunctions.getTxtByKey("MenuTitleOption_Menu_PicKLineweek");
                toolStripMenuItem_PicKLineweek.Click += new System.EventHandler(this.toolStripMenuTitleItem_Click);
                toolStripMenuItem_PicKLinemonth.Name = "toolStripMenuItem_PicKLinemonth";
                toolStripMenuItem_PicKLinemonth.Size = new System.Drawing.Size(120, 22);
                toolStripMenuItem_PicKLinemonth.Text = GlobalFunctions.getTxtByKey("MenuTitleOption_Menu_PicKLinemonth");
                toolStripMenuItem_PicKLinemonth.Click += new System.EventHandler(this.toolStripMenuTitleItem_Click);
                toolStripSeparator16.Name = "toolStripSeparator16";
                toolStripSeparator16.Size = new System.Drawing.Size(121, 6);
                toolStripSeparator16.Visible = true;
                // Name and Text here are a fixed literal, not a getTxtByKey lookup, so this
                // caption is not chosen by language in this method. Its click goes to
                // toolStripMenuItem_PaintTools_Click rather than the shared title handler.
                toolStripMenuItem_PaintTools.Name = "画线工具";
                toolStripMenuItem_PaintTools.Size = new System.Drawing.Size(120, 22);
                toolStripMenuItem_PaintTools.Text = "画线工具";
                toolStripMenuItem_PaintTools.Click += new System.EventHandler(this.toolStripMenuItem_PaintTools_Click);
                // Display order: the day K-line item comes before the ticks item even though it
                // was created after it. The separator sets the paint tools item apart from the
                // chart views.
                System.Windows.Forms.ToolStripItem[] ary = new System.Windows.Forms.ToolStripItem[] {
				    toolStripMenuItem_ShowModel,
				    toolStripMenuItem_PicMinute,
				    toolStripMenuItem_PicKLineday,
				    toolStripMenuItem_PicTicks,
				    toolStripMenuItem_PicKLineOneMinute,
				    toolStripMenuItem_PicKLineThreeMinute,
				    toolStripMenuItem_PicKLineFiveMinute,
				    toolStripMenuItem_PicKLineFifteenMinute,
				    toolStripMenuItem_PicKLineThirtyMinute,
				    toolStripMenuItem_PicKLineSixtyMinute,
				    toolStripMenuItem_PicKLineAnyMinute,
				    toolStripMenuItem_PicKLineAnyday,
				    toolStripMenuItem_PicKLineweek,
				    toolStripMenuItem_PicKLinemonth,
				    toolStripSeparator16,
				    toolStripMenuItem_PaintTools
			    };
                this.itemDic.Add(ZDCommonMenu.MenuOption.MenuTool_MenuTitle, ary);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Builds the button group. Its items are wired to toolStripMenuButtonItem_Click and so
        /// raise OpToolbarClickAction, the same type used by the top-most, initial-data and
        /// upload-log handlers.
        /// </summary>
        private void InitContentMenuItem_MenuButton()
        {
            try
            {
                System.Windows.Forms.ToolStripMenuItem toolStripMenuButton_Market = new System.Windows.Forms.ToolStripMenuItem();
                System.Windows.Forms.ToolStripMenuItem toolStripMenuButton_Trademodelclassics = new System.Windows.Forms.ToolStripMenuItem();
                System.Windows.Forms.ToolStripMenuItem toolStripMenuButton_Clickorder = new System.Windows.Forms.ToolStripMenuItem();
                System.Windows.Forms.ToolStripMenuItem toolStripMenuButton_DrawLines = new System.Windows.Forms.ToolStripMenuItem();
                System.Windows.Forms.ToolStripMenuItem toolStripMenuButton_Trademodelmodern = new System.Windows.Forms.ToolStripMenuItem();
                System.Windows.Forms.ToolStripMenuItem toolStripMenuButton_Tractor = new System.Windows.Forms.ToolStripMenuItem();
                System.Windows.Forms.ToolStripMenuItem toolStripMenuButton_Strategy = new System.Windows.Forms.ToolStripMenuItem();
                System.Windows.Forms.ToolStripMenuItem toolStripMenuButton_Easyorder = new System.Windows.Forms.ToolStripMenuItem();
                System.Windows.Forms.ToolStripMenuItem toolStripMenuButton_Condition = new System.Windows.Forms.ToolStripMenuItem();
                System.Windows.Forms.ToolStripMenuItem toolStripMenuButton_StopProfit = new System.Windows.Forms.ToolStripMenuItem();
                toolStripMenuButton_Market.Name = "toolStripMenuButton_Market";
                toolStripMenuButton_Market.Size = new System.Drawing.Size(120, 22);
                toolStripMenuButton_Market.Text = GlobalFunctions.getTxtByKey("MenuButtonOption_MenuButton_Market");
                toolStripMenuButton_Market.Click += new System.EventHandler(this.toolStripMenuButtonItem_Click);
                toolStripMenuButton_Trademodelclassics.Name = "toolStripMenuButton_Trademodelclassics";
                toolStripMenuButton_Trademodelclassics.Size = new System.Drawing.Size(120, 22);
                toolStripMenuButton_Trademodelclassics.Text = GlobalFunctions.getTxtByKey("MenuButtonOption_MenuButton_Trademodelclassics");
                toolStripMenuButton_Trademodelclassics.Click += new System.EventHandler(this.toolStripMenuButtonItem_Click);
                toolStripMenuButton_Clickorder.Name = "toolStripMenuButton_Clickorder";
                toolStripMenuButton_Clickorder.Size = new System.Drawing.Size(120, 22);
                toolStripMenuButton_Clickorder.Text = GlobalFunctions.getTxtByKey("MenuButtonOption_MenuButton_Clickorder");
                toolStripMenuButton_Clickorder.Click += new System.EventHandler(this.toolStripMenuButtonItem_Click);
                toolStripMenuButton_DrawLines.Name = "toolStripMenuButton_DrawLines";
                toolStripMenuButton_DrawLines.Size = new System.Drawing.Size(120, 22);
                toolStripMenuButton_DrawLines.Text = GlobalFunctions.getTxtByKey("MenuButtonOption_MenuButton_DrawLines");
                toolStripMenuButton_DrawLines.Click += new System.EventHandler(this.toolStripMenuButtonItem_Click);
                toolStripMenuButton_Trademodelmodern.Name = "toolStripMenuButton_Trademodelmodern";
                toolStripMenuButton_Trademodelmodern.Size = new System.Drawing.Size(120, 22);
                toolStripMenuButton_Trademodelmodern.Text = GlobalFunctions.getTxtByKey("MenuButtonOption_MenuButton_Trademodelmodern");
                toolStripMenuButton_Trademodelmodern.Click += new System.EventHandler(this.toolStripMenuButtonItem_Click);
                toolStripMenuButton_Tractor.Name = "toolStripMenuButton_Tractor";
                toolStripMenuButton_Tractor.Size = new System.Drawing.Size(120, 22);
                toolStripMenuButton_Tractor.Text = GlobalFunctions.getTxtByKey("MenuButtonOption_MenuButton_Tractor");
                toolStripMenuButton_Tractor.Click += new System.EventHandler(this.toolStripMenuButtonItem_Click);
                toolStripMenuButton_Strategy.Name = "toolStripMenuButton_Strategy";
                toolStripMenuButton_Strategy.Size = new System.Drawing.Size(120, 22);
                toolStripMenuButton_Strategy.Text = GlobalFunctions.getTxtByKey("MenuButtonOption_MenuButton_Strategy");
                toolStripMenuButton_Strategy.Click += new System.EventHandler(this.toolStripMenuButtonItem_Click);
                toolStripMenuButton_Easyorder.Name = "toolStripMenuButton_Easyorder";
                toolStripMenuButton_Easyorder.Size = new System.Drawing.Size(120, 22);
                toolStripMenuButton_Easyorder.Text = GlobalFunctions.getTxtByKey("MenuButtonOption_MenuButton_Easyorder");
                toolStripMenuButton_Easyorder.Click += new System.EventHandler(this.toolStripMenuButtonItem_Click);
                toolStripMenuButton_Condition.Name = "toolStripMenuButton_Condition";
                toolStripMenuButton_Condition.Size = new System.Drawing.Size(120, 22);
                toolStripMenuButton_Condition.Text = GlobalFunctions.getTxtByKey("MenuButtonOption_MenuButton_Condition");
                toolStripMenuButton_Condition.Click += new System.EventHandler(this.toolStripMenuButtonItem_Click);
                toolStripMenuButton_StopProfit.Name = "toolStripMenuButton_StopProfit";
                toolStripMenuButton_StopProfit.Size = new System.Drawing.Size(120, 22);
                toolStripMenuButton_StopProfit.Text = GlobalFunctions.getTxtByKey("MenuButtonOption_MenuButton_StopProfit");
                toolStripMenuButton_StopProfit.Click += new System.EventHandler(this.toolStripMenuButtonItem_Click);
                // The array order is the order the buttons appear in the menu when this group is
                // shown.
                System.Windows.Forms.ToolStripItem[] ary = new System.Windows.Forms.ToolStripItem[] {
					toolStripMenuButton_Market,
					toolStripMenuButton_Trademodelclassics,
					toolStripMenuButton_Clickorder,
					toolStripMenuButton_DrawLines,
					toolStripMenuButton_Trademodelmodern,
					toolStripMenuButton_Strategy,
					toolStripMenuButton_Easyorder,
					toolStripMenuButton_Condition,
					toolStripMenuButton_StopProfit
				};
                this.itemDic.Add(ZDCommonMenu.MenuOption.MenuTool_MenuButton, ary);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Public handler with the same body as toolStripMenuItem_Click. A sender that is not a
        /// ToolStripMenuItem is ignored; otherwise the item Name is sent as
        /// OpRightHandMenuClickAction. Because it is public, it can be attached to items built
        /// outside this class.
        /// </summary>
        public void toolStripMenuItem_RegisterLink_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.Windows.Forms.ToolStripMenuItem todo = sender as System.Windows.Forms.ToolStripMenuItem;
                if (todo == null)
                {
                    return;
                }
                ZDBaseUserControl.TriggerEvent(this, InfoTypeConst.OpRightHandMenuClickAction, todo.Name);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Shared handler for the tool and help groups. The as-cast gives null for any sender that
        /// is not a ToolStripMenuItem, and the handler then returns without raising anything.
        /// Otherwise the payload is the Name set at build time, such as toolStripMenuItem_paramset.
        /// </summary>
        private void toolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.Windows.Forms.ToolStripMenuItem todo = sender as System.Windows.Forms.ToolStripMenuItem;
                if (todo == null)
                {
                    return;
                }
                ZDBaseUserControl.TriggerEvent(this, InfoTypeConst.OpRightHandMenuClickAction, todo.Name);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same pattern for title items, but with OpMenuClickAction. A click on the day K-line
        /// item, for instance, sends toolStripMenuItem_PicKLineday.
        /// </summary>
        private void toolStripMenuTitleItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.Windows.Forms.ToolStripMenuItem todo = sender as System.Windows.Forms.ToolStripMenuItem;
                if (todo == null)
                {
                    return;
                }
                ZDBaseUserControl.TriggerEvent(this, InfoTypeConst.OpMenuClickAction, todo.Name);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        private void toolStripMenuItem_PaintTools_Click(object sender, System.EventArgs e)
        {
            try
            {
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Handler for the button group. It ignores senders that are not menu items and sends the
        /// item Name as OpToolbarClickAction, for example toolStripMenuButton_StopProfit.
        /// </summary>
        private void toolStripMenuButtonItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.Windows.Forms.ToolStripMenuItem todo = sender as System.Windows.Forms.ToolStripMenuItem;
                if (todo == null)
                {
                    return;
                }
                ZDBaseUserControl.TriggerEvent(this, InfoTypeConst.OpToolbarClickAction, todo.Name);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Flips the item's check mark in code, stores the new state in GlobalValues.isTopMost,
        /// applies it to the open forms and then reports the click. The check mark is toggled here
        /// because the item is not set up to check itself on click.
        /// </summary>
        private void toolStripMenuItemTopMost_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.Windows.Forms.ToolStripMenuItem todo = sender as System.Windows.Forms.ToolStripMenuItem;
                // The new Checked value drives every step after it. If Checked was false it
                // becomes true, and true is then written to isTopMost and to each form's TopMost.
                todo.Checked = !todo.Checked;
                GlobalValues.isTopMost = todo.Checked;
                System.Windows.Forms.Form formControl = null;
                // Forms are matched by Name, not by type. The form named FormMain is remembered
                // and skipped inside the loop, and every other open form gets the new TopMost
                // value first. With two dialogs and the main form open, the dialogs change inside
                // the loop and the main form changes after it.
                foreach (System.Windows.Forms.Form item in System.Windows.Forms.Application.OpenForms)
                {
                    if (item.Name.Equals("FormMain"))
                    {
                        formControl = item;
                        continue;
                    }
                    else
                    {
                        item.TopMost = todo.Checked;
                        continue;
                    }
                }
                formControl.TopMost = todo.Checked;

                ZDBaseUserControl.TriggerEvent(this, InfoTypeConst.OpToolbarClickAction, todo.Name);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Resets locally cached data. After the user confirms, it deletes the contract list and
        /// local data files, then every columns_ file under SelfConfigPath, clears
        /// exitNeedSaveDataFlag and restarts the program.
        /// </summary>
        private void toolStripMenuItemInitialData_Click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.ToolStripMenuItem todo = sender as System.Windows.Forms.ToolStripMenuItem;
                // The default button is Button2, which is Cancel here, so pressing Enter on the
                // prompt cancels. A Cancel result returns before anything is deleted.
                if (System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100775"), "", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }
                // File.Delete does not throw for a file that is already absent, but it throws for
                // a missing directory or a locked file. Each delete is tried on its own and a
                // failure is logged, so the remaining deletes still run, and the restart below
                // still happens.
                try
                {
                    TryDeleteFile(GlobalValues.ContractListFileFutures);
                    TryDeleteFile(GlobalValues.ContractListFileFuturesInner);
                    TryDeleteFile(GlobalValues.ContractListFileStockHK);
                    TryDeleteFile(GlobalValues.ContractListFileSpotGold);
                    TryDeleteFile(GlobalValues.LocalDataSetFile);
                    TryDeleteFile(GlobalValues.LocalFutureExchangeFile);
                    TryDeleteFile(GlobalValues.LocalStockExchangeFile);
                    TryDeleteFile(GlobalValues.LocalStockUptickFile);
                    TryDeleteFile(GlobalValues.LocalStockBrokerFile);
                    TryDeleteFile(GlobalValues.LocalStockPlateFile);
                    TryDeleteFile(GlobalValues.LocalFuturePlateFile);
                    DelAllColumnConfigInPath(GlobalValues.SelfConfigPath);
                }
                catch (System.Exception ex)
                {
                    GlobalFunctions.logException(ex);
                }
                // exitNeedSaveDataFlag is set to false before RestartExeDirectly is called, so it
                // already reads false while that call runs. Keep this order if steps are added
                // between them.
                GlobalValues.exitNeedSaveDataFlag = false;
                GlobalFunctions.RestartExeDirectly();
                ZDBaseUserControl.TriggerEvent(this, InfoTypeConst.OpToolbarClickAction, todo.Name);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Walks the folder tree depth first: it deletes matching files in the folder itself, then
        /// recurses into each subfolder. Exceptions from GetFiles or GetDirectories, such as for a
        /// folder that does not exist, are not caught here. Such an exception ends the whole walk
        /// and reaches the caller's catch. A failed delete of one file is caught by TryDeleteFile,
        /// and the walk goes on.
        /// </summary>
        private void DelAllColumnConfigInPath(string path)
        {
            DirectoryInfo directoryInfo = new DirectoryInfo(path);

            FileInfo[] fileInfos = directoryInfo.GetFiles();
            foreach (FileInfo fileInfo in fileInfos)
            {
                // The match is on the file-name prefix only. string.StartsWith without a
                // comparison argument uses the current culture and is case-sensitive. So
                // columns_quote.xml is deleted, while Columns_quote.xml and quote_columns.xml are
                // kept.
                if (fileInfo.Name.StartsWith("columns_"))
                {
                    TryDeleteFile(fileInfo.FullName);
                }
            }

            DirectoryInfo[] directoryInfos = directoryInfo.GetDirectories();
            foreach (DirectoryInfo tmpDirectoryInfo in directoryInfos)
            {
                DelAllColumnConfigInPath(tmpDirectoryInfo.FullName);
            }
        }

        /// <summary>
        /// Deletes one file and logs any exception instead of throwing, so a caller can run a list
        /// of deletes in a row. A null or malformed path is logged the same way.
        /// </summary>
        private void TryDeleteFile(string path)
        {
            try
            {
                System.IO.File.Delete(path);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Starts the separate log uploader from the program folder and passes it the language,
        /// skin number, a mode digit of 2 or 1, and the logged-in accounts. It then reports the
        /// click.
        /// </summary>
        private void toolStripMenuItemUploadLog_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Account segments are appended with no separator between them. With StockHK user
                // a1 and Futures user b2 logged in, userString is StockHK_a1Futures_b2. With
                // nobody logged in it stays empty.
                string userString = "";
                if (AccountManager.StockHK.IsLoggedIn)
                {
                    userString += "StockHK_" + AccountManager.StockHK.UserId;
                }
                if (AccountManager.Futures.IsLoggedIn)
                {
                    userString += "Futures_" + AccountManager.Futures.UserId;
                }
                if (AccountManager.FuturesCN.IsLoggedIn)
                {
                    userString += "FuturesCN_" + AccountManager.FuturesCN.UserId;
                }
                System.Windows.Forms.ToolStripMenuItem todo = sender as System.Windows.Forms.ToolStripMenuItem;
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                // Trailing backslashes are trimmed from StartupPath before one is added, so
                // exactly one separator stands before ZDLogUpload.exe.
                p.StartInfo.FileName = System.Windows.Forms.Application.StartupPath.TrimEnd(new char[]
                {
                    '\\'
                }) + "\\ZDLogUpload.exe";
                p.StartInfo.UseShellExecute = true;
                // Arguments are space-separated in a fixed order: currentLanguage, currentSkinNo,
                // then 2 when IsMoNiFlag is true or 1 otherwise, then userString. With an empty
                // userString the string ends in a space and carries no fourth value.
                p.StartInfo.Arguments = GlobalValues.currentLanguage + " " + GlobalValues.currentSkinNo + " " + (GlobalValues.IsMoNiFlag ? "2" : "1") + " " + userString;
                p.Start();
                ZDBaseUserControl.TriggerEvent(this, InfoTypeConst.OpToolbarClickAction, todo.Name);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Replaces the strip's renderer with a new LoginMenuRender. Before Init the strip is null,
        /// so the assignment throws and the exception is only logged.
        /// </summary>
        public void RefreshStyle()
        {
            try
            {
                contextMenuStrip.Renderer = new LoginMenuRender();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Swaps the requested group into the shared strip and opens it at point. The Show(Point)
        /// overload treats that point as screen coordinates.
        /// </summary>
        public void ShowMenu(MenuOption option, System.Drawing.Point point)
        {
            try
            {
                // Unknown options return here without touching the strip. This includes None and
                // any group whose builder failed before its Add.
                if (!itemDic.ContainsKey(option))
                    return;

                // Clear detaches the previous group's items from the strip but leaves them in
                // their arrays. AddRange then makes this group's items children of the strip. If
                // any of these items were placed on another ToolStrip through GetMenuList, adding
                // them here moves them off that strip.
                this.contextMenuStrip.Items.Clear();
                this.contextMenuStrip.Items.AddRange(itemDic[option]);
                this.contextMenuStrip.Show(point);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Returns the stored array itself, not a copy, or null when the option has no group.
        /// Writing into the array or changing its items changes what ShowMenu shows later.
        /// </summary>
        public System.Windows.Forms.ToolStripItem[] GetMenuList(MenuOption option)
        {
            try
            {
                if (!itemDic.ContainsKey(option))
                    return null;

                return itemDic[option];
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

            return null;
        }
    }

    /// <summary>
    /// Renderer that paints a drop-down menu's image margin as several slices, one per leading
    /// item. Each slice is moved right by the widths of the items before it.
    /// </summary>
    public class ToolStripRendererEx : BaseLib.DefaultMenuRender
    {
        /// <summary>
        /// There are three cases. A strip that is not a ToolStripDropDownMenu gets nothing drawn by
        /// this override. A drop-down with fewer than two items, or whose second item has a zero
        /// left margin, falls back to a single base drawing. Otherwise the loop below draws one
        /// margin per leading item.
        /// </summary>
        protected override void OnRenderImageMargin(System.Windows.Forms.ToolStripRenderEventArgs e)
        {
            try
            {
                if (e.ToolStrip is System.Windows.Forms.ToolStripDropDownMenu)
                {
                    var dropMenu = e.ToolStrip as System.Windows.Forms.ToolStripDropDownMenu;
                    if (dropMenu.Items.Count < 2)
                    {
                        base.OnRenderImageMargin(e);
                        return;
                    }
                    // The second item's left margin is the trigger: only a nonzero value enables
                    // the sliced drawing.
                    if (dropMenu.Items[1].Margin.Left == 0)
                    {
                        base.OnRenderImageMargin(e);
                        return;
                    }
                    int oldWidth = 0;
                    int tmpNum = 0;
                    // The first item is always drawn. Each following item is drawn while its
                    // Margin.Left is nonzero, and the loop stops at the first item with a zero
                    // left margin or at the end of the list.
                    while (dropMenu.Items.Count > tmpNum && (tmpNum == 0 || dropMenu.Items[tmpNum].Margin.Left != 0))
                    {
                        // Each slice keeps the incoming Y, width and height and only moves X.
                        // Because e is reassigned, later slices read those values from the
                        // previous slice's arguments, which carry the same numbers.
                        var newRect = new System.Drawing.Rectangle(oldWidth, e.AffectedBounds.Y, e.AffectedBounds.Width, e.AffectedBounds.Height);
                        e = new System.Windows.Forms.ToolStripRenderEventArgs(e.Graphics, e.ToolStrip, newRect, e.BackColor);
                        base.OnRenderImageMargin(e);
                        // X advances by the width of the item just handled. With widths 120 and
                        // 100, a second-item margin of 10 and a third-item margin of 0, slices
                        // start at x 0 and 120, and the loop ends at the third item.
                        oldWidth += dropMenu.Items[tmpNum].Width;
                        tmpNum++;
                    }
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
