/*
 * A top-most lookup window that narrows a list of contract strings as the user types and passes
 * the chosen item to the rest of the program. Typing only records the lowercased text, raises
 * needRedo and clears needLoadRestData. A 200 ms UI timer created in Load then starts one
 * background search at a time, guarded by isDoing, and picks one of three filter methods by
 * typeFlag: "1", "2", or anything else for futures. Each filter runs on a worker task, reads
 * shared lists in GlobalValues, and pushes every change to listBox_data through synchronous Invoke
 * calls. It polls needLoadRestData so that a newer keystroke stops it early. Double-clicking a
 * list item or a grid row resolves a StockInfo, sends it through TriggerEvent as
 * SelectMarket_Send_StockInfo, and closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;


namespace BaseLib
{
    /// <summary>
    /// 合约速查
    /// </summary>
    public class FormKeySpirit : DummyDoc, FormInterface
    {
        
        /// <summary>
        /// Chooses the data source for titles, showAllData and the timer's dispatch. "1" (the
        /// default until the constructor overwrites it) uses glstKeyWords and glstKeyWordsDic, "2"
        /// uses the StockAM lists, and every other value, such as "0", uses the futures lists.
        /// </summary>
        private string typeFlag = "1";
        /// <summary>
        /// 新添加的合约插入的位置
        /// </summary>
        public int AddKey = -1;
        /// <summary>
        /// Latest search text, already lowercased. TextChanged writes it on the UI thread, and the
        /// search task reads it when the timer starts that task, so a search always uses the text
        /// current at that tick.
        /// </summary>
        private string oldCode = "";

        /// <summary>
        /// Fallback source, used only when the selected global keyword list is null or empty. Its
        /// first firstLoadDatas entries are shown at once and loadRestData appends the rest, so it
        /// must not shrink while a load is running.
        /// </summary>
        private System.Collections.Generic.List<string> tmpKeyWords = new System.Collections.Generic.List<string>();

        private System.ComponentModel.BackgroundWorker searchWorker;
        private System.Threading.Tasks.Task taskSearch;
        /// <summary>
        /// Created and started in FormKeySpirit_Load and stopped in FormKeySpirit_FormClosing.
        /// Because it is a WinForms timer, its Tick runs on the UI thread, which is where needRedo
        /// and isDoing are tested and set.
        /// </summary>
        private System.Windows.Forms.Timer timeSearch;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox textBox_key;
        /// <summary>
        /// Grid with code and name columns set up by initDataGridView. Its rows are read back as
        /// StockInfo through DataBoundItem when a cell is double-clicked.
        /// </summary>
        private DoubleBufferDataGridView dataGrid_HangQing;
        /// <summary>
        /// Result list. Worker tasks change it only inside base.Invoke delegates, and the
        /// double-click handler reads the selected item's text to find the contract.
        /// </summary>
        private System.Windows.Forms.ListBox listBox_data;
        
        /// <summary>
        /// Backing field for lstKeyWords. FormKeySpirit_Load replaces it with a new empty
        /// collection, and the property setter assigns only when the reference differs.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<string> LstKeyWords;
        /// <summary>
        /// 本地合约查询列表
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<string> lstKeyWords
        {
            get
            {
                return this.LstKeyWords;
            }
            set
            {
                if (this.LstKeyWords != value)
                {
                    this.LstKeyWords = value;
                }
            }
        }

        BindingList<string> stockList = new BindingList<string>();

        private System.Drawing.Image WinBackImage;
        /// <summary>
        /// Setting a different image reference reapplies the form background immediately. Assigning
        /// the same reference again does nothing.
        /// </summary>
        public System.Drawing.Image winBackImage
        {
            set
            {
                if (this.WinBackImage != value)
                {
                    this.WinBackImage = value;
                    this.changeFormBackGround();

                }
            }
            get
            {
                return this.WinBackImage;
            }
        }
        /// <summary>
        /// Applies the background through GlobalFunctions. When called off the UI thread it blocks
        /// on Invoke until the UI thread has done the work, so the caller returns only after the
        /// change is applied.
        /// </summary>
        public virtual void changeFormBackGround()
        {
            if (this.InvokeRequired)
            {
                this.Invoke((new Action(() =>
                {
            GlobalFunctions.changeFormBackGround(this);
        })));
            }
            else
            {
            GlobalFunctions.changeFormBackGround(this);
        }
        }
        /// <summary>
        /// Off the UI thread it posts the base class's ChangeLanguageDelegate with BeginInvoke and
        /// returns without waiting. On the UI thread it applies the language directly. Any
        /// exception is logged rather than thrown.
        /// </summary>
        public override void changeFormDisplay()
        {
            try
            {
                if (base.InvokeRequired)
                {
                    base.BeginInvoke(ChangeLanguageDelegate, null);
                    return;
                }
                GlobalFunctions.changeFormLanguage(this);
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        public void setAddKey(int addKey)
        {
            AddKey = addKey;
        }

        /// <summary>
        /// Also the size of every later batch appended by the show-all loops and by loadRestData.
        /// For example, 45 entries arrive as 20, 20 and then 5.
        /// </summary>
        private int firstLoadDatas = 20;//传票值首次需要加载的数据量
        /// <summary>
        /// InitializeComponent must run first, because assigning winBackImage immediately repaints
        /// the form's controls. The title text is then picked from searchType; the search itself
        /// does not start until Load creates the timer.
        /// </summary>
        public FormKeySpirit(string searchType)
        {
            try
            {
                InitializeComponent();
                winlanguage = GlobalValues.currentLanguage;
                winBackImage = GlobalValues.background;
                typeFlag = searchType;
                // "0" and "2" have their own titles. "1" and every other value share the
                // contract-search title, although any value other than "1" or "2" searches the
                // futures lists.
                if (typeFlag == "0")
                {
                    this.Text = GlobalFunctions.getTxtByKey("FormMain_Menu_SearchHeYue", null);
                }
                else if (typeFlag == "2")
                {
                    this.Text = GlobalFunctions.getTxtByKey("FormMain_Menu_SearchStockAM", null);
                }
                else
                {
                    this.Text = GlobalFunctions.getTxtByKey("FormMain_Menu_SearchContract", null);
                }


            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 是否正在检索
        /// </summary>
        private bool isDoing = false;
        /// <summary>
        /// 是否需要刷新检索
        /// </summary>
        private bool needRedo = false;
        /// <summary>
        /// 是否需要继续刷新后续数据，用来中断上一个查询dataGrid的方法
        /// </summary>
        private bool needLoadRestData = false;
        /// <summary>
        /// 已加载显示的合约数量
        /// </summary>
        private int loadedCount = 0;
        /// <summary>
        /// 对合约数据按关键字进行过滤 港股
        /// </summary>
        /// <param name="keyWords"></param>
        private void filterContractByKey(string keyWords)
        {

            // Runs on a worker task started by timeSearch_Tick and always ends by clearing
            // isDoing, including in the catch, so the timer can start the next search. With a
            // keyword it shows matches live, then replaces them with an ordered list. Without a
            // keyword it shows the whole list in batches. With no source data it falls back to
            // tmpKeyWords.
            try
            {
                // Invoke blocks the worker until the UI thread has cleared the list, so no later
                // Add or AddRange can land before this clear.
                base.Invoke((new Action(() =>
                {
                    listBox_data.Items.Clear();
                })));
                // A null or empty glstKeyWords sends control to the tmpKeyWords fallback in the
                // else branch.
                if (GlobalValues.glstKeyWords != null && GlobalValues.glstKeyWords.Count > 0)
                {
                    // Re-arms the cancel flag for this run. A TextChanged after this point sets it
                    // false, and every loop below that checks it stops at its next check.
                    needLoadRestData = true;
                    int j;
                    int i;
                    // An empty keyword means show everything. oldCode comes from the lowercased
                    // textbox text, so clearing the box lands here.
                    if (!string.IsNullOrEmpty(keyWords))
                    {
                        System.Collections.Generic.List<SortData> tmpSortData = new System.Collections.Generic.List<SortData>();
                        //排序关键字,有以关键字开头的数据后面的数据就不需要再比较了
                        int minSortKey = 1000;
                        //查找判断
                        foreach (string key in GlobalValues.glstKeyWordsDic.Keys)
                        {
                            // Stops scanning as soon as a newer keystroke has cancelled this
                            // search. Matches already added stay visible until the next search
                            // clears the list.
                            if (!needLoadRestData)
                            {
                                break;
                            }
                            // j is the position of the keyword in the lowercased key, or in the
                            // uppercased key when the first test fails. For example, key "ABC1"
                            // with keyword "bc" gives "abc1".IndexOf("bc") = 1.
                            j = key.ToLower().IndexOf(keyWords);
                            if (j < 0)
                            {
                                j = key.ToUpper().IndexOf(keyWords);
                            }
                            if (j >= 0)
                            {
                                // Each match is shown at once in dictionary order, so the user
                                // sees results while the scan continues. They are replaced later
                                // by the ordered list.
                                base.Invoke((new Action(() =>
                                {
                                    listBox_data.Items.Add(GlobalValues.glstKeyWordsDic[key]);
                                })));
                                //匹配成功
                                if (typeFlag == "1")
                                {
                                    //港股合约按顺序排序
                                    int stockIndex = GlobalValues.stockHKCodeIndexDic[GlobalValues.glstKeyWordsDic[key]];

                                    // One group per stockHKCodeIndexDic position. Only the first
                                    // matching key with a given position is stored, so later
                                    // matches that map to the same position do not appear in the
                                    // final list.
                                    SortData tmpData = tmpSortData.FirstOrDefault(m => m.keyIndex == stockIndex);
                                    if (tmpData == null)
                                    {
                                        tmpData = new SortData();
                                        tmpData.keyIndex = stockIndex;
                                        DataObj tmpObj = new DataObj();
                                        tmpObj.str = GlobalValues.glstKeyWordsDic[key];
                                        tmpData.dataList.Add(tmpObj);
                                        tmpSortData.Add(tmpData);
                                    }
                                }
                                else
                                {
                                    //计算前面有多少个0
                                    int tmpNum = 0;
                                    // A match preceded only by zeros counts as a match at position
                                    // 0, and the zero count is stored in zeroNum. For example, key
                                    // "00700" with keyword "7" gives j = 2; characters 0 and 1 are
                                    // both '0', so tmpNum = 2 and j = 0.
                                    if (j > 0)
                                    {
                                        bool allZero = true;
                                        for (i = 0; i < j; i++)
                                        {
                                            if (key.Substring(i, 1) != "0")
                                            {
                                                allZero = false;
                                                break;
                                            }
                                        }
                                        if (allZero)
                                        {
                                            tmpNum = j;
                                            j = 0;
                                        }
                                    }
                                    // Matches are grouped by match position, so after the
                                    // leading-zero step all prefix matches share group 0 and are
                                    // listed first.
                                    SortData tmpData = tmpSortData.FirstOrDefault(m => m.keyIndex == j);
                                    if (tmpData == null)
                                    {
                                        tmpData = new SortData();
                                        tmpData.keyIndex = j;
                                        DataObj tmpObj = new DataObj();
                                        tmpObj.str = GlobalValues.glstKeyWordsDic[key];
                                        tmpObj.zeroNum = tmpNum;
                                        tmpData.dataList.Add(tmpObj);
                                        tmpSortData.Add(tmpData);
                                    }
                                    else
                                    {
                                        //需要从新排序
                                        DataObj obj = new DataObj();
                                        obj.str = GlobalValues.glstKeyWordsDic[key];
                                        obj.zeroNum = tmpNum;
                                        bool inserted = false;
                                        // Inserts before the first entry whose zeroNum is less
                                        // than or equal to the new one, which keeps each group in
                                        // descending zeroNum order, newer before older on ties.
                                        // For example, inserting zeroNum 1 into [2, 0] stops at
                                        // index 1 and gives [2, 1, 0].
                                        for (i = 0; i <= tmpData.dataList.Count - 1; i++)
                                        {
                                            if (tmpData.dataList[i].zeroNum <= tmpNum)
                                            {
                                                tmpData.dataList.Insert(i, obj);
                                                inserted = true;
                                                break;
                                            }
                                        }
                                        if (!inserted)
                                        {
                                            tmpData.dataList.Add(obj);
                                        }

                                    }
                                    // Records the smallest match position seen.
                                    if (j < minSortKey)
                                    {
                                        minSortKey = j;
                                    }

                                }

                            }
                        }
                        // The live, unordered matches are removed only when the scan was not
                        // cancelled. After a cancel they stay until the next search clears the
                        // list.
                        if (needLoadRestData)
                        {
                            base.Invoke((new Action(() =>
                            {
                                listBox_data.Items.Clear();
                            })));
                        }


                        // Outputs the groups in ascending position order. Each pass picks the
                        // smallest remaining keyIndex below 100000, appends its strings and
                        // removes that group, so pass count equals the starting group count.
                        if (typeFlag == "1")
                        {
                            int prekeyIndex = 100000;
                            int tmpSortDataCount = tmpSortData.Count;
                            var lstTmpResult = new System.Collections.Generic.List<string>();
                            //港股按顺序排序
                            for (i = 0; i < tmpSortDataCount; i++)
                            {
                                if (!needLoadRestData)
                                {
                                    break;
                                }
                                SortData a = null;
                                // Reset every pass so the scan finds the smallest keyIndex still
                                // in tmpSortData. A group whose keyIndex is 100000 or more is
                                // never chosen.
                                prekeyIndex = 100000;
                                for (j = 0; j < tmpSortData.Count; j++)
                                {
                                    if (tmpSortData[j].keyIndex < prekeyIndex)
                                    {
                                        prekeyIndex = tmpSortData[j].keyIndex;
                                        a = tmpSortData[j];
                                    }
                                }
                                if (a != null)
                                {
                                    if (needLoadRestData)
                                    {
                                        // The strings are copied into a local list before Invoke,
                                        // so the UI delegate does not read the SortData while it
                                        // is being removed.
                                        List<string> tmp = new List<string>();
                                        for (int k = 0; k < a.dataList.Count; k++)
                                        {
                                            tmp.Add(a.dataList[k].str);
                                        }
                                        base.Invoke((new Action(() =>
                                        {
                                            listBox_data.Items.AddRange(tmp.ToArray());
                                        })));
                                    }
                                    // Removing the chosen group is what lets the next pass find
                                    // the next smallest position.
                                    tmpSortData.Remove(a);
                                }
                            }
                        }
                        else
                        {
                            int prekeyIndex = minSortKey;
                            int tmpSortDataCount = tmpSortData.Count;
                            var lstTmpResult = new System.Collections.Generic.List<string>();
                            for (i = 0; i < tmpSortDataCount; i++)
                            {
                                if (!needLoadRestData)
                                {
                                    break;
                                }
                                SortData a = null;
                                // Same selection pass keyed on match position. Only groups whose
                                // keyIndex is below 1000 can be chosen, so groups 0, 1, 2 and so
                                // on are appended in that order.
                                prekeyIndex = 1000;
                                //绑定数据
                                //从排序效果与最小的索引这
                                for (j = 0; j < tmpSortData.Count; j++)
                                {
                                    if (tmpSortData[j].keyIndex < prekeyIndex)
                                    {
                                        prekeyIndex = tmpSortData[j].keyIndex;
                                        a = tmpSortData[j];
                                    }
                                }
                                if (a != null)
                                {
                                    if (needLoadRestData)
                                    {
                                        List<string> tmp = new List<string>();
                                        for (int k = 0; k < a.dataList.Count; k++)
                                        {
                                            tmp.Add(a.dataList[k].str);
                                        }
                                        base.Invoke((new Action(() =>
                                        {
                                            listBox_data.Items.AddRange(tmp.ToArray());
                                        })));
                                    }
                                    tmpSortData.Remove(a);
                                }
                            }
                        }


                    }
                    else
                    {
                        //显示所有数据
                        List<string> tmp = new List<string>();
                        // Show-all path. tmpIndex walks the list while loadedCount marks the last
                        // flushed position. The loop ends when a flush brings loadedCount to
                        // Count, or earlier on cancel.
                        loadedCount = 0;
                        int tmpIndex = loadedCount;

                        while (loadedCount < GlobalValues.glstKeyWords.Count)
                        {
                            if (!needLoadRestData)
                            {
                                break;
                            }
                            tmp.Add(GlobalValues.glstKeyWords[tmpIndex++]);
                            // Flushes when the list is exhausted or a full batch has built up.
                            // With 45 entries, flushes happen at tmpIndex 20, 40 and 45.
                            if (tmpIndex == GlobalValues.glstKeyWords.Count || tmpIndex - loadedCount == firstLoadDatas)
                            {
                                loadedCount = tmpIndex;
                                // tmp is cleared inside the UI delegate. Because Invoke waits for
                                // that delegate, the worker never adds to tmp while the UI thread
                                // is reading it.
                                base.Invoke((new Action(() =>
                                {
                                    listBox_data.Items.AddRange(tmp.ToArray());
                                    tmp.Clear();
                                })));
                            }
                        }
                    }
                    // Lets the next timer tick start a new search, even when this one ended early
                    // through a cancel.
                    this.isDoing = false;
                }
                else
                {
                    if (this.tmpKeyWords != null)
                    {
                        // Up to firstLoadDatas fallback entries are shown in one step; a list of
                        // exactly 20 also takes this branch.
                        if (this.firstLoadDatas >= this.tmpKeyWords.Count)
                        {
                            base.Invoke((new Action(() =>
                            {
                                this.listBox_data.Items.Clear();
                                this.listBox_data.Items.AddRange(this.tmpKeyWords.ToArray());
                            })));
                            this.isDoing = false;
                        }
                        else
                        {
                            // Larger fallback lists show their first firstLoadDatas entries now.
                            // The rest are appended by loadRestData on a separate task, which is
                            // started from inside the UI delegate.
                            List<string> tmp = new List<string>();
                            for (int i = 0; i < this.firstLoadDatas; i++)
                            {
                                tmp.Add(this.tmpKeyWords[i]);
                            }
                            base.Invoke((new Action(() =>
                            {
                                this.listBox_data.Items.Clear();
                                this.listBox_data.Items.AddRange(tmp.ToArray());
                                System.Threading.Tasks.Task task = new System.Threading.Tasks.Task(new Action(this.loadRestData));
                                task.Start();
                            })));
                        }
                    }
                    this.isDoing = false;
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
                // Clears the busy flag after any failure, so one failed search does not stop all
                // later ones.
                this.isDoing = false;
            }
        }
        /// <summary>
        /// 对合约数据按关键字进行过滤 期货
        /// </summary>
        /// <param name="keyWords"></param>
        private void filterContractByKeyFutues(string keyWords)
        {

            // Same steps as filterContractByKey, but the source is glstKeyWordsFutures and
            // glstKeyWordsDicFutues. It is the method run for any typeFlag other than "1" or "2".
            try
            {
                base.Invoke((new Action(() =>
                {
                    listBox_data.Items.Clear();
                })));
                // A null or empty futures list falls through to the shared tmpKeyWords fallback.
                if (GlobalValues.glstKeyWordsFutures != null && GlobalValues.glstKeyWordsFutures.Count > 0)
                {
                    needLoadRestData = true;
                    int j;
                    int i;
                    if (!string.IsNullOrEmpty(keyWords))
                    {
                        System.Collections.Generic.List<SortData> tmpSortData = new System.Collections.Generic.List<SortData>();
                        //排序关键字,有以关键字开头的数据后面的数据就不需要再比较了
                        int minSortKey = 1000;
                        //查找判断
                        foreach (string key in GlobalValues.glstKeyWordsDicFutues.Keys)
                        {
                            if (!needLoadRestData)
                            {
                                break;
                            }
                            // Same lowercase-then-uppercase position test as the other filters.
                            // Keys are the futures dictionary's keys, and the displayed text is
                            // the matching value.
                            j = key.ToLower().IndexOf(keyWords);
                            if (j < 0)
                            {
                                j = key.ToUpper().IndexOf(keyWords);
                            }
                            if (j >= 0)
                            {
                                // Live display of each match in dictionary order while the scan
                                // continues.
                                base.Invoke((new Action(() =>
                                {
                                    listBox_data.Items.Add(GlobalValues.glstKeyWordsDicFutues[key]);
                                })));
                                //匹配成功
                                if (typeFlag == "1")
                                {
                                    //港股合约按顺序排序
                                    int stockIndex = GlobalValues.stockHKCodeIndexDic[GlobalValues.glstKeyWordsDic[key]];

                                    SortData tmpData = tmpSortData.FirstOrDefault(m => m.keyIndex == stockIndex);
                                    if (tmpData == null)
                                    {
                                        tmpData = new SortData();
                                        tmpData.keyIndex = stockIndex;
                                        DataObj tmpObj = new DataObj();
                                        tmpObj.str = GlobalValues.glstKeyWordsDic[key];
                                        tmpData.dataList.Add(tmpObj);
                                        tmpSortData.Add(tmpData);
                                    }
                                }
                                else
                                {
                                    //计算前面有多少个0
                                    int tmpNum = 0;
                                    // Leading zeros before the match fold into position 0. For
                                    // example, "0012" with keyword "12" gives j = 2 and then
                                    // tmpNum = 2, j = 0.
                                    if (j > 0)
                                    {
                                        bool allZero = true;
                                        for (i = 0; i < j; i++)
                                        {
                                            if (key.Substring(i, 1) != "0")
                                            {
                                                allZero = false;
                                                break;
                                            }
                                        }
                                        if (allZero)
                                        {
                                            tmpNum = j;
                                            j = 0;
                                        }
                                    }
                                    // Groups by match position. A new position creates a group
                                    // holding this single entry.
                                    SortData tmpData = tmpSortData.FirstOrDefault(m => m.keyIndex == j);
                                    if (tmpData == null)
                                    {
                                        tmpData = new SortData();
                                        tmpData.keyIndex = j;
                                        DataObj tmpObj = new DataObj();
                                        tmpObj.str = GlobalValues.glstKeyWordsDicFutues[key];
                                        tmpObj.zeroNum = tmpNum;
                                        tmpData.dataList.Add(tmpObj);
                                        tmpSortData.Add(tmpData);
                                    }
                                    else
                                    {
                                        //需要从新排序
                                        DataObj obj = new DataObj();
                                        obj.str = GlobalValues.glstKeyWordsDicFutues[key];
                                        obj.zeroNum = tmpNum;
                                        bool inserted = false;
                                        // Keeps each group in descending zeroNum order by
                                        // inserting before the first entry with an equal or
                                        // smaller zero count.
                                        for (i = 0; i <= tmpData.dataList.Count - 1; i++)
                                        {
                                            if (tmpData.dataList[i].zeroNum <= tmpNum)
                                            {
                                                tmpData.dataList.Insert(i, obj);
                                                inserted = true;
                                                break;
                                            }
                                        }
                                        if (!inserted)
                                        {
                                            tmpData.dataList.Add(obj);
                                        }

                                    }
                                    if (j < minSortKey)
                                    {
                                        minSortKey = j;
                                    }

                                }

                            }
                        }
                        // The live list is replaced only after a full, uncancelled scan.
                        if (needLoadRestData)
                        {
                            base.Invoke((new Action(() =>
                            {
                                listBox_data.Items.Clear();
                            })));
                        }


                        if (typeFlag == "1")
                        {
                            int prekeyIndex = 100000;
                            int tmpSortDataCount = tmpSortData.Count;
                            var lstTmpResult = new System.Collections.Generic.List<string>();
                            //港股按顺序排序
                            for (i = 0; i < tmpSortDataCount; i++)
                            {
                                if (!needLoadRestData)
                                {
                                    break;
                                }
                                SortData a = null;
                                prekeyIndex = 100000;
                                for (j = 0; j < tmpSortData.Count; j++)
                                {
                                    if (tmpSortData[j].keyIndex < prekeyIndex)
                                    {
                                        prekeyIndex = tmpSortData[j].keyIndex;
                                        a = tmpSortData[j];
                                    }
                                }
                                if (a != null)
                                {
                                    if (needLoadRestData)
                                    {
                                        List<string> tmp = new List<string>();
                                        for (int k = 0; k < a.dataList.Count; k++)
                                        {
                                            tmp.Add(a.dataList[k].str);
                                        }
                                        base.Invoke((new Action(() =>
                                        {
                                            listBox_data.Items.AddRange(tmp.ToArray());
                                        })));
                                    }
                                    tmpSortData.Remove(a);
                                }
                            }
                        }
                        else
                        {
                            int prekeyIndex = minSortKey;
                            int tmpSortDataCount = tmpSortData.Count;
                            var lstTmpResult = new System.Collections.Generic.List<string>();
                            for (i = 0; i < tmpSortDataCount; i++)
                            {
                                if (!needLoadRestData)
                                {
                                    break;
                                }
                                SortData a = null;
                                // Each pass appends the group with the smallest remaining position
                                // below 1000 and removes it.
                                prekeyIndex = 1000;
                                //绑定数据
                                //从排序效果与最小的索引这
                                for (j = 0; j < tmpSortData.Count; j++)
                                {
                                    if (tmpSortData[j].keyIndex < prekeyIndex)
                                    {
                                        prekeyIndex = tmpSortData[j].keyIndex;
                                        a = tmpSortData[j];
                                    }
                                }
                                if (a != null)
                                {
                                    if (needLoadRestData)
                                    {
                                        List<string> tmp = new List<string>();
                                        for (int k = 0; k < a.dataList.Count; k++)
                                        {
                                            tmp.Add(a.dataList[k].str);
                                        }
                                        base.Invoke((new Action(() =>
                                        {
                                            listBox_data.Items.AddRange(tmp.ToArray());
                                        })));
                                    }
                                    tmpSortData.Remove(a);
                                }
                            }
                        }


                    }
                    else
                    {
                        //显示所有数据
                        List<string> tmp = new List<string>();
                        // Unfiltered futures list, appended in batches of firstLoadDatas until the
                        // end or a cancel.
                        loadedCount = 0;
                        int tmpIndex = loadedCount;

                        while (loadedCount < GlobalValues.glstKeyWordsFutures.Count)
                        {
                            if (!needLoadRestData)
                            {
                                break;
                            }
                            tmp.Add(GlobalValues.glstKeyWordsFutures[tmpIndex++]);
                            if (tmpIndex == GlobalValues.glstKeyWordsFutures.Count || tmpIndex - loadedCount == firstLoadDatas)
                            {
                                loadedCount = tmpIndex;
                                // Synchronous Invoke, so tmp is emptied on the UI thread before
                                // the worker adds the next entry.
                                base.Invoke((new Action(() =>
                                {
                                    listBox_data.Items.AddRange(tmp.ToArray());
                                    tmp.Clear();
                                })));
                            }
                        }
                    }
                    // Allows the timer to start the next pending search.
                    this.isDoing = false;
                }
                else
                {
                    if (this.tmpKeyWords != null)
                    {
                        if (this.firstLoadDatas >= this.tmpKeyWords.Count)
                        {
                            base.Invoke((new Action(() =>
                            {
                                this.listBox_data.Items.Clear();
                                this.listBox_data.Items.AddRange(this.tmpKeyWords.ToArray());
                            })));
                            this.isDoing = false;
                        }
                        else
                        {
                            // Shows the first batch of the fallback list, then hands the remainder
                            // to loadRestData.
                            List<string> tmp = new List<string>();
                            for (int i = 0; i < this.firstLoadDatas; i++)
                            {
                                tmp.Add(this.tmpKeyWords[i]);
                            }
                            base.Invoke((new Action(() =>
                            {
                                this.listBox_data.Items.Clear();
                                this.listBox_data.Items.AddRange(tmp.ToArray());
                                System.Threading.Tasks.Task task = new System.Threading.Tasks.Task(new Action(this.loadRestData));
                                task.Start();
                            })));
                        }
                    }
                    this.isDoing = false;
                }
            }
            catch (System.Exception ex)
            {
                // Logged, and the busy flag is reset so later keystrokes still trigger searches.
                GlobalFunctions.logException(ex);
                this.isDoing = false;
            }
        }
        /// <summary>
        /// 对合约数据按关键字进行过滤  AM港股
        /// </summary>
        /// <param name="keyWords"></param>
        private void filterContractByKeyStockAM(string keyWords)
        {

            // Same steps as filterContractByKey, but the source is glstKeyWordsStockAM and
            // glstKeyWordsDicStockAM. It is run when typeFlag is "2".
            try
            {
                base.Invoke((new Action(() =>
                {
                    listBox_data.Items.Clear();
                })));
                // A null or empty StockAM list uses the tmpKeyWords fallback instead.
                if (GlobalValues.glstKeyWordsStockAM != null && GlobalValues.glstKeyWordsStockAM.Count > 0)
                {
                    needLoadRestData = true;//可以更新显示数据
                    int j;
                    int i;
                    if (!string.IsNullOrEmpty(keyWords))
                    {
                        System.Collections.Generic.List<SortData> tmpSortData = new System.Collections.Generic.List<SortData>();
                        //排序关键字,有以关键字开头的数据后面的数据就不需要再比较了
                        int minSortKey = 1000;
                        //查找判断
                        foreach (string key in GlobalValues.glstKeyWordsDicStockAM.Keys)
                        {
                            if (!needLoadRestData)
                            {
                                break;
                            }
                            // Position of the keyword in the key, tried lowercased and then
                            // uppercased. -1 on both means no match.
                            j = key.ToLower().IndexOf(keyWords);
                            if (j < 0)
                            {
                                j = key.ToUpper().IndexOf(keyWords);
                            }
                            if (j >= 0)
                            {
                                // Appends each match immediately so results appear during the
                                // scan.
                                base.Invoke((new Action(() =>
                                {

                                    listBox_data.Items.Add(GlobalValues.glstKeyWordsDicStockAM[key]);

                                })));
                                //匹配成功
                                if (typeFlag == "1")
                                {
                                    //港股合约按顺序排序
                                    int stockIndex = GlobalValues.stockHKCodeIndexDic[GlobalValues.glstKeyWordsDic[key]];

                                    SortData tmpData = tmpSortData.FirstOrDefault(m => m.keyIndex == stockIndex);
                                    if (tmpData == null)
                                    {
                                        tmpData = new SortData();
                                        tmpData.keyIndex = stockIndex;
                                        DataObj tmpObj = new DataObj();
                                        tmpObj.str = GlobalValues.glstKeyWordsDic[key];
                                        tmpData.dataList.Add(tmpObj);
                                        tmpSortData.Add(tmpData);
                                    }
                                }
                                else
                                {
                                    //计算前面有多少个0
                                    int tmpNum = 0;
                                    // Zeros before the match are counted and the match is treated
                                    // as starting at position 0.
                                    if (j > 0)
                                    {
                                        bool allZero = true;
                                        for (i = 0; i < j; i++)
                                        {
                                            if (key.Substring(i, 1) != "0")
                                            {
                                                allZero = false;
                                                break;
                                            }
                                        }
                                        if (allZero)
                                        {
                                            tmpNum = j;
                                            j = 0;
                                        }
                                    }
                                    // Looks up the group for this match position. Later matches at
                                    // a known position are merged into it by zero count.
                                    SortData tmpData = tmpSortData.FirstOrDefault(m => m.keyIndex == j);
                                    if (tmpData == null)
                                    {
                                        tmpData = new SortData();
                                        tmpData.keyIndex = j;
                                        DataObj tmpObj = new DataObj();
                                        tmpObj.str = GlobalValues.glstKeyWordsDicStockAM[key];
                                        tmpObj.zeroNum = tmpNum;
                                        tmpData.dataList.Add(tmpObj);
                                        tmpSortData.Add(tmpData);
                                    }
                                    else
                                    {
                                        //需要从新排序
                                        DataObj obj = new DataObj();
                                        obj.str = GlobalValues.glstKeyWordsDicStockAM[key];
                                        obj.zeroNum = tmpNum;
                                        bool inserted = false;
                                        // Entries with more leading zeros stay ahead within a
                                        // group, because insertion stops at the first entry whose
                                        // zeroNum is no larger.
                                        for (i = 0; i <= tmpData.dataList.Count - 1; i++)
                                        {
                                            if (tmpData.dataList[i].zeroNum <= tmpNum)
                                            {
                                                tmpData.dataList.Insert(i, obj);
                                                inserted = true;
                                                break;
                                            }
                                        }
                                        if (!inserted)
                                        {
                                            tmpData.dataList.Add(obj);
                                        }

                                    }
                                    if (j < minSortKey)
                                    {
                                        minSortKey = j;
                                    }

                                }

                            }
                        }
                        // The live list is cleared only when the scan finished uncancelled, and
                        // then refilled in position order below.
                        if (needLoadRestData)
                        {
                            base.Invoke((new Action(() =>
                            {
                                listBox_data.Items.Clear();
                            })));
                        }


                        if (typeFlag == "1")
                        {
                            int prekeyIndex = 100000;
                            int tmpSortDataCount = tmpSortData.Count;
                            var lstTmpResult = new System.Collections.Generic.List<string>();
                            //港股按顺序排序
                            for (i = 0; i < tmpSortDataCount; i++)
                            {
                                if (!needLoadRestData)
                                {
                                    break;
                                }
                                SortData a = null;
                                prekeyIndex = 100000;
                                for (j = 0; j < tmpSortData.Count; j++)
                                {
                                    if (tmpSortData[j].keyIndex < prekeyIndex)
                                    {
                                        prekeyIndex = tmpSortData[j].keyIndex;
                                        a = tmpSortData[j];
                                    }
                                }
                                if (a != null)
                                {
                                    if (needLoadRestData)
                                    {
                                        List<string> tmp = new List<string>();
                                        for (int k = 0; k < a.dataList.Count; k++)
                                        {
                                            tmp.Add(a.dataList[k].str);
                                        }
                                        base.Invoke((new Action(() =>
                                        {
                                            listBox_data.Items.AddRange(tmp.ToArray());

                                        })));
                                    }
                                    tmpSortData.Remove(a);
                                }
                            }
                        }
                        else
                        {
                            int prekeyIndex = minSortKey;
                            int tmpSortDataCount = tmpSortData.Count;
                            var lstTmpResult = new System.Collections.Generic.List<string>();
                            for (i = 0; i < tmpSortDataCount; i++)
                            {
                                if (!needLoadRestData)
                                {
                                    break;
                                }
                                SortData a = null;
                                // The bound resets every pass so each pass picks the smallest
                                // remaining keyIndex below 1000.
                                prekeyIndex = 1000;
                                //绑定数据
                                //从排序效果与最小的索引这
                                for (j = 0; j < tmpSortData.Count; j++)
                                {
                                    if (tmpSortData[j].keyIndex < prekeyIndex)
                                    {
                                        prekeyIndex = tmpSortData[j].keyIndex;
                                        a = tmpSortData[j];
                                    }
                                }
                                if (a != null)
                                {
                                    if (needLoadRestData)
                                    {
                                        List<string> tmp = new List<string>();
                                        for (int k = 0; k < a.dataList.Count; k++)
                                        {
                                            tmp.Add(a.dataList[k].str);
                                        }
                                        base.Invoke((new Action(() =>
                                        {

                                            listBox_data.Items.AddRange(tmp.ToArray());
                                        })));
                                    }
                                    tmpSortData.Remove(a);
                                }
                            }
                        }


                    }
                    else
                    {
                        //显示所有数据
                        List<string> tmp = new List<string>();
                        // With no keyword, the whole StockAM list is appended in batches of
                        // firstLoadDatas.
                        loadedCount = 0;
                        int tmpIndex = loadedCount;

                        while (loadedCount < GlobalValues.glstKeyWordsStockAM.Count)
                        {
                            if (!needLoadRestData)
                            {
                                break;

                            }
                            tmp.Add(GlobalValues.glstKeyWordsStockAM[tmpIndex++]);
                            // Flush point: end of list, or a full batch since the last flush.
                            if (tmpIndex == GlobalValues.glstKeyWordsStockAM.Count || tmpIndex - loadedCount == firstLoadDatas)
                            {

                                loadedCount = tmpIndex;
                                base.Invoke((new Action(() =>
                                {
                                    listBox_data.Items.AddRange(tmp.ToArray());

                                    tmp.Clear();
                                })));
                            }
                        }
                    }
                    // Busy flag cleared so the timer can run a pending search.
                    this.isDoing = false;
                }
                else
                {
                    if (this.tmpKeyWords != null)
                    {
                        if (this.firstLoadDatas >= this.tmpKeyWords.Count)
                        {
                            base.Invoke((new Action(() =>
                            {
                                this.listBox_data.Items.Clear();
                                this.listBox_data.Items.AddRange(this.tmpKeyWords.ToArray());
                            })));
                            this.isDoing = false;
                        }
                        else
                        {
                            List<string> tmp = new List<string>();
                            // Copies the first batch of the fallback list, which is known here to
                            // hold more than firstLoadDatas entries.
                            for (int i = 0; i < this.firstLoadDatas; i++)
                            {
                                tmp.Add(this.tmpKeyWords[i]);
                            }
                            base.Invoke((new Action(() =>
                            {
                                this.listBox_data.Items.Clear();
                                this.listBox_data.Items.AddRange(tmp.ToArray());
                                System.Threading.Tasks.Task task = new System.Threading.Tasks.Task(new Action(this.loadRestData));
                                task.Start();
                            })));
                        }
                    }
                    this.isDoing = false;
                }
            }
            catch (System.Exception ex)
            {
                // Failures are logged and the busy flag reset.
                GlobalFunctions.logException(ex);
                this.isDoing = false;
            }
        }
        /// <summary>
        /// 加载筛选数据中刚开始未加载的部分
        /// </summary>
        private void loadRestData()
        {
            // Runs on its own task and appends tmpKeyWords from index firstLoadDatas onward in
            // batches of the same size. It stops early when TextChanged clears needLoadRestData.
            try
            {
                // Re-arms the shared cancel flag, so a cancel issued before this task started is
                // overridden.
                needLoadRestData = true;
                //显示所有数据
                List<string> tmp = new List<string>();
                // The first firstLoadDatas entries were already shown by the caller, so loading
                // resumes there. With 50 entries, flushes happen at 40 and 50.
                loadedCount = this.firstLoadDatas;
                int tmpIndex = loadedCount;
                while (loadedCount < this.tmpKeyWords.Count)
                {
                    if (!needLoadRestData)
                    {
                        break;
                    }
                    tmp.Add(this.tmpKeyWords[tmpIndex++]);
                    // Same flush rule as the show-all loops: end of list, or a full batch since
                    // loadedCount.
                    if (tmpIndex == this.tmpKeyWords.Count || tmpIndex - loadedCount == firstLoadDatas)
                    {
                        loadedCount = tmpIndex;
                        // The blocking Invoke also makes tmp.Clear finish on the UI thread before
                        // the next entry is added.
                        base.Invoke((new Action(() =>
                        {
                            this.listBox_data.Items.AddRange(tmp.ToArray());
                            tmp.Clear();
                        })));
                    }
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// Does no searching itself. It stores the lowercased text, marks a search as pending for
        /// the next timer tick, and clears needLoadRestData so any running search or batch load
        /// stops at its next check.
        /// </summary>
        private void textBox_key_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                string searchText = this.textBox_key.Text.ToLower();
                this.oldCode = searchText;
                this.needRedo = true;
                // This cancel is what lets a newer search start soon: isDoing stays true until the
                // running filter method exits.
                needLoadRestData = false;
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Fills the list in one step on the calling thread, without batching or cancel checks. The
        /// list follows typeFlag: "1" for glstKeyWords, "2" for StockAM, any other value for
        /// futures. A null list ends in the catch and is logged.
        /// </summary>
        public void showAllData()
        {
            try
            {
                this.listBox_data.Items.Clear();
                if (typeFlag == "1")
                {
                    this.listBox_data.Items.AddRange(GlobalValues.glstKeyWords.ToArray());
                }
                else if (typeFlag == "2")
                {
                    this.listBox_data.Items.AddRange(GlobalValues.glstKeyWordsStockAM.ToArray());
                }
                else
                {
                    this.listBox_data.Items.AddRange(GlobalValues.glstKeyWordsFutures.ToArray());
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// Runs once when the form first loads. The grid is set up, the timer that drives all
        /// searches is created, and the full list for the current typeFlag is shown. Keystrokes
        /// before this point only set needRedo.
        /// </summary>
        private void FormKeySpirit_Load(object sender, System.EventArgs e)
        {
            try
            {
                initDataGridView();
                this.lstKeyWords = new System.Collections.ObjectModel.ObservableCollection<string>();

                this.timeSearch = new System.Windows.Forms.Timer();
                this.timeSearch.Tick += new System.EventHandler(this.timeSearch_Tick);
                // Keystrokes within one 200 ms interval collapse into a single search, because
                // only the latest oldCode is used when the tick fires.
                this.timeSearch.Interval = 200;
                this.timeSearch.Start();
                this.showAllData();
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// Starts a search only when one is pending and none is running. Both flags are set here on
        /// the UI thread before the task starts, so a second tick cannot launch a parallel search.
        /// </summary>
        private void timeSearch_Tick(object sender, System.EventArgs e)
        {
            try
            {
                if (this.needRedo && !this.isDoing)
                {
                    this.needRedo = false;
                    this.isDoing = true;
                    // The filter methods run on a pool thread and reach listBox_data only through
                    // Invoke. A keystroke during a search just leaves needRedo set for a later
                    // tick.
                    System.Threading.Tasks.Task task = new System.Threading.Tasks.Task(delegate
                    {
                        if (typeFlag == "1")
                        {
                            this.filterContractByKey(this.oldCode);
                        }
                        else if (typeFlag == "2")
                        {
                            this.filterContractByKeyStockAM(this.oldCode);
                        }
                        else
                        {
                            this.filterContractByKeyFutues(this.oldCode);
                        }

                    });
                    task.Start();
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
                this.isDoing = false;
            }
        }
        /// <summary>
        /// 股票名称、最新价、涨跌幅、日期显示设置
        /// </summary>
        public void initDataGridView()
        {
            // Two bound columns, code and name, fed from StockInfo properties of the same names,
            // with headers hidden. Virtual mode is enabled, and double-clicking a cell is wired to
            // select that row's stock.
            try
            {
                this.dataGrid_HangQing.BorderStyle = BorderStyle.None;
                this.dataGrid_HangQing.ReadOnly = true;
                this.dataGrid_HangQing.AllowDrop = true;
                // With automatic column generation off, only the two columns added below appear,
                // whatever the bound object exposes.
                this.dataGrid_HangQing.AutoGenerateColumns = false;
                this.dataGrid_HangQing.Columns.Clear();//用自定义列龙必须先clear
                                                       //成员名字
                DataGridViewTextBoxColumn col_code = new DataGridViewTextBoxColumn();
                col_code.DataPropertyName = "code";
                col_code.HeaderText = "code";
                col_code.Name = "code";
                col_code.MinimumWidth = 106;
                col_code.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                this.dataGrid_HangQing.Columns.Add(col_code);

                DataGridViewTextBoxColumn col_name = new DataGridViewTextBoxColumn();
                col_name.DataPropertyName = "name";
                col_name.HeaderText = "name";
                col_name.Name = "name";
                col_name.MinimumWidth = 160;
                col_name.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                this.dataGrid_HangQing.Columns.Add(col_name);

                this.dataGrid_HangQing.ColumnHeadersVisible = false;
                this.dataGrid_HangQing.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCellsExceptHeader;
                this.dataGrid_HangQing.Margin = new Padding(0, 0, 0, 0);
                this.dataGrid_HangQing.setStyle(GlobalValues.DrabetorGe, true);


                // Set after setStyle, so left alignment is the final value for both columns
                // regardless of what setStyle applies.
                this.dataGrid_HangQing.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                this.dataGrid_HangQing.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;


                this.dataGrid_HangQing.VirtualMode = true;
                // Adds a handler on every call, so each call of initDataGridView registers the
                // handler once more.
                this.dataGrid_HangQing.CellDoubleClick += DataGridView_Market_CellDoubleClick;
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Reports the double-clicked row's StockInfo as a SelectMarket_Send_StockInfo event and
        /// closes the form. Header clicks (RowIndex -1), rows not bound to a StockInfo, and an
        /// empty code do nothing.
        /// </summary>
        private void DataGridView_Market_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("合约速查窗体双击一条行情数据操作");
                if (e != null && e.RowIndex >= 0 && e.RowIndex < this.dataGrid_HangQing.Rows.Count)
                {
                    // A row whose bound item is not a StockInfo yields null here and is ignored.
                    StockInfo stock = this.dataGrid_HangQing.Rows[e.RowIndex].DataBoundItem as StockInfo;
                    if (stock != null && !string.IsNullOrEmpty(stock.code))
                    {
                        //跳转到个股走势页面
                        InfoData info = new InfoData();
                        info.Info = stock;
                        info.InfoType = InfoType.SelectMarket_Send_StockInfo;
                        TriggerEvent(this, info);
                        base.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }
        private void listBox_contract_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            
        }

        /// <summary>
        /// The text before the first full-width colon in the selected item is the lookup key; with
        /// no colon, the whole text is used. The futures lookup is tried first, then the Hong Kong
        /// stock lookup. The form closes whenever an item is selected, even if neither lookup finds
        /// a stock.
        /// </summary>
        private void listBox_data_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("合约速查窗体双击后选中对应行情操作");
                if (this.listBox_data.Items.Count > 0 && this.listBox_data.SelectedIndex >= 0)
                {
                    // Split on the full-width '：' character, not an ASCII colon.
                    string txt = this.listBox_data.SelectedItem.ToString().Split(new char[]
                    {
                '：'
                    })[0];
                    BaseLib.StockInfo stockInfo = null;
                    // Futures are searched before Hong Kong stocks, so a text found in both
                    // resolves to the futures entry.
                    stockInfo = GlobalFunctions.getStockInfoFutures(txt);
                    if (stockInfo == null)
                    {
                        stockInfo = GlobalFunctions.getStockInfoStockHK(txt);
                    }


                    if (stockInfo != null)
                    {
                        InfoData info = new InfoData();
                        info.Info = stockInfo;
                        info.InfoType = InfoType.SelectMarket_Send_StockInfo;
                        DummyDoc.TriggerEvent(this, info);

                    }
                    // Runs outside the null check, so an unresolved item still closes the window
                    // without sending anything.
                    base.Close();
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Stops and disposes the search timer, so no tick can start a new search after closing
        /// begins. A search task already running is not waited for.
        /// </summary>
        private void FormKeySpirit_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("合约速查窗体关闭操作");
                if (this.timeSearch != null)
                {
                    this.timeSearch.Stop();
                    this.timeSearch.Dispose();
                }
            }
            catch (System.Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Releases the designer container when disposing, then lets the base form release the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the keyword box docked at the top (ImeMode Close) and the list box
        /// filling the remaining area. The small grid sits at a fixed position. It also wires the
        /// TextChanged, list double-click, Load and FormClosing handlers, and makes the form a
        /// fixed-size, top-most window that does not appear in the taskbar.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle columnHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.textBox_key = new System.Windows.Forms.TextBox();
            this.dataGrid_HangQing = new DoubleBufferDataGridView();
            this.listBox_data = new System.Windows.Forms.ListBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HangQing)).BeginInit();
            this.SuspendLayout();
            // 
            // textBox_key
            // 
            this.textBox_key.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBox_key.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.textBox_key.Location = new System.Drawing.Point(0, 4);
            this.textBox_key.Name = "textBox_key";
            this.textBox_key.Size = new System.Drawing.Size(284, 21);
            this.textBox_key.TabIndex = 0;
            this.textBox_key.TextChanged += new System.EventHandler(this.textBox_key_TextChanged);
            // 
            // dataGrid_HangQing
            // 
            columnHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            columnHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            columnHeaderStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            columnHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            columnHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            columnHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            columnHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_HangQing.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            this.dataGrid_HangQing.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = System.Drawing.SystemColors.Window;
            cellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            cellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            cellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            cellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_HangQing.DefaultCellStyle = cellStyle;
            this.dataGrid_HangQing.Location = new System.Drawing.Point(189, 74);
            this.dataGrid_HangQing.Name = "dataGrid_HangQing";
            rowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            rowHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_HangQing.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dataGrid_HangQing.RowTemplate.Height = 23;
            this.dataGrid_HangQing.Size = new System.Drawing.Size(69, 153);
            this.dataGrid_HangQing.TabIndex = 3;
            // 
            // listBox_data
            // 
            this.listBox_data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox_data.FormattingEnabled = true;
            this.listBox_data.ItemHeight = 12;
            this.listBox_data.Location = new System.Drawing.Point(0, 25);
            this.listBox_data.Name = "listBox_data";
            this.listBox_data.Size = new System.Drawing.Size(284, 237);
            this.listBox_data.TabIndex = 4;
            this.listBox_data.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBox_data_MouseDoubleClick);
            // 
            // FormKeySpirit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.listBox_data);
            this.Controls.Add(this.dataGrid_HangQing);
            this.Controls.Add(this.textBox_key);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormKeySpirit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "合约速查";
            this.ToolTipText = "";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormKeySpirit_FormClosing);
            this.Load += new System.EventHandler(this.FormKeySpirit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_HangQing)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region 项目自定义

        #region InfoHandler


        /// <summary>
        /// Returns the constant 3002 for this form.
        /// </summary>
        public int GetFromKey()
        {
            return 3002;
        }

        public event InfoEvent.InfoEventHander InfoHandler;

        /// <summary>
        /// Has an empty body, so incoming InfoData is ignored. This form sends its selections
        /// through DummyDoc.TriggerEvent instead.
        /// </summary>
        public void SendInfoToFrom(InfoData obj)
        {

        }

        #endregion InfoHandler

        #endregion

    }
}
