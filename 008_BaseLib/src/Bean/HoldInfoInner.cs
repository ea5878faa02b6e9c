/*
 * Holds one position row for display: identity, account, per-side hold counts, frozen quantities,
 * margins, costs, profits and display colours. Each value sits behind a property that raises
 * PropertyChanged only when the new value differs from the stored one. The overrides of
 * HoldInfoTotalBase named Code, Name, LatestPrice, AccountNo, CurrencyNo and ExchangeCode share
 * backing fields with lower-case properties here and raise both spellings, so a binding on either
 * refreshes. Other overrides such as BuySale, HoldVol and UsedMargin keep their own string fields,
 * and the only derived value is todayHoldNum.
 */
using System.ComponentModel;
using System.Windows.Media;
using CommonClassLib;

namespace BaseLib.Bean
{
	public partial class HoldInfoInner :HoldInfoTotalBase, INotifyPropertyChanged
	{
		/// <summary>
		/// Raised after each field write with the name written in the setter, so a handler that
		/// reads the property sees the new value; some setters raise two names, one for each
		/// spelling.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Takes the delegate into a local before testing it, so the call uses the handler list
		/// seen at the check; with no subscribers nothing happens.
		/// </summary>
		private void OnPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// String fields here default to null, so the first non-null write to any of these
		/// properties raises an event, while writing null to a fresh instance raises none.
		/// </summary>
		private string LocalUpdateTime;//本程序的接受到订阅帐户资金后的本地时间
		public string localUpdateTime
		{
			set
			{
				if (this.LocalUpdateTime != value)
				{
					this.LocalUpdateTime
						= value;
					OnPropertyChanged("localUpdateTime");
				}
			}
			get { return this.LocalUpdateTime; }
		}

		private string ServerUpdateTime; //行情服务器返回的服务器时间
		public string serverUpdateTime
		{
			set
			{
				if (this.ServerUpdateTime != value)
				{
					this.ServerUpdateTime = value;
					OnPropertyChanged("serverUpdateTime");
				}
			}
			get { return this.ServerUpdateTime; }
		}

