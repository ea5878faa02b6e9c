using System.Runtime.InteropServices;


using System.ComponentModel;
namespace ZalveVia.Trading.CTP
{
    #region DataStruct
		[StructLayout(LayoutKind.Sequential,Pack=1, CharSet = CharSet.Ansi)]
		public struct CThostFtdcOrderField
		{

			/// <summary>
			///经纪公司代码
			/// </summary>		
			[Description("经纪公司代码"), MarshalAs(UnmanagedType.ByValTStr, SizeConst=11)]
			public string BrokerID;

			/// <summary>
			///投资者代码
			/// </summary>		
			[Description("投资者代码"), MarshalAs(UnmanagedType.ByValTStr, SizeConst=13)]
			public string InvestorID;

			/// <summary>
			///合约代码
			/// </summary>		
			[Description("合约代码"), MarshalAs(UnmanagedType.ByValTStr, SizeConst=31)]
			public string InstrumentID;

			/// <summary>
			///报单引用
			/// </summary>		
			[Description("报单引用"), MarshalAs(UnmanagedType.ByValTStr, SizeConst=13)]
			public string OrderRef;

			/// <summary>
			///用户代码
			/// </summary>		
			[Description("用户代码"), MarshalAs(UnmanagedType.ByValTStr, SizeConst=16)]
			public string UserID;

			/// <summary>
			///报单价格条件
			/// </summary>		
			[Description("报单价格条件")]
			public CTPOrderPriceType OrderPriceType;

			/// <summary>
			///买卖方向
			/// </summary>		
			[Description("买卖方向")]
			public CTPDirectionType Direction;

			/// <summary>
			///开平标志
			/// </summary>		
			[Description("开平标志")]
			public CTPOffsetFlagType OffsetFlag;

			/// <summary>
			///开平标志
			/// </summary>		
			[Description("开平标志2")]
			public CTPOffsetFlagType OffsetFlag2;

			/// <summary>
			///开平标志
			/// </summary>		
			[Description("开平标志3")]
			public CTPOffsetFlagType OffsetFlag3;

			/// <summary>
			///开平标志
			/// </summary>		
			[Description("开平标志4")]
			public CTPOffsetFlagType OffsetFlag4;

			/// <summary>
			///开平标志
			/// </summary>		
			[Description("开平标志5")]
			public CTPOffsetFlagType OffsetFlag5;

			/// <summary>
			///投机套保标志
			/// </summary>		
			[Description("投机套保标志")]
			public CTPHedgeFlagType HedgeFlag;

			/// <summary>
			///投机套保标志
			/// </summary>		
			[Description("投机套保标志2")]
			public CTPHedgeFlagType HedgeFlag2;

			/// <summary>
			///投机套保标志
			/// </summary>		
			[Description("投机套保标志3")]
			public CTPHedgeFlagType HedgeFlag3;

			/// <summary>
			///投机套保标志
			/// </summary>		
			[Description("投机套保标志4")]
			public CTPHedgeFlagType HedgeFlag4;

			/// <summary>
			///投机套保标志
			/// </summary>		
			[Description("投机套保标志5")]
			public CTPHedgeFlagType HedgeFlag5;

			/// <summary>
			///价格
			/// </summary>		
			[Description("价格")]
			public double LimitPrice;

			/// <summary>
			///数量
			/// </summary>		
			[Description("数量")]
			public int VolumeTotalOriginal;

			/// <summary>
			///有效期类型
			/// </summary>		
			[Description("有效期类型")]
			public CTPTimeConditionType TimeCondition;

