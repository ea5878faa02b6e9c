/*
 * Runs a style dialog in which the user picks sixteen colours, a grid font size and a row height,
 * and previews them on a mock main window with a sample grid. Colours sit in three layers:
 * GlobalValues holds the live settings, the self* fields are the working copy edited here, and the
 * selfTmp* fields snapshot that copy when the dialog opens. The constructor loads the grid, the
 * sample rows and the combo items, and takes the snapshot; Load paints the swatches and the
 * preview. btn_Set_Click pushes the working copy into GlobalValues, saves it and raises
 * InfoHandler; btn_reSet_Click rolls back to the snapshot.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using BaseLib;
using System.IO;
using System.Drawing.Text;
using System.Text;


namespace FenneLio
{
    public partial class FormStyleSet : DummyDoc, FormInterface
    {
        /// <summary>
        /// Sample rows for the quotes tab, with columns currencyName, name, currPrice and upDown,
        /// filled by bindDataGrid from listHangqingFile.
        /// </summary>
        private DataTable hangqingSetTable;
        /// <summary>
        /// Sample rows for the query tab, with five columns; which list file fills it depends on
        /// GlobalValues.currentLanguage.
        /// </summary>
        private DataTable searchSetTable;
        /// <summary>
        /// Column layout files go to InitColumns, one per tab, while the List_Style files hold the
        /// sample rows. All paths are fixed when the form is constructed, from getCurrentDirectory
        /// plus a config subfolder.
        /// </summary>
        private string columnHangqingFile = GlobalFunctions.getCurrentDirectory() + "\\config\\columns_setstyle_hangqingNew.cfg";
        private string listHangqingFile = GlobalFunctions.getCurrentDirectory() + "\\config\\List_Style_hangqing.cfg";
        private string columnSearchFile = GlobalFunctions.getCurrentDirectory() + "\\config\\columns_setstyle_search.cfg";
        private string listSearchFile = GlobalFunctions.getCurrentDirectory() + "\\config\\List_Style_search.cfg";
        /// <summary>
        /// Language variants of the query sample rows: readDataToGrid picks the TW file for
        /// "zh-TW", the EN file for "en-US" and listSearchFile for any other language value. The
        /// quotes rows use a single file for all languages.
        /// </summary>
        private string listSearchFileTW = GlobalFunctions.getCurrentDirectory() + "\\config\\List_Style_searchTW.cfg";
        private string listSearchFileEN = GlobalFunctions.getCurrentDirectory() + "\\config\\List_Style_searchEN.cfg";
        /// <summary>
        /// Checked by btn_Set_Click when it chooses the InfoType; every colour, font size and row
        /// height edit sets it back to false.
        /// </summary>
        private bool isDefault = false;
        /// <summary>
        /// Quick-bar label drawn as selected; setFormColor assigns label_IOC_trade here before
        /// recolouring, so that label gets the selection fore colour.
        /// </summary>
        private Label selectIOCLabel;
        InstalledFontCollection objFont = new InstalledFontCollection();
        /// <summary>
        /// Font sizes offered in cmbfontSize, in display order. A GridFontSize that is not in this
        /// list, such as 11, leaves the combo with no selection.
        /// </summary>
        public string[] FontSizeName = new string[] 
        {"8","9","10","12","14","16","18","20","22","24","26","28","36","48","72"};
        /// <summary>
        /// Working copy of the style being edited. getSettingColor fills it from GlobalValues, each
        /// swatch click or combo change overwrites one field, setFormColor and setGridStyle paint
        /// the preview from it, and SettingColor copies it back to GlobalValues. The Black and 9/22
        /// initial values are replaced in the constructor.
        /// </summary>
        private Color selfMainBackColor = Color.Black;
        private Color selfMainFontColor = Color.Black;
        private Color selfMainBackColor3 = Color.Black;
        private Color selfMainMenuBackColor = Color.Black;
        private Color selfMainMenuFontColor = Color.Black;
        private Color selfMainMouseEnterBackColor = Color.Black;
        private Color selfMainSelectBackColor = Color.Black;
        private Color selfMainSelectForeColor = Color.Black;
        private Color selfDataGridGridColor = Color.Black;
        private Color selfMarketHeaderForeColor = Color.Black;
        private Color selfMarketDataSelectedForeColor = Color.Black;
        private Color selfMarketDataSelectedBackColor = Color.Black;
        private Color selfbuyForeColor = Color.Black;
        private Color selfsaleForeColor = Color.Black;
        private int selfGridFontSize = 9;
        private int selfMarketListRowHeight = 22;
        private Color selfTitlebarColor = Color.Black;
        private Color selfDisableColor = Color.Black;
        /// <summary>
        /// isSearch picks the tab shown first: "Search" opens the query tab, any other value the
        /// quotes tab. An exception at any step is logged and leaves the dialog partly set up,
        /// rather than failing construction.
        /// </summary>
        public FormStyleSet(string isSearch = "Hangqing")
        {
            try
            {
                InitializeComponent();
                // The grid columns must exist and both sample tables must be filled before a tab
                // is selected below, because the tab handler binds whichever table matches that
                // tab.
                initDataGridView();
                readDataToGrid();
                // InitializeComponent attached these handlers. They are detached while the combos
                // are filled and preselected, so that the programmatic SelectedIndex changes do
                // not set styleNo to 0 or clear isDefault; FormStyleSet_Load attaches them again.
                cmbfontSize.SelectedIndexChanged -= new System.EventHandler(cmbfontSize_SelectedIndexChanged);
                cmbCellHeight.SelectedIndexChanged -= new System.EventHandler(cmbCellHeight_SelectedIndexChanged);
                foreach ( string str in FontSizeName )
                {
                    cmbfontSize.Items.Add( str );
                }		
                // Row heights from 10 through 80 inclusive, 71 entries in all.
                for ( int i = 10 ; i <= 80 ; i++ )
                {
                    cmbCellHeight.Items.Add( i.ToString() );        
                }
                // Preselects the current global size by string match; with no match SelectedIndex
                // stays at -1, as InitializeComponent left it.
                for (int i = 0; i < cmbfontSize.Items.Count; i++)
                {
                    if (cmbfontSize.Items[i].ToString() == GlobalValues.GridFontSize.ToString())
                    {
                        cmbfontSize.SelectedIndex = i;
                        break;
                    }
                }
                for (int i = 0; i < cmbCellHeight.Items.Count; i++)
                {
                    if (cmbCellHeight.Items[i].ToString() == GlobalValues.MarketListRowHeight.ToString())
                    {
                        cmbCellHeight.SelectedIndex = i;
                        break;
                    }
                }
                // Order matters here: the working copy is read from GlobalValues first and then
                // snapshotted, so btn_reSet_Click returns to exactly the values present when the
                // dialog opened.
                getSettingColor();
                SavetmpColor();
                if (isSearch == "Search")
                {
                    tabControlEx_hangqing.SelectedTab = tabPage_search;
                }
                else
                {
                    tabControlEx_hangqing.SelectedTab = tabPage_hangqing;
                }
                // InitializeComponent already leaves the quotes tab selected with SelectedIndex 0,
                // so selecting it again may raise no event. This direct call makes sure the
                // columns, data and up/down colours are loaded either way; on the Search path the
                // work simply runs twice.
                tabControlEx_hangqing_SelectedIndexChanged(null, null);
                // Assigning winBackImage goes through its setter below, which repaints the form
                // background only when the image differs from the current one.
                winlanguage = GlobalValues.currentLanguage;
                winBackImage = GlobalValues.background;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex); 
            }
        }

        /// <summary>
        /// Runs after construction, so the swatches and the preview are painted from the working
        /// copy that the constructor loaded.
        /// </summary>
        private void FormStyleSet_Load(object sender, EventArgs e)
        {
            try
            {
                labelSetColor();
                setFormColor();
                setGridUpDownColor();
                NotSortable();
                // The handlers are reattached only after labelSetColor has set the combo
                // selections, so those initial selections do not count as user edits.
                cmbfontSize.SelectedIndexChanged += new System.EventHandler(cmbfontSize_SelectedIndexChanged);
                cmbCellHeight.SelectedIndexChanged += new System.EventHandler(cmbCellHeight_SelectedIndexChanged);
                // Replaces the resource images that InitializeComponent loaded for four quick-bar
                // icons; setFormColor, just above, has already set the trade icon to Trade_Select.
                pictureBox_IOC_market.Image = GlobalValues.Market;
                pictureBox_IOC_clickorder.Image = GlobalValues.Information;
                pictureBox_IOC_easyorder.Image = GlobalValues.Menu;
                pictureBox_importentNotice.Image = GlobalValues.Account;
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException( ex ); 
            }
        }

        /// <summary>
        /// Builds both sample tables with fixed column names and fills them from the list files.
        /// New table instances are created on each call, so a grid still bound to the old instances
        /// keeps showing the old rows until bindData runs.
        /// </summary>
        private void readDataToGrid()
        {
            try
            {
                hangqingSetTable = new DataTable();
                hangqingSetTable.Columns.Add("currencyName");
                hangqingSetTable.Columns.Add("name");
                hangqingSetTable.Columns.Add("currPrice");
                hangqingSetTable.Columns.Add("upDown");

                searchSetTable = new DataTable();
                searchSetTable.Columns.Add("status");
                searchSetTable.Columns.Add("code");
                searchSetTable.Columns.Add("buySale");
                searchSetTable.Columns.Add("tradePrice");
                searchSetTable.Columns.Add("okNumber");

                bindDataGrid(listHangqingFile, hangqingSetTable);
                if (GlobalValues.currentLanguage == "zh-TW")
                {
                    bindDataGrid(listSearchFileTW, searchSetTable);
                }
                else if (GlobalValues.currentLanguage == "en-US")
                {
                    bindDataGrid(listSearchFileEN, searchSetTable);
                }
                else
                {
                    bindDataGrid(listSearchFile, searchSetTable);
                }
            }
            catch (Exception ex)
            {
                 GlobalFunctions.logException( ex ); 
            }
        }

        /// <summary>
        /// Replaces the rows of setTable with one row per non-empty entry read from filePath. Each
        /// entry is split on '@' and every field is trimmed; for example "A @ B @ 10.5 @ -0.3"
        /// becomes the four fields A, B, 10.5 and -0.3. A missing file leaves the table empty.
        /// </summary>
        private void bindDataGrid(string filePath, DataTable setTable)
        {
            try
            {
                // Cleared first so that a repeated call does not append duplicate rows.
                setTable.Clear();
                List<string> cols = new List<string>();
                if (File.Exists(filePath))
                {
                    foreach (string str in GlobalFunctions.getFileContent(filePath))
                    {
                        if (!string.IsNullOrEmpty(str))
                        {
                            string[] strs = str.Split(new char[]{'@'});
                            DataRow dr = setTable.NewRow();
                            // Fields map to columns by position. A line with fewer fields leaves
                            // the remaining columns DBNull. A line with more fields than the table
                            // has columns throws on dr[i]; the catch below logs it and no further
                            // lines are read, while rows already added stay.
                            for ( int i = 0; i < strs.Length; i++ )
                            {
                                dr[i] = strs[i].Trim();
                            }                    
                            setTable.Rows.Add(dr);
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
        /// Configures the preview grid once. AutoGenerateColumns is off, so only the columns that
        /// InitColumns builds from the layout file are shown, and binding a DataTable does not add
        /// its own columns. The AppWorkspace background is replaced by the style background when
        /// setFormColor runs in Load.
        /// </summary>
        private void initDataGridView()
        {
            try
            {
                this.dataGridViewDemo.BorderStyle = BorderStyle.None;
                this.dataGridViewDemo.ReadOnly = true;
                this.dataGridViewDemo.AllowDrop = true;
                this.dataGridViewDemo.AutoGenerateColumns = false;
                this.dataGridViewDemo.InitColumns( columnHangqingFile, false );
                this.dataGridViewDemo.Margin = new Padding( 0, 0, 0, 0 );
                this.dataGridViewDemo.setStyle( GlobalValues.DrabetorGe, true );
                dataGridViewDemo.VirtualMode = true;
                dataGridViewDemo.AllowUserToResizeColumns = false;
                dataGridViewDemo.BackgroundColor = SystemColors.AppWorkspace;
            }
            catch (Exception ex)
            {
                 GlobalFunctions.logException( ex ); 
            }
        }

        /// <summary>
        /// Rebuilds the grid for the selected tab; sender and e are unused, which is why the
        /// constructor can pass null. DataSource is cleared and the old columns removed first,
        /// otherwise the other tab's columns would remain beside the new ones. Sorting is switched
        /// off and up/down colours reapplied afterwards because the columns and rows are new, and
        /// per-cell styles set earlier went with the old rows.
        /// </summary>
        private void tabControlEx_hangqing_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                dataGridViewDemo.DataSource = null;
                dataGridViewDemo.Columns.Clear();
                if (tabControlEx_hangqing.SelectedTab == tabPage_hangqing)
                {
                    dataGridViewDemo.InitColumns( columnHangqingFile, false );
                }
                else
                {
                    dataGridViewDemo.InitColumns( columnSearchFile, false );
                }
                bindData();
                NotSortable();
                setGridUpDownColor();
            }
            catch (Exception ex)
            {
                 GlobalFunctions.logException( ex ); 
            }
        }

        /// <summary>
        /// Binds the table that matches the selected tab. Both tables must already exist, which
        /// readDataToGrid ensures in the constructor.
        /// </summary>
        public void bindData()
        {
            try
            {
                if (tabControlEx_hangqing.SelectedTab == tabPage_hangqing)
                {
                    this.dataGridViewDemo.DataSource = hangqingSetTable;
                }
                else
                {
                    this.dataGridViewDemo.DataSource = searchSetTable;
                }
            }
            catch (Exception ex)
            {
                 GlobalFunctions.logException( ex ); 
            }
        }

        /// <summary>
        /// Hover highlight for a quick-bar tile. The label's parent is the tile panel, for example
        /// panel_IOC_trade; the tile and its direct children take the working hover colour, so an
        /// edited lblColor6 shows at once. Grandchildren such as the icon PictureBox are not
        /// recoloured.
        /// </summary>
        private void label_IOC_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                Label label = sender as Label;
                if (label == null)
                {
                    return;
                }
                if (label.Parent is Panel)
                {
                    Panel panel = label.Parent as Panel;
                    panel.BackColor = selfMainMouseEnterBackColor;
                    foreach (Control c in panel.Controls)
                    {
                        c.BackColor = selfMainMouseEnterBackColor;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Restores the tile and its direct children to the working menu background, undoing
        /// label_IOC_MouseEnter.
        /// </summary>
        private void label_IOC_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                Label label = sender as Label;
                if (label == null)
                {
                    return;
                }
                if (label.Parent is Panel)
                {
                    Panel panel = label.Parent as Panel;
                    panel.BackColor = selfMainMenuBackColor;
                    foreach (Control c in panel.Controls)
                    {
                        if (label != label_IOC_trade || (label == label_IOC_trade))
                        {
                            c.BackColor = selfMainMenuBackColor;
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
        /// Entered through the icon panel, for example panel_IOC_trade_pic. Its parent is the tile,
        /// so the same tile-level highlight applies as when the pointer is on the label.
        /// </summary>
        private void panel_IOC_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                Panel panel1 = sender as Panel;
                if (panel1 == null)
                {
                    return;
                }
                if (panel1.Parent is Panel)
                {
                    Panel panel2 = panel1.Parent as Panel;
                    panel2.BackColor = selfMainMouseEnterBackColor;
                    foreach (Control c in panel2.Controls)
                    {
                        c.BackColor = selfMainMouseEnterBackColor;
                    }
                }
            }
             catch ( Exception ex )
            {
                GlobalFunctions.logException( ex );
            }
        }

        /// <summary>
        /// Leave counterpart of panel_IOC_MouseEnter; it restores the working menu background on
        /// the tile and its direct children.
        /// </summary>
        private void panel_IOC_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                Panel panel1 = sender as Panel;
                if (panel1 == null)
                {
                    return;
                }
                if (panel1.Parent is Panel)
                {
                    Panel panel2 = panel1.Parent as Panel;
                    panel2.BackColor = selfMainMenuBackColor;
                    foreach (Control c in panel2.Controls)
                    {
                        c.BackColor = selfMainMenuBackColor;
                    }
                }
            }
             catch ( Exception ex )
            {
                GlobalFunctions.logException( ex );
            }
        }

        /// <summary>
        /// The PictureBox sits inside the icon panel, so the tile is two parents up: picture, then
        /// the *_pic panel, then the tile. Climbing to the tile keeps the highlight identical
        /// whichever part of the tile the pointer is over.
        /// </summary>
        private void pictureBox_IOC_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                PictureBox picture = sender as PictureBox;
                if (picture == null)
                {
                    return;
                }
                if (picture.Parent is Panel)
                {
                    Panel panel = picture.Parent as Panel;
                    panel = panel.Parent as Panel;
                    panel.BackColor = selfMainMouseEnterBackColor;
                    foreach (Control c in panel.Controls)
                    {
                        c.BackColor = selfMainMouseEnterBackColor;
                    }
                }
            }
             catch ( Exception ex )
            {   
                GlobalFunctions.logException( ex );
            }
        }

        /// <summary>
        /// Reverses pictureBox_IOC_MouseEnter on the same tile, two parents above the picture.
        /// </summary>
        private void pictureBox_IOC_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                PictureBox picture = sender as PictureBox;
                if (picture == null)
                {
                    return;
                }
                if (picture.Parent is Panel)
                {
                    Panel panel = picture.Parent as Panel;
                    panel = panel.Parent as Panel;
                    panel.BackColor = selfMainMenuBackColor;
                    foreach (Control c in panel.Controls)
                    {
                        c.BackColor = selfMainMenuBackColor;
                    }
                }
            }
             catch ( Exception ex )
            {
                GlobalFunctions.logException( ex );    
            }
        }

        /// <summary>
        /// Hover colour for the entries in the left-hand market list. The entry whose Name contains
        /// "MarketStockHA" is skipped, because setFormColor paints it in the selection colours and
        /// a hover would overwrite that mark.
        /// </summary>
        private void label_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                Label label = sender as Label;
                if (label == null)
                {
                    return;
                }
                if (label.Name.IndexOf("MarketStockHA") != -1)
                {
                    return;
                }
                label.BackColor = selfMainMouseEnterBackColor;
            }
             catch ( Exception ex )
            {
                GlobalFunctions.logException( ex );
            }
        }

        /// <summary>
        /// Restores the menu background when the pointer leaves; the selected MarketStockHA entry
        /// is again left untouched.
        /// </summary>
        private void label_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                Label label = sender as Label;
                if (label == null)
                {
                    return;
                }
                if (label.Name.IndexOf("MarketStockHA") != -1)
                {
                    return;
                }
                label.BackColor = selfMainMenuBackColor;
            }
             catch ( Exception ex )
            {
                GlobalFunctions.logException( ex );
            }
        }

        /// <summary>
        /// Copies the current application style from GlobalValues into the working fields. It is
        /// called once, from the constructor, before SavetmpColor takes the snapshot.
        /// </summary>
        private void getSettingColor()
        {
            try
            {
                selfMainBackColor = GlobalValues.MainBackColor;
                selfMainFontColor = GlobalValues.MainFontColor;
                selfMainBackColor3 = GlobalValues.MainBackColor3;
                selfMainMenuBackColor = GlobalValues.MainMenuBackColor;
                selfMainMenuFontColor = GlobalValues.MainMenuFontColor;
                selfMainMouseEnterBackColor = GlobalValues.MainMouseEnterBackColor;
                selfMainSelectBackColor = GlobalValues.SelectSWMenuBackColor;
                selfMainSelectForeColor = GlobalValues.MainIOCSelectForeColor;
                selfDataGridGridColor = GlobalValues.DataGridGridColor;
                selfMarketHeaderForeColor = GlobalValues.MarketHeaderForeColor;
                selfMarketDataSelectedForeColor = GlobalValues.MarketDataSelectedForeColor;
                selfMarketDataSelectedBackColor = GlobalValues.MarketDataSelectedBackColor;
                selfbuyForeColor = GlobalValues.buyForeColor;
                selfsaleForeColor = GlobalValues.saleForeColor;
                selfGridFontSize = GlobalValues.GridFontSize;
                selfMarketListRowHeight = GlobalValues.MarketListRowHeight;
                selfTitlebarColor = GlobalValues.TitlebarColor;
                selfDisableColor = GlobalValues.DisableColor;
            }
             catch ( Exception ex )
            {
                GlobalFunctions.logException( ex );
            }
        }

        /// <summary>
        /// Skin number to publish on Set. SavetmpColor starts it at GlobalValues.currentSkinNo, any
        /// colour, font size or row height edit sets it to 0, and btn_Default_Click sets 3;
        /// btn_Set_Click writes it to currentSkinNo.
        /// </summary>
        private int styleNo;
        /// <summary>
        /// styleNo takes this value when reStartColor rolls the dialog back.
        /// </summary>
        private int tmpStyleNo;
        /// <summary>
        /// Snapshot of the working copy as it stood when the dialog opened. It is written only by
        /// SavetmpColor, and read by reStartColor and by labelSetColor for the combo selections.
        /// </summary>
        private Color selfTmpMainBackColor = Color.Black;
        private Color selfTmpMainFontColor = Color.Black;
        private Color selfTmpMainBackColor3 = Color.Black;
        private Color selfTmpMainMenuBackColor = Color.Black;
        private Color selfTmpMainMenuFontColor = Color.Black;
        private Color selfTmpMainMouseEnterBackColor = Color.Black;
        private Color selfTmpMainSelectBackColor = Color.Black;
        private Color selfTmpMainSelectForeColor = Color.Black;
        private Color selfTmpDataGridGridColor = Color.Black;
        private Color selfTmpMarketHeaderForeColor = Color.Black;
        private Color selfTmpMarketDataSelectedForeColor = Color.Black;
        private Color selfTmpMarketDataSelectedBackColor = Color.Black;
        private Color selfTmpbuyForeColor = Color.Black;
        private Color selfTmpsaleForeColor = Color.Black;
        private int selfTmpGridFontSize = 9;
        private int selfTmpMarketListRowHeight = 22;
        private Color selfTmpTitlebarColor = Color.Black;
        private Color selfTmpDisableColor = Color.Black;
        /// <summary>
        /// Takes the snapshot. It must run after getSettingColor, otherwise it would copy the Black
        /// and 9/22 initial values; it also sets styleNo from GlobalValues.currentSkinNo.
        /// </summary>
        private void SavetmpColor()
        {
            try
            {
                styleNo = GlobalValues.currentSkinNo;
                selfTmpMainBackColor = selfMainBackColor;
                selfTmpMainFontColor = selfMainFontColor;
                selfTmpMainBackColor3 = selfMainBackColor3;
                selfTmpMainMenuBackColor = selfMainMenuBackColor;
                selfTmpMainMenuFontColor = selfMainMenuFontColor;
                selfTmpMainMouseEnterBackColor = selfMainMouseEnterBackColor;
                selfTmpMainSelectBackColor = selfMainSelectBackColor;
                selfTmpMainSelectForeColor = selfMainSelectForeColor;
                selfTmpDataGridGridColor = selfDataGridGridColor;
                selfTmpMarketHeaderForeColor = selfMarketHeaderForeColor;
                selfTmpMarketDataSelectedForeColor = selfMarketDataSelectedForeColor;
                selfTmpMarketDataSelectedBackColor = selfMarketDataSelectedBackColor;
                selfTmpbuyForeColor = selfbuyForeColor;
                selfTmpsaleForeColor = selfsaleForeColor;
                selfTmpGridFontSize = selfGridFontSize;
                selfTmpMarketListRowHeight = selfMarketListRowHeight;
                selfTmpTitlebarColor = selfTitlebarColor;
                selfTmpDisableColor = selfDisableColor;
            }
            catch ( Exception ex )
            {
                GlobalFunctions.logException( ex );
            }
        }

        /// <summary>
        /// Rolls the working copy back to the snapshot. Only fields change: callers must repaint,
        /// as btn_reSet_Click does with setFormColor, labelSetColor and setGridStyle, and nothing
        /// reaches GlobalValues here.
        /// </summary>
        private void reStartColor()
        {
            try
            {
                styleNo = tmpStyleNo;
                selfMainBackColor = selfTmpMainBackColor;
                selfMainFontColor = selfTmpMainFontColor;
                selfMainBackColor3 = selfTmpMainBackColor3;
                selfMainMenuBackColor = selfTmpMainMenuBackColor;
                selfMainMenuFontColor = selfTmpMainMenuFontColor;
                selfMainMouseEnterBackColor = selfTmpMainMouseEnterBackColor;
                selfMainSelectBackColor = selfTmpMainSelectBackColor;
                selfMainSelectForeColor = selfTmpMainSelectForeColor;
                selfDataGridGridColor = selfTmpDataGridGridColor;
                selfMarketHeaderForeColor = selfTmpMarketHeaderForeColor;
                selfMarketDataSelectedForeColor = selfTmpMarketDataSelectedForeColor;
                selfMarketDataSelectedBackColor = selfTmpMarketDataSelectedBackColor;
                selfbuyForeColor = selfTmpbuyForeColor;
                selfsaleForeColor = selfTmpsaleForeColor;
                selfGridFontSize = selfTmpGridFontSize;
                selfMarketListRowHeight = selfTmpMarketListRowHeight;
                selfTitlebarColor = selfTmpTitlebarColor;
                selfDisableColor = selfTmpDisableColor;
            }
            catch( Exception ex )
            {
                GlobalFunctions.logException( ex );
            }
        }

        /// <summary>
        /// Publishes the working copy to GlobalValues, derives the dependent globals and records
        /// every value in SelfStyleSetConfig through setinfo. It does not write the
        /// SystemColorConfig file; btn_Set_Click does that afterwards.
        /// </summary>
        private void SettingColor()
        {
            try
            {
                GlobalValues.MainBackColor = selfMainBackColor ;
                GlobalValues.MainFontColor = selfMainFontColor;
                GlobalValues.MainBackColor3 = selfMainBackColor3;
                GlobalValues.MainMenuBackColor = selfMainMenuBackColor;
                GlobalValues.MainMenuFontColor = selfMainMenuFontColor;
                GlobalValues.MainMouseEnterBackColor = selfMainMouseEnterBackColor;
                GlobalValues.MainSelectBackColor = selfMainSelectBackColor;
                GlobalValues.MainSelectForeColor = selfMainSelectForeColor;
                GlobalValues.DataGridGridColor = selfDataGridGridColor;
                GlobalValues.MarketHeaderForeColor = selfMarketHeaderForeColor;
                GlobalValues.MarketDataSelectedForeColor = selfMarketDataSelectedForeColor;
                GlobalValues.MarketDataSelectedBackColor = selfMarketDataSelectedBackColor;
                GlobalValues.buyForeColor = selfbuyForeColor;
                GlobalValues.saleForeColor = selfsaleForeColor;
                GlobalValues.GridFontSize = selfGridFontSize;
                // GridFontSize must be assigned on the line above first, because the market font
                // is built from the global value, not from the working field.
                ZDFontConfig.DefaultMarketFont = new ZDFontConfig.ZDFont("Tahoma", GlobalValues.GridFontSize);
                GlobalValues.MarketListRowHeight = selfMarketListRowHeight;
                GlobalValues.TitlebarColor = selfTitlebarColor;
                GlobalValues.DisableColor = selfDisableColor;


                // Derived values: market text and background follow the main font and background
                // colours. The YaHei font reuses the preview grid's font family at the chosen
                // size, in regular style.
                GlobalValues.MarketDataForeColor = selfMainFontColor;
                GlobalValues.MainFontYaHei = new Font( this.dataGridViewDemo.Font.Name, selfGridFontSize, FontStyle.Regular );
                GlobalValues.MarketBackColor = selfMainBackColor;
                // Shifts each RGB channel by 10 away from the nearer end and keeps alpha: a
                // channel above 10 drops by 10 and any other channel rises by 10. For example
                // (255, 30, 5, 200) becomes (255, 20, 15, 190). The result stays within 0..255,
                // since a channel above 10 ends at 1 or more and a channel of 10 or less ends at
                // 20 or less.
                GlobalValues.MultiBackColor = Color.FromArgb(GlobalValues.MainBackColor.A, GlobalValues.MainBackColor.R > 10 ? GlobalValues.MainBackColor.R - 10 : GlobalValues.MainBackColor.R + 10, GlobalValues.MainBackColor.G > 10 ? GlobalValues.MainBackColor.G - 10 : GlobalValues.MainBackColor.G + 10, GlobalValues.MainBackColor.B > 10 ? GlobalValues.MainBackColor.B - 10 : GlobalValues.MainBackColor.B + 10);
                // Runs last because it records GlobalValues.currentSkinNo, which btn_Set_Click
                // assigns before calling SettingColor.
                setinfo();
            }
             catch ( Exception ex )
            {
                GlobalFunctions.logException( ex );
            }
        }

        /// <summary>
        /// Repaints the mock window from the working copy: the background and tab colours, the grid
        /// background, the quick-bar tiles, the market list, and the sample title and disabled
        /// text. Only two levels below panel_MainQuickIOC and panel_Container are recoloured;
        /// deeper controls keep their colours.
        /// </summary>
        private void setFormColor()
        {
            try
            {
                panel_Left.BackColor = selfMainBackColor;
                tabControlEx_hangqing.setColor(selfMainBackColor, selfMainFontColor, selfMainMouseEnterBackColor, selfMainSelectBackColor, selfMainSelectForeColor, GlobalValues.DataGridGridColor);
                dataGridViewDemo.BackgroundColor = selfMainBackColor;
                // The header style is read, changed and assigned back, so the header keeps the
                // grid background and centred text.
                DataGridViewCellStyle dataHeadStyle = dataGridViewDemo.ColumnHeadersDefaultCellStyle;
                dataHeadStyle.BackColor = dataGridViewDemo.BackgroundColor;
                dataHeadStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridViewDemo.ColumnHeadersDefaultCellStyle = dataHeadStyle;
                dataGridViewDemo.DefaultCellStyle.BackColor = dataGridViewDemo.BackgroundColor;
                dataGridViewDemo.RowsDefaultCellStyle.BackColor = dataGridViewDemo.BackgroundColor;
                this.labelfontColor.ForeColor = selfMainFontColor;

                // The trade tile is shown as the selected one in this preview: its icon gets the
                // Trade_Select image and its label the selection fore colour below.
                selectIOCLabel = label_IOC_trade;
                pictureBox_IOC_trade.Image = GlobalValues.Trade_Select;

                this.panel_MainQuickIOC.BackColor = selfMainMenuBackColor;
                // Each tile and its direct children, either the icon panel and label or the two
                // currency labels, take the menu colours. The icon PictureBoxes are one level
                // deeper and keep their colours.
                foreach( Control c1 in this.panel_MainQuickIOC.Controls )
                {
                    // The try sits inside the loop, so an InvalidCastException on one tile is
                    // logged without skipping the remaining tiles; any other exception type leaves
                    // through the outer catch.
                    try 
                    {
                        c1.BackColor = selfMainMenuBackColor;
                        foreach (Control c in c1.Controls)
                        {
                            c.BackColor = selfMainMenuBackColor;
                            c.ForeColor = selfMainMenuFontColor;
                            if (c is Label)
                            {
                                if (selectIOCLabel == c)
                                {
                                    c.ForeColor = selfMainSelectForeColor;
                                }
                            }
                        }
                    }
                    catch ( InvalidCastException ex )
                    {
                        GlobalFunctions.logException(ex);
                    }
                }
                this.panel_Container.BackColor = selfMainBackColor3;
                this.panel_Container.BackColor = selfMainBackColor3;
                // Each market list entry panel takes the menu background. The label whose Name
                // contains "MarketStockHA" is painted in the selection colours to mark the current
                // market, and label_MouseEnter and label_MouseLeave skip that label so the mark
                // survives hovering.
                foreach ( Control panel in this.panel_Container.Controls )
                {
                    panel.BackColor = selfMainMenuBackColor;
                    foreach (Control label in panel.Controls)
                    {
                        if (label.Name.IndexOf("MarketStockHA") != -1)
                        {
                            label.ForeColor = selfMainSelectForeColor;
                            label.BackColor = selfMainSelectBackColor;
                        }
                        else
                        {
                            label.BackColor = selfMainMenuBackColor;
                            label.ForeColor = selfMainMenuFontColor;
                        }
                    }
                }
                label_TitlebarView.ForeColor = selfTitlebarColor;
                label_DisableView.ForeColor = selfDisableColor;
            }
             catch ( Exception ex )
            {
                GlobalFunctions.logException( ex );
            }
        }

        /// <summary>
        /// Shared click handler for all sixteen swatch labels. The dialog opens on the swatch's
        /// current colour, and Cancel changes nothing. On OK the swatch and its matching working
        /// field are set, styleNo becomes 0 to mark a custom style, and the preview is repainted.
        /// </summary>
        private void labelColor_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalFunctions.logOperation("选项窗体颜色按钮操作");
                ColorDialog cd = new ColorDialog();
                cd.AllowFullOpen = true;
                cd.AnyColor = true;
                cd.FullOpen = true;
                cd.SolidColorOnly = false;
                cd.ShowHelp = false;
                ColorConverter cc = new ColorConverter();
                cd.Color = (sender as Label).BackColor;
                if (cd.ShowDialog() == DialogResult.OK)
                {
                    (sender as Label).BackColor = cd.Color;
                    styleNo = 0;
                    isDefault = false;
                    // The swatch is matched by its Name string, so a lblColor label renamed in
                    // InitializeComponent matches no branch and only the swatch itself changes.
                    // Grid colours also call setGridStyle with a single key, so only that part of
                    // the grid is restyled; for example lblColor9 sets the grid line colour
                    // through "GridColor".
                    if ((sender as Label).Name == "lblColor1")
                    {
                        selfMainBackColor = (sender as Label).BackColor;
                        setGridStyle("GridBackColor");
                    }
                    else if ((sender as Label).Name == "lblColor2")
                    {
                        selfMainFontColor = (sender as Label).BackColor;
                        setGridStyle("Gridfontforecolor");
                    }
                    else if ((sender as Label).Name == "lblColor3")
                    {
                        selfMainBackColor3 = (sender as Label).BackColor;
                    }
                    else if ((sender as Label).Name == "lblColor4")
                    {
                        selfMainMenuBackColor = (sender as Label).BackColor;
                    }
                    else if ((sender as Label).Name == "lblColor5")
                    {
                        selfMainMenuFontColor = (sender as Label).BackColor;
                    }
                    else if ((sender as Label).Name == "lblColor6")
                    {
                        selfMainMouseEnterBackColor = (sender as Label).BackColor;
                    }
                    else if ((sender as Label).Name == "lblColor7")
                    {
                        selfMainSelectBackColor = (sender as Label).BackColor;
                    }
                    else if ((sender as Label).Name == "lblColor8")
                    {
                        selfMainSelectForeColor = (sender as Label).BackColor;
                    }
                    else if ((sender as Label).Name == "lblColor9")
                    {
                        selfDataGridGridColor = (sender as Label).BackColor;
                        setGridStyle("GridColor");
                    }
                    else if ((sender as Label).Name == "lblColor10")
                    {
                        selfMarketHeaderForeColor = (sender as Label).BackColor;
                        setGridStyle("headcolor");
                    }
                    else if ((sender as Label).Name == "lblColor11")
                    {
                        selfMarketDataSelectedForeColor = (sender as Label).BackColor;
                        setGridStyle("selforecolor");
                    }
                    else if ((sender as Label).Name == "lblColor12")
                    {
                        selfMarketDataSelectedBackColor = (sender as Label).BackColor;
                        setGridStyle("selbackcolor");
                    }
                    else if ((sender as Label).Name == "lblColor13")
                    {
                        // Up and down colours are per-cell styles, so they are reapplied row by
                        // row through setGridUpDownColor rather than through setGridStyle.
                        selfbuyForeColor = (sender as Label).BackColor;
                        setGridUpDownColor();
                    }
                    else if ((sender as Label).Name == "lblColor14")
                    {
                        selfsaleForeColor = (sender as Label).BackColor;
                        setGridUpDownColor();
                    }
                    else if ((sender as Label).Name == "lblColor15")
                    {
                        selfTitlebarColor = (sender as Label).BackColor;
                    }
                    else if ((sender as Label).Name == "lblColor16")
                    {
                        selfDisableColor = (sender as Label).BackColor;
                    }
                    // Repaints the rest of the preview for every choice, including the swatches
                    // that have no grid key: lblColor3 to lblColor8, lblColor15 and lblColor16.
                    setFormColor();
                }
            }
             catch ( Exception ex )
            {
                GlobalFunctions.logException( ex );
            }
        }

        /// <summary>
        /// Paints each swatch from the working copy and reselects the two combos. The working font
        /// size and row height are reset from GlobalValues, while the combo items are matched
        /// against the snapshot values.
        /// </summary>
        private void labelSetColor()
        {
            try
            {
                this.lblColor1.BackColor = selfMainBackColor;
                this.lblColor2.BackColor = selfMainFontColor;
                this.lblColor3.BackColor = selfMainBackColor3;
                this.lblColor4.BackColor = selfMainMenuBackColor;
                this.lblColor5.BackColor = selfMainMenuFontColor;
                this.lblColor6.BackColor = selfMainMouseEnterBackColor;
                this.lblColor7.BackColor = selfMainSelectBackColor;
                this.lblColor8.BackColor = selfMainSelectForeColor;
                this.lblColor9.BackColor = selfDataGridGridColor;
                this.lblColor10.BackColor = selfMarketHeaderForeColor;
                this.lblColor11.BackColor = selfMarketDataSelectedForeColor;
                this.lblColor12.BackColor = selfMarketDataSelectedBackColor;
                this.lblColor13.BackColor = selfbuyForeColor;
                this.lblColor14.BackColor = selfsaleForeColor;
                selfGridFontSize = GlobalValues.GridFontSize;
                selfMarketListRowHeight = GlobalValues.MarketListRowHeight;

                this.lblColor15.BackColor = selfTitlebarColor;
                this.lblColor16.BackColor = selfDisableColor;

                // After Load has attached the combo handlers, a selection change made here runs
                // them, which sets styleNo to 0 and reapplies the grid font or row height from the
                // selected text.
                for (int i = 0; i < cmbfontSize.Items.Count; i++)
                {
                    if (cmbfontSize.Items[i].ToString() == selfTmpGridFontSize.ToString())
                    {
                        cmbfontSize.SelectedIndex = i;
                        break;
                    }
                }
                for (int i = 0; i < cmbCellHeight.Items.Count; i++)
                {
                    if (cmbCellHeight.Items[i].ToString() == selfTmpMarketListRowHeight.ToString())
                    {
                        cmbCellHeight.SelectedIndex = i;
                        break;
                    }
                }
            }
            catch ( Exception ex )
            {
                GlobalFunctions.logException( ex );
            }
        }

        /// <summary>
        /// Applies the edited style. The skin number goes to GlobalValues first, because setinfo
        /// inside SettingColor records it; then the colours are published, and SystemColorConfig is
        /// rebuilt from GlobalValues and saved.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            try
            {
                GlobalValues.currentSkinNo = styleNo;
                SettingColor();
                GlobalValues.SystemColorConfig.InitFromGlovalues();
                string config = GlobalValues.SystemColorConfig.GetString();
                if( !config.IsNull() )
                {
                    // The config text is split on CRLF and saved as lines to SystemColorConfig.INI
                    // under SelfConfigPath.
                    GlobalFunctions.saveFileContent( GlobalValues.SelfConfigPath + "\\SystemColorConfig.INI", config.Split( new []{ "\r\n" }, StringSplitOptions.None  ).ToList() );
                }
                
                InfoData info = new InfoData();
                // After any edit styleNo is 0, so the message type is 2030 unless isDefault is
                // set. With no edit, the skin number read at opening is kept, and a non-zero one
                // gives 2012.
                if (isDefault||(GlobalValues.currentSkinNo != 0))
                {
                    info.InfoType = 2012;
                }
                else
                {
                    info.InfoType = 2030;
                }
                InfoHandler(this, new InfoEvent(info));
                // Only rows on screen are updated, and DisplayedRowCount(true) counts partly
                // visible rows too. For example, with first displayed row 40 and 15 displayed
                // rows, indexes 40 to 54 are updated and then the grid repaints.
                if ( GlobalValues.MarketGridView != null )
                {
                    BindingList<StockInfo> stocks = (GlobalValues.MarketGridView.DataSource as BindingList<StockInfo>);
                    var  firstDispIndex = GlobalValues.MarketGridView.FirstDisplayedScrollingRowIndex;
                    var dispNum = GlobalValues.MarketGridView.DisplayedRowCount(true);
                    for ( var i = firstDispIndex ; i < dispNum + firstDispIndex; i++ )
                    {
                        stocks[i].updateMarketData();
                    }
                    GlobalValues.MarketGridView.Refresh();
                }
            }
            catch ( Exception ex )
            {
                GlobalFunctions.logException( ex );
            }
        }

        /// <summary>
        /// Closes without publishing, so the working changes are dropped; globals already written
        /// by btn_reSet_Click keep their values.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
             catch ( Exception ex )
            {
                GlobalFunctions.logException( ex );
            }
        }

        /// <summary>
        /// Returns the dialog to the style it opened with. Besides the working copy it writes five
        /// GlobalValues entries directly, so the market and selection colour globals take the
        /// snapshot values before Set is pressed. setGridStyle with an empty key restyles every
        /// part of the grid.
        /// </summary>
        private void btn_reSet_Click(object sender, EventArgs e)
        {
            try
            {
                isDefault = false;
                reStartColor();
                GlobalValues.MarketDataForeColor = selfMainFontColor;
                GlobalValues.MarketBackColor = selfMainBackColor;
                GlobalValues.SelectSWMenuFontColor = selfMainSelectForeColor;
                GlobalValues.SelectSWMenuBackColor = selfMainSelectBackColor;
                GlobalValues.MainIOCSelectForeColor = selfMainSelectForeColor;
                setFormColor();
                labelSetColor();
                setGridStyle("");

            }
             catch ( Exception ex )
            {
                GlobalFunctions.logException( ex );
            }
        }

        /// <summary>
        /// Switches to skin 3 and closes. The working colours are neither written to GlobalValues
        /// nor saved here; only currentSkinNo changes, and type 2012 is sent when InfoHandler has
        /// subscribers.
        /// </summary>
        private void btn_Default_Click(object sender, EventArgs e)
        {
            try
            {
                styleNo = 3;
                GlobalValues.currentSkinNo = styleNo;
                InfoData info = new InfoData();
                info.InfoType = 2012;
                if (InfoHandler != null)
                {
                    InfoHandler(this, new InfoEvent(info));
                }
                this.Close();
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Any font size choice marks the style as custom with styleNo 0 and restyles only the grid
        /// font. The combo text, for example "14", is parsed by PaseInt into selfGridFontSize.
        /// </summary>
        private void cmbfontSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                styleNo = 0;
                isDefault = false;
                selfGridFontSize = cmbfontSize.Text.ToString().PaseInt();
                setGridStyle("fontSize");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// The same applies to row height: for example "30" makes selfMarketListRowHeight 30, and
        /// only the "CellHeight" part of setGridStyle runs.
        /// </summary>
        private void cmbCellHeight_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                styleNo = 0;
                isDefault = false;
                selfMarketListRowHeight = cmbCellHeight.Text.ToString().PaseInt();
                setGridStyle("CellHeight");
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }

        /// <summary>
        /// Applies one part of the working style to the preview grid, chosen by key; a null or
        /// empty key runs every branch in order. Keys are compared case-sensitively, so an unknown
        /// key restyles nothing and only refreshes. Cell-level colours set by setGridUpDownColor
        /// take precedence over these defaults and survive.
        /// </summary>
        private void setGridStyle(string key)
        {
            try
            {
                if (key == "GridBackColor" || string.IsNullOrEmpty(key))
                {
                    dataGridViewDemo.BackgroundColor = selfMainBackColor;
                    DataGridViewCellStyle dataHeadStyle = dataGridViewDemo.ColumnHeadersDefaultCellStyle;
                    dataHeadStyle.BackColor = dataGridViewDemo.BackgroundColor;
                    dataHeadStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dataGridViewDemo.ColumnHeadersDefaultCellStyle = dataHeadStyle;
                    dataGridViewDemo.DefaultCellStyle.BackColor = dataGridViewDemo.BackgroundColor;
                    dataGridViewDemo.RowsDefaultCellStyle.BackColor = dataGridViewDemo.BackgroundColor;
                }
                if (key == "GridColor" || string.IsNullOrEmpty(key))
                {
                    dataGridViewDemo.GridColor = selfDataGridGridColor;
                }
                if (key == "headcolor" || string.IsNullOrEmpty(key))
                {
                    DataGridViewCellStyle dataHeadStyle = dataGridViewDemo.ColumnHeadersDefaultCellStyle;
                    dataHeadStyle.ForeColor = selfMarketHeaderForeColor;
                    dataHeadStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dataGridViewDemo.ColumnHeadersDefaultCellStyle = dataHeadStyle;
                }
                if (key == "selforecolor" || string.IsNullOrEmpty(key))
                {
                    DataGridViewCellStyle tmpStyle = dataGridViewDemo.DefaultCellStyle;
                    tmpStyle.SelectionBackColor = selfMarketDataSelectedForeColor;
                    dataGridViewDemo.RowsDefaultCellStyle.SelectionForeColor = tmpStyle.SelectionBackColor;

                }
                // When the key is empty, this branch runs after the selforecolor one, so
                // RowsDefaultCellStyle.SelectionForeColor ends as the main font colour. Both
                // DefaultCellStyle and RowsDefaultCellStyle are set because the rows style takes
                // precedence over the default style.
                if (key == "Gridfontforecolor" || string.IsNullOrEmpty(key))
                {
                    dataGridViewDemo.ForeColor = selfMainFontColor;
                    DataGridViewCellStyle tmpStyle = dataGridViewDemo.DefaultCellStyle;
                    tmpStyle.ForeColor = dataGridViewDemo.ForeColor;
                    tmpStyle.SelectionForeColor = dataGridViewDemo.ForeColor;

                    DataGridViewCellStyle tmpStyle1 = dataGridViewDemo.RowsDefaultCellStyle;
                    tmpStyle1.ForeColor = dataGridViewDemo.ForeColor;
                    tmpStyle1.SelectionForeColor = dataGridViewDemo.ForeColor;
                }
                if (key == "selbackcolor" || string.IsNullOrEmpty(key))
                {
                    DataGridViewCellStyle tmpStyle = dataGridViewDemo.DefaultCellStyle;
                    tmpStyle.SelectionBackColor = selfMarketDataSelectedBackColor;
                    dataGridViewDemo.RowsDefaultCellStyle.SelectionBackColor = tmpStyle.SelectionBackColor;

                }
                if (key == "fontSize" || string.IsNullOrEmpty(key))
                {
                    // Only the family and size carry over; any bold or italic on the grid font
                    // becomes regular.
                    dataGridViewDemo.Font = new Font(this.dataGridViewDemo.Font.Name, selfGridFontSize, FontStyle.Regular );
                }
                if (key == "CellHeight" || string.IsNullOrEmpty(key))
                {
                    // Header sizing is switched out of the AutoSize mode set in
                    // InitializeComponent so that the explicit height is not recomputed from
                    // content; DisableResizing then locks it. The header gets the same height as
                    // the rows.
                    dataGridViewDemo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
                    dataGridViewDemo.RowTemplate.Height = selfMarketListRowHeight;
                    dataGridViewDemo.ColumnHeadersHeight = dataGridViewDemo.RowTemplate.Height;
                    // RowTemplate affects only rows created later, so existing rows are resized
                    // one by one.
                    if (dataGridViewDemo.RowCount > 0)
                    {
                        for (int i = 0; i < dataGridViewDemo.RowCount; i++)
                        {
                            dataGridViewDemo.Rows[i].Height = dataGridViewDemo.RowTemplate.Height;
                        }
                    }
                    dataGridViewDemo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                }
                dataGridViewDemo.Refresh();
            }
            catch(Exception ex)
            {
                GlobalFunctions.logException( ex );
            }
        }

        private void dataGridViewDemo_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
        }

        /// <summary>
        /// Colours price cells by direction, with cell indexes taken as grid column positions from
        /// the layout file. On the quotes tab, a row whose cell 3 parses above zero gets the buy
        /// colour in cells 2 and 3, and any other value, zero included, gets the sale colour. On
        /// the query tab, cell 2 is compared with the literal "买": a match gets the buy colour in
        /// cell 2, otherwise cell 2 gets the sale colour. Cell 0 always gets the sale colour and
        /// cell 4 the buy colour.
        /// </summary>
        private void setGridUpDownColor()
        {
            try
            {
                if (tabControlEx_hangqing.SelectedTab == tabPage_hangqing)
                {
                    for (int i = 0; i < dataGridViewDemo.RowCount; i++)
                    {
                        if (dataGridViewDemo.Rows[i].Cells[3].Value.ToString().PaseDecimal() > 0)
                        {
                            dataGridViewDemo.Rows[i].Cells[2].Style.ForeColor = selfbuyForeColor;
                            dataGridViewDemo.Rows[i].Cells[3].Style.ForeColor = selfbuyForeColor;
                        }
                        else
                        {
                            dataGridViewDemo.Rows[i].Cells[2].Style.ForeColor = selfsaleForeColor;
                            dataGridViewDemo.Rows[i].Cells[3].Style.ForeColor = selfsaleForeColor;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < dataGridViewDemo.RowCount; i++)
                    {
                        if (dataGridViewDemo.Rows[i].Cells[2].Value.ToString() == "买")
                        {
                            dataGridViewDemo.Rows[i].Cells[0].Style.ForeColor = selfsaleForeColor;
                            dataGridViewDemo.Rows[i].Cells[2].Style.ForeColor = selfbuyForeColor;
                            dataGridViewDemo.Rows[i].Cells[4].Style.ForeColor = selfbuyForeColor;
                        }
                        else
                        {
                            dataGridViewDemo.Rows[i].Cells[0].Style.ForeColor = selfsaleForeColor;
                            dataGridViewDemo.Rows[i].Cells[2].Style.ForeColor = selfsaleForeColor;
                            dataGridViewDemo.Rows[i].Cells[4].Style.ForeColor = selfbuyForeColor;
                        }
                    }
                }
                dataGridViewDemo.Refresh();
            }
             catch ( Exception ex )
            {
                GlobalFunctions.logException( ex );
            }
        }

        /// <summary>
        /// Turns off header sorting on every current column. InitColumns creates fresh columns, so
        /// this must be repeated after each rebuild, which the tab handler does.
        /// </summary>
        private void NotSortable()
        {
            try
            {
                for (int i = 0; i < dataGridViewDemo.Columns.Count; i++)
                {
                    dataGridViewDemo.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
             catch ( Exception ex )
            {
                GlobalFunctions.logException( ex );
            }
        }

        /// <summary>
        /// Holds the value given to setAddKey; it stays -1 until then.
        /// </summary>
        public int AddKey = -1;

        public void setAddKey(int addKey)
        {
            this.AddKey = addKey;
        }

        /// <summary>
        /// The setter compares references and repaints only when the image changes, so assigning
        /// the same Image again does nothing.
        /// </summary>
        private Image _winBackImage;
        public Image winBackImage
        {
            get { return _winBackImage; }
            set
            {
                if ( _winBackImage != value )
                {
                    _winBackImage = value;
                    changeFormBackGround();
                }
            }
        }

        /// <summary>
        /// Invoke blocks the calling thread until the UI thread has repainted, unlike
        /// changeFormDisplay, which queues its work with BeginInvoke and returns.
        /// </summary>
        public virtual void changeFormBackGround()
        {
            if ( this.InvokeRequired )
            {
                this.Invoke((Action)(() =>
                {
                    GlobalFunctions.changeFormBackGround(this);    
                }));
                return;
            }
            GlobalFunctions.changeFormBackGround(this);    
        }

        /// <summary>
        /// Empty override, so a call does nothing here and the base version is not run.
        /// </summary>
        public override void changeFormSkinNo()
        {
        }

        /// <summary>
        /// Off the UI thread, the language change is queued with BeginInvoke and this call returns
        /// at once; on the UI thread, the form's texts are changed directly.
        /// </summary>
        public override void changeFormDisplay()
        {
            try
            {
                if ( this.InvokeRequired )
                {
                    this.BeginInvoke( ChangeLanguageDelegate );
                    return;
                }
                GlobalFunctions.changeFormLanguage(this);
            }
            catch ( Exception ex )
            {
                GlobalFunctions.logException(ex);    
            }
        }

        /// <summary>
        /// Raised by btn_Set_Click and btn_Default_Click with InfoType 2012 or 2030; only
        /// btn_Default_Click checks for subscribers first.
        /// </summary>
        public event BaseLib.InfoEvent.InfoEventHander InfoHandler;
        public void SendInfoToFrom(BaseLib.InfoData info)
        { 
        }

        public int GetFromKey()
        {
            return 2023;
        }
        
        /// <summary>
        /// Writes the skin number and every working value into GlobalValues.SelfStyleSetConfig
        /// under the section "SELFSTYLE", one key per field. Colours go through
        /// ColorTranslator.ToHtml, so alpha is dropped and a colour is stored as a known name or as
        /// #RRGGBB; for example RGB (18, 52, 86) is stored as "#123456". Font size and row height
        /// are stored as plain integers.
        /// </summary>
        private void setinfo()
        {
            try
            {
                GlobalFunctions.updateDictionaryValue("SELFSTYLE", "SkinNo",GlobalValues.currentSkinNo.ToString(), GlobalValues.SelfStyleSetConfig, true);
                GlobalFunctions.updateDictionaryValue("SELFSTYLE", "MainBackColor", ColorTranslator.ToHtml(selfMainBackColor).ToString(), GlobalValues.SelfStyleSetConfig, true);
                GlobalFunctions.updateDictionaryValue("SELFSTYLE", "MainFontColor", ColorTranslator.ToHtml(selfMainFontColor).ToString(), GlobalValues.SelfStyleSetConfig, true);
                GlobalFunctions.updateDictionaryValue("SELFSTYLE", "MainBackColor3", ColorTranslator.ToHtml(selfMainBackColor3).ToString(), GlobalValues.SelfStyleSetConfig, true);
                GlobalFunctions.updateDictionaryValue("SELFSTYLE", "MainMenuBackColor", ColorTranslator.ToHtml(selfMainMenuBackColor).ToString(), GlobalValues.SelfStyleSetConfig, true);
                GlobalFunctions.updateDictionaryValue("SELFSTYLE", "MainMenuFontColor", ColorTranslator.ToHtml(selfMainMenuFontColor).ToString(), GlobalValues.SelfStyleSetConfig, true);
                GlobalFunctions.updateDictionaryValue("SELFSTYLE", "MainMouseEnterBackColor", ColorTranslator.ToHtml(selfMainMouseEnterBackColor).ToString(), GlobalValues.SelfStyleSetConfig, true);
                GlobalFunctions.updateDictionaryValue("SELFSTYLE", "MainSelectBackColor", ColorTranslator.ToHtml(selfMainSelectBackColor).ToString(), GlobalValues.SelfStyleSetConfig, true);
                GlobalFunctions.updateDictionaryValue("SELFSTYLE", "MainSelectForeColor", ColorTranslator.ToHtml(selfMainSelectForeColor).ToString(), GlobalValues.SelfStyleSetConfig, true);
                GlobalFunctions.updateDictionaryValue("SELFSTYLE", "DataGridGridColor", ColorTranslator.ToHtml(selfDataGridGridColor).ToString(), GlobalValues.SelfStyleSetConfig, true);
                GlobalFunctions.updateDictionaryValue("SELFSTYLE", "MarketHeaderForeColor", ColorTranslator.ToHtml(selfMarketHeaderForeColor).ToString(), GlobalValues.SelfStyleSetConfig, true);
                GlobalFunctions.updateDictionaryValue("SELFSTYLE", "MarketDataSelectedForeColor", ColorTranslator.ToHtml(selfMarketDataSelectedForeColor).ToString(), GlobalValues.SelfStyleSetConfig, true);
                GlobalFunctions.updateDictionaryValue("SELFSTYLE", "MarketDataSelectedBackColor", ColorTranslator.ToHtml(selfMarketDataSelectedBackColor).ToString(), GlobalValues.SelfStyleSetConfig, true);
                GlobalFunctions.updateDictionaryValue("SELFSTYLE", "buyForeColor", ColorTranslator.ToHtml(selfbuyForeColor).ToString(), GlobalValues.SelfStyleSetConfig, true);
                GlobalFunctions.updateDictionaryValue("SELFSTYLE", "saleForeColor", ColorTranslator.ToHtml(selfsaleForeColor).ToString(), GlobalValues.SelfStyleSetConfig, true);
                GlobalFunctions.updateDictionaryValue("SELFSTYLE", "GridFontSize", selfGridFontSize.ToString(), GlobalValues.SelfStyleSetConfig, true);
                GlobalFunctions.updateDictionaryValue("SELFSTYLE", "MarketListRowHeight", selfMarketListRowHeight.ToString(), GlobalValues.SelfStyleSetConfig, true);
                GlobalFunctions.updateDictionaryValue("SELFSTYLE", "TitlebarColor", ColorTranslator.ToHtml(selfTitlebarColor).ToString(), GlobalValues.SelfStyleSetConfig, true);
                GlobalFunctions.updateDictionaryValue("SELFSTYLE", "DisableColor", ColorTranslator.ToHtml(selfDisableColor).ToString(), GlobalValues.SelfStyleSetConfig, true);
            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }
        }
    }
}
