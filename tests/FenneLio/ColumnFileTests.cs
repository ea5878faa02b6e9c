using System;
using System.IO;
using System.Linq;
using BaseLib;
using BaseLib.TelnoRio.Controls;
using Xunit;

namespace Tests.FenneLio
{
    public class ColumnFileTests
    {
        [Fact]
        public void AShippedQuoteColumnFileGivesTheListItsColumnsInOrder()
        {
            // The program ships its column files in config\ beside it (the build copies them beside the tests too); with
            // no user copy, the quote list (FormAllMarket's futures grid) reads the one under SystemConfigPath.
            string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config", "columns_hangqing_futures.cfg");
            using (var grid = new ZDMarketGridView())
            {
                grid.InitColumns(GlobalValues.ColumnDisplayFile_HangQing_Futures, false);

                string[] fields = File.ReadAllLines(shipped).Skip(1).Select(l => l.Split('@')[0]).ToArray();
                string[] columns = grid.Columns.Cast<System.Windows.Forms.DataGridViewColumn>().Select(c => c.DataPropertyName).ToArray();
                string[] shown = grid.Columns.Cast<System.Windows.Forms.DataGridViewColumn>().OrderBy(c => c.DisplayIndex).Select(c => c.DataPropertyName).ToArray();
                Assert.Equal(fields, columns);
                // the board's right-click (相关期权) reads the row's contract from its first cell
                Assert.Equal("code", columns[0]);
                // the flag, code and name lead (under Mono in the file's order, which moves no column ahead of another)
                Assert.Equal(new[] { "UpDownFlag", "code", "name" }, shown.Take(3).OrderBy(f => f == "UpDownFlag" ? 0 : f == "code" ? 1 : 2));
                Assert.Equal("currPrice", shown[3]);
                Assert.Equal("最新价", grid.Columns["currPrice"].HeaderText);
                Assert.True(grid.Columns["currPrice"].Visible);
                Assert.Equal(70, grid.Columns["currPrice"].Width);
                // each column binds a property of the quote row the list shows
                Assert.All(fields, f => Assert.NotNull(typeof(StockInfo).GetProperty(f)));
            }
        }

        // Saving a list's layout when none of its columns stands in the column file (both kinds of grid) keeps the saved
        // file as it is, not cut to its header line.
        [Fact]
        public void SavingALayoutThatMatchesNoFieldOfTheColumnFileKeepsTheFile()
        {
            string folder = Path.Combine(Path.GetTempPath(), "colsave" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string file = folder + "\\columns_hangqing_futures.cfg";
            string[] saved = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config", "columns_hangqing_futures.cfg"));
            // the exception log the main window opens at start, where the save notes the columns it found no field for
            CommonClassLib.WriteLog log = GlobalValues.exceptionLog;
            GlobalValues.exceptionLog = new CommonClassLib.WriteLog(folder + "\\exceptionLog.txt", 11);
            try
            {
                using (var grid = new DoubleBufferDataGridView { strFilePath = file })
                using (var marketGrid = new ZDMarketGridView { strFilePath = file })
                {
                    grid.Columns.Add("other", "other");
                    marketGrid.Columns.Add("other", "other");
                    foreach (Action save in new Action[] { grid.SaveColumnsHeadInfo, marketGrid.SaveColumnsHeadInfo })
                    {
                        File.WriteAllLines(file, saved);
                        save();
                        Assert.Equal(saved, File.ReadAllLines(file));
                    }
                }
            }
            finally
            {
                GlobalValues.exceptionLog.close();
                GlobalValues.exceptionLog = log;
                Directory.Delete(folder, true);
            }
        }
    }
}
