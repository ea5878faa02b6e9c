// The code names the namespace BaseLib.DraraVio also by its short name ZDEnum
// (ZDEnum.DataSourceType, ZDEnum.ZDEnumCls.MarketType ...).
global using ZDEnum = BaseLib.DraraVio;
