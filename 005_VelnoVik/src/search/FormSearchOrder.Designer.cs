using System.Drawing;
using System.Windows.Forms;
using BaseLib;

namespace VelnoVik.search
{
    /// <summary>
    /// The order query window's layout, written from the controls its pieces declare and use:
    /// the switch menu, market tabs (stock with HK/AM/KRX sub-tabs, futures with order, condition
    /// and INE sub-tabs, A-share, domestic futures, spot gold), one grid per list, and the
    /// refresh, cancel-all, cancel-selected and modify buttons that moveButtons lines up.
    /// </summary>
    partial class FormSearchOrder
    {
        private static TabPage NewPage(string name, string text, Control content)
        {
            TabPage page = new TabPage();
            page.Name = name;
            page.Text = text;
            content.Dock = DockStyle.Fill;
            page.Controls.Add(content);
            return page;
        }

        private static DoubleBufferDataGridView NewGrid(string name)
        {
            DoubleBufferDataGridView grid = new DoubleBufferDataGridView();
            grid.Name = name;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            return grid;
        }

        private static ZDButton NewButton(string name, string text, int x, System.EventHandler click)
        {
            ZDButton button = new ZDButton();
            button.Name = name;
            button.Text = text;
            button.AutoSize = true;
            button.Location = new Point(x, 1);
            button.Size = new Size(50, 22);
            button.Click += click;
            return button;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataGrid_WeituoFutures = NewGrid("dataGrid_WeituoFutures");
            this.dataGrid_ConditionFutures = NewGrid("dataGrid_ConditionFutures");
            this.dataGrid_WeituoINE = NewGrid("dataGrid_WeituoINE");
            this.dataGrid_WeituoStockHK = NewGrid("dataGrid_WeituoStockHK");
            this.dataGrid_WeituoStockAM = NewGrid("dataGrid_WeituoStockAM");
            this.dataGrid_WeituoStockKRX = NewGrid("dataGrid_WeituoStockKRX");
            this.dataGrid_WeituoStockCN = NewGrid("dataGrid_WeituoStockCN");
            this.dataGrid_WeituoFuturesCN = NewGrid("dataGrid_WeituoFuturesCN");
            this.dataGrid_WeituoSpotGold = NewGrid("dataGrid_WeituoSpotGold");

            this.tabControl_OrderStockSearch = new TabControlEx();
            this.tabControl_OrderStockSearch.Name = "tabControl_OrderStockSearch";
            this.tabPageStockHK = NewPage("tabPageStockHK", "港股", this.dataGrid_WeituoStockHK);
            this.tabPageStockAM = NewPage("tabPageStockAM", "美股", this.dataGrid_WeituoStockAM);
            this.tabPageStockKRX = NewPage("tabPageStockKRX", "韩股", this.dataGrid_WeituoStockKRX);
            this.tabControl_OrderStockSearch.TabPages.AddRange(new TabPage[] { this.tabPageStockHK, this.tabPageStockAM, this.tabPageStockKRX });
            this.tabControl_OrderStockSearch.SelectedIndexChanged += new System.EventHandler(this.tabControl_OrderStockSearch_SelectedIndexChanged);

            this.tabControl_futures = new TabControlEx();
            this.tabControl_futures.Name = "tabControl_futures";
            this.tabPage_order = NewPage("tabPage_order", "委托", this.dataGrid_WeituoFutures);
            this.tabPage_condition = NewPage("tabPage_condition", "条件单", this.dataGrid_ConditionFutures);
            this.tabPage_INE = NewPage("tabPage_INE", "上海能源", this.dataGrid_WeituoINE);
            this.tabControl_futures.TabPages.AddRange(new TabPage[] { this.tabPage_order, this.tabPage_condition, this.tabPage_INE });
            this.tabControl_futures.SelectedIndexChanged += new System.EventHandler(this.tabControl_futures_SelectedIndexChanged);

            this.tabControl_OrderSearch = new TabControlEx();
            this.tabControl_OrderSearch.Name = "tabControl_OrderSearch";
            this.tabControl_OrderSearch.Dock = DockStyle.Fill;
            this.tabPageStock = NewPage("tabPageStock", "股票", this.tabControl_OrderStockSearch);
            this.tabPageFutures = NewPage("tabPageFutures", "期货", this.tabControl_futures);
            this.tabPageStockCN = NewPage("tabPageStockCN", "A股", this.dataGrid_WeituoStockCN);
            this.tabPageFuturesCN = NewPage("tabPageFuturesCN", "国内期货", this.dataGrid_WeituoFuturesCN);
            this.tabPageSpotGold = NewPage("tabPageSpotGold", "现货", this.dataGrid_WeituoSpotGold);
            this.tabControl_OrderSearch.TabPages.AddRange(new TabPage[] { this.tabPageStock, this.tabPageFutures, this.tabPageStockCN, this.tabPageFuturesCN, this.tabPageSpotGold });

            this.switchMenu1 = new SwitchMenu();
            this.switchMenu1.Name = "switchMenu1";
            this.switchMenu1.Dock = DockStyle.Left;
            this.switchMenu1.Size = new Size(90, 300);
            this.switchMenu1.SelectedMenuType = SwitchMenu.MenuType.Search;
            this.switchMenu1.SelectedName = "SearchOrder";
            this.switchMenu1.MenuItemClick += new InfoEvent.InfoEventHander(this.switchMenu1_MenuItemClick);

            // placed right of the tab headers; moveButtons lines them up once the tabs are known
            this.button_Frush = NewButton("button_Frush", "刷 新", 400, this.button_Frush_Click);
            this.button_Cancel_All = NewButton("button_Cancel_All", "全 撤", 470, this.button_Cancel_All_Click);
            this.button_Cancel_Selected = NewButton("button_Cancel_Selected", "撤 单", 540, this.button_Cancel_Selected_Click);
            this.button_Modify = NewButton("button_Modify", "改 单", 610, this.button_Modify_Click);

            this.ClientSize = new Size(700, 300);
            this.Controls.Add(this.tabControl_OrderSearch);
            this.Controls.Add(this.switchMenu1);
            foreach (Control button in new Control[] { this.button_Frush, this.button_Cancel_All, this.button_Cancel_Selected, this.button_Modify })
            {
                this.Controls.Add(button);
                button.BringToFront();
            }
            this.KeyPreview = true;
            this.Name = "FormSearchOrder";
            this.Text = "委托查询";
            this.Load += new System.EventHandler(this.FormSearchOrder_Load);
            this.Activated += new System.EventHandler(this.FormSearchOrder_Activated);
            this.KeyUp += new KeyEventHandler(this.FormSearchOrder_KeyUp);
            this.FormClosing += new FormClosingEventHandler(this.FormSearchOrder_FormClosing);
        }
    }
}
