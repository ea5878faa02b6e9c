using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BaseLib;
using BaseLib.Bean;
using BaseLib.TelnoRio.Controls;
using global::IxviVel.ParameterSetting;
using Xunit;

namespace Tests.IxviVel
{
    public class ParameterSettingTests
    {
        // 参数设置's order page over the shipped settings: the lists inside its group boxes get their language
        // groups, a choice is saved as the code the readers compare, and the position page's close buttons stay on
        [Fact]
        public void TheOrderPageFillsItsListsAndSavesTheChosenCodesOverTheShippedDefaults()
        {
            GlobalFunctions.loadResourceData();
            var saved = GlobalValues.SelfParamSetConfig;
            // the settings as the start reads them (the user's file, else the shipped one), and the copy the window edits
            GlobalValues.SelfParamSetConfig = GlobalFunctions.getIniFileContent(GlobalFunctions.GetConfigFileOrDefaultFile(GlobalValues.SelfParamSetFile), false);
            ParameterConfig config = GlobalValues.ParameterConfig.Clone();
            try
            {
                Assert.True(config.Common.ShowPingCangButtonOnHold);
                using (FormSettingCommon form = new FormSettingCommon(null, config))
                {
                    form.Show();
                    System.Windows.Forms.Application.DoEvents();
                    ZDLookUpEdit levels = (ZDLookUpEdit)typeof(FormSettingCommon).GetField("comboBox_marketnumber_clickorder", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    ZDLookUpEdit price = (ZDLookUpEdit)typeof(FormSettingCommon).GetField("comboBox_common_order_default_orderPrice_1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    Assert.Equal(new[] { "continuity", "5", "10" }, ((IEnumerable<ComboboxInfo>)levels.DataSource).Select(i => i.value));
                    Assert.Equal(new[] { "1", "2", "3", "4" }, ((IEnumerable<ComboboxInfo>)price.DataSource).Select(i => i.value));
                    levels.EditValue = "5";
                    price.EditValue = "2";
                    form.Save();
                }
                Assert.Equal("5", config.Common.ClickOrderDefaultLevel);
                Assert.Equal("2", config.Common.DefaultOrderPrice);
                Assert.True(config.Common.ShowPingCangButtonOnHold);
            }
            finally
            {
                GlobalValues.SelfParamSetConfig = saved;
            }
        }
    }
}
