/*
 * Implements a futures trading window that receives pushed messages through SendInfoToFrom and
 * routes each one by its InfoType. A stock message replaces the current stock, clears and refills
 * the popup lists, and loads the base-currency account into the account labels on the UI thread.
 * Market and order-book messages refresh the same view, but only while they match the stock held
 * in the stock field. Background and language changes are marshalled onto the UI thread. The
 * constructor registers the instance in GlobalValues.FormTradeFutures, so other code can reach
 * this window from there.
 */
using BaseLib;
using BaseLib.Bean;
using CommonClassLib;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using GroupTradeLib;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VelnoVik
{
  public partial class FormTradeFutures : DummyDoc, FormInterface
  {
    #region 私有变量
    DoubleBufferDataGridView fiveMarketSale = new DoubleBufferDataGridView();
    DoubleBufferDataGridView fiveMarketBuy = new DoubleBufferDataGridView();
    /// <summary>
    /// Buy side is drawn in green and sell side in red.
    /// </summary>
    Color buyColor = Color.Green;
    Color saleColor = Color.Red;

    public event PropertyChangedEventHandler PropertyChanged;

    DoubleBufferDataGridView fiveMarketButtom = new DoubleBufferDataGridView();
    BindingList<ServerInfo> orderTypeList = new BindingList<ServerInfo>();
    BindingList<PopupInfo> popUpListSale = new BindingList<PopupInfo>();
    BindingList<PopupInfo> popUpListBuy = new BindingList<PopupInfo>();
    BindingList<PopupInfo> popUpBottomList = new BindingList<PopupInfo>();
    private int menuWidth;
    private int traderWidth;
    public LoginInfo info;
    /// <summary>
    /// The two change flags are not read or written anywhere in this part of the class.
    /// </summary>
    bool txtbuychangeflag;
    bool txtsalechangeflag;
    /// <summary>
    /// Currently selected contract. It stays null until the first stock message arrives, and until
    /// then market updates are ignored.
    /// </summary>
    StockInfo stock;
    /// <summary>
    /// Account shown in the account panel; SendInfoToFrom sets it to the entry whose currencyNo
    /// equals GlobalConstants.baseCurrencyNo.
    /// </summary>
    ZiJinInfo account;
    public ShowFailMsg showFailMsgDelegate;
    #endregion

    #region 控件
    private IContainer components;
    private Panel panel_TradeFutures_Menu;
    private TreeView treeView_Menu;
    private Panel panel_TradeFutures_Trade;
    private TabControl tabControl_TradeFutures_Trade;
    private TabPage tabPage_Buy_TradeFutures;
    private TableLayoutPanel FormTradeTable_TradeFutures_Buy;
    private TextBox textBox_TradeFutures_Buy_Code;
    private Label label_Futures_Code_Buy;
    private Label label_TradeFutures_Buy_MaxNumber;
    private Label label_Futures_OrderType_Buy;
    private Label label_Futures_OrderPrice_Buy;
    private Label label_Futures_TriggerPrice_Buy;
    private TextBox textBox_TradeFutures_Buy_OrderPrice;
    private ComboBox comboBox_OrderType_TradeFutures_Buy;
    private Button button_TradeFutures_Buy;
    private TextBox textBox_TradeFutures_Buy_MaxNumber;
    private TabPage tabPage_Sale_TradeFutures;
    private TableLayoutPanel FormTradeTable_TradeFutures_Sale;
    private TextBox textBox_TradeFutures_Sale_Code;
    private Label label_Futures_Code_Sale;
    private Label label_Futures_Date_Sale;
    private Label label_Futures_OrderNumber_Sale;
    private Label label_Futures_OrderType_Sale;
    private Label label_Futures_OrderPrice_Sale;
    private TextBox textBox_TradeFutures_Sale_OrderPrice;
    private ComboBox comboBox_OrderType_TradeFutures_Sale;
    private Label label_Futures_Name_Sale;
    private Label label_TradeFutures_Sale_MaxNumber;
    private TextBox textBox_TradeFutures_Sale_MaxNumber;
    private Button button_TradeFutures_Sale;
    private TextBox textBox_TradeFutures_Sale_OrderNumber;
    private Panel panel_FiveMarket;
    private Panel panel1;
    private NumericUpDown numericUpDown_TradeFutures_Buy_OrderPrice;
    private NumericUpDown numericUpDown_TradeFutures_Sale_OrderPrice;
    private NumericUpDown numericUpDown_TradeFutures_Sale_TriggerPrice;
    private Label label_Futures_Name_Buy;
    private NumericUpDown numericUpDown_TradeFutures_Buy_OrderNumber;
    private NumericUpDown numericUpDown_TradeFutures_Buy_TriggerPrice;
    private ComboBox comboBox_ValidDate_TradeFutures_Buy;
    private CheckBox checkBox_TradeFutures_Buy_Price;
    private Label label_Futures_OrderNumber_Buy;
    private Label label_Futures_Date_Buy;
    private TextBox textBox_TradeFutures_Buy_OrderNumber;
    private TextBox textBox_TradeFutures_Buy_TriggerPrice;
    private Label label_Futures_TriggerPrice_Sale;
    private NumericUpDown numericUpDown_TradeFutures_Sale_OrderNumber;
    private TextBox textBox_TradeFutures_Sale_TriggerPrice;
    private CheckBox checkBox_TradeFutures_Sale_Price;
    private ComboBox comboBox_ValidDate_TradeFutures_Sale;
    private CheckBox checkBox_quick_order_futures;
    private TextBox textBox_Futures_Name_Buy;
    private TextBox textBox_Futures_Name_Sale;
    private TableLayoutPanel FormLoginTable;
    private PictureBox pictureBox_Name;
    private Label label_userId;
    private TextBox textBox_pwd;
    private Label label_userPwd;
    private Label label_Msg;
    private CheckBox checkBox_SaveUser;
    private Button button_Login;
    private CheckBox checkBox_SavePwd;
    private LinkLabel lbl_historyClear;
    private ComboBox cmb_userId;
    private Panel panel_order_buy;
    private Panel panel2;
    private TableLayoutPanel FormTradeTable_StockHK_Account;
    private Label label13;
    private Label label16;
    private Label label18;
    private Label label20;
    private Label label21;
    private Label textBox_todayCanUse;
    private Label textBox_credit;
    private Label textBox_freezenMoney;
    private Label textBox_TradeMoney;
    private Label textBox_TradeFee;
    #endregion

    #region 属性
    /// <summary>
    /// Raises PropertyChanged only when there are subscribers, so calling it with no listeners does
    /// nothing.
    /// </summary>
    void OnPropertyChanged(string propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    /// <summary>
    /// Image does not overload !=, so the setter compares references. Assigning the same instance
    /// again does not repaint; a different instance, even of an identical picture, does.
    /// </summary>
    public Image winBackImage
    {
      get { return WinBackImage; }
      set
      {
        if (WinBackImage != value)
        {
          WinBackImage = value;
          changeFormBackGround();//修改窗体背景
        }
      }
    }
    #endregion

    #region 方法
    /// <summary>
    /// Invoke blocks the calling thread until GlobalFunctions.changeFormBackGround has run on the
    /// UI thread, so the background is applied when this returns.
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
        GlobalFunctions.changeFormBackGround(this);
    }
    /// <summary>
    /// Backing field for winBackImage. It starts as null, so the first non-null assignment always
    /// triggers a repaint.
    /// </summary>
    Image WinBackImage;

    /// <summary>
    /// Defaults to -1 until setAddKey is called.
    /// </summary>
    public int AddKey = -1;

    public FormTradeFutures()
    {
      try
      {
        InitializeComponent();
        winlanguage = GlobalValues.currentLanguage;
        // Going through the property rather than the field applies the background right away,
        // unless GlobalValues.background is null.
        this.winBackImage = GlobalValues.background;

        treeView_Menu.HideSelection = false;
        treeView_Menu.DrawMode = TreeViewDrawMode.OwnerDrawText;//之所以用自绘制是为了能改字体和背景色
        treeView_Menu.DrawNode += new DrawTreeNodeEventHandler(treeView_StockHK_Menu_DrawNode);

        // Publishes this instance globally before the order book and price inputs are built. If
        // InitializeComponent throws, the catch below skips the rest and the form stays half
        // built, but the exception is only logged.
        GlobalValues.FormTradeFutures = this;

        initFiveMarket();
        initFollowPrice();
        // The fee caption and value start hidden; updateAccountInfo still writes to the value.
        label21.Visible = false;
        textBox_TradeFee.Visible = false;
      }
      catch (Exception ex)
      {
        GlobalFunctions.logException(ex);
      }
    }
    public override void changeFormDisplay()
    {
      try
      {
        // Unlike changeFormBackGround, this path uses BeginInvoke, so the language change is
        // queued and the caller does not wait for it.
        if (this.InvokeRequired)
          this.BeginInvoke(ChangeLanguageDelegate);
        else
          GlobalFunctions.changeFormLanguage(this);
      }
      catch (Exception ex)
      {
        GlobalFunctions.logException(ex);
      }
    }

    public void SendInfoToFrom(InfoData obj)
    {
      try
      {
        if (obj.InfoType == InfoType.MarketList_Send_StockInfo)
        {
          // Popup lists are cleared only when the contract changes. Re-sending the same code keeps
          // the existing entries and just updates them.
          if (stock == null || stock.code != (obj.Info as StockInfo).code)
          {
            clearPopupList();
          }
          stock = obj.Info as StockInfo;
          if (stock != null)
          {
            // FirstOrDefault picks the first matching entry in the list. If there is none, account
            // keeps its previous value and the panel is not refreshed.
            ZiJinInfo baseAccount = GlobalValues.ZiJinDataList.FirstOrDefault(p => p.currencyNo == GlobalConstants.baseCurrencyNo);
            if (baseAccount != null)
            {
              account = baseAccount;
              // Invoke is used because updateAccountInfo writes to labels, which must happen on
              // the UI thread.
              this.Invoke(new Action(() =>
              {
                updateAccountInfo();
              }));

            }
            updatePopupList(stock, stock.marketData);
          }
          // Autofill runs only when the setting is exactly the string "1". For example, with
          // currMouseDoubleClickFlag true and currMouseClickBuySale 1, tab index 1 is selected;
          // with 2, index 0; any other value leaves the tab unchanged.
          if (GlobalFunctions.getIniValueFromDic("common", "common_order_autofill_flag", GlobalValues.SelfParamSetConfig) == "1")
          {
            if (GlobalValues.currMouseDoubleClickFlag)
            {
              if (GlobalValues.currMouseClickBuySale == 1)
              {
                tabControl_TradeFutures_Trade.SelectedIndex = 1;
              }
              else if (GlobalValues.currMouseClickBuySale == 2)
              {
                tabControl_TradeFutures_Trade.SelectedIndex = 0;
              }
            }
            // The selection handler is called directly with null arguments so the fields refresh
            // even when SelectedIndex did not change and no event fired.
            tabControl_StockHK_Trade_SelectedIndexChanged(null, null);
          }
        }
        else if (obj.InfoType == InfoType.MarketFiveList_Send_Info)
        {
          PopupInfo info = obj.Info as PopupInfo;
          fillFiveOrderData(info);
        }
        else if (obj.InfoType == InfoType.TYP_UPDATE_MARKET)//分时
        {
          MarketInfo info = obj.Info as MarketInfo;
          // An update for another code, or one that arrives before any stock is selected, is
          // dropped.
          if (stock != null)
          {
            if (info.code == stock.code)
            {
              updatePopupList(stock, info);
            }
          }
        }
        else if (obj.InfoType == InfoType.MainForm_SendKey)//快捷键交易
        {
          KeyEventArgs info = obj.Info as KeyEventArgs;
          // Shortcut keys from the main form reuse this form's own KeyUp handler, so both paths
          // trade the same way.
          FormTradeFutures_KeyUp(this, info);
        }
        else if (obj.InfoType == InfoType.LoginOk)
        {
        }
        else if (obj.InfoType == InfoType.LoginFail)
        {
          NetInfo info = obj.Info as NetInfo;
          doLoginFail(info);
        }

      }
      catch (Exception ex)
      {
        GlobalFunctions.logException(ex);
      }
    }

    /// <summary>
    /// Must run on the UI thread, because it assigns label text directly.
    /// </summary>
    public void updateAccountInfo()
    {
      try
      {
        if (account != null)
        {
          // totalValue is computed from userBalance but not shown in any label.
          string totalValue = account.userBalance;//账户总额
          totalValue = GlobalFunctions.PaseDecimal(totalValue).ToString();
          textBox_todayCanUse.Text = account.todayCanUse;//可用资金
          textBox_credit.Text = account.credit;//盈亏
          textBox_freezenMoney.Text = account.freezenMoney;//冻结金额

          // Trade amount and fee are blanked on every refresh, so they do not carry over from the
          // previous contract.
          textBox_TradeMoney.Text = "";//交易额
          textBox_TradeFee.Text = "";//交易费
        }
      }
      catch (Exception ex)
      {
        GlobalFunctions.logException(ex);
      }
    }


    /// <summary>
    /// Returns the fixed key 1003 for this form type; setAddKey stores a separate per-instance
    /// value in AddKey.
    /// </summary>
    public int GetFromKey()
    {
      return 1003;
    }

    public void setAddKey(int addKey)
    {
      this.AddKey = addKey;
    }

    /// <summary>
    /// Declared to satisfy FormInterface; it is not raised in this part of the class.
    /// </summary>
    public event InfoEvent.InfoEventHander InfoHandler;
    #endregion

  }

}