		private string MachineID;
		public string machineID
		{
			set
			{
				if (this.MachineID != value)
				{
					this.MachineID
						= value;
					OnPropertyChanged("machineID");
				}
			}
			get { return this.MachineID; }
		}
		/// <summary>
		/// Overrides the base Code and shares _code with the code property below. Both "code" and
		/// "Code" are raised so a binding on either name sees the new value, and an equal value
		/// returns early with no event.
		/// </summary>
		public override string Code
		{
			set
			{
				if (this._code == value) 
				{ 
					return; } 
				_code = value;
				OnPropertyChanged("code");
				OnPropertyChanged("Code");
			}
			get { return _code; }
		}
		private string StrategyID;
		public string strategyID
		{
			set
			{
				if (this.StrategyID != value) 
				{ 
					this.StrategyID = value;
					OnPropertyChanged("strategyID");
				}
			}
			get { return this.StrategyID; }
		}
		private string StrategyName;
		public string strategyName
		{
			set
			{
				if (this.StrategyName != value) { this.StrategyName
						= value;
					OnPropertyChanged("strategyName");
				}
			}
			get { return this.StrategyName; }
		}
		/// <summary>
		/// Shares Jiaoyisuo_code with the ExchangeCode override near the end, and raises
		/// "ExchangeCode" before its own name so both bindings refresh.
		/// </summary>
		private string Jiaoyisuo_code; //合约交易所代码
		public string jiaoyisuo_code
		{
			set
			{
				if (this.Jiaoyisuo_code != value)
				{
					this.Jiaoyisuo_code
						= value;
					OnPropertyChanged("ExchangeCode");
					OnPropertyChanged("jiaoyisuo_code");

				}
			}
			get { return this.Jiaoyisuo_code; }
		}
		private string _name;
		/// <summary>
		/// Shares _name with the Name override; this setter raises "Name" then "name", and that one
		/// raises them in the reverse order.
		/// </summary>
		public string name
		{
			set
			{
				if (_name != value)
				{
					_name
						= value;
					OnPropertyChanged("Name");
					OnPropertyChanged("name");
				}
			}
			get { return this._name; }
		}
		private string _currencyNo;
		/// <summary>
		/// Shares _currencyNo with the CurrencyNo override, which writes the field directly rather
		/// than going through this setter.
		/// </summary>
		public string currencyNo
		{
			set
			{
				if (_currencyNo != value)
				{
					_currencyNo = value;
					OnPropertyChanged("CurrencyNo");
					OnPropertyChanged("currencyNo");
				}
			}
			get { return this._currencyNo; }
		}
		private string CurrencyName; //币种名
		public string currencyName
		{
			set
			{
				if (this.CurrencyName != value)
				{
					this.CurrencyName
						= value;
					OnPropertyChanged("currencyName");
				}
			}
			get { return this.CurrencyName; }
		}
		/// <summary>
		/// The four brushes for header and data colours use System.Windows.Media types, which ties
		/// this bean to WPF; each is stored as given and raises only its own name.
		/// </summary>
		private Brush headerbackcolor;
		public Brush headerBackColor
		{
			set
			{
				if (headerbackcolor != value)
				{
					this.headerbackcolor
						= value;
					OnPropertyChanged("headerBackColor");
				}
			}
			get { return this.headerbackcolor; }
		}
		private Brush headerfontcolor;
		public Brush headerFontColor
		{
			set
			{
				if (headerfontcolor != value)
				{
					this.headerfontcolor
							= value;
					OnPropertyChanged("headerFontColor");
				}
			}
			get { return this.headerfontcolor; }
		}
		private Brush databackcolor;
		public Brush dataBackColor
		{
			set
			{
				if (databackcolor != value)
				{
					this.databackcolor
							= value;
					OnPropertyChanged("dataBackColor");
				}
			}
			get { return this.databackcolor; }
		}
		private Brush datafontcolor;
		public Brush dataFontColor
		{
			set
			{
				if (datafontcolor != value)
				{
					this.datafontcolor
							= value;
					OnPropertyChanged("dataFontColor");
				}
			}
			get { return this.datafontcolor; }
		}
		private string HoldType;
		public string holdType
		{
			set
			{
				if (HoldType != value)
				{
					HoldType
						= value;
					OnPropertyChanged("holdType");
				}
			}
			get { return this.HoldType; }
		}
		private string CurrPrice;
		/// <summary>
		/// Shares CurrPrice with the LatestPrice override; both setters raise "LatestPrice" and
		/// "currPrice".
		/// </summary>
		public string currPrice
		{
			set
			{
				if (CurrPrice != value)
				{
					CurrPrice
						= value;
					OnPropertyChanged("LatestPrice");
					OnPropertyChanged("currPrice");
				}
			}
			get { return this.CurrPrice; }
		}
		private string _codeType;
		public string codeType
		{
			set
			{
				if (_codeType != value)
				{
					_codeType = value;
					OnPropertyChanged("codeType");
				}

			}
			get { return this._codeType; }
		}

		/// <summary>
		/// Auto-property with no change event, so a binding on status does not refresh when it is
		/// written.
		/// </summary>
		public int status { get; set; }

		/// <summary>
		/// Plain public field: nothing in this class reads it, and writing it raises no event.
		/// </summary>
		public int dotLen;
		/// <summary>
		/// Backing fields for the lower-case properties that follow. Numeric ones start at 0, where
		/// the explicit =0 matches the default, and strings start at null.
		/// </summary>
		private string _code;
		private string BrokerID;
		private string UserID;
		private string _buySale;
		string TouJi;
		private string HoldDate;
		int YestodayHoldNum=0;
		int HoldNum=0;
		int BuyFrozenNum=0;
		int SaleFrozenNum=0;
		decimal BuyFrozenMoney=0;
		decimal SaleFrozenMoney=0;
		int OpenNum=0;
		int CloseNum=0;
		decimal OpenMoney=0;
		decimal CloseMoney=0;
		/// <summary>
		/// holdCostAct and openCostAct are plain fields, separate from holdCost and openCost;
		/// writing them raises no event and leaves those properties unchanged.
		/// </summary>
		public decimal holdCostAct; 
		private decimal HoldCost=0;
		private decimal PreMargin=0;
		private decimal UseMargin=0;
		private decimal FrozenMargin=0;
		private decimal FrozenCash=0;
		private decimal FrozenCommission=0;
		private decimal CashIn=0;
		private decimal Commission=0;
		private decimal CloseProfit=0;
		private decimal HoldProfit=0;
		private string _accountNo;

