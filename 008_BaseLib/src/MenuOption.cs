namespace BaseLib
{
    /// <summary>
    /// 菜单类型
    /// </summary>
    public enum MenuOption
    {
        /// <summary>
        /// 自选股
        /// </summary>
        OverView_MarketSelf = 0,

        /// <summary>
        /// 外盘期货行情
        /// </summary>
        OverView_FuturesOut,
        /// <summary>
        /// 港股
        /// </summary>
        OverView_StockHA,
        /// <summary>
        /// 国内期货
        /// </summary>
        OverView_FuturesCN,
        /// <summary>
        /// 外汇/现货金属
        /// </summary>
        OverView_Spot,
        /// <summary>
        /// 期权
        /// </summary>
        OverView_Option,
        /// <summary>
        /// 消息
        /// </summary>
        OverView_News,

        /// <summary>
        /// K 线图
        /// </summary>
        Instance_PicKLine,
        /// <summary>
        /// 分钟图
        /// </summary>
        Instance_PicMinute,
        /// <summary>
        /// 分时图
        /// </summary>
        Instance_PicTick,
        /// <summary>
        /// 咨讯
        /// </summary>
        Instance_News,

        /// <summary>
        /// 新股页面
        /// </summary>
        OverView_NewStock,
        /// <summary>
        /// 纽交所摩尔
        /// </summary>
        OverView_WarrantNXZ,
        /// <summary>
        /// 关键字定位到历史记录
        /// </summary>
        Menu_History = 100,
        /// <summary>
        /// 关键字定位到市场行情
        /// </summary>
        Menu_Market,

        /// <summary>
        /// 分钟图
        /// </summary>
        Menu_PicMinute,
        /// <summary>
        /// 分时图
        /// </summary>
        Menu_PicTicks,
        /// <summary>
        /// K线日图
        /// </summary>
        Menu_PicKLineday,
        /// <summary>
        /// 任意整数天周期K线图
        /// </summary>
        Menu_PicKLineAnyday,
        /// <summary>
        /// K线周图
        /// </summary>
        Menu_PicKLineweek,
        /// <summary>
        /// K线月图
        /// </summary>
        Menu_PicKLinemonth,
        /// <summary>
        /// 任意整数分钟
        /// </summary>
        Menu_PicKLineAnyMinute,
        /// <summary>
        /// 分钟K线图1分钟
        /// </summary>
        Menu_PicKLineOneMinute,
        /// <summary>
        /// 3分钟
        /// </summary>
        Menu_PicKLineThreeMinute,
        /// <summary>
        /// 5分钟
        /// </summary>
        Menu_PicKLineFiveMinute,
        /// <summary>
        /// 15分钟
        /// </summary>
        Menu_PicKLineFifteenMinute,
        /// <summary>
        /// 30分钟
        /// </summary>
        Menu_PicKLineThirtyMinute,
        /// <summary>
        /// 60分钟
        /// </summary>
        Menu_PicKLineSixtyMinute,

        //以下为菜单按钮类型
        /// <summary>
        /// 菜单->更多
        /// </summary>
        Menu_MoreItem,
        /// <summary>
        /// 30秒
        /// </summary>
        Menu_PicKLineSecond30,
        /// <summary>
        /// 任意整数秒
        /// </summary>
        Menu_PicKLineAnySecond,
        /// <summary>
        /// 历史K线
        /// </summary>
        Menu_PicKLineHistory,

        /// <summary>
        /// 市场行情
        /// </summary>
        MenuButton_Market = 200,

        /// <summary>
        /// 传统交易
        /// </summary>
        MenuButton_Trademodelclassics,
        /// <summary>
        /// 点买点卖
        /// </summary>
        MenuButton_Clickorder,

        /// <summary>
        ///  划线
        /// </summary>
        MenuButton_DrawLines,

        /// <summary>
        ///  现代交易
        /// </summary>
        MenuButton_Trademodelmodern,
        /// <summary>
        ///  牵引单
        /// </summary>
        MenuButton_Tractor,

        /// <summary>
        /// 策略
        /// </summary>
        MenuButton_Strategy,

        /// <summary>
        /// 简易下单
        /// </summary>
        MenuButton_Easyorder,

        /// <summary>
        /// 条件单
        /// </summary>
        MenuButton_Condition,

        /// <summary>
        /// 止损止盈
        /// </summary>
        MenuButton_StopProfit,
        /// <summary>
        /// 更多菜单
        /// </summary>
        MenuButton_MoreItem,

        /// <summary>
        /// 五档
        /// </summary>
        MenuButton_FiveTenMarket = 301,
        /// <summary>
        /// 无
        /// </summary>
        None = -1,
    }
}
