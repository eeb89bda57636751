using Xunit;

namespace SSQWinner.Tests
{
    public class SameCountTests
    {
        [Fact]
        public void EveryPairOfEqualEntriesCounts()
        {
            SameCount sameCount = new SameCount();
            Assert.Equal(3, sameCount.samecountValue(new[] { 1, 2, 3, 4, 5, 6 }, new[] { 4, 5, 6, 7, 8, 9 }));
            Assert.Equal(6, sameCount.samecountValue(new[] { 1, 2, 3, 4, 5, 6 }, new[] { 1, 2, 3, 4, 5, 6 }));
            // A repeated entry matches itself twice, so a pick compared with itself is not 6 and TJWZ refuses it.
            Assert.Equal(8, sameCount.samecountValue(new[] { 1, 1, 2, 3, 4, 5 }, new[] { 1, 1, 2, 3, 4, 5 }));
        }
    }
}
