/*
 * Static helpers for the chart windows and their menus. Some build indicator menus: from folders
 * of files, from the strategy dictionary in GlobalValues, or by parsing FileBegin/ParBegin
 * definition files. Every leaf they create gets the same click handler. That handler reads the
 * clicked item's Tag and changes the chart type or attached indicator of the selected K-line form.
 * Other helpers find menu items by text with spaces ignored, check or uncheck items, and broadcast
 * info messages to the loaded chart forms.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BaseLib;
using TelnoRio.Common;
using WpfPicture.CommonFunction;

namespace FenneLio
{
	/// <summary>
	/// Stateless helper class; every member is static and works on the menus passed in or on the
	/// forms listed in GlobalValues.LoadFormList.
	/// </summary>
	public class PicFunction
	{
		/// <summary>
		/// Each K-line form's own KLineInfo gets the new klineType and is sent back with info type
		/// 2007. Every loaded form is visited whatever its key, and forms of other types
		/// are left alone.
		/// </summary>
		public static void SetKLineTimeChange(string lineType)
		{
			foreach (FormInterface form in GlobalValues.LoadFormList.Values)
			{
				if (form is FormPicKLine)
				{
					KLineInfo kLineInfo = (form as FormPicKLine).getKLineInfo();
					// The type is written into the object returned by getKLineInfo before it is
					// wrapped, so the form gets back its own info with only klineType changed.
					kLineInfo.klineType = lineType;
					InfoData pInfoData = new InfoData
					{
						InfoType = 2007,
						Info = kLineInfo
					};
					(form as FormPicKLine).SendInfoToFrom(pInfoData);
				}
			}
		}

        /// <summary>
        /// Gives a radio-style check to a drop-down level. With isParent true, sender is the parent
        /// and all its menu-item children are unchecked, leaving none checked. With isParent false,
        /// sender is one child: its siblings are unchecked through OwnerItem, then sender alone is
        /// checked.
        /// </summary>
        public static void checkedSelectedItem(object sender,bool isParent)
        {
            // A sender that is not a ToolStripMenuItem is ignored without any change.
            if (sender is ToolStripMenuItem)
            {
                ToolStripItemCollection menu = null;
                if (isParent)
                {
                    menu = ((ToolStripMenuItem)sender).DropDownItems;
                }
                else
                {
                    // The owner is cast to ToolStripMenuItem, so a child whose OwnerItem is
                    // something else throws InvalidCastException here.
                    menu = ((ToolStripMenuItem)((ToolStripMenuItem)sender).OwnerItem).DropDownItems;
                }
                foreach (var item in menu)
                {
                    // Separators and other non-menu items in the collection are skipped, since
                    // only menu items carry a check state.
                    if (item is ToolStripMenuItem)
                    {
                        (item as ToolStripMenuItem).Checked = false;
                    }
                }
                // The sender is checked only after the loop, because the loop has just cleared it
                // along with its siblings.
                if (!isParent)
                {
                    (sender as ToolStripMenuItem).Checked = true;
                }
            }
        }

        /// <summary>
        /// Walks the top-level items in order and searches each subtree depth-first with
        /// FindSelfMenuTwo. Only the first item found has Checked set to bChecked; later items with
        /// the same text stay as they are.
        /// </summary>
        public static void FindMenuSetCheck(ContextMenuStrip MainMenuStrip, string menuName, bool bChecked)
        {
            foreach (ToolStripItem item in MainMenuStrip.Items)
            {
                if (item is ToolStripMenuItem)
                {
                    ToolStripMenuItem selectedMenu = FindSelfMenuTwo((ToolStripMenuItem)item, menuName);
                    if (selectedMenu != null)
                    {
                        selectedMenu.Checked = bChecked;
                        // The break stops the search after the first match across all top-level
                        // items.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Pre-order depth-first search that returns the first menu item whose text equals menuName
        /// once all spaces are removed from both. For example, "MA 5" matches "MA5". Tabs and other
        /// whitespace still count. Returns null when nothing in the subtree matches.
        /// </summary>
        private static ToolStripMenuItem FindSelfMenuTwo(ToolStripMenuItem menu, string menuName)
        {
            ToolStripMenuItem findOne = null;
            string oneText = menu.Text.Replace(" ", "");
            string twoText = menuName.Replace(" ", "");
            if (oneText == twoText)
            {
               // The node itself is tested before its children, so a parent that matches wins over
               // any descendant with the same text.
               return menu ;
            }
            else
            {
                if (menu.HasDropDownItems)
                {
                    foreach (ToolStripItem item in menu.DropDownItems)
                    {

                        // Only ToolStripMenuItem children are searched; separators and other item
                        // kinds are passed over.
                        if (item is ToolStripMenuItem)
                        {
                            findOne = FindSelfMenuTwo((ToolStripMenuItem)item, menuName);
                            if (findOne!=null)
                            {
                               return findOne;
                            }
                        }
                    }
                }
            }
            return findOne;
        }

        /// <summary>
        /// Rebuilds the submenus of each top-level item whose text is exactly "选择指标" from the disk
        /// layout under picSet\&lt;language folder&gt;. Each subdirectory becomes a submenu, and
        /// each file in it becomes a leaf named by the file name without its extension. For
        /// example, a file MA.txt in a folder Trend gives Trend &gt; MA, with Tag "MA".
        /// </summary>
        public static void AddPopMenuFromFileNew(ContextMenuStrip MainMenuStrip, string filePath, string ParentMenu)
        {
            string foldName="";
            // Chinese uses the CN folder, Taiwan the TW folder, and every other language falls
            // back to the EN folder.
            if (GlobalValues.Language==CultureLanguage.Chinese)
            {
                foldName="StrategyKindsCN";
            }
            else if (GlobalValues.Language == CultureLanguage.Taiwan)
            {
                foldName="StrategyKindsTW";
            }
            else
            {
                foldName="StrategyKindsEN";    
            }
            
            string folderPath=GlobalFunctions.getCurrentDirectory()+"\\picSet\\"+foldName ;
            DirectoryInfo di = new DirectoryInfo(folderPath);
            // GetDirectories throws if the language folder is missing; nothing here catches it, so
            // the exception reaches the caller.
            DirectoryInfo[] files = di.GetDirectories();
            // Old entries are cleared once, before any folder is added, so repeated calls replace
            // the submenus instead of stacking them.
            foreach (ToolStripItem item in MainMenuStrip.Items)
            {
                if (item.Text == "选择指标")
                {
                    if (item is ToolStripMenuItem)
                    {
                        (item as ToolStripMenuItem).DropDownItems.Clear();
                    }
                }
            }
            // Folder submenus are created before their files are added, because the file loop
            // below finds its parent by matching the submenu text to the folder name.
            foreach (DirectoryInfo file in files)
            {
                DirectoryInfo dif= new DirectoryInfo(folderPath+"\\"+file.Name);
                FileInfo[] childfiles = dif.GetFiles();
                foreach (ToolStripItem item in MainMenuStrip.Items)
                {
                    if (item.Text == "选择指标")
                    {
                        if (item is ToolStripMenuItem)
                        {
                            ToolStripMenuItem menu = new ToolStripMenuItem();
                            menu.Name = file.Name;
                            menu.Text = file.Name;
                            menu.Tag = file.Name;
                            (item as ToolStripMenuItem).DropDownItems.Add(menu);
                        }
                    }
                }

                foreach (FileInfo childfile in childfiles)
                {
                    // The leaf text, Name and Tag all come from the bare file name.
                    // SetPicMenuEnevtFunction later reads that Tag as the chart or indicator key.
                    string menuText = System.IO.Path.GetFileNameWithoutExtension(childfile.FullName);
                    foreach (ToolStripItem item in MainMenuStrip.Items)
                    {
                        if (item.Text == "选择指标")
                        {
                            if (item is ToolStripMenuItem)
                            {
                                foreach (ToolStripItem item11 in (item as ToolStripMenuItem).DropDownItems)
                                {
                                    // Every submenu whose text equals this folder name gets the
                                    // leaf, so two submenus with the same text would both receive
                                    // it.
                                    if (item11.Text == file.Name)
                                    {
                                        ToolStripMenuItem menu = new ToolStripMenuItem();
                                        menu.Name = menuText;
                                        menu.Text = menuText;
                                        menu.Tag = menuText;
                                        menu.Click += new EventHandler(SetPicMenuEnevtFunction);
                                        (item11 as ToolStripMenuItem).DropDownItems.Add(menu);
                                        // Detaching the handler from the folder submenu leaves a
                                        // parent that reacts only through its children; if it
                                        // never had the handler, -= does nothing.
                                        item11.Click -= new EventHandler(SetPicMenuEnevtFunction);
                                    }
                                }
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Rebuilds menuItem's submenus from GlobalValues.strategyAllDic. Entries are sorted by
        /// Order and grouped by the up-name for the current language. Each group becomes a submenu,
        /// and each entry becomes a leaf whose Tag is the entry's Name. Because LINQ grouping keeps
        /// the order in which keys first appear, the group with the smallest Order comes first.
        /// </summary>
        public static void AddPopMenuFromDataNew(ContextMenuStrip MainMenuStrip, ToolStripMenuItem menuItem,string ParentMenu)
        {
            // Clearing first makes the call rebuild the menu rather than add a second copy of
            // every group.
            menuItem.DropDownItems.Clear() ;
           var groupUp = from x in GlobalValues.strategyAllDic.Values
                         orderby x.Order
                         group x by x.UpName into newg
                         select newg;
           // Taiwan groups by UpNameTW and English by UpNameEn. Any other language keeps the
           // UpName grouping built above.
           if (GlobalValues.Language == CultureLanguage.Taiwan)
           {
               groupUp = from x in GlobalValues.strategyAllDic.Values
                         orderby x.Order
                         group x by x.UpNameTW into newg
                         select newg;
           }
           else if (GlobalValues.Language == CultureLanguage.English)
           {
               groupUp = from x in GlobalValues.strategyAllDic.Values
                         orderby x.Order
                         group x by x.UpNameEn into newg
                         select newg;
           }
           foreach (var UpItem in groupUp)
           {
               ToolStripMenuItem menu = new ToolStripMenuItem();
               menu.Name = UpItem.Key;
               menu.Text = UpItem.Key;
               menu.Tag = UpItem.Key;
               menuItem.DropDownItems.Add(menu);
               // Each entry is matched against all submenus created so far. The three checks below
               // keep only the submenu whose text equals the entry's up-name for the current
               // language, which normally is the group just added.
               foreach (var StrategyCumtums in UpItem)
               {
                   foreach (ToolStripItem subItem in menuItem.DropDownItems)
                   {
                       // For a language other than the three named, none of these checks skips, so
                       // the leaf goes under every submenu added so far and its Text is left
                       // unset.
                       if (GlobalValues.Language == CultureLanguage.Chinese && StrategyCumtums.UpName != subItem.Text)
                           continue;
                       if (GlobalValues.Language == CultureLanguage.Taiwan && StrategyCumtums.UpNameTW != subItem.Text)
                           continue;
                       if (GlobalValues.Language == CultureLanguage.English && StrategyCumtums.UpNameEn != subItem.Text)
                           continue ;
                       ToolStripMenuItem menu1 = new ToolStripMenuItem();
                       menu1.Name = StrategyCumtums.Name;
                       if (GlobalValues.Language == CultureLanguage.Chinese)
                       {
                           // Chinese and Taiwan leaves show DrawName, four spaces and the
                           // description in that language; English leaves show DrawName alone.
                           menu1.Text = StrategyCumtums.DrawName + "    " + StrategyCumtums.Des;                          
                       }
                       else if (GlobalValues.Language == CultureLanguage.Taiwan)
                       {
                           menu1.Text = StrategyCumtums.DrawName + "    " + StrategyCumtums.DesTW;
                       }
                       else if (GlobalValues.Language == CultureLanguage.English)
                       {
                           menu1.Text = StrategyCumtums.DrawName ;
                       }
                       // The Tag holds the strategy's Name rather than the shown text; the click
                       // handler reads it to choose the picture.
                       menu1.Tag = StrategyCumtums.Name ;
                       menu1.Click += new EventHandler(SetPicMenuEnevtFunction);
                       (subItem as ToolStripMenuItem).DropDownItems.Add(menu1);
                       // The group submenu is detached from the handler so that only its leaves
                       // change the chart.
                       subItem.Click -= new EventHandler(SetPicMenuEnevtFunction);
                   }
               }
           }
        }
        /// <summary>
        /// 添加菜单通过菜单配置文件
        /// </summary>
        /// <param name="MainMenuStrip"></param>
        /// <param name="filePath"></param>
        public static void AddMenuFromFile(MenuStrip MainMenuStrip, string filePath,string ParentMenu="选择指标")
        {
            // Reads a GB2312 menu definition file into MainMenuStrip; a missing file ends the call
            // with no change. Each section opened by a line starting with FileBegin collects
            // DrawName, Des, UpName and Name values. A later line starting with ParBegin commits
            // them as one leaf under its group. Any exception is logged, and the menu keeps the
            // items added before it.
            try
            {
                if (!System.IO.File.Exists(filePath))
                    return;
                // Nonzero while inside a FileBegin section; key lines outside a section are
                // ignored.
                int FileBeginFlag = 0;
                
                string upMenuName = "";
                string menuName = "";
                string dataTip = "";
                // Counts the groups created in this call, so new group items are named parent_1,
                // parent_2 and so on.
                int menuType = 0;
                using (System.IO.Stream stream = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(stream, Encoding.GetEncoding("GB2312")))
                    {
                        // Splitting on '\n' leaves a '\r' at the end of Windows lines; every test
                        // below trims first, which removes it.
                        string[] codeStr = sr.ReadToEnd().Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string str in codeStr)
                        {
                            if (str.Trim().IndexOf("FileBegin") == 0)
                            {
                                FileBeginFlag = 1;
                            }
                            else if (str.Trim().IndexOf("ParBegin") == 0 && FileBeginFlag != 0)
                            {
                                // An entry is committed only when DrawName, Name and UpName are
                                // all non-empty. Otherwise the section just closes and the partial
                                // values carry into the next section.
                                if (menuName != "" && dataTip != "" && upMenuName != "")
                                {
                                    bool isFind = false;
                                    foreach (ToolStripItem item in MainMenuStrip.Items)
                                    {
                                        if (item is ToolStripMenuItem)
                                        {
                                            isFind = FormFunction.FindSelfMenu((ToolStripMenuItem)item, upMenuName);
                                            if (isFind)
                                                break;
                                        }
                                    }
                                    // A group not found anywhere in the menu is created under the
                                    // item whose text is exactly ParentMenu. By default that is
                                    // the "选择指标" item.
                                    if (!isFind)
                                    {
                                        menuType++;
                                        foreach (ToolStripItem item in MainMenuStrip.Items)
                                        {
                                            if (item is ToolStripMenuItem)
                                            {
                                                if (AddChildSelfMenu((ToolStripMenuItem)item, "parent_" + menuType.ToString(), upMenuName, ParentMenu))
                                                    break;
                                            }
                                        }
                                    }
                                    isFind = false;
                                    foreach (ToolStripItem item in MainMenuStrip.Items)
                                    {
                                        if (item is ToolStripMenuItem)
                                        {
                                            isFind = FormFunction.FindSelfMenu((ToolStripMenuItem)item, dataTip);
                                            if (isFind)
                                                break;
                                        }
                                    }
                                    // An entry whose shown text already exists is skipped. The
                                    // continue also skips the resets below, so the collected
                                    // values stay and the section remains open.
                                    if (isFind)
                                        continue;
                                    foreach (ToolStripItem item in MainMenuStrip.Items)
                                    {
                                        if (item is ToolStripMenuItem)
                                        {
                                            // The leaf goes under the first item, depth-first,
                                            // whose text equals upMenuName exactly; the search
                                            // above ignored spaces, but this match does not.
                                            if (AddChildSelfMenu((ToolStripMenuItem)item, menuName, dataTip, upMenuName))
                                                break;
                                        }
                                    }
                                    // The values are cleared only after a successful commit, so
                                    // the next section starts empty.
                                    upMenuName = "";
                                    menuName = "";
                                    dataTip = "";
                                }
                                FileBeginFlag = 0;
                            }
                            else if (FileBeginFlag != 0)
                            {
                                // DrawName:= is tested before Des:= and Name:=, because
                                // "DrawName:=" also contains "Name:=" and would otherwise be read
                                // as a Name line.
                                if (str.Trim().IndexOf("DrawName:=") != -1)
                                {
                                    // The value starts after the first 10 characters, the length
                                    // of the key, so the key has to open the trimmed line. Text
                                    // from the first semicolon on is dropped, and a value with no
                                    // semicolon is ignored.
                                    string value = str.Trim().Substring(10);
                                    int semicolon = value.IndexOf(";");
                                    if (semicolon != -1)
                                    {
                                        value = value.Substring(0, semicolon);
                                        dataTip = value;
                                    }
                                }
                                else if (str.Trim().IndexOf("Des:=") != -1)
                                {
                                    string value = str.Trim().Substring(5);
                                    int semicolon = value.IndexOf(";");
                                    if (semicolon != -1)
                                    {
                                        value = value.Substring(0, semicolon);
                                        // Des is appended to the shown text with two spaces. For
                                        // example, DrawName:=MACD; followed by Des:=Trend; gives
                                        // "MACD  Trend". A DrawName line that comes after Des
                                        // overwrites the whole text.
                                        dataTip = dataTip + "  " + value;
                                    }
                                }
                                else if (str.Trim().IndexOf("UpName:=") != -1)
                                {
                                    string value = str.Trim().Substring(8);
                                    int semicolon = value.IndexOf(";");
                                    if (semicolon != -1)
                                    {
                                        value = value.Substring(0, semicolon);
                                        upMenuName = value;

                                    }
                                }
                                else if (str.Trim().IndexOf("Name:=") != -1)
                                {
                                    string value = str.Trim().Substring(6);
                                    int semicolon = value.IndexOf(";");
                                    if (semicolon != -1)
                                    {
                                        value = value.Substring(0, semicolon);
                                        // Name becomes the leaf's Name and Tag, the key the click
                                        // handler reads.
                                        menuName = value;
                                    }
                                }
                            }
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
        /// Depth-first search for the first item whose text equals upMenu exactly. A new child is
        /// added there with the given Name, Text and Tag and wired to the click handler, and true
        /// is returned. False means no item in this subtree had that text, so nothing was added.
        /// </summary>
        private static bool AddChildSelfMenu(ToolStripMenuItem menu, string menuName, string menuText, string upMenu)
        {
            bool isFind = false;
            if (menu.Text == upMenu)
            {
                ToolStripMenuItem selfMenu = new ToolStripMenuItem();
                selfMenu.Name = menuName;
                selfMenu.Text = menuText;
                selfMenu.Tag = menuName;
                // New group items also get the handler, so a group with no entries yet still
                // responds to a click until its first child is added.
                selfMenu.Click += new EventHandler(SetPicMenuEnevtFunction);
                menu.DropDownItems.Add(selfMenu);
                // Once an item has children, it stops handling clicks itself; if it never had the
                // handler, -= does nothing.
                menu.Click -= new EventHandler(SetPicMenuEnevtFunction);
                isFind = true;
            }
            else
            {
                if (menu.HasDropDownItems)
                {
                    foreach (ToolStripItem item in menu.DropDownItems)
                    {

                        if (item is ToolStripMenuItem)
                        {
                            // The first subtree that accepts the child stops the loop, so only one
                            // item gets it even if several share the text.
                            isFind = AddChildSelfMenu((ToolStripMenuItem)item, menuName, menuText, upMenu);
                            if (isFind)
                                break;
                        }
                    }
                }
            }
            return isFind;
        }

        /// <summary>
        /// Click handler for every generated leaf. It acts only when FormFunction.selectedControl
        /// is a FormPicKLine; otherwise it shows a message. The sender's Tag has to be a string: a
        /// failed cast, like any other exception here, is caught and logged.
        /// </summary>
        private static void SetPicMenuEnevtFunction(object sender, EventArgs e)
        {
            try
            {
                int type = 0;
                if (FormFunction.selectedControl != null)
                {
                    if (FormFunction.selectedControl is FormPicKLine)
                    {
                        FormPicKLine picKLine = (FormPicKLine)FormFunction.selectedControl;
                        string drawPicPart = (string)((ToolStripMenuItem)sender).Tag;
                        // When mouseSelectPart is 1, a tag naming a picture part whose
                        // pic_drawType is neither "1" nor "2" is refused with a message. This
                        // check runs before the tag is read as a chart name or a number.
                        if (picKLine.kLineCanvas.self_Value.mouseSelectPart == 1)
                        {
                            PicPart partPic = picKLine.kLineCanvas.self_Value.picPartDrawContent.Find(p => p.pic_Name.Equals(drawPicPart));
                            if (partPic != null)
                            {
                                if (partPic.pic_drawType != "1" && partPic.pic_drawType != "2")
                                {
                                    System.Windows.Forms.MessageBox.Show(GlobalFunctions.getTxtByKey("Msg_Content_100704"));
                                    return;
                                }
                            }
                        }
                        if (!int.TryParse(drawPicPart, out type))
                        {
                            // Non-numeric tags choose by name. KLine, BarLine, CloseLine, HighLine
                            // and LowLine set MainPicType to 1 through 5.
                            if (drawPicPart == "KLine")
                            {
                                picKLine.MainPicType = 1;
                            }
                            else if (drawPicPart == "BarLine")
                            {
                                picKLine.MainPicType = 2;
                            }
                            else if (drawPicPart == "CloseLine")
                            {
                                picKLine.MainPicType = 3;
                            }
                            else if (drawPicPart == "HighLine")
                            {
                                picKLine.MainPicType = 4;
                            }
                            else if (drawPicPart == "LowLine")
                            {
                                picKLine.MainPicType = 5;
                            }
                            else if (drawPicPart == "PerLine")
                            {
                                // PerLine toggles the moving-average drawing, so each click flips
                                // it.
                                picKLine.DrawKlineMA = !picKLine.DrawKlineMA;
                            }
                            else
                            {
                                // Any other name, for example a strategy Name set as Tag by the
                                // builders above, becomes the attached picture type.
                                picKLine.AttachePicType = drawPicPart;
                            }
                        }
                        else
                        {
                            FormPicKLine picKLine1 = (FormPicKLine)FormFunction.selectedControl;
                            // A numeric tag of 7 always turns the moving average on rather than
                            // toggling it. Any other number is stored as the attached picture
                            // type, in its string form.
                            if (type == 7)
                            {
                                picKLine1.DrawKlineMA = true;
                            }
                            else
                            {
                                picKLine1.AttachePicType = drawPicPart;
                            }
                        }


                    }
                    else
                    {
                        MessageBox.Show("must select K Line Pic From");
                    }
                }
                else
                {
                    MessageBox.Show("must select K Line Pic From");
                }
            }
            catch (Exception ax)
            {
                GlobalFunctions.logException(ax);
            }
        }
        /// <summary>
        /// 添加菜单通过菜单配置文件 右键菜单
        /// </summary>
        /// <param name="MainMenuStrip"></param>
        /// <param name="filePath"></param>
        public static void AddPopMenuFromFile(ContextMenuStrip MainMenuStrip, string filePath,string ParentMenu)
        {
            try
            {
                int FileBeginFlag = 0;
 
                string upMenuName = "";
                string menuName = "";
                string dataTip = "";
                int menuType = 0;
                using (System.IO.Stream stream = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(stream, Encoding.Default))
                    {
                        string[] codeStr = sr.ReadToEnd().Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string str in codeStr)
                        {
                            if (str.Trim().IndexOf("FileBegin") == 0)
                            {
                                FileBeginFlag = 1;
                            }
                            else if (str.Trim().IndexOf("ParBegin") == 0 && FileBeginFlag != 0)
                            {
                                // Commit rules as in AddMenuFromFile: all three values must be
                                // set, a missing group is created under ParentMenu as parent_<n>,
                                // and an existing entry text makes the loop continue without
                                // resetting.
                                if (menuName != "" && dataTip != "" && upMenuName != "")
                                {
                                    bool isFind = false;
                                    foreach (ToolStripItem item in MainMenuStrip.Items)
                                    {
                                        if (item is ToolStripMenuItem)
                                        {
                                            isFind = FindSelfMenu((ToolStripMenuItem)item, upMenuName);
                                            if (isFind)
                                                break;
                                        }
                                    }
                                    if (!isFind)
                                    {
                                        menuType++;
                                        foreach (ToolStripItem item in MainMenuStrip.Items)
                                        {
                                            if (item is ToolStripMenuItem)
                                            {
                                                if (AddChildSelfMenu((ToolStripMenuItem)item, "parent_" + menuType.ToString(), upMenuName, ParentMenu))
                                                    break;
                                            }
                                        }
                                    }
                                    isFind = false;
                                    foreach (ToolStripItem item in MainMenuStrip.Items)
                                    {
                                        if (item is ToolStripMenuItem)
                                        {
                                            isFind = FindSelfMenu((ToolStripMenuItem)item, dataTip);
                                            if (isFind)
                                                break;
                                        }
                                    }
                                    if (isFind)
                                        continue;
                                    foreach (ToolStripItem item in MainMenuStrip.Items)
                                    {
                                        if (item is ToolStripMenuItem)
                                        {
                                            if (AddChildSelfMenu((ToolStripMenuItem)item, menuName, dataTip, upMenuName))
                                                break;
                                        }
                                    }
                                    upMenuName = "";
                                    menuName = "";
                                    dataTip = "";
                                }
                                FileBeginFlag = 0;
                            }
                            else if (FileBeginFlag != 0)
                            {
                                // Key order matters as in AddMenuFromFile: DrawName:= and UpName:=
                                // come before Name:=, which both of them contain.
                                if (str.Trim().IndexOf("DrawName:=") != -1)
                                {
                                    string value = str.Trim().Substring(10);
                                    int semicolon = value.IndexOf(";");
                                    if (semicolon != -1)
                                    {
                                        value = value.Substring(0, semicolon);
                                        dataTip = value;
                                    }
                                }
                                else if (str.Trim().IndexOf("Des:=") != -1)
                                {
                                    string value = str.Trim().Substring(5);
                                    int semicolon = value.IndexOf(";");
                                    if (semicolon != -1)
                                    {
                                        value = value.Substring(0, semicolon);
                                        dataTip = dataTip + "  " + value;
                                    }
                                }
                                else if (str.Trim().IndexOf("UpName:=") != -1)
                                {
                                    string value = str.Trim().Substring(8);
                                    int semicolon = value.IndexOf(";");
                                    if (semicolon != -1)
                                    {
                                        value = value.Substring(0, semicolon);
                                        upMenuName = value;

                                    }
                                }
                                else if (str.Trim().IndexOf("Name:=") != -1)
                                {
                                    string value = str.Trim().Substring(6);
                                    int semicolon = value.IndexOf(";");
                                    if (semicolon != -1)
                                    {
                                        value = value.Substring(0, semicolon);
                                        menuName = value;
                                    }
                                }
                            }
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
        /// Returns true if this item or any menu item below it has the same text as menuName once
        /// spaces are removed. This is the true/false form of the search in FindSelfMenuTwo; the
        /// search stops at the first match.
        /// </summary>
        private static bool FindSelfMenu(ToolStripMenuItem menu, string menuName)
        {
            bool isFind = false;
            string frat = menu.Text.Replace(" ", "");
            string sed = menuName.Replace(" ", "");
            if (frat == sed)
            {
                isFind = true;
            }
            else
            {
                if (menu.HasDropDownItems)
                {
                    foreach (ToolStripItem item in menu.DropDownItems)
                    {

                        if (item is ToolStripMenuItem)
                        {
                            isFind = FindSelfMenu((ToolStripMenuItem)item, menuName);
                            if (isFind)
                                break;
                        }
                    }
                }
            }
            return isFind;
        }
        /// <summary>
        /// 为窗口绘图样式发生改变时被调用
        /// </summary>
        public static void changeStyle()
        {
            // A single InfoData instance is built once and sent to every form in the loop.
            InfoData pInfoData = new InfoData
            {
                InfoType = 2012
            };
            foreach (KeyValuePair<int, FormInterface> item in GlobalValues.LoadFormList)
            {
                // Disposed forms are skipped. The check applies only to entries that are Form
                // instances; other entries go on to the type tests.
                if (item.Value is Form && (item.Value as Form).IsDisposed)
                    continue;
                // Only K-line, minute, tick and FormStockHKList forms receive the message; other
                // form types are left alone.
                if (item.Value is FormPicKLine)
                {
                    (item.Value as FormPicKLine).SendInfoToFrom(pInfoData);
                }
                else if (item.Value is FormPicMinute)
                {
                    (item.Value as FormPicMinute).SendInfoToFrom(pInfoData);
                }
                else if (item.Value is FormPicTicks)
                {
                    (item.Value as FormPicTicks).SendInfoToFrom(pInfoData);
                }
                else if (item.Value is FormStockHKList)
                {
                    (item.Value as FormStockHKList).SendInfoToFrom(pInfoData);
                }
            }
        }
	}
}
