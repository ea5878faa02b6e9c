using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BaseLib;
using BaseLib.Bean;
using VelnoVik;
using VelnoVik.search;
using Xunit;
using static Tests.IxviVel.ProgramInDomain;

namespace Tests.IxviVel
{
    /// <summary>
    /// The jobs that write through Excel (created by its class id, which stubs/Ole32 answers with the stand-in
    /// stubs/Excel), after demo's trade login and two fills from the ticket: the daily statement and the query
    /// windows' 数据导出, each read back from the workbook it wrote.
    /// </summary>
    public class ExcelExportTests
    {
        [Fact]
        public void TheDailyStatementWritesItsWorkbookAndPdfWithTheFillsPositionAndFunds()
        {
            ProgramInDomain.Run("DailyStatement", DailyStatement);
        }

        [Fact]
        public void TheCombinedQueryExportsTheFills()
        {
            ProgramInDomain.Run("OrderAllExport", program => Export(program, () => new FormSearchOrderAll(), "outportFilledDetailDataList2"));
        }

        // a workbook that cannot be saved (its folder is gone) reaches 数据导出 as an error, not as the export's success
        [Fact]
        public void TheCombinedQueryExportFailsWhenItsWorkbookCannotBeSaved()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "fills.xlsx");
            using (FormSearchOrderAll form = new FormSearchOrderAll())
            {
                form.Show();
                Assert.Throws<TargetInvocationException>(() => typeof(FormSearchOrderAll).GetMethod("outportFilledDetailDataList2",
                    BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { file }));
            }
        }

        [Fact]
        public void TheFillWindowExportsTheFills()
        {
            ProgramInDomain.Run("FillExport", program => Export(program, () => new FormSearchFill(), "outportFilledDetailDataList"));
        }

        [Fact]
        public void TheWorkingOrderWindowExportsTheFills()
        {
            ProgramInDomain.Run("GuaDanExport", program => Export(program, () => new FormSearchGuaDan(), "outportFilledDetailDataList"));
        }

        private static void TwoFills(ProgramInDomain program)
        {
            program.Start();
            program.LoadReferenceData();
            program.TradeLogin("0", "demo", "demo123");
            WaitFor(() => GlobalValues.CurrentUserFutures == "demo", "the trade login failed");
            StockInfo es = GlobalValues.allMarketInfoDicFutures.Values.First(s => s.code == "ES2712");
            WaitFor(() => GlobalFunctions.getZiJinInfoByStockInfo(es) != null, "no funds in the contract's currency");
            // the stand-in's ES2712 series runs between 6049.50 and 6056.00: a buy at 6060 fills at once
            FormTradeClsLogic ticket = null;
            program.OnUi(() => ticket = new FormTradeClsLogic(DummyDoc.TriggerEvent, new FormTradeClassic()) { StockInfo = es });
            for (int i = 0; i < 2; i++)
                program.OnUi(() => ticket.DoOrder(BuySellDirection.Buy, "6060", "1", "", "1", "", "", "", "1", "", "", ""));
            WaitFor(() => GlobalValues.ChengJiaoDetailDataList.Count(c => c.code == "ES2712") == 2, "the two orders did not fill");
        }

        /// <summary>The window's export as its 数据导出 calls it once the save dialog has named the file.</summary>
        private static void Export(ProgramInDomain program, Func<Form> window, string export)
        {
            TwoFills(program);
            string file = Path.Combine(Path.GetTempPath(), export + Guid.NewGuid().ToString("N") + ".xlsx");
            program.OnUi(() =>
            {
                using (Form form = window())
                {
                    form.Show();
                    form.GetType().GetMethod(export, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { file });
                }
            });
            string sheets = Sheets(file);
            File.Delete(file);
            Assert.Equal(2, sheets.Split(new[] { "ES2712" }, StringSplitOptions.None).Length - 1);
            Assert.Contains("客户成交明细", sheets);
        }

        private static void DailyStatement(ProgramInDomain program)
        {
            TwoFills(program);
            // the message server as the login connects it, with the loading done as the main window's start
            // leaves it (its receiver holds the notices back until then)
            GlobalValues.IsLoadingDataFlag = false;
            GlobalValues.msgConfig["server"]["PORT"] = program.Servers.Messages.Port.ToString();
            Assert.True(program.Main.mainLogicObj.ConnectMsgServer());
            WaitFor(() => program.Main.msgServerObj.connectedFlag, "the message server is not connected");
            // the window writes <client>_<yyyy_MM_dd>.xls and .pdf in data\tmp of the working folder
            string name = Path.Combine(Directory.GetCurrentDirectory(), "data", "tmp", "demo_" + DateTime.Today.ToString("yyyy_MM_dd"));
            foreach (string old in new[] { ".xls", ".pdf" }) File.Delete(name + old);

            // as the account menu's 日结单 opens it; 查询 for today, posted so that a message box on the way (交易服务器未连接
            // after a dropped link) fails the test below instead of holding it
            WaitFor(() => program.Main.frontServerObj.connectedFlag, "the front server is not connected");
            program.Main.BeginInvoke(new Action(() =>
            {
                FormSearchDaySettleRpt form = new FormSearchDaySettleRpt();
                form.InfoHandler += program.Main.Info_InfoHandler;
                GlobalFunctions.AddForm(form);
                form.Show();
                ((DateTimePicker)typeof(FormSearchDaySettleRpt).GetField("dateTimePicker_date", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Value = DateTime.Today;
                typeof(FormSearchDaySettleRpt).GetMethod("zdButton_search_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
            }));
            // once the PDF is written the window hands it to the system to open; no viewer is started under
            // this Mono, and the window says it could not open the statement
            Func<Form> notice = () => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == GlobalFunctions.getTxtByKey("Msg_Title_200000"));
            Form shown = null;
            WaitFor(() => { program.OnUi(() => shown = notice()); return shown != null; }, "the statement did not end");
            program.OnUi(() => shown.Close());

            Assert.StartsWith("%PDF", File.ReadAllText(name + ".pdf"));
            string sheet = Sheets(name + ".xls");
            // the two fills, the position of two they make and the funds: a million less the fees of 2.5 a lot
            Assert.Equal(2, sheet.Split(new[] { "F1-1", "F2-2" }, StringSplitOptions.None).Length - 1);
            Assert.Contains("持仓明细", sheet);
            Assert.Contains(">999,995.00<", sheet);
            Assert.Contains(">" + DateTime.Today.ToString("yyyy-MM-dd") + "<", sheet.Substring(sheet.IndexOf("持仓明细")));
        }

        /// <summary>The sheets' parts of a workbook, one after the other.</summary>
        private static string Sheets(string file)
        {
            using (ZipArchive zip = new ZipArchive(File.OpenRead(file)))
                return string.Concat(zip.Entries.Where(e => e.FullName.StartsWith("xl/worksheets/")).Select(e => new StreamReader(e.Open()).ReadToEnd()));
        }
    }
}