			/// <summary>
			///GTD日期
			/// </summary> 
            [Description("GTD日期"), MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
			public string GTDDate;

			/// <summary>
			///成交量类型
			/// </summary>		
			[Description("成交量类型")]
			public CTPVolumeConditionType VolumeCondition;

			/// <summary>
			///最小成交量
			/// </summary>		
			[Description("最小成交量")]
			public int MinVolume;

			/// <summary>
			///触发条件
			/// </summary>		
			[Description("触发条件")]
			public CTPContingentConditionType ContingentCondition;

			/// <summary>
			///止损价
			/// </summary>		
			[Description("止损价")]
			public double StopPrice;

			/// <summary>
			///强平原因
			/// </summary>		
			[Description("强平原因")]
			public CTPForceCloseReasonType ForceCloseReason;

			/// <summary>
			///自动挂起标志
			/// </summary>		
			[Description("自动挂起标志")]
			public bool IsAutoSuspend;

			/// <summary>
			///业务单元
			/// </summary>		
			[Description("业务单元"), MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
			public string BusinessUnit;

			/// <summary>
			///请求编号
			/// </summary>		
			[Description("请求编号")]
			public int RequestID;

			/// <summary>
			///本地报单编号
			/// </summary>		
			[Description("本地报单编号"), MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
			public string OrderLocalID;

			/// <summary>
			///交易所代码
			/// </summary>		
			[Description("交易所代码"), MarshalAs(UnmanagedType.ByValTStr, SizeConst=9)]
			public string ExchangeID;

			/// <summary>
			///会员代码
			/// </summary>		
			[Description("会员代码"), MarshalAs(UnmanagedType.ByValTStr, SizeConst=11)]
			public string ParticipantID;

			/// <summary>
			///客户代码
			/// </summary>		
			[Description("客户代码"), MarshalAs(UnmanagedType.ByValTStr, SizeConst=11)]
			public string ClientID;

			/// <summary>
			///合约在交易所的代码
			/// </summary>		
			[Description("合约在交易所的代码"), MarshalAs(UnmanagedType.ByValTStr, SizeConst=31)]
			public string ExchangeInstID;

			/// <summary>
			///交易所交易员代码
			/// </summary>		
			[Description("交易所交易员代码"), MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
			public string TraderID;

			/// <summary>
			///安装编号
			/// </summary>		
			[Description("安装编号")]
			public int InstallID;

			/// <summary>
			///报单提交状态
			/// </summary>		
			[Description("报单提交状态")]
			public CTPOrderSubmitStatusType OrderSubmitStatus;

			/// <summary>
			///报单提示序号
			/// </summary>		
			[Description("报单提示序号")]
			public int NotifySequence;

			/// <summary>
			///交易日
			/// </summary>		
			[Description("交易日"), MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
			public string TradingDay;

			/// <summary>
			///结算编号
			/// </summary>		
			[Description("结算编号")]
			public int SettlementID;

			/// <summary>
			///报单编号
			/// </summary>		
			[Description("报单编号"), MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
			public string OrderSysID;

			/// <summary>
			///报单来源
			/// </summary>		
			[Description("报单来源")]
			public CTPOrderSourceType OrderSource;

			/// <summary>
			///报单状态
			/// </summary>		
			[Description("报单状态")]
			public CTPOrderStatusType OrderStatus;

			/// <summary>
			///报单类型
			/// </summary>		
			[Description("报单类型")]
			public CTPOrderType OrderType;

			/// <summary>
			///今成交数量
			/// </summary>		
			[Description("今成交数量")]
			public int VolumeTraded;

			/// <summary>
			///剩余数量
			/// </summary>		
			[Description("剩余数量")]
			public int VolumeTotal;

			/// <summary>
			///报单日期
			/// </summary>		
			[Description("报单日期"), MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
			public string InsertDate;

			/// <summary>
			///委托时间
			/// </summary>		
			[Description("委托时间"), MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
			public string InsertTime;

			/// <summary>
			///激活时间
			/// </summary>		
			[Description("激活时间"), MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
			public string ActiveTime;

			/// <summary>
			///挂起时间
			/// </summary>		
			[Description("挂起时间"), MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
			public string SuspendTime;

			/// <summary>
			///最后修改时间
			/// </summary>		
			[Description("最后修改时间"), MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
			public string UpdateTime;

			/// <summary>
			///撤销时间
			/// </summary>		
			[Description("撤销时间"), MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
			public string CancelTime;

			/// <summary>
			///最后修改交易所交易员代码
			/// </summary>		
			[Description("最后修改交易所交易员代码"), MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
			public string ActiveTraderID;

			/// <summary>
			///结算会员编号
			/// </summary>		
			[Description("结算会员编号"), MarshalAs(UnmanagedType.ByValTStr, SizeConst=11)]
			public string ClearingPartID;

			/// <summary>
			///序号
			/// </summary>		
			[Description("序号")]
			public int SequenceNo;

			/// <summary>
			///前置编号
			/// </summary>		
			[Description("前置编号")]
			public int FrontID;

			/// <summary>
			///会话编号
			/// </summary>		
			[Description("会话编号")]
			public int SessionID;

			/// <summary>
			///用户端产品信息
			/// </summary>		
			[Description("用户端产品信息"), MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
			public string UserProductInfo;

			/// <summary>
			///状态信息
			/// </summary>		
			[Description("状态信息"), MarshalAs(UnmanagedType.ByValArray, SizeConst = 81)]
			public byte[] StatusMsg;

			/// <summary>
			///用户强评标志
			/// </summary>		
			[Description("用户强评标志")]
			public bool UserForceClose;

			/// <summary>
			///操作用户代码
			/// </summary>		
			[Description("操作用户代码"), MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
			public string ActiveUserID;

			/// <summary>
			///经纪公司报单编号
			/// </summary>		
			[Description("经纪公司报单编号")]
			public int BrokerOrderSeq;

			/// <summary>
			///相关报单
			/// </summary>		
			[Description("相关报单"), MarshalAs(UnmanagedType.ByValTStr, SizeConst=21)]
			public string RelativeOrderSysID;

			/// <summary>
			///郑商所成交数量
			/// </summary>		
			[Description("郑商所成交数量")]
			public int ZCETotalTradedVolume;

			/// <summary>
			///互换单标志
			/// </summary>		
			[Description("互换单标志")]
			public bool IsSwapOrder;

            /// <summary>
            /// Read-only view over StatusMsg. Being a property rather than a field, it takes no
            /// space in the native record, so it can be moved or changed without shifting any
            /// marshaled field.
            /// </summary>
            public string StatusMessage
            {
                // Decoded again on every read; nothing is cached, so a change to StatusMsg shows
                // up at once.
                get
                {
                    // A record built from a zero pointer or by default has a null StatusMsg, which
                    // gives an empty string here instead of an exception. A filled record yields
                    // the message without the NUL padding of its 81-byte buffer.
                    return PInvokeUtility.GetUnicodeString(StatusMsg);
                }
            } 
		}
        #endregion
    #region Enums
		/// <summary>
		///反洗钱审核表状态类型
		/// </summary>
		public enum CTPAMLCheckStatusType : byte 
		{
			/// <summary>
			/// 未复核
			/// </summary>
			Init = 48,			
			/// <summary>
			/// 复核中
			/// </summary>
			Checking = 49,			
			/// <summary>
			/// 已经复核
			/// </summary>
			Checked = 50,			
			/// <summary>
			/// 拒绝上报
			/// </summary>
			RefuseReport = 51,			
		}


		/// <summary>
		///反洗钱数据抽取时点参数类型
		/// </summary>
		public enum CTPAMLGenStatusType : byte 
		{
			/// <summary>
			/// 程序生成
			/// </summary>
			Program = 48,			
			/// <summary>
			/// 人工生成
			/// </summary>
			HandWork = 49,			
		}


		/// <summary>
		///账户来源类型
		/// </summary>
		public enum CTPAccountSourceType : byte 
		{
			/// <summary>
			/// 银期同步
			/// </summary>
			FBTransfer = 48,			
			/// <summary>
			/// 手工录入
			/// </summary>
			ManualEntry = 49,			
		}


		/// <summary>
		///操作标志类型
		/// </summary>
		public enum CTPActionFlagType : byte 
		{
			/// <summary>
			/// 删除
			/// </summary>
			[Description("删除")]
			Delete = 48,			
			/// <summary>
			/// 修改
			/// </summary>
			Modify = 51,			
		}


		/// <summary>
		///活动类型类型
		/// </summary>
		public enum CTPActiveType : byte 
		{
			/// <summary>
			/// 日内
			/// </summary>
			Intraday = 49,			
			/// <summary>
			/// 长期
			/// </summary>
			Long = 50,			
		}


		/// <summary>
		///限仓算法类型类型
		/// </summary>
		public enum CTPAlgoType : byte 
		{
			/// <summary>
			/// 处理持仓
			/// </summary>
			HandlePositionAlgo = 49,			
			/// <summary>
			/// 寻找保证金率
			/// </summary>
			FindMarginRateAlgo = 50,			
		}


		/// <summary>
		///保证金算法类型
		/// </summary>
		public enum CTPAlgorithmType : byte 
		{
			/// <summary>
			/// 浮盈浮亏都计算
			/// </summary>
			All = 49,			
			/// <summary>
			/// 浮盈不计，浮亏计
			/// </summary>
			OnlyLost = 50,			
			/// <summary>
			/// 浮盈计，浮亏不计
			/// </summary>
			OnlyGain = 51,			
			/// <summary>
			/// 浮盈浮亏都不计算
			/// </summary>
			None = 52,			
		}


		/// <summary>
		///是否手续费参与轧差
		/// </summary>
		public enum CTPAllWithoutTradeType : byte 
		{
			/// <summary>
			/// 启用
			/// </summary>
			Enable = 48,			
			/// <summary>
			/// 禁用
			/// </summary>
			Disable = 50,			
		}


		/// <summary>
		///审核级别类型
		/// </summary>
		public enum CTPAmlCheckLevelType : byte 
		{
			/// <summary>
			/// 零级审核
			/// </summary>
			CheckLevel0 = 48,			
			/// <summary>
			/// 一级审核
			/// </summary>
			CheckLevel1 = 49,			
			/// <summary>
			/// 二级审核
			/// </summary>
			CheckLevel2 = 50,			
			/// <summary>
			/// 三级审核
			/// </summary>
			CheckLevel3 = 51,			
		}


		/// <summary>
		///反洗钱，资金到账日期，资金交易日期
		/// </summary>
		public enum CTPAmlDateType : byte 
		{
			/// <summary>
			/// 资金到账日期
			/// </summary>
			DrawDay = 48,			
			/// <summary>
			/// 资金交易日期
			/// </summary>
			TouchDay = 49,			
		}


		/// <summary>
		///申请功能码类型
		/// </summary>
		public enum CTPApplyOperateIDType : byte 
		{
			/// <summary>
			/// 开户
			/// </summary>
			OpenInvestor = 49,			
			/// <summary>
			/// 修改身份信息
			/// </summary>
			ModifyIDCard = 50,			
			/// <summary>
			/// 修改一般信息
			/// </summary>
			ModifyNoIDCard = 51,			
			/// <summary>
			/// 申请交易编码
			/// </summary>
			ApplyTradingCode = 52,			
			/// <summary>
			/// 撤销交易编码
			/// </summary>
			CancelTradingCode = 53,			
			/// <summary>
			/// 销户
			/// </summary>
			CancelInvestor = 54,			
			/// <summary>
			/// 账户休眠
			/// </summary>
			FreezeAccount = 56,			
			/// <summary>
			/// 激活休眠账户
			/// </summary>
			ActiveFreezeAccount = 57,			
		}


		/// <summary>
		///申请状态类型
		/// </summary>
		public enum CTPApplyStatusIDType : byte 
		{
			/// <summary>
			/// 未补全
			/// </summary>
			NoComplete = 49,			
			/// <summary>
			/// 已提交
			/// </summary>
			Submited = 50,			
			/// <summary>
			/// 已审核
			/// </summary>
			Checked = 51,			
			/// <summary>
			/// 已拒绝
			/// </summary>
			Refused = 52,			
			/// <summary>
			/// 已删除
			/// </summary>
			Deleted = 53,			
		}


		/// <summary>
		///有效标志类型
		/// </summary>
		public enum CTPAvailabilityFlagType : byte 
		{
			/// <summary>
			/// 未确认
			/// </summary>
			Invalid = 48,			
			/// <summary>
			/// 有效
			/// </summary>
			Valid = 49,			
			/// <summary>
			/// 冲正
			/// </summary>
			Repeal = 50,			
		}


		/// <summary>
		///备份状态类型
		/// </summary>
		public enum CTPBackUpStatusType : byte 
		{
			/// <summary>
			/// 未生成备份数据
			/// </summary>
			UnBak = 48,			
			/// <summary>
			/// 备份数据生成中
			/// </summary>
			BakUp = 49,			
			/// <summary>
			/// 已生成备份数据
			/// </summary>
			BakUped = 50,			
			/// <summary>
			/// 备份数据失败
			/// </summary>
			BakFail = 51,			
		}


		/// <summary>
		///银行账号类型类型
		/// </summary>
		public enum CTPBankAccStatusType : byte 
		{
			/// <summary>
			/// 正常
			/// </summary>
			Normal = 48,			
			/// <summary>
			/// 冻结
			/// </summary>
			Freeze = 49,			
			/// <summary>
			/// 挂失
			/// </summary>
			ReportLoss = 50,			
		}


		/// <summary>
		///银行账户类型类型
		/// </summary>
		public enum CTPBankAccType : byte 
		{
			/// <summary>
			/// 银行存折
			/// </summary>
			BankBook = 49,			
			/// <summary>
			/// 储蓄卡
			/// </summary>
			SavingCard = 50,			
			/// <summary>
			/// 信用卡
			/// </summary>
			CreditCard = 51,			
		}


		/// <summary>
		///期货单位帐号类型类型
		/// </summary>
		public enum CTPBankAcountOriginType : byte 
		{
			/// <summary>
			/// 银期同步账号
			/// </summary>
			ByAccProperty = 48,			
			/// <summary>
			/// 初始化账号
			/// </summary>
			ByFBTransfer = 49,			
		}


		/// <summary>
		///银行类型类型
		/// </summary>
		public enum CTPBankFlagType : byte 
		{
			/// <summary>
			/// 工商银行
			/// </summary>
			ICBC = 49,			
			/// <summary>
			/// 农业银行
			/// </summary>
			ABC = 50,			
			/// <summary>
			/// 中国银行
			/// </summary>
			BC = 51,			
			/// <summary>
			/// 建设银行
			/// </summary>
			CBC = 52,			
			/// <summary>
			/// 交通银行
			/// </summary>
			BOC = 53,			
			/// <summary>
			/// 其他银行
			/// </summary>
			Other = 90,			
		}


		/// <summary>
		///银行冲正标志类型
		/// </summary>
		public enum CTPBankRepealFlagType : byte 
		{
			/// <summary>
			/// 未冲正
			/// </summary>
			BankNotNeedRepeal = 48,			
			/// <summary>
			/// 等待银行冲正
			/// </summary>
			BankWaitingRepeal = 49,			
			/// <summary>
			/// 银行已经冲正
			/// </summary>
			BankBeenRepealed = 50,			
		}


		/// <summary>
		///银行余额类型类型
		/// </summary>
		public enum CTPBanlanceType : byte 
		{
			/// <summary>
			/// 银行当前余额
			/// </summary>
			CurrentMoney = 48,			
			/// <summary>
			/// 可用余额
			/// </summary>
			UsableMoney = 49,			
			/// <summary>
			/// 可取余额
			/// </summary>
			FetchableMoney = 50,			
			/// <summary>
			/// 冻结余额
			/// </summary>
			FreezeMoney = 51,			
		}


		/// <summary>
		///期货市价单基准价类型类型
		/// </summary>
		public enum CTPBasisPriceType : byte 
		{
			/// <summary>
			/// 上次结算价
			/// </summary>
			LastSettlement = 49,			
			/// <summary>
			/// 上次收盘价
			/// </summary>
			LaseClose = 50,			
		}


		/// <summary>
		///批上传状态
		/// </summary>
		public enum CTPBatchStatusType : byte 
		{
			/// <summary>
			/// 未上传
			/// </summary>
			NoUpload = 49,			
			/// <summary>
			/// 已上传
			/// </summary>
			Uploaded = 50,			
			/// <summary>
			/// 审核失败
			/// </summary>
			Failed = 51,			
		}


		/// <summary>
		///账单生成方式类型
		/// </summary>
		public enum CTPBillGenStatusType : byte 
		{
			/// <summary>
			/// 未生成
			/// </summary>
			None = 48,			
			/// <summary>
			/// 生成未确认
			/// </summary>
			NoGenerated = 49,			
			/// <summary>
			/// 已生成
			/// </summary>
			Generated = 50,			
		}


		/// <summary>
		///账单交易状态类型
		/// </summary>
		public enum CTPBillHedgeFlagType : byte 
		{
			/// <summary>
			/// 投机
			/// </summary>
			Speculation = 49,			
			/// <summary>
			/// 套利
			/// </summary>
			Arbitrage = 50,			
			/// <summary>
			/// 套保
			/// </summary>
			Hedge = 51,			
		}


		/// <summary>
		///经纪公司同步状态类型
		/// </summary>
		public enum CTPBrokerDataSyncStatusType : byte 
		{
			/// <summary>
			/// 已同步
			/// </summary>
			Synchronized = 49,			
			/// <summary>
			/// 同步中
			/// </summary>
			Synchronizing = 50,			
		}


		/// <summary>
		///业务功能码类型
		/// </summary>
		public enum CTPBrokerFunctionCodeType : byte 
		{
			/// <summary>
			/// 强制用户登出
			/// </summary>
			ForceUserLogout = 49,			
			/// <summary>
			/// 变更管理用户口令
			/// </summary>
			UserPasswordUpdate = 50,			
			/// <summary>
			/// 同步经纪公司数据
			/// </summary>
			SyncBrokerData = 51,			
			/// <summary>
			/// 批量同步经纪公司数据
			/// </summary>
			BachSyncBrokerData = 52,			
			/// <summary>
			/// 报单插入
			/// </summary>
			OrderInsert = 53,			
			/// <summary>
			/// 报单操作
			/// </summary>
			OrderAction = 54,			
			/// <summary>
			/// 全部查询
			/// </summary>
			AllQuery = 55,			
			/// <summary>
			/// 系统功能：登入/登出/修改密码等
			/// </summary>
			log = 97,			
			/// <summary>
			/// 基本查询：查询基础数据，如合约，交易所等常量
			/// </summary>
			BaseQry = 98,			
			/// <summary>
			/// 交易查询：如查成交，委托
			/// </summary>
			TradeQry = 99,			
			/// <summary>
			/// 交易功能：报单，撤单
			/// </summary>
			Trade = 100,			
			/// <summary>
			/// 银行相关：银期转账
			/// </summary>
			Virement = 101,			
			/// <summary>
			/// 风险监控：异常发生后，将相关数据冻结
			/// </summary>
			Risk = 102,			
			/// <summary>
			/// 查询/管理：查询会话，踢人等
			/// </summary>
			Session = 103,			
			/// <summary>
			/// 风控通知控制
			/// </summary>
			RiskNoticeCtl = 104,			
			/// <summary>
			/// 风控通知发送
			/// </summary>
			RiskNotice = 105,			
			/// <summary>
			/// 察看经纪公司资金权限
			/// </summary>
			BrokerDeposit = 106,			
			/// <summary>
			/// 资金查询
			/// </summary>
			QueryFund = 107,			
			/// <summary>
			/// 报单查询
			/// </summary>
			QueryOrder = 108,			
			/// <summary>
			/// 成交查询
			/// </summary>
			QueryTrade = 109,			
			/// <summary>
			/// 持仓查询
			/// </summary>
			QueryPosition = 110,			
			/// <summary>
			/// 行情查询
			/// </summary>
			QueryMarketData = 111,			
			/// <summary>
			/// 用户事件查询
			/// </summary>
			QueryUserEvent = 112,			
			/// <summary>
			/// 风险通知查询
			/// </summary>
			QueryRiskNotify = 113,			
			/// <summary>
			/// 出入金查询
			/// </summary>
			QueryFundChange = 114,			
			/// <summary>
			/// 投资者信息查询
			/// </summary>
			QueryInvestor = 115,			
			/// <summary>
			/// 交易编码查询
			/// </summary>
			QueryTradingCode = 116,			
			/// <summary>
			/// 强平
			/// </summary>
			ForceClose = 117,			
			/// <summary>
			/// 压力测试
			/// </summary>
			PressTest = 118,			
			/// <summary>
			/// 权益反算
			/// </summary>
			RemainCalc = 119,			
			/// <summary>
			/// 净持仓保证金指标设置
			/// </summary>
			NetPositionInd = 120,			
			/// <summary>
			/// 风险预算
			/// </summary>
			RiskPredict = 121,			
			/// <summary>
			/// 数据导出
			/// </summary>
			DataExport = 122,			
			/// <summary>
			/// 风控指标设置
			/// </summary>
			RiskTargetSetup = 65,			
			/// <summary>
			/// 行情预警
			/// </summary>
			MarketDataWarn = 66,			
			/// <summary>
			/// 业务通知查询
			/// </summary>
			QryBizNotice = 67,			
			/// <summary>
			/// 业务通知模板设置
			/// </summary>
			CfgBizNotice = 68,			
			/// <summary>
			/// 同步动态令牌
			/// </summary>
			SyncOTP = 69,			
			/// <summary>
			/// 发送业务通知
			/// </summary>
			SendBizNotice = 70,			
			/// <summary>
			/// 风险级别标准设置
			/// </summary>
			CfgRiskLevelStd = 71,			
			/// <summary>
			/// Client发命令
			/// </summary>
			TbCommand = 72,			
		}


		/// <summary>
		///经纪公司冲正标志类型
		/// </summary>
		public enum CTPBrokerRepealFlagType : byte 
		{
			/// <summary>
			/// 未冲正
			/// </summary>
			BrokerNotNeedRepeal = 48,			
			/// <summary>
			/// 等待期货冲正
			/// </summary>
			BrokerWaitingRepeal = 49,			
			/// <summary>
			/// 期货已经冲正
			/// </summary>
			BrokerBeenRepealed = 50,			
		}


		/// <summary>
		///经纪公司类型类型
		/// </summary>
		public enum CTPBrokerType : byte 
		{
			/// <summary>
			/// 交易会员
			/// </summary>
			Trade = 48,			
			/// <summary>
			/// 交易结算会员
			/// </summary>
			TradeSettle = 49,			
		}


		/// <summary>
		///用户类型类型
		/// </summary>
		public enum CTPBrokerUserType : byte 
		{
			/// <summary>
			/// 投资者
			/// </summary>
			Investor = 49,			
			/// <summary>
			/// 操作员
			/// </summary>
			BrokerUser = 50,			
		}


		/// <summary>
		///业务类型类型
		/// </summary>
		public enum CTPBusinessType : byte 
		{
			/// <summary>
			/// 请求
			/// </summary>
			Request = 49,			
			/// <summary>
			/// 应答
			/// </summary>
			Response = 50,			
			/// <summary>
			/// 通知
			/// </summary>
			Notice = 51,			
		}


		/// <summary>
		///成交等级比较类型类型
		/// </summary>
		public enum CTPByGroupType : byte 
		{
			/// <summary>
			/// 投资者
			/// </summary>
			Investor = 50,			
			/// <summary>
			/// 投资者组
			/// </summary>
			Group = 49,			
		}


		/// <summary>
		///投资者范围类型
		/// </summary>
		public enum CTPByInvestorRangeType : byte 
		{
			/// <summary>
			/// 属性
			/// </summary>
			Property = 49,			
			/// <summary>
			/// 所有
			/// </summary>
			All = 50,			
		}


		/// <summary>
		///收费模式类型
		/// </summary>
		public enum CTPCCBFeeModeType : byte 
		{
			/// <summary>
			/// 按金额扣收
			/// </summary>
			ByAmount = 49,			
			/// <summary>
			/// 按月扣收
			/// </summary>
			ByMonth = 50,			
		}


		/// <summary>
		///密钥类型类型
		/// </summary>
		public enum CTPCFMMCKeyKindType : byte 
		{
			/// <summary>
			/// 动态密钥
			/// </summary>
			REQUEST = 82,			
			/// <summary>
			/// 静态密钥(网关申请获取)
			/// </summary>
			AUTO = 65,			
			/// <summary>
			/// 静态密钥(手工维护)
			/// </summary>
			MANUAL = 77,			
		}


		/// <summary>
		///保证金监控中心查询应答信息类型类型
		/// </summary>
		public enum CTPCSRCDataQueyType : byte 
		{
			/// <summary>
			/// 查询当前交易日数据
			/// </summary>
			Current = 48,			
			/// <summary>
			/// 查询历史数据
			/// </summary>
			History = 49,			
		}


		/// <summary>
		///接入网关类型类型
		/// </summary>
		public enum CTPCTPType : byte 
		{
			/// <summary>
			/// 未知
			/// </summary>
			Unkown = 48,			
			/// <summary>
			/// 主中心
			/// </summary>
			MainCenter = 49,			
			/// <summary>
			/// 备中心
			/// </summary>
			BackUp = 50,			
		}


		/// <summary>
		///汇钞标志类型
		/// </summary>
		public enum CTPCashExchangeCodeType : byte 
		{
			/// <summary>
			/// 换汇
			/// </summary>
			Exchange = 49,			
			/// <summary>
			/// 现金
			/// </summary>
			Cash = 50,			
		}


		/// <summary>
		///证件类型
		/// </summary>
		public enum CTPCertificationType : byte 
		{
			/// <summary>
			/// 身份证
			/// </summary>
			IDCard = 48,			
			/// <summary>
			/// 护照
			/// </summary>
			Passport = 49,			
			/// <summary>
			/// 军官证
			/// </summary>
			OfficerIDCard = 50,			
			/// <summary>
			/// 士兵证
			/// </summary>
			SoldierIDCard = 51,			
			/// <summary>
			/// 回乡证
			/// </summary>
			HomeComingCard = 52,			
			/// <summary>
			/// 户口簿
			/// </summary>
			HouseholdRegister = 53,			
			/// <summary>
			/// 营业执照号
			/// </summary>
			LicenseNo = 54,			
			/// <summary>
			/// 组织机构代码证
			/// </summary>
			InstitutionCodeCard = 55,			
			/// <summary>
			/// 临时营业执照号
			/// </summary>
			TempLicenseNo = 56,			
			/// <summary>
			/// 民办非企业单位登记证书
			/// </summary>
			NoEnterpriseLicenseNo = 57,			
			/// <summary>
			/// 其他证件
			/// </summary>
			OtherCard = 120,			
			/// <summary>
			/// 主管部门批文
			/// </summary>
			SuperDepAgree = 97,			
		}


		/// <summary>
		///保证金监控返回结果类型类型
		/// </summary>
		public enum CTPCfmmcReturnCodeType : byte 
		{
			/// <summary>
			/// 成功
			/// </summary>
			Success = 48,			
			/// <summary>
			/// 该客户已经有流程在处理中
			/// </summary>
			Working = 49,			
			/// <summary>
			/// 监控中客户资料检查失败
			/// </summary>
			InfoFail = 50,			
			/// <summary>
			/// 监控中实名制检查失败
			/// </summary>
			IDCardFail = 51,			
			/// <summary>
			/// 其他错误
			/// </summary>
			OtherFail = 52,			
		}


		/// <summary>
		///保证金监控中心用来校验的校验类型类型
		/// </summary>
		public enum CTPCheckLevelType : byte 
		{
			/// <summary>
			/// 校验不过
			/// </summary>
			Zero = 48,			
			/// <summary>
			/// 校验投资者KEY
			/// </summary>
			One = 49,			
			/// <summary>
			/// 校验下单用KEY
			/// </summary>
			Two = 50,			
		}


		/// <summary>
		///复核标志类型
		/// </summary>
		public enum CTPCheckStatusType : byte 
		{
			/// <summary>
			/// 未复核
			/// </summary>
			Init = 48,			
			/// <summary>
			/// 复核中
			/// </summary>
			Checking = 49,			
			/// <summary>
			/// 已经复核
			/// </summary>
			Checked = 50,			
			/// <summary>
			/// 拒绝
			/// </summary>
			Refuse = 51,			
			/// <summary>
			/// 作废
			/// </summary>
			Cancel = 52,			
		}


		/// <summary>
		///交易编码交易状态类型
		/// </summary>
		public enum CTPClientIDStatusType : byte 
		{
			/// <summary>
			/// 未申请
			/// </summary>
			NoApply = 49,			
			/// <summary>
			/// 已提交申请
			/// </summary>
			Submited = 50,			
			/// <summary>
			/// 已发送申请
			/// </summary>
			Sended = 51,			
			/// <summary>
			/// 完成
			/// </summary>
			Success = 52,			
			/// <summary>
			/// 拒绝
			/// </summary>
			Refuse = 53,			
			/// <summary>
			/// 已撤销编码
			/// </summary>
			Cancel = 54,			
		}


		/// <summary>
		///交易编码类型类型
		/// </summary>
		public enum CTPClientIDType : byte 
		{
			/// <summary>
			/// 投机
			/// </summary>
			Speculation = 49,			
			/// <summary>
			/// 套利
			/// </summary>
			Arbitrage = 50,			
			/// <summary>
			/// 套保
			/// </summary>
			Hedge = 51,			
		}


		/// <summary>
		///账户类型类型
		/// </summary>
		public enum CTPClientType : byte 
		{
			/// <summary>
			/// 所有
			/// </summary>
			All = 48,			
			/// <summary>
			/// 个人
			/// </summary>
			Person = 49,			
			/// <summary>
			/// 单位
			/// </summary>
			Company = 50,			
		}


		/// <summary>
		///平仓处理类型类型
		/// </summary>
		public enum CTPCloseDealType : byte 
		{
			/// <summary>
			/// 正常平仓
			/// </summary>
			Normal = 48,			
			/// <summary>
			/// 投机平仓优先
			/// </summary>
			SpecFirst = 49,			
		}


		/// <summary>
		///平仓方式类型
		/// </summary>
		public enum CTPCloseStyleType : byte 
		{
			/// <summary>
			/// 先开先平
			/// </summary>
			Close = 48,			
			/// <summary>
			/// 先平今再平昨
			/// </summary>
			CloseToday = 49,			
		}


		/// <summary>
		///冻结代码来源类型类型
		/// </summary>
		public enum CTPCodeSourceType : byte 
		{
			/// <summary>
			/// 统一开户冻结
			/// </summary>
			UnifyAccount = 48,			
			/// <summary>
			/// 手工冻结
			/// </summary>
			ManualEntry = 49,			
		}


		/// <summary>
		///终端类型类型
		/// </summary>
		public enum CTPCommApiType : byte 
		{
			/// <summary>
			/// 客户端
			/// </summary>
			Client = 49,			
			/// <summary>
			/// 服务端
			/// </summary>
			Server = 50,			
			/// <summary>
			/// 接口端
			/// </summary>
			UserApi = 51,			
		}


		/// <summary>
		///条件单排序方式类型
		/// </summary>
		public enum CTPConditionalOrderSortType : byte 
		{
			/// <summary>
			/// 最新价向上
			/// </summary>
			LastPriceAsc = 48,			
			/// <summary>
			/// 最新价向下
			/// </summary>
			LastPriceDesc = 49,			
			/// <summary>
			/// 卖价向上
			/// </summary>
			AskPriceAsc = 50,			
			/// <summary>
			/// 卖价向下
			/// </summary>
			AskPriceDesc = 51,			
			/// <summary>
			/// 买价向上
			/// </summary>
			BidPriceAsc = 52,			
			/// <summary>
			/// 买价向下
			/// </summary>
			BidPriceDesc = 53,			
		}


		/// <summary>
		///连接模式类型
		/// </summary>
		public enum CTPConnectModeType : byte 
		{
			/// <summary>
			/// 短连接
			/// </summary>
			ShortConnect = 48,			
			/// <summary>
			/// 长连接
			/// </summary>
			LongConnect = 49,			
		}
	#endregion


}