		/// <summary>
		/// Market profit for each side is kept as text, so the setters compare strings: changing
		/// "1.0" to "1.00" counts as a change and raises an event.
		/// </summary>
		private	string HoldProfitMarketBuy;
		private	string HoldProfitMarketSale;

		private decimal PreSettlementPrice=0;
		private decimal SettlementPrice=0;
		private string TradingDate;
		private string SettlementID;
		public decimal openCostAct;
		private decimal OpenCost=0;
		private decimal ExchangeMargin=0;
		int ZuheHoldNum=0; //合成持仓量
		int ZuheBuyFrozenNum=0;//合成买挂单
		int ZuheSaleFrozenNum=0; //合成卖挂单
		decimal CloseProfitByDate=0;
		decimal CloseProfitByTrade=0;
		int TodayHoldNum;
		decimal MarginRateByMoney=0;
		decimal MarginRateByVolume=0;
		int TotalHoldBuyNumber=0;
		int TotalHoldSaleNumber=0;
		string TotalHoldBuyAdvPrice;
		/// <summary>
		/// The public Yestoday and Act fields hold numbers beside string properties such as
		/// totalHoldBuyAdvPrice and openPriceBuy. The class never converts between the two, so
		/// callers must write both to keep them in step.
		/// </summary>
		public decimal totalHoldBuyAdvPriceActYestoday = 0; //昨仓均价
		public decimal totalHoldSaleAdvPriceActYestoday = 0;
		public int totalHoldBuyNumberYestoday = 0;
		public int totalHoldSaleNumberYestoday = 0;
		public decimal openPriceBuyActYestoday = 0;
		public decimal openPriceSaleActYestoday = 0;

		public decimal totalHoldBuyAdvPriceAct=0; //总仓均价
		public decimal totalHoldSaleAdvPriceAct=0;

		public decimal openPriceBuyAct=0;
		public decimal openPriceSaleAct=0;

		/// <summary>
		/// Text backing fields for each side, compared ordinally in their setters.
		/// </summary>
		string TotalHoldSaleAdvPrice;
		int TodayHoldBuyNumber ;
		int TodayHoldSaleNumber ;
		string OpenPriceBuy;
		string OpenPriceSale;
		string FuyingBuy;
		string FuyingSale;
		public decimal useMarginBuyYestoday=0;
		public decimal useMarginSaleYestoday=0;
		string UseMarginBuy;
		string UseMarginSale;
		int PingcangBuyNumber;
		int PingcangSaleNumber;

