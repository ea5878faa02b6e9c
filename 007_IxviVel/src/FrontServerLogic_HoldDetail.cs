/*
 * Turns one stock-holding response into a display row and adds it to a per-market position list,
 * with one method each for Hong Kong, US and Korean stocks. Each method returns early without a
 * contract, looks up the stock name, and copies fields, formatting money with num decimal places.
 * It then normalizes the open date and derives the held quantity as total bought minus total sold.
 * If anything was bought or sold, it switches to the form's thread with main.Invoke and calls that
 * market's add method while locking its list, and it logs exceptions rather than rethrowing them.
 */
using System;
using System.Windows.Forms;
using CommonClassLib;
using BaseLib.Delegate;
using BaseLib.ResultData;
using BaseLib.Classes;
using BaseLib;
using BaseLib.Thread;
using BaseLib.Bean;
using GroupTradeLib;
namespace IxviVel
{
    public  partial class FrontServerLogic
    {
        /// <summary>
        /// 汇总请求的深港通持仓信息<含期初数据>
        /// </summary>
        /// <param name="tmpInfo"></param>
        public void addHoldDetailDataByHoldDetailResponseInfoStockHK(HoldResponseInfoStock tmpInfo, ContractStockHK heyueTmpInfo, int num)
        {
            try
            {
                // Without a contract the currency fields below cannot be filled, so the record is
                // dropped with a log entry.
                if (heyueTmpInfo == null)
                {
                    GlobalFunctions.logOperation("港股持仓合约数据不存在：合约代码=" + tmpInfo.FCommodityNo);
                    return;
                }

                // The name lookup returns a StockInfo whose name is read at once; a null result
                // throws there, the catch logs it, and no row is added.
                StockInfo tmp2 = GlobalFunctions.getStockInfoStockHK(tmpInfo.FCommodityNo);

                HoldInfoDispStockHK detailInfo = new HoldInfoDispStockHK();
                detailInfo.FClientNo = tmpInfo.FClientNo;
                detailInfo.FExchangeNo = tmpInfo.FExchangeNo;
                detailInfo.FCommodityNo = tmpInfo.FCommodityNo;
                detailInfo.FCommodityName = tmp2.name;						//商品名称	
                // Both direction fields derive from the same raw FDirect code, one through
                // getHoldDirectByCode and one through GetBuySellDirection.
                detailInfo.FDirect = getHoldDirectByCode(tmpInfo.FDirect);                               //买卖方向	
                detailInfo.Direction = GlobalFunctions.GetBuySellDirection(tmpInfo.FDirect);                               //买卖方向	
                // Money and price strings are formatted to num decimal places; volume fields stay
                // plain integer strings.
                detailInfo.FHoldPrice = GlobalFunctions.getFormatMoney(tmpInfo.FHoldPrice.ToString(), num);
                detailInfo.FCanTradeVol = tmpInfo.FCanTradeVol.ToString();                    //可成交量	
                detailInfo.FTodayBuyVol = tmpInfo.FTodayBuyVol.ToString();                    //当日买入量	
                detailInfo.FFrozenVol = tmpInfo.FFrozenVol.ToString();                   //冻结量	
                detailInfo.FTotalBuyMoney = GlobalFunctions.getFormatMoney(tmpInfo.FTotalBuyMoney.ToString(), num);//总买入金额	
                detailInfo.FTotalSellMoney = GlobalFunctions.getFormatMoney(tmpInfo.FTotalSellMoney.ToString(), num); //总卖出金额
                detailInfo.FTotalBuyVol = tmpInfo.FTotalBuyVol.ToString(); //总买入量	Int32	4	 const 
                detailInfo.FTotalSellVol = tmpInfo.FTotalSellVol.ToString();       //总卖出量	Int32	4	 const 
                // nvl is applied before the Split below, so the split runs on its result rather
                // than on the raw field.
                detailInfo.FOpenDate = GlobalFunctions.nvl(tmpInfo.FOpenDate); //建仓日期	string[20]	20	 yyyy/MM/dd
                detailInfo.currencyName = heyueTmpInfo.FCurrencyName;
                detailInfo.currencyNo = heyueTmpInfo.FCurrencyNo;

                // A value with exactly one space, a date then a time, keeps only the date part
                // with slashes turned into dashes; any other shape is kept as nvl returned it.
                string[] tmpOpenArr = detailInfo.FOpenDate.Split(' ');
                if (tmpOpenArr.Length == 2)
                {
                    detailInfo.FOpenDate = tmpOpenArr[0].Replace("/", "-");
                }

                detailInfo.FFlatProfit = GlobalFunctions.getFormatMoney(tmpInfo.FFlatProfit.ToString(), num);
                detailInfo.FHkexT1 = tmpInfo.FHkexT1.ToString();
                detailInfo.FHkexT2 = tmpInfo.FHkexT2.ToString();
                detailInfo.FHkexT3 = tmpInfo.FHkexT3.ToString();

                // The held quantity is derived, not read: 500 bought and 200 sold gives 300.
                // PaseInt reparses the strings written just above.
                detailInfo.FHoldVol = (GlobalFunctions.PaseInt(detailInfo.FTotalBuyVol) - GlobalFunctions.PaseInt(detailInfo.FTotalSellVol)).ToString();  //持仓数量 = 总买入-总卖出
                // A flat position shows a hold price of "0" whatever price the response carried.
                if (GlobalFunctions.PaseInt(detailInfo.FHoldVol) == 0)  //以此为依据
                {
                    detailInfo.FHoldPrice = "0";//持仓价格
                }

                detailInfo.FUnsettleVol = tmpInfo.FUnsettleVol.ToString();
                detailInfo.FSettledVol = tmpInfo.FSettledVol.ToString();
                detailInfo.FSellFrozenMoney = tmpInfo.FSellFrozenMoney;

                // A row is added only if the stock was ever bought or sold; both totals zero skips
                // it, while one bought and fully sold, holding 0, is still added with price 0.
                if (GlobalFunctions.PaseInt(detailInfo.FTotalBuyVol) != 0 || GlobalFunctions.PaseInt(detailInfo.FTotalSellVol) != 0)
                {
                    // Invoke runs the delegate on the form's thread and blocks this thread until
                    // it finishes; the lambda captures detailInfo and tmpInfo.
                    main.Invoke(new Action(() =>
                    {
                        // Locking the market's ChiCangDataList excludes any other thread that
                        // locks the same list while the row is added.
                        lock (TradeDataManager.StockHKEX.ChiCangDataList)
                        {
                            addChiCangDetailDataStockHK(detailInfo, tmpInfo);//加载港股持仓数据
                        }
                    }));
                }

            }
            catch (Exception ex)
            {
                // Failures, including a null form or a failed lookup, end in a log entry only; the
                // caller gets no signal.
                GlobalFunctions.logException(ex);
            }



        }


