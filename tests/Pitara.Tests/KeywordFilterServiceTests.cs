/*
 * Checks the keyword filter that MainWindow applies to its tag list: matching is a
 * case-insensitive substring test, and an unset filter keeps every item.
 */
using Pitara.Services;
using Xunit;

namespace Pitara.Tests
{
    public class KeywordFilterServiceTests
    {
        [Fact]
        public void FilterKeepsItemsContainingTheTextInAnyCase()
        {
            var service = new KeywordFilterService();
            service.SetFilter("BEACH");

            Assert.True(service.Filter("Beach"));
            Assert.True(service.Filter("beach party"));
            Assert.False(service.Filter("Mountain"));
            // Once text is set, a null item is dropped rather than matched.
            Assert.False(service.Filter(null));
        }

        [Fact]
        public void FilterWithoutTextKeepsEverything()
        {
            var service = new KeywordFilterService();
            service.SetFilter(null);

            Assert.True(service.Filter("Mountain"));
            Assert.True(service.Filter(null));
        }
    }
}