		/// <summary>
		/// Same storage as the Code override above; this setter raises "Code" then "code".
		/// </summary>
		public string code
		{
			set
			{
				if (this._code != value)
				{
					this._code = value;
					OnPropertyChanged("Code");
					OnPropertyChanged("code");
				}
			}
			get { return this._code; }
		}
		public string brokerID
		{
			set
			{
				if (this.BrokerID != value)
				{
					this.BrokerID = value;
					OnPropertyChanged("brokerID");
				}
			}
			get { return this.BrokerID; }
		}
		public string userID
		{
			set
			{
				if (this.UserID != value)
				{
					this.UserID = value;
					OnPropertyChanged("userID");
				}
			}
			get { return this.UserID; }
		}
		public string buySale
		{
			set
			{
				if (this._buySale != value)
				{
					this._buySale = value;
					OnPropertyChanged("buySale");
				}
			}
			get { return this._buySale; }
		}
		public string touJi
		{
			set
			{
				if (this.TouJi != value)
				{
					this.TouJi = value;
					OnPropertyChanged("touJi");
				}
			}
			get { return this.TouJi; }
		}
		public string holdDate
		{
			set
			{
				if (this.HoldDate != value)
				{
					this.HoldDate = value;
					OnPropertyChanged("holdDate");
				}
			}
			get { return this.HoldDate; }
		}
		/// <summary>
		/// Stored as given; no code here ties it to holdNum, todayHoldNum or the total counts.
		/// </summary>
		public int yestodayHoldNum
		{
			set
			{
				if (this.YestodayHoldNum != value)
				{
					this.YestodayHoldNum = value;
					OnPropertyChanged("yestodayHoldNum");
				}
			}
			get { return this.YestodayHoldNum; }
		}
		/// <summary>
		/// Independent of todayHoldNum, the total counts and the HoldVol override; each of them is
		/// set on its own.
		/// </summary>
		public int holdNum
		{
			set
			{
				if (this.HoldNum != value)
				{
					this.HoldNum = value;
					OnPropertyChanged("holdNum");
				}
			}
			get { return this.HoldNum; }
		}
		public int buyFrozenNum
		{
			set
			{
				if (this.BuyFrozenNum != value)
				{
					this.BuyFrozenNum = value;
					OnPropertyChanged("buyFrozenNum");
				}
			}
			get { return this.BuyFrozenNum; }
		}
		public int saleFrozenNum
		{
			set
			{
				if (this.SaleFrozenNum != value)
				{
					this.SaleFrozenNum = value;
					OnPropertyChanged("saleFrozenNum");
				}
			}
			get { return this.SaleFrozenNum; }
		}
		/// <summary>
		/// decimal equality ignores scale, so changing 1.0m to 1.00m here or in any decimal setter
		/// raises no event and keeps the old value with its old scale.
		/// </summary>
		public decimal buyFrozenMoney
		{
			set
			{
				if (this.BuyFrozenMoney != value)
				{
					this.BuyFrozenMoney = value;
					OnPropertyChanged("buyFrozenMoney");
				}
			}
			get { return this.BuyFrozenMoney; }
		}
		public decimal saleFrozenMoney
		{
			set
			{
				if (this.SaleFrozenMoney != value)
				{
					this.SaleFrozenMoney = value;
					OnPropertyChanged("saleFrozenMoney");
				}
			}
			get { return this.SaleFrozenMoney; }
		}
		public int openNum
		{
			set
			{
				if (this.OpenNum != value)
				{
					this.OpenNum = value;
					OnPropertyChanged("openNum");
				}
			}
			get { return this.OpenNum; }
		}
		public int closeNum
		{
			set
			{
				if (this.CloseNum != value)
				{
					this.CloseNum = value;
					OnPropertyChanged("closeNum");
				}
			}
			get { return this.CloseNum; }
		}
		public decimal openMoney
		{
			set
			{
				if (this.OpenMoney != value)
				{
					this.OpenMoney = value;
					OnPropertyChanged("openMoney");
				}
			}
			get { return this.OpenMoney; }
		}
		public decimal closeMoney
		{
			set
			{
				if (this.CloseMoney != value)
				{
					this.CloseMoney = value;
					OnPropertyChanged("closeMoney");
				}
			}
			get { return this.CloseMoney; }
		}
		/// <summary>
		/// Separate from the public holdCostAct field; neither is derived from the other.
		/// </summary>
		public decimal holdCost
		{
			set
			{
				if (this.HoldCost != value)
				{
					this.HoldCost = value;
					OnPropertyChanged("holdCost");
				}
			}
			get { return this.HoldCost; }
		}
		public decimal preMargin
		{
			set
			{
				if (this.PreMargin != value)
				{
					this.PreMargin = value;
					OnPropertyChanged("preMargin");
				}
			}
			get { return this.PreMargin; }
		}
		/// <summary>
		/// This decimal is unrelated to the string UsedMargin override, which has its own field.
		/// </summary>
		public decimal useMargin
		{
			set
			{
				if (this.UseMargin != value)
				{
					this.UseMargin = value;
					OnPropertyChanged("useMargin");
				}
			}
			get { return this.UseMargin; }
		}
		public decimal frozenMargin
		{
			set
			{
				if (this.FrozenMargin != value)
				{
					this.FrozenMargin = value;
					OnPropertyChanged("frozenMargin");
				}
			}
			get { return this.FrozenMargin; }
		}
		public decimal frozenCash
		{
			set
			{
				if (this.FrozenCash != value)
				{
					this.FrozenCash = value;
					OnPropertyChanged("frozenCash");
				}
			}
			get { return this.FrozenCash; }
		}
		public decimal frozenCommission
		{
			set
			{
				if (this.FrozenCommission != value)
				{
					this.FrozenCommission = value;
					OnPropertyChanged("frozenCommission");
				}
			}
			get { return this.FrozenCommission; }
		}
		public decimal cashIn
		{
			set
			{
				if (this.CashIn != value)
				{
					this.CashIn = value;
					OnPropertyChanged("cashIn");
				}
			}
			get { return this.CashIn; }
		}
		public decimal commission
		{
			set
			{
				if (this.Commission != value)
				{
					this.Commission = value;
					OnPropertyChanged("commission");
				}
			}
			get { return this.Commission; }
		}
		public decimal closeProfit
		{
			set
			{
				if (this.CloseProfit != value)
				{
					this.CloseProfit = value;
					OnPropertyChanged("closeProfit");
				}
			}
			get { return this.CloseProfit; }
		}
		public decimal holdProfit
		{
			set
			{
				if (this.HoldProfit != value)
				{
					this.HoldProfit = value;
					OnPropertyChanged("holdProfit");
				}
			}
			get { return this.HoldProfit; }
		}
		/// <summary>
		/// Shares _accountNo with the AccountNo override; null and empty values are stored like any
		/// other.
		/// </summary>
		public string accountNo
		{
			set
			{
				if (this._accountNo != value)
				{
					this._accountNo = value;
					OnPropertyChanged("AccountNo");
					OnPropertyChanged("accountNo");
				}
			}
			get { return this._accountNo; }
		}
		public string holdProfitMarketBuy
		{
			set
			{
				if (this.HoldProfitMarketBuy != value)
				{
					this.HoldProfitMarketBuy = value;
					OnPropertyChanged("holdProfitMarketBuy");
				}
			}
			get { return this.HoldProfitMarketBuy; }
		}
		public string holdProfitMarketSale
		{
			set
			{
				if (this.HoldProfitMarketSale != value)
				{
					this.HoldProfitMarketSale = value;
					OnPropertyChanged("holdProfitMarketSale");
				}
			}
			get { return this.HoldProfitMarketSale; }
		}
		public decimal preSettlementPrice
		{
			set
			{
				if (this.PreSettlementPrice != value)
				{
					this.PreSettlementPrice = value;
					OnPropertyChanged("preSettlementPrice");
				}
			}
			get { return this.PreSettlementPrice; }
		}
		public decimal settlementPrice
		{
			set
			{
				if (this.SettlementPrice != value)
				{
					this.SettlementPrice = value;
					OnPropertyChanged("settlementPrice");
				}
			}
			get { return this.SettlementPrice; }
		}
		public string tradingDate
		{
			set
			{
				if (this.TradingDate != value)
				{
					this.TradingDate = value;
					OnPropertyChanged("tradingDate");
				}
			}
			get { return this.TradingDate; }
		}
		public string settlementID
		{
			set
			{
				if (this.SettlementID != value)
				{
					this.SettlementID = value;
					OnPropertyChanged("settlementID");
				}
			}
			get { return this.SettlementID; }
		}
		public decimal openCost
		{
			set
			{
				if (this.OpenCost != value)
				{
					this.OpenCost = value;
					OnPropertyChanged("openCost");
				}
			}
			get { return this.OpenCost; }
		}
		public decimal exchangeMargin
		{
			set
			{
				if (this.ExchangeMargin != value)
				{
					this.ExchangeMargin = value;
					OnPropertyChanged("exchangeMargin");
				}
			}
			get { return this.ExchangeMargin; }
		}
		public int zuheHoldNum
		{
			set
			{
				if (this.ZuheHoldNum != value)
				{
					this.ZuheHoldNum = value;
					OnPropertyChanged("zuheHoldNum");
				}
			}
			get { return this.ZuheHoldNum; }
		}
		public int zuheBuyFrozenNum
		{
			set
			{
				if (this.ZuheBuyFrozenNum != value)
				{
					this.ZuheBuyFrozenNum = value;
					OnPropertyChanged("zuheBuyFrozenNum");
				}
			}
			get { return this.ZuheBuyFrozenNum; }
		}
		public int zuheSaleFrozenNum
		{
			set
			{
				if (this.ZuheSaleFrozenNum != value)
				{
					this.ZuheSaleFrozenNum = value;
					OnPropertyChanged("zuheSaleFrozenNum");
				}
			}
			get { return this.ZuheSaleFrozenNum; }
		}
		/// <summary>
		/// closeProfit, closeProfitByDate and closeProfitByTrade are three separate values; no
		/// setter derives one from another.
		/// </summary>
		public decimal closeProfitByDate
		{
			set
			{
				if (this.CloseProfitByDate != value)
				{
					this.CloseProfitByDate = value;
					OnPropertyChanged("closeProfitByDate");
				}
			}
			get { return this.CloseProfitByDate; }
		}
		public decimal closeProfitByTrade
		{
			set
			{
				if (this.CloseProfitByTrade != value)
				{
					this.CloseProfitByTrade = value;
					OnPropertyChanged("closeProfitByTrade");
				}
			}
			get { return this.CloseProfitByTrade; }
		}
		/// <summary>
		/// Can be set directly, but the next write to todayHoldBuyNumber or todayHoldSaleNumber
		/// overwrites it with their sum. For example, setting it to 10 and then setting buy 3 with
		/// sale 2 leaves 5.
		/// </summary>
		public int todayHoldNum
		{
			set
			{
				if (this.TodayHoldNum != value)
				{
					this.TodayHoldNum = value;
					OnPropertyChanged("todayHoldNum");
				}
			}
			get { return this.TodayHoldNum; }
		}
		public decimal marginRateByMoney
		{
			set
			{
				if (this.MarginRateByMoney != value)
				{
					this.MarginRateByMoney = value;
					OnPropertyChanged("marginRateByMoney");
				}
			}
			get { return this.MarginRateByMoney; }
		}
		public decimal marginRateByVolume
		{
			set
			{
				if (this.MarginRateByVolume != value)
				{
					this.MarginRateByVolume = value;
					OnPropertyChanged("marginRateByVolume");
				}
			}
			get { return this.MarginRateByVolume; }
		}
		/// <summary>
		/// Totals for each side are not recomputed from today's counts or the Yestoday fields; the
		/// caller sets each of them.
		/// </summary>
		public int totalHoldBuyNumber
		{
			set
			{
				if (this.TotalHoldBuyNumber != value)
				{
					this.TotalHoldBuyNumber = value;
					OnPropertyChanged("totalHoldBuyNumber");
				}
			}
			get { return this.TotalHoldBuyNumber; }
		}
		public int totalHoldSaleNumber
		{
			set
			{
				if (this.TotalHoldSaleNumber != value)
				{
					this.TotalHoldSaleNumber = value;
					OnPropertyChanged("totalHoldSaleNumber");
				}
			}
			get { return this.TotalHoldSaleNumber; }
		}
		/// <summary>
		/// Text form of the buy average price; the decimal totalHoldBuyAdvPriceAct is set
		/// separately.
		/// </summary>
		public string totalHoldBuyAdvPrice
		{
			set
			{
				if (this.TotalHoldBuyAdvPrice != value)
				{
					this.TotalHoldBuyAdvPrice = value;
					OnPropertyChanged("totalHoldBuyAdvPrice");
				}
			}
			get { return this.TotalHoldBuyAdvPrice; }
		}
		public string totalHoldSaleAdvPrice
		{
			set
			{
				if (this.TotalHoldSaleAdvPrice != value)
				{
					this.TotalHoldSaleAdvPrice = value;
					OnPropertyChanged("totalHoldSaleAdvPrice");
				}
			}
			get { return this.TotalHoldSaleAdvPrice; }
		}
		public int todayHoldBuyNumber
		{
			set
			{
				if (this.TodayHoldBuyNumber != value)
				{
					this.TodayHoldBuyNumber = value;
					// TodayHoldNum is kept as the sum of both sides; for example, buy 3 and sell 2
					// give 5. It is written through the field, so "todayHoldNum" is announced
					// here along with "todayHoldBuyNumber".
					this.TodayHoldNum = this.TodayHoldBuyNumber + this.TodayHoldSaleNumber;
					OnPropertyChanged("todayHoldNum");
					OnPropertyChanged("todayHoldBuyNumber");
				}
			}
			get { return this.TodayHoldBuyNumber; }
		}
		public int todayHoldSaleNumber
		{
			set
			{
				if (this.TodayHoldSaleNumber != value)
				{
					this.TodayHoldSaleNumber = value;
					// The same sum is kept as in todayHoldBuyNumber, again with a
					// "todayHoldNum" event.
					this.TodayHoldNum = this.TodayHoldBuyNumber + this.TodayHoldSaleNumber;
					OnPropertyChanged("todayHoldNum");
					OnPropertyChanged("todayHoldSaleNumber");
				}
			}
			get { return this.TodayHoldSaleNumber; }
		}
		public string openPriceBuy
		{
			set
			{
				if (this.OpenPriceBuy != value)
				{
					this.OpenPriceBuy = value;
					OnPropertyChanged("openPriceBuy");
				}
			}
			get { return this.OpenPriceBuy; }
		}
		public string openPriceSale
		{
			set
			{
				if (this.OpenPriceSale != value)
				{
					this.OpenPriceSale = value;
					OnPropertyChanged("openPriceSale");
				}
			}
			get { return this.OpenPriceSale; }
		}
		public string fuyingBuy
		{
			set
			{
				if (this.FuyingBuy != value)
				{
					this.FuyingBuy = value;
					OnPropertyChanged("fuyingBuy");
				}
			}
			get { return this.FuyingBuy; }
		}
		public string fuyingSale
		{
			set
			{
				if (this.FuyingSale != value)
				{
					this.FuyingSale = value;
					OnPropertyChanged("fuyingSale");
				}
			}
			get { return this.FuyingSale; }
		}
		public string useMarginBuy
		{
			set
			{
				if (this.UseMarginBuy != value)
				{
					this.UseMarginBuy = value;
					OnPropertyChanged("useMarginBuy");
				}
			}
			get { return this.UseMarginBuy; }
		}
		public string useMarginSale
		{
			set
			{
				if (this.UseMarginSale != value)
				{
					this.UseMarginSale = value;
					OnPropertyChanged("useMarginSale");
				}
			}
			get { return this.UseMarginSale; }
		}
		/// <summary>
		/// Stored as given, with no link to closeNum or to the hold counts.
		/// </summary>
		public int pingcangBuyNumber
		{
			set
			{
				if (this.PingcangBuyNumber != value)
				{
					this.PingcangBuyNumber = value;
					OnPropertyChanged("pingcangBuyNumber");
				}
			}
			get { return this.PingcangBuyNumber; }
		}
		public int pingcangSaleNumber
		{
			set
			{
				if (this.PingcangSaleNumber != value)
				{
					this.PingcangSaleNumber = value;
					OnPropertyChanged("pingcangSaleNumber");
				}
			}
			get { return this.PingcangSaleNumber; }
		}

