/*
 * Shows three message lists: system, personal and instant. Each list has its own hidden-header
 * tab, and the labels in the top panel work as the tab strip. On Load, bindDataGrid copies
 * GlobalValues.systemMsgList, personMsgList and publicMsgList into new lists in reverse order and
 * binds them to the three grids. initDataGridContractlist then relabels and hides the generated
 * columns, so it must run after binding. Clicking a row copies that message's title and detail
 * into the static msgTitle/msgDetail and into the title label and detail box beside the grid. The
 * title is re-centred in its header panel each time.
 */
using BaseLib;
using CommonClassLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace IxviVel
{
    public partial class FormSystemMsgone : DummyDoc, FormInterface
    {
        /// <summary>
        /// Static, so one value is shared by every instance of the form and by all three grids. It
        /// holds the title of the last row clicked in any of them.
        /// </summary>
        public static string msgTitle = "";
        /// <summary>
        /// Static like msgTitle. It holds the detail text of the last clicked row, without the
        /// five-space indent added for display.
        /// </summary>
        public static string msgDetail = "";
        #region 构造方法
        /// <summary>
        /// Builds the controls first, then picks up the current global language and background
        /// image.
        /// </summary>
        public FormSystemMsgone()
        {
            InitializeComponent();
           
            this.winlanguage = GlobalValues.currentLanguage;

            // Assigning through the winBackImage property, not the field, runs
            // changeFormBackGround when the global image differs from the initial null. When
            // GlobalValues.background is null, nothing is repainted here.
            this.winBackImage = GlobalValues.background;
        }

        /// <summary>
        /// Backing field for winBackImage. It is compared by reference in the setter.
        /// </summary>
        private Image WinBackImage;
        /// <summary>
        /// Re-applies language text to the form. Off the UI thread it posts ChangeLanguageDelegate
        /// with BeginInvoke and returns without waiting. On the UI thread it calls
        /// GlobalFunctions.changeFormLanguage directly. Exceptions are logged, not rethrown.
        /// </summary>
        public override void changeFormDisplay()
        {
            try
            {
                if (this.InvokeRequired)//在非界面线程中调用
                {
                    this.BeginInvoke(ChangeLanguageDelegate);
                }
                else//在界面线程中直接调用
                {
                    GlobalFunctions.changeFormLanguage(this);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        #endregion


        #region FormInterface 接口实现

        /// <summary>
        /// Starts at -1 until setAddKey stores a value.
        /// </summary>
        public int AddKey = -1;
        public void SendInfoToFrom(InfoData obj)
        {

        }

        /// <summary>
        /// Returns the constant 1013 whatever state the form is in.
        /// </summary>
        public int GetFromKey()
        {
            return 1013;
        }
        public void setAddKey(int addKey)
        {
            this.AddKey = addKey;
          
        }

        public event InfoEvent.InfoEventHander InfoHandler;


        /// <summary>
        /// The setter only acts when the new image is a different reference from the stored one.
        /// Assigning the same image again does not trigger a repaint.
        /// </summary>
        public Image winBackImage
        {
            get
            {
                return this.WinBackImage;
            }
            set
            {
                if (this.WinBackImage != value)
                {
                    this.WinBackImage = value;
                    this.changeFormBackGround();
                }
            }
        }
        /// <summary>
        /// Unlike changeFormDisplay, this uses Invoke, so a caller on another thread blocks until
        /// GlobalFunctions.changeFormBackGround has finished on the UI thread.
        /// </summary>
        public virtual void changeFormBackGround()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                 {
                     GlobalFunctions.changeFormBackGround(this);
                 }));
            }
            else
            {
                GlobalFunctions.changeFormBackGround(this);
            }
        } 
        #endregion

        /// <summary>
        /// 绑定列表
        /// </summary>
        private void bindDataGrid()
        {
            try
            {
                // Fresh lists are built on each call, so the grids are bound to snapshots. Later
                // changes to the global lists are not seen until this method runs again.
                List<object> systemmsg = new List<object>();
                List<object> personalmsg = new List<object>();
                List<object> instantmsg = new List<object>();
                foreach (ZDMessage ZDMsg in GlobalValues.systemMsgList)
                {
                    // Inserting each message at index 0 reverses the order. For example, a global
                    // list [A, B, C] becomes [C, B, A], so the last-added message shows at the top
                    // of the grid.
                    systemmsg.Insert(0,ZDMsg);
                }
                foreach (ZDMessage ZDMsg in GlobalValues.personMsgList)
                {
                    personalmsg.Insert(0,ZDMsg);
                }
                foreach (ZDMessage ZDMsg in GlobalValues.publicMsgList)
                {
                    instantmsg.Insert(0, ZDMsg);
                }
                // Setting DataSource makes each grid generate columns from the bound objects.
                // initDataGridContractlist relies on that, so the binding must come first.
                doubleBufferDataGridView_systemMsg.DataSource = systemmsg;
                doubleBufferDataGridView_personalMsg.DataSource = personalmsg;
                doubleBufferDataGridView_instantMsg.DataSource = instantmsg;

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        #region 事件

        /// <summary>
        /// Sets up the header labels, localises the three switch labels, then binds the grids and
        /// configures their columns, in that order. Any exception stops the remaining steps and is
        /// logged.
        /// </summary>
        private void FormSystemMsgone_Load(object sender, EventArgs e)
        {
            try
            {
                // Title labels are enlarged to 15-point bold in the same font family and then
                // emptied. No title shows until a row is clicked.
                label_SystemMsgTitle.Font = new System.Drawing.Font(label_SystemMsgTitle.Font.FontFamily.Name, 15, FontStyle.Bold);
                label_instantMsgTitle.Font = new System.Drawing.Font(label_instantMsgTitle.Font.FontFamily.Name, 15, FontStyle.Bold);
                label_personalMsgTitle.Font = new System.Drawing.Font(label_personalMsgTitle.Font.FontFamily.Name, 15, FontStyle.Bold);
                label_SystemMsgTitle.Text = "";
                label_instantMsgTitle.Text = "";
                label_personalMsgTitle.Text = "";
                // Centres the title inside its header panel with integer halving. For example, a
                // panel 351 wide and 40 high with a label 29 by 12 gives ((351-29)/2, (40-12)/2) =
                // (161, 14).
                label_SystemMsgTitle.Location = new Point(Convert.ToInt32(panel4.Width - label_SystemMsgTitle.Width) / 2, Convert.ToInt32(panel4.Height - label_SystemMsgTitle.Height) / 2);
                // The personal and instant titles are positioned from the size of
                // label_SystemMsgTitle, not their own size. The three labels use the same font and
                // empty text here.
                label_personalMsgTitle.Location = new Point(Convert.ToInt32(panel7.Width - label_SystemMsgTitle.Width) / 2, Convert.ToInt32(panel7.Height - label_SystemMsgTitle.Height) / 2);
                label_instantMsgTitle.Location = new Point(Convert.ToInt32(panel10.Width- label_SystemMsgTitle.Width) / 2, Convert.ToInt32(panel10.Height - label_SystemMsgTitle.Height) / 2);
                // Switch-label texts come from GlobalFunctions.getTxtByKey. Note that the personal
                // label uses the key "label_personal", not its control name.
                label_systemMsg.Text = GlobalFunctions.getTxtByKey("label_systemMsg", null);
                label_personalMsg.Text = GlobalFunctions.getTxtByKey("label_personal", null);
                label_instantMsg.Text = GlobalFunctions.getTxtByKey("label_instantMsg", null);
                // All three switch labels start SkyBlue. The MouseEnter handlers set the same
                // colour, and MouseLeave does not change it.
                label_systemMsg.ForeColor = Color.SkyBlue; 
                label_personalMsg.ForeColor = Color.SkyBlue;
                label_instantMsg.ForeColor = Color.SkyBlue;

                // Binding must come before column configuration, because the columns to rename and
                // hide only exist once DataSource is set.
                this.bindDataGrid();

                this.initDataGridContractlist();
                
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 初始化 消息列表
        /// </summary>
        private void initDataGridContractlist()
        {
            try
            {
                doubleBufferDataGridView_systemMsg.BorderStyle = System.Windows.Forms.BorderStyle.None;
                doubleBufferDataGridView_systemMsg.ReadOnly = true;
                doubleBufferDataGridView_systemMsg.AllowDrop = false;
                doubleBufferDataGridView_systemMsg.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
                doubleBufferDataGridView_systemMsg.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
                int rows = doubleBufferDataGridView_systemMsg.Rows.Count;
                int columns = doubleBufferDataGridView_systemMsg.ColumnCount;
                // Without columns the grid keeps only the general settings above. Header text,
                // hidden columns, list style and VirtualMode are left unset for that grid.
                if (doubleBufferDataGridView_systemMsg.ColumnCount > 0)
                {
                    // If a named column is absent, looking it up fails with an exception. The
                    // catch below logs it, and the rest of this method, including the other grids,
                    // is skipped.
                    if (doubleBufferDataGridView_systemMsg.Columns["insertTime"].Name == "insertTime")
                        doubleBufferDataGridView_systemMsg.Columns["insertTime"].HeaderText = GlobalFunctions.getTxtByKey("FormcolumnsinsertTime", null);

                    if (doubleBufferDataGridView_systemMsg.Columns["msgTitle"].Name == "msgTitle")
                        doubleBufferDataGridView_systemMsg.Columns["msgTitle"].HeaderText = GlobalFunctions.getTxtByKey("FormcolumnsmsgTitle", null);
                    // Turning off AutoGenerateColumns after the columns exist means a later
                    // DataSource assignment keeps these configured columns instead of building new
                    // ones.
                    doubleBufferDataGridView_systemMsg.AutoGenerateColumns = false;
                    doubleBufferDataGridView_systemMsg.Columns["msgDetail"].Visible = false;
                    doubleBufferDataGridView_systemMsg.Columns["msgID"].Visible = false;
                    doubleBufferDataGridView_systemMsg.Columns["msgLength"].Visible = false;
                    // DisplayIndex changes only the visual order. Code that reads cells still
                    // finds the column by the name "msgTitle".
                    doubleBufferDataGridView_systemMsg.Columns["msgTitle"].DisplayIndex = 0;
                    doubleBufferDataGridView_systemMsg.Columns["msgType"].Visible = false;
                    // Applies the shared list style from GlobalValues.DrabetorGe through the
                    // BaseLib grid's setSearchListStyle.
                    this.doubleBufferDataGridView_systemMsg.setSearchListStyle(GlobalValues.DrabetorGe);
                
                this.doubleBufferDataGridView_systemMsg.VirtualMode = true;
                }

                doubleBufferDataGridView_personalMsg.BorderStyle = System.Windows.Forms.BorderStyle.None;
                doubleBufferDataGridView_personalMsg.ReadOnly = true;
                doubleBufferDataGridView_personalMsg.AllowDrop = false;
                doubleBufferDataGridView_personalMsg.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
                doubleBufferDataGridView_personalMsg.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
                rows = doubleBufferDataGridView_personalMsg.Rows.Count;
                columns = doubleBufferDataGridView_personalMsg.ColumnCount;
                if (doubleBufferDataGridView_personalMsg.ColumnCount > 0)
                {
                    if (doubleBufferDataGridView_personalMsg.Columns["insertTime"].Name == "insertTime")
                        doubleBufferDataGridView_personalMsg.Columns["insertTime"].HeaderText = GlobalFunctions.getTxtByKey("FormcolumnsinsertTime", null);

                    if (doubleBufferDataGridView_personalMsg.Columns["msgTitle"].Name == "msgTitle")
                        doubleBufferDataGridView_personalMsg.Columns["msgTitle"].HeaderText = GlobalFunctions.getTxtByKey("FormcolumnsmsgTitle", null);
                    doubleBufferDataGridView_personalMsg.AutoGenerateColumns = false;
                    doubleBufferDataGridView_personalMsg.Columns["msgDetail"].Visible = false;
                    doubleBufferDataGridView_personalMsg.Columns["msgID"].Visible = false;
                    doubleBufferDataGridView_personalMsg.Columns["msgLength"].Visible = false;
                    doubleBufferDataGridView_personalMsg.Columns["msgTitle"].DisplayIndex = 0;
                    doubleBufferDataGridView_personalMsg.Columns["msgType"].Visible = false;
                    this.doubleBufferDataGridView_personalMsg.setSearchListStyle(GlobalValues.DrabetorGe);
                
                this.doubleBufferDataGridView_personalMsg.VirtualMode = true;
                }

                doubleBufferDataGridView_instantMsg.BorderStyle = System.Windows.Forms.BorderStyle.None;
                doubleBufferDataGridView_instantMsg.ReadOnly = true;
                doubleBufferDataGridView_instantMsg.AllowDrop = false;
                doubleBufferDataGridView_instantMsg.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
                doubleBufferDataGridView_instantMsg.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
                rows = doubleBufferDataGridView_instantMsg.Rows.Count;
                columns = doubleBufferDataGridView_instantMsg.ColumnCount;
                if (doubleBufferDataGridView_instantMsg.ColumnCount > 0)
                {
                    if (doubleBufferDataGridView_instantMsg.Columns["insertTime"].Name == "insertTime")
                        doubleBufferDataGridView_instantMsg.Columns["insertTime"].HeaderText = GlobalFunctions.getTxtByKey("FormcolumnsinsertTime", null);

                    if (doubleBufferDataGridView_instantMsg.Columns["msgTitle"].Name == "msgTitle")
                        doubleBufferDataGridView_instantMsg.Columns["msgTitle"].HeaderText = GlobalFunctions.getTxtByKey("FormcolumnsmsgTitle", null);
                    doubleBufferDataGridView_instantMsg.AutoGenerateColumns = false;
                    doubleBufferDataGridView_instantMsg.Columns["msgDetail"].Visible = false;
                    doubleBufferDataGridView_instantMsg.Columns["msgID"].Visible = false;
                    doubleBufferDataGridView_instantMsg.Columns["msgLength"].Visible = false;
                    doubleBufferDataGridView_instantMsg.Columns["msgTitle"].DisplayIndex = 0;
                    doubleBufferDataGridView_instantMsg.Columns["msgType"].Visible = false;
                    this.doubleBufferDataGridView_instantMsg.setSearchListStyle(GlobalValues.DrabetorGe);
                
                this.doubleBufferDataGridView_instantMsg.VirtualMode = true;
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

       
       
        #region 标签变换

        /// <summary>
        /// 系统消息事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label_systemMsg_Click(object sender, EventArgs e)
        {
            try
            {
                tabControl_StockParamSet.SelectedTab = tabPage_SystemMsg;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 个人消息事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label_personal_Click(object sender, EventArgs e)
        {
            try
            {
                tabControl_StockParamSet.SelectedTab = tabPage_personalMsg;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 即时消息事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label_instantMsg_Click(object sender, EventArgs e)
        {
            try
            {
                tabControl_StockParamSet.SelectedTab = tabPage_instantMsg;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }


        /// <summary>
        /// 系统消息事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label_systemMsg_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                label_systemMsg.ForeColor = System.Drawing.Color.SkyBlue;
                System.Drawing.Font ListregularFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
                label_systemMsg.Font = ListregularFont;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 系统消息事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label_systemMsg_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                System.Drawing.Font ListregularFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
                label_systemMsg.Font = ListregularFont;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
            
        }
        /// <summary>
        /// 个人消息事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label_personal_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                label_personalMsg.ForeColor = System.Drawing.Color.SkyBlue;
                System.Drawing.Font ListregularFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
                label_personalMsg.Font = ListregularFont;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 个人消息事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label_personal_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                System.Drawing.Font ListregularFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
                label_personalMsg.Font = ListregularFont;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        /// <summary>
        /// 即时消息事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label_instantMsg_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                label_instantMsg.ForeColor = System.Drawing.Color.SkyBlue;
                System.Drawing.Font ListregularFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
                label_instantMsg.Font = ListregularFont;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
        /// <summary>
        /// 即时消息事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label_instantMsg_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                System.Drawing.Font ListregularFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular);
                label_instantMsg.Font = ListregularFont;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }

        }

        #endregion
        /// <summary>
        /// Fills the system page's detail pane from the selected row. The check on e.RowIndex &gt;=
        /// 0 ignores clicks on the column header row.
        /// </summary>
        private void doubleBufferDataGridView_systemMsg_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (doubleBufferDataGridView_systemMsg.SelectedRows != null &&
                        doubleBufferDataGridView_systemMsg.SelectedRows.Count > 0 &&
                        e.RowIndex >= 0)
                {

                    // Reads from SelectedRows[0], not from e.RowIndex. With several rows selected,
                    // the first entry in SelectedRows supplies the text. A null cell value makes
                    // ToString throw, and that exception is logged.
                    msgTitle = doubleBufferDataGridView_systemMsg.SelectedRows[0].Cells["msgTitle"].Value.ToString();
                    msgDetail = doubleBufferDataGridView_systemMsg.SelectedRows[0].Cells["msgDetail"].Value.ToString();
                    this.label_SystemMsgTitle.Text = msgTitle;
                    // Five leading spaces indent the first line of the detail text. The static
                    // msgDetail keeps the text without them.
                    this.textBoxBack_SystemMsgDetail.Text = "     " + msgDetail;
                    // Re-centred after the text is set, because the AutoSize label has changed
                    // width for the new title.
                    this.label_SystemMsgTitle.Location = new Point(Convert.ToInt32(panel4.Width - label_SystemMsgTitle.Width) / 2, Convert.ToInt32(panel4.Height - label_SystemMsgTitle.Height) / 2);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same flow as the system grid handler, for the instant page: it updates the statics, the
        /// instant title label and the detail box.
        /// </summary>
        private void doubleBufferDataGridView_instantMsg_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (doubleBufferDataGridView_instantMsg.SelectedRows != null &&
                        doubleBufferDataGridView_instantMsg.SelectedRows.Count > 0 &&
                        e.RowIndex >= 0)
                {

                    msgTitle = doubleBufferDataGridView_instantMsg.SelectedRows[0].Cells["msgTitle"].Value.ToString();
                    msgDetail = doubleBufferDataGridView_instantMsg.SelectedRows[0].Cells["msgDetail"].Value.ToString();
                    this.label_instantMsgTitle.Text = msgTitle;
                    this.textBoxBack_instantMsgDetail.Text = "     " + msgDetail;
                    // Centres the title using its own new width inside panel10, which is 352 wide
                    // and 40 high.
                    this.label_instantMsgTitle.Location = new Point(Convert.ToInt32(panel10.Width - label_instantMsgTitle.Width) / 2, Convert.ToInt32(panel10.Height - label_instantMsgTitle.Height) / 2);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Same flow as the system grid handler, for the personal page. The shared statics are
        /// overwritten, so they always reflect whichever grid was clicked last.
        /// </summary>
        private void doubleBufferDataGridView_personalMsg_CellClick_1(object sender, DataGridViewCellEventArgs e)
         {
            try
            {
                if (doubleBufferDataGridView_personalMsg.SelectedRows != null &&
                        doubleBufferDataGridView_personalMsg.SelectedRows.Count > 0 &&
                        e.RowIndex >= 0)
                {
                    
                    msgTitle =  doubleBufferDataGridView_personalMsg.SelectedRows[0].Cells["msgTitle"].Value.ToString()
;
                    msgDetail = doubleBufferDataGridView_personalMsg.SelectedRows[0].Cells["msgDetail"].Value.ToString();
                    this.label_personalMsgTitle.Text = msgTitle;
                    this.textBoxBack_personalMsgDetail.Text = "     "+ msgDetail;
                    // Centres the personal title in panel7 from its own width after the text
                    // change.
                    this.label_personalMsgTitle.Location = new Point(Convert.ToInt32(panel7.Width - label_personalMsgTitle.Width) / 2, Convert.ToInt32(panel7.Height - label_personalMsgTitle.Height) / 2);
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    } 
    #endregion
}
