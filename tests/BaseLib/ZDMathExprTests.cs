using BaseLib;
using Xunit;

namespace Tests.BaseLib
{
    public class ZDMathExprTests
    {
        [Fact]
        public void AStrategyFormulaIsSolvedForItsLegThroughTheFormulaLibrary()
        {
            // the spread formula p1*2-(p2+10) = 90 with p2 = 30 gives p1 = 65, found from 40 in steps of 1
            Assert.Equal(65d, new ZDMathExpr().DoOtherExpressionSubPar("p1*2-(30+10)", 90m, "p1", 40m, 1m, 0.1m));
        }
    }
}
