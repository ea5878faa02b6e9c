using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using BaseLib;
using FenneLio;
using Xunit;

namespace Tests.IxviVel
{
    public class BullBearBoardTests
    {
        /// <summary>
        /// The 牛熊证 board's filter (FormAllMarket.ChkStockInfo) on the certificates the reference data brings: with
        /// 熊证 unticked (认购, 认沽, 牛证: type "123") the bulls stay and the bear goes, as their call prices file them.
        /// </summary>
        [Fact]
        public void UntickingBearsHidesTheBearCertificatesOfTheBoard()
        {
            ProgramInDomain.Run("BullBearBoard", program =>
            {
                program.Start();
                program.LoadReferenceData();
                object board = FormatterServices.GetUninitializedObject(typeof(FormAllMarket));
                MethodInfo check = typeof(FormAllMarket).GetMethod("ChkStockInfo", BindingFlags.Instance | BindingFlags.NonPublic);
                SearchInfo noBears = new SearchInfo { type = "123" };
                string[] shown = new[] { "61201", "62305", "63418" }.Where(code => (bool)check.Invoke(board, new object[] { noBears, GlobalFunctions.getStockInfoStockHK(code) })).ToArray();
                Assert.Equal(new[] { "61201", "63418" }, shown);
            });
        }
    }
}
