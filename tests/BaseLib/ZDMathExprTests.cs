using System.Threading.Tasks;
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

        [Fact]
        public void ASolveIsRefinedBelowItsCoarseStep()
        {
            // p1*2-(30+10) = 90.5 gives p1 = 65.25; steps of 1 from 40 stop at 65, finer steps reach 65.25
            Assert.Equal(65.25d, new ZDMathExpr().DoExpressionSubPar("p1*2-(30+10)", 90.5m, "p1", 40m, 1m, 0.1m));
        }

        [Fact]
        public void ASolveThatOnlyNearsItsTargetEndsWithNoValue()
        {
            // 1/p1 nears 0 as p1 grows from 1 but never reaches or passes it
            Task<double> solve = Task.Run(() => new ZDMathExpr().DoExpressionSubPar("1/p1", 0m, "p1", 1m, 1m, 0.1m));
            Assert.True(solve.Wait(30000));
            Assert.True(double.IsNaN(solve.Result));
        }

        [Fact]
        public void AMinusBeforeABracketNegatesTheGroup()
        {
            Assert.Equal(-6d, new ZDMathExpr().DoExpression("2*-(1+2)"));
        }
    }
}
