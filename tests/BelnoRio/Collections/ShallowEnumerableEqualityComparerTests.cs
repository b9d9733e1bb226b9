/*
 * Checks the comparer's shared instance. Two lists are equal only when they hold equal items in
 * the same order and have the same length, with a shorter prefix in either position not enough.
 * Equal lists get equal hash codes, so a HashSet finds a list by content rather than by reference.
 */
using System.Collections.Generic;
using BelnoRio.Collections;
using Xunit;

namespace ProofsAndAlgorithms.Tests.BelnoRio.Collections
{
    public class ShallowEnumerableEqualityComparerTests
    {
        [Fact]
        public void SequencesAreEqualWhenTheirItemsAreEqualInOrder()
        {
            var comparer = ShallowEnumerableEqualityComparer<List<int>>.Instance;
            Assert.True(comparer.Equals(new List<int> { 1, 2 }, new List<int> { 1, 2 }));
            Assert.Equal(comparer.GetHashCode(new List<int> { 1, 2 }), comparer.GetHashCode(new List<int> { 1, 2 }));
            Assert.False(comparer.Equals(new List<int> { 1, 2 }, new List<int> { 2, 1 }));
            Assert.False(comparer.Equals(new List<int> { 1 }, new List<int> { 1, 2 }));
            Assert.False(comparer.Equals(new List<int> { 1, 2 }, new List<int> { 1 }));

            var set = new HashSet<List<int>>(comparer) { new List<int> { 3, 4 } };
            Assert.Contains(new List<int> { 3, 4 }, set);
        }
    }
}