		/// <summary>
		/// Uses its own buySaleString, separate from _buySale behind buySale, so setting one leaves
		/// the other and its binding unchanged.
		/// </summary>
		public override string BuySale
		{
			set
			{
				if (buySaleString == value)
				{
					return;
				}
				buySaleString = value;
				OnPropertyChanged("BuySale");
			}
			get { return buySaleString; }
		}
		/// <summary>
		/// HoldVol, CanTradeVol, OpenPrice, HoldPrice and FloatingPL are string overrides with
		/// private fields declared further down; none of them is linked to holdNum, openPriceBuy or
		/// the other lower-case values.
		/// </summary>
		public override string HoldVol
		{
			set
			{
				if (holdVol == value)
				{
					return;
				}
				holdVol = value;
				OnPropertyChanged("HoldVol");
			}
			get { return holdVol; }
		}
		public override string CanTradeVol
		{
			set
			{
				if (canTradeVol == value)
				{
					return;
				}
				canTradeVol = value;
				OnPropertyChanged("CanTradeVol");
			}
			get { return canTradeVol; }
		}
		public override string OpenPrice
		{
			set
			{
				if (openPrice == value)
				{
					return;
				}
				openPrice = value;
				OnPropertyChanged("OpenPrice");
			}
			get { return openPrice; }
		}
		public override string HoldPrice
		{
			set
			{
				if (holdPrice == value)
				{
					return;
				}
				holdPrice = value;
				OnPropertyChanged("HoldPrice");
			}
			get { return holdPrice; }
		}
		public override string FloatingPL
		{
			set
			{
				if (floatingPL == value)
				{
					return;
				}
				floatingPL = value;
				OnPropertyChanged("FloatingPL");
			}
			get { return floatingPL; }
		}
		/// <summary>
		/// Same storage as name; an equal value returns with no event.
		/// </summary>
		public override string Name
		{
			set
			{
				if (this._name == value)
				{
					return;
				}
				this._name = value;
				OnPropertyChanged("name");
				OnPropertyChanged("Name");
			}
			get { return this._name; }
		}
		/// <summary>
		/// Compares through the currPrice getter but writes the CurrPrice field directly, so the
		/// currPrice setter does not run and each name is raised only once.
		/// </summary>
		public override string LatestPrice
		{
			set
			{
				if (this.currPrice == value)
				{
					return;
				}
				CurrPrice = value;
				OnPropertyChanged("currPrice");
				OnPropertyChanged("LatestPrice");
			}
			get
			{
			    return this.currPrice;
			}
		}
		/// <summary>
		/// Text behind UsedMargin, separate from the decimal UseMargin behind useMargin; setting
		/// one does not change the other.
		/// </summary>
		string _useMargin;
		public override string UsedMargin
		{
			set
			{
				if (_useMargin == value) { return;  }
				_useMargin = value;
				OnPropertyChanged("UsedMargin");
			}
			get { return _useMargin; }
		}

