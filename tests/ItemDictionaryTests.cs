/*
 * Tests GetDictionary, which turns each pair into an item with the same Key and Value, in the
 * dictionary's order.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Jalmenex.GeneralData.Tests
{
    public class ItemDictionaryTests
    {
        [Fact]
        public void GetDictionaryMakesAnItemOfEachPair()
        {
            var items = ItemDictionary<int, string>.GetDictionary(new Dictionary<int, string> { { 1, "Read" }, { 2, "Write" } });

            Assert.Equal(new[] { 1, 2 }, items.Select(i => i.Key));
            Assert.Equal(new[] { "Read", "Write" }, items.Select(i => i.Value));
        }
    }
}
