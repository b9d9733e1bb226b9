/*
 * Checks that a new PagedList starts with an empty, non-null Items list, keeps the items and count
 * it is given, and rejects a negative RecordCount with ArgumentOutOfRangeException.
 */
using System;
using System.Collections.Generic;
using BelnoRio.Collections;
using Xunit;

namespace ProofsAndAlgorithms.Tests.BelnoRio.Collections
{
    public class PagedListTests
    {
        [Fact]
        public void PageHoldsItemsAndANonNegativeCount()
        {
            var page = new PagedList<string>();
            Assert.Empty(page.Items);
            page.Items = new List<string> { "a", "b" };
            page.RecordCount = 12;
            Assert.Equal(new[] { "a", "b" }, page.Items);
            Assert.Equal(12, page.RecordCount);
            Assert.Throws<ArgumentOutOfRangeException>(() => page.RecordCount = -1);
        }
    }
}
