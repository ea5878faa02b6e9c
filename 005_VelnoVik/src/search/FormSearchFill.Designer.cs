using System.Drawing;
using System.Windows.Forms;
using BaseLib;

namespace VelnoVik.search
{
    /// <summary>
    /// The fill query window's layout, written from the controls its pieces use: market tabs
    /// (stock with HK/AM/KRX sub-tabs, futures with total/detail/roll-over/INE sub-tabs, A-share,
    /// domestic futures, spot gold), one grid per list, and the refresh and history buttons.
    /// </summary>
    partial class FormSearchFill
    {
        private System.ComponentModel.IContainer components = null;
        private TabControlEx tabControl_FillSearch;
        private TabControlEx tabControl_FillStockSearch;
        private TabControlEx tabControl_filledfutures;
        private TabPage tabPageStock;
        private TabPage tabPageFutures;
        private TabPage tabPageStockCN;
        private TabPage tabPageFuturesCN;
        private TabPage tabPageSpotGold;
        private TabPage tabPageStockHK;
        private TabPage tabPageStockAM;
        private TabPage tabPageStockKRX;
        private TabPage tabPage_total;
        private TabPage tabPage_detail;
        private TabPage tabPage_tiaoqi;
        private TabPage tabPage_INE;
        private ZDButton button_Frush;
        private ZDButton button_searchHistory;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.viewColumnInitFileDic = new System.Collections.Generic.Dictionary<DoubleBufferDataGridView, string>();
            this.dataGrid_FillFutures = NewGrid("dataGrid_FillFutures");
            this.dataGrid_FillStockCN = NewGrid("dataGrid_FillStockCN");
            this.dataGrid_FillFuturesCN = NewGrid("dataGrid_FillFuturesCN");
            this.dataGrid_FillFuturesTotal = NewGrid("dataGrid_FillFuturesTotal");
            this.dataGrid_FillFuturesCN_Total = NewGrid("dataGrid_FillFuturesCN_Total");
            this.dataGrid_FillFutures_TiaoQi = NewGrid("dataGrid_FillFutures_TiaoQi");
            this.dataGrid_FillSpotGold = NewGrid("dataGrid_FillSpotGold");
            this.dataGrid_FillStockHK = NewGrid("dataGrid_FillStockHK");
            this.dataGrid_FillStockAM = NewGrid("dataGrid_FillStockAM");
            this.dataGrid_FillStockKRX = NewGrid("dataGrid_FillStockKRX");
            this.dataGrid_FillINE = NewGrid("dataGrid_FillINE");

            this.tabControl_FillStockSearch = new TabControlEx();
            this.tabControl_FillStockSearch.Name = "tabControl_FillStockSearch";
            this.tabPageStockHK = NewPage("tabPageStockHK", "港股", this.dataGrid_FillStockHK);
            this.tabPageStockAM = NewPage("tabPageStockAM", "美股", this.dataGrid_FillStockAM);
            this.tabPageStockKRX = NewPage("tabPageStockKRX", "韩股", this.dataGrid_FillStockKRX);
            this.tabControl_FillStockSearch.TabPages.AddRange(new TabPage[] { this.tabPageStockHK, this.tabPageStockAM, this.tabPageStockKRX });

            this.tabControl_filledfutures = new TabControlEx();
            this.tabControl_filledfutures.Name = "tabControl_filledfutures";
            this.tabPage_total = NewPage("tabPage_total", "成交汇总", this.dataGrid_FillFuturesTotal);
            this.tabPage_detail = NewPage("tabPage_detail", "成交明细", this.dataGrid_FillFutures);
            this.tabPage_tiaoqi = NewPage("tabPage_tiaoqi", "调期成交", this.dataGrid_FillFutures_TiaoQi);
            this.tabPage_INE = NewPage("tabPage_INE", "上海能源", this.dataGrid_FillINE);
            this.tabControl_filledfutures.TabPages.AddRange(new TabPage[] { this.tabPage_total, this.tabPage_detail, this.tabPage_tiaoqi, this.tabPage_INE });

            // the domestic futures page shows its totals above its details
            SplitContainer splitFuturesCN = new SplitContainer();
            splitFuturesCN.Orientation = Orientation.Horizontal;
            this.dataGrid_FillFuturesCN_Total.Dock = DockStyle.Fill;
            this.dataGrid_FillFuturesCN.Dock = DockStyle.Fill;
            splitFuturesCN.Panel1.Controls.Add(this.dataGrid_FillFuturesCN_Total);
            splitFuturesCN.Panel2.Controls.Add(this.dataGrid_FillFuturesCN);

            this.tabControl_FillSearch = new TabControlEx();
            this.tabControl_FillSearch.Name = "tabControl_FillSearch";
            this.tabControl_FillSearch.Dock = DockStyle.Fill;
            this.tabPageStock = NewPage("tabPageStock", "股票", this.tabControl_FillStockSearch);
            this.tabPageFutures = NewPage("tabPageFutures", "期货", this.tabControl_filledfutures);
            this.tabPageStockCN = NewPage("tabPageStockCN", "A股", this.dataGrid_FillStockCN);
            this.tabPageFuturesCN = NewPage("tabPageFuturesCN", "国内期货", splitFuturesCN);
            this.tabPageSpotGold = NewPage("tabPageSpotGold", "现货", this.dataGrid_FillSpotGold);
            this.tabControl_FillSearch.TabPages.AddRange(new TabPage[] { this.tabPageStock, this.tabPageFutures, this.tabPageStockCN, this.tabPageFuturesCN, this.tabPageSpotGold });

            this.button_Frush = new ZDButton();
            this.button_Frush.Name = "button_Frush";
            this.button_Frush.Text = "刷新";
            this.button_Frush.Size = new Size(75, 23);
            this.button_Frush.Location = new Point(525, 0);
            this.button_Frush.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button_Frush.Click += new System.EventHandler(this.button_Frush_Click);

            this.button_searchHistory = new ZDButton();
            this.button_searchHistory.Name = "button_searchHistory";
            this.button_searchHistory.Text = "历史成交";
            this.button_searchHistory.Size = new Size(75, 23);
            this.button_searchHistory.Location = new Point(445, 0);
            this.button_searchHistory.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button_searchHistory.Click += new System.EventHandler(this.button_searchHistory_Click);

            this.ClientSize = new Size(600, 300);
            this.Controls.Add(this.button_Frush);
            this.Controls.Add(this.button_searchHistory);
            this.Controls.Add(this.tabControl_FillSearch);
            this.button_Frush.BringToFront();
            this.button_searchHistory.BringToFront();
            this.Name = "FormSearchFill";
            this.Text = "成交查询";
            this.Load += new System.EventHandler(this.FormSearchFill_Load);
            this.Activated += new System.EventHandler(this.FormSearchFill_Activated);
            this.FormClosing += new FormClosingEventHandler(this.FormSearchFill_FormClosing);
        }
    }
}