        /// <summary>
        /// 汇总请求的美股持仓信息<含期初数据>
        /// </summary>
        /// <param name="tmpInfo"></param>
        public void addHoldDetailDataByHoldDetailResponseInfoStockAM(HoldResponseInfoStock tmpInfo, ContractStockHK heyueTmpInfo, int num)
        {
            try
            {
                if (heyueTmpInfo == null)
                {
                    GlobalFunctions.logOperation("美股持仓合约数据不存在：合约代码=" + tmpInfo.FCommodityNo);
                    return;
                }

                // The US path looks up names through the same getStockInfoStockHK call as the Hong
                // Kong path.
                StockInfo tmp2 = GlobalFunctions.getStockInfoStockHK(tmpInfo.FCommodityNo);

                HoldInfoDispStockHK detailInfo = new HoldInfoDispStockHK();
                detailInfo.FClientNo = tmpInfo.FClientNo;
                // The exchange is fixed to "NASD" instead of taking tmpInfo.FExchangeNo, so every
                // US row carries that code.
                detailInfo.FExchangeNo = "NASD";
                detailInfo.FCommodityNo = tmpInfo.FCommodityNo;
                detailInfo.FCommodityName = tmp2.name;						//商品名称	
                detailInfo.FDirect = getHoldDirectByCode(tmpInfo.FDirect);                               //买卖方向	
                detailInfo.Direction = GlobalFunctions.GetBuySellDirection(tmpInfo.FDirect);                               //买卖方向	
                detailInfo.FHoldPrice = GlobalFunctions.getFormatMoney(tmpInfo.FHoldPrice.ToString(), num);
                detailInfo.FCanTradeVol = tmpInfo.FCanTradeVol.ToString();                    //可成交量	
                detailInfo.FTodayBuyVol = tmpInfo.FTodayBuyVol.ToString();                    //当日买入量	
                detailInfo.FFrozenVol = tmpInfo.FFrozenVol.ToString();                   //冻结量	
                detailInfo.FTotalBuyMoney = GlobalFunctions.getFormatMoney(tmpInfo.FTotalBuyMoney.ToString(), num);//总买入金额	
                detailInfo.FTotalSellMoney = GlobalFunctions.getFormatMoney(tmpInfo.FTotalSellMoney.ToString(), num); //总卖出金额
                detailInfo.FTotalBuyVol = tmpInfo.FTotalBuyVol.ToString(); //总买入量	Int32	4	 const 
                detailInfo.FTotalSellVol = tmpInfo.FTotalSellVol.ToString();       //总卖出量	Int32	4	 const 
                detailInfo.FOpenDate = GlobalFunctions.nvl(tmpInfo.FOpenDate); //建仓日期	string[20]	20	 yyyy/MM/dd
                detailInfo.currencyName = heyueTmpInfo.FCurrencyName;
                detailInfo.currencyNo = heyueTmpInfo.FCurrencyNo;

                string[] tmpOpenArr = detailInfo.FOpenDate.Split(' ');
                if (tmpOpenArr.Length == 2)
                {
                    detailInfo.FOpenDate = tmpOpenArr[0].Replace("/", "-");
                }

                detailInfo.FFlatProfit = GlobalFunctions.getFormatMoney(tmpInfo.FFlatProfit.ToString(), num);
                detailInfo.FHkexT1 = tmpInfo.FHkexT1.ToString();
                detailInfo.FHkexT2 = tmpInfo.FHkexT2.ToString();
                detailInfo.FHkexT3 = tmpInfo.FHkexT3.ToString();

                // Same derivation as the other markets: held quantity is bought minus sold, and a
                // zero holding forces the price to "0".
                detailInfo.FHoldVol = (GlobalFunctions.PaseInt(detailInfo.FTotalBuyVol) - GlobalFunctions.PaseInt(detailInfo.FTotalSellVol)).ToString();  //持仓数量 = 总买入-总卖出
                if (GlobalFunctions.PaseInt(detailInfo.FHoldVol) == 0)  //以此为依据
                {
                    detailInfo.FHoldPrice = "0";//持仓价格
                }

                detailInfo.FUnsettleVol = tmpInfo.FUnsettleVol.ToString();
                detailInfo.FSettledVol = tmpInfo.FSettledVol.ToString();
                detailInfo.FSellFrozenMoney = tmpInfo.FSellFrozenMoney;

                if (GlobalFunctions.PaseInt(detailInfo.FTotalBuyVol) != 0 || GlobalFunctions.PaseInt(detailInfo.FTotalSellVol) != 0)
                {
                    // Same marshalling as the Hong Kong path, but it locks
                    // TradeDataManager.StockNASD.ChiCangDataList and calls the US add method.
                    main.Invoke(new Action(() =>
                    {
                        lock (TradeDataManager.StockNASD.ChiCangDataList)
                        {
                            addChiCangDetailDataStockAM(detailInfo, tmpInfo);//加载美股持仓数据
                        }
                    }));
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }



        }


        /// <summary>
        /// 汇总请求的韩股持仓信息<含期初数据>
        /// </summary>
        /// <param name="tmpInfo"></param>
        public void addHoldDetailDataByHoldDetailResponseInfoStockKRX(HoldResponseInfoStock tmpInfo, ContractStockHK heyueTmpInfo, int num)
        {
            try
            {
                if (heyueTmpInfo == null)
                {
                    GlobalFunctions.logOperation("韩股持仓合约数据不存在：合约代码=" + tmpInfo.FCommodityNo);
                    return;
                }

                StockInfo tmp2 = GlobalFunctions.getStockInfoStockHK(tmpInfo.FCommodityNo);

                HoldInfoDispStockHK detailInfo = new HoldInfoDispStockHK();
                detailInfo.FClientNo = tmpInfo.FClientNo;
                // Unlike the US path, the exchange is copied from the response.
                detailInfo.FExchangeNo = tmpInfo.FExchangeNo;
                detailInfo.FCommodityNo = tmpInfo.FCommodityNo;
                detailInfo.FCommodityName = tmp2.name;						//商品名称	
                detailInfo.FDirect = getHoldDirectByCode(tmpInfo.FDirect);                               //买卖方向	
                detailInfo.Direction = GlobalFunctions.GetBuySellDirection(tmpInfo.FDirect);                               //买卖方向	
                detailInfo.FHoldPrice = GlobalFunctions.getFormatMoney(tmpInfo.FHoldPrice.ToString(), num);
                detailInfo.FCanTradeVol = tmpInfo.FCanTradeVol.ToString();                    //可成交量	
                detailInfo.FTodayBuyVol = tmpInfo.FTodayBuyVol.ToString();                    //当日买入量	
                detailInfo.FFrozenVol = tmpInfo.FFrozenVol.ToString();                   //冻结量	
                detailInfo.FTotalBuyMoney = GlobalFunctions.getFormatMoney(tmpInfo.FTotalBuyMoney.ToString(), num);//总买入金额	
                detailInfo.FTotalSellMoney = GlobalFunctions.getFormatMoney(tmpInfo.FTotalSellMoney.ToString(), num); //总卖出金额
                detailInfo.FTotalBuyVol = tmpInfo.FTotalBuyVol.ToString(); //总买入量	Int32	4	 const 
                detailInfo.FTotalSellVol = tmpInfo.FTotalSellVol.ToString();       //总卖出量	Int32	4	 const 
                detailInfo.FOpenDate = GlobalFunctions.nvl(tmpInfo.FOpenDate); //建仓日期	string[20]	20	 yyyy/MM/dd
                detailInfo.currencyName = heyueTmpInfo.FCurrencyName;
                detailInfo.currencyNo = heyueTmpInfo.FCurrencyNo;

                string[] tmpOpenArr = detailInfo.FOpenDate.Split(' ');
                if (tmpOpenArr.Length == 2)
                {
                    detailInfo.FOpenDate = tmpOpenArr[0].Replace("/", "-");
                }

                detailInfo.FFlatProfit = GlobalFunctions.getFormatMoney(tmpInfo.FFlatProfit.ToString(), num);
                // Only FHkexT1 and FHkexT2 are copied here; FHkexT3 and FSellFrozenMoney keep the
                // defaults of a new HoldInfoDispStockHK.
                detailInfo.FHkexT1 = tmpInfo.FHkexT1.ToString();
                detailInfo.FHkexT2 = tmpInfo.FHkexT2.ToString();

                detailInfo.FHoldVol = (GlobalFunctions.PaseInt(detailInfo.FTotalBuyVol) - GlobalFunctions.PaseInt(detailInfo.FTotalSellVol)).ToString();  //持仓数量 = 总买入-总卖出
                if (GlobalFunctions.PaseInt(detailInfo.FHoldVol) == 0)  //以此为依据
                {
                    detailInfo.FHoldPrice = "0";//持仓价格
                }

                detailInfo.FUnsettleVol = tmpInfo.FUnsettleVol.ToString();
                detailInfo.FSettledVol = tmpInfo.FSettledVol.ToString();

                if (GlobalFunctions.PaseInt(detailInfo.FTotalBuyVol) != 0 || GlobalFunctions.PaseInt(detailInfo.FTotalSellVol) != 0)
                {
                    main.Invoke(new Action(() =>
                    {
                        // The Korean rows use their own list,
                        // TradeDataManager.StockKRX.ChiCangDataList, as the lock object.
                        lock (TradeDataManager.StockKRX.ChiCangDataList)
                        {
                            addChiCangDetailDataStockKRX(detailInfo, tmpInfo);//加载韩股持仓数据
                        }
                    }));
                }

            }
            catch (Exception ex)
            {
                GlobalFunctions.logException(ex);
            }



        }
    }
}
