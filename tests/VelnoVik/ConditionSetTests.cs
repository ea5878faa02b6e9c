/*
 * Opens FormConditionSet in modify mode on a listed price-and-time condition and reads its private
 * controls by reflection to check the trigger time and quantity it shows. The contract and the
 * market info generated from it are placed in the global futures dictionaries before the form is
 * built and removed in finally, so they do not leak into later tests.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using BaseLib;
using BaseLib.bean;
using CommonClassLib;
using VelnoVik.search;
using Xunit;

namespace Tests.VelnoVik
{
    public class ConditionSetTests
    {
        private static T Field<T>(Form form, string name)
        {
            // The name must match a private instance field of FormConditionSet exactly; otherwise
            // GetField returns null and the read fails.
            return (T)typeof(FormConditionSet).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        [Fact]
        public void ModifyShowsAListedConditionWithItsTriggerTimeAndQuantity()
        {
            // a price-and-time condition as the condition list holds it from the trade front: its time as the
            // culture writes the DateTime, not in the time box's own format
            UseContract contract = new UseContract { code = "CLF7", FExchangeNo = "NYMEX", FCommodityNo = "CL", FCommodityType = "F", FDotNum = 2, FLowerTick = 1, FUpperTick = 0.01m };
            GlobalValues.ContractDataDicFutures[contract.code] = contract;
            GlobalValues.allMarketInfoDicFutures[contract.code] = GlobalFunctions.generateStockInfoByContractInfo(contract);
            // Zero seconds, so a time box that keeps only hours and minutes can still match the
            // whole value.
            DateTime time = new DateTime(2026, 12, 16, 9, 30, 0);
            var info = new ConditionOrderInfo { contractNo = "CLF7", exchangeNo = "NYMEX", tjTriggerConditionType = "3", tjTriggerCompare = ">=",
                tjOrderDirect = GlobalConstants.TRADE_BUYSALE_BUY, tjOrderQuentity = 3, tjTime = time.ToString(), tjSequence = "7" };
            try
            {
                using (var form = new FormConditionSet(info))
                {
                    // Show and DoEvents let the form's load handlers fill the controls before they
                    // are read.
                    form.Show();
                    Application.DoEvents();
                    // The picker must hold the full date and time, not just the time of day.
                    Assert.Equal(time, Field<DateTimePicker>(form, "dateTimePickerTriggerTime").Value);
                    Assert.Equal("3", Field<Control>(form, "textBox_orderNumber").Text);
                }
            }
            finally
            {
                GlobalValues.ContractDataDicFutures.TryRemove("CLF7", out _);
                GlobalValues.allMarketInfoDicFutures.TryRemove("CLF7", out _);
            }
        }
    }
}
