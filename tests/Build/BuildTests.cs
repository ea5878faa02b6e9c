using Xunit;

namespace Tests.Build
{
    public class BuildTests
    {
        [Fact]
        public void TestRunnerRuns()
        {
            Assert.Equal(4, 2 + 2);
        }
    }
}
