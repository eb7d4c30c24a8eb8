/*
 * Checks that an ItemRange built from 2 and 5 contains both ends and rejects the neighbours 1 and
 * 6.
 */
using PitaraApp.Controls;
using Xunit;

namespace Pitara.Tests
{
    public class ItemRangeTests
    {
        [Fact]
        public void ContainsBothEndsAndNothingPastThem()
        {
            var range = new ItemRange(2, 5);

            Assert.True(range.Contains(2));
            Assert.True(range.Contains(5));
            Assert.False(range.Contains(1));
            Assert.False(range.Contains(6));
        }
    }
}