		/// <summary>
		/// Backing fields for the string overrides above; all of them start as null.
		/// </summary>
		string buySaleString;
		string holdVol;
		string canTradeVol;
		string openPrice;
		string holdPrice;
		string floatingPL;
		/// <summary>
		/// Reads through the accountNo getter and writes _accountNo directly, so the events of the
		/// accountNo setter are not raised a second time.
		/// </summary>
		public override string AccountNo
		{
			set
			{
				if (accountNo == value)
				{
					return;
				}
				_accountNo = value;
				OnPropertyChanged("accountNo");
				OnPropertyChanged("AccountNo");
			}
			get { return accountNo; }
		}
		/// <summary>
		/// Follows the same pattern as AccountNo: it compares through currencyNo and writes
		/// _currencyNo directly.
		/// </summary>
		public override string CurrencyNo
		{
			set
			{
				if (currencyNo == value)
				{
					return;
				}
				_currencyNo = value;
				OnPropertyChanged("currencyNo");
				OnPropertyChanged("CurrencyNo");
			}
			get { return currencyNo; }
		}
		/// <summary>
		/// Uses the same field as jiaoyisuo_code, and raises "jiaoyisuo_code" then "ExchangeCode".
		/// </summary>
		public override string ExchangeCode
		{
			set
			{
				if (Jiaoyisuo_code == value)
				{
					return;
				}
				this.Jiaoyisuo_code = value;
				OnPropertyChanged("jiaoyisuo_code");
				OnPropertyChanged("ExchangeCode");
			}
			get { return this.Jiaoyisuo_code; }
		}
	}
}
