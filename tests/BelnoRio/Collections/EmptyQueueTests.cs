/*
 * Checks a slot allocator where Pick hands out free slot numbers, -1 when none is left, and
 * Release gives one back. Count is the number of slots in use.
 */
using System.Linq;
using BelnoRio.Collections;
using Xunit;

namespace ProofsAndAlgorithms.Tests.BelnoRio.Collections
{
    public class EmptyQueueTests
    {
        [Fact]
        public void PickHandsOutEachSlotOnceThenNone()
        {
            var queue = new EmptyQueue(3);
            Assert.Equal(new[] { 0, 1, 2, -1, -1 }, Enumerable.Range(0, 5).Select(i => queue.Pick()));
            Assert.Equal(3, queue.Count);

            var single = new EmptyQueue(1);
            Assert.Equal(0, single.Pick());
            Assert.Equal(-1, single.Pick());
        }

        [Fact]
        public void ReleasedSlotsArePickedAgain()
        {
            var queue = new EmptyQueue(3);
            queue.Pick();
            queue.Pick();
            queue.Pick();

            queue.Release(1);
            Assert.Equal(2, queue.Count);
            Assert.Equal(1, queue.Pick());

            queue.Release(2);
            queue.Release(0);
            // Releasing 0 a second time changes nothing: Count drops from 3 to 1, not to 0.
            queue.Release(0);
            Assert.Equal(1, queue.Count);
            // Freed slots come back lowest first, 0 before 2, though 2 was released first.
            Assert.Equal(new[] { 0, 2, -1 }, new[] { queue.Pick(), queue.Pick(), queue.Pick() });
        }
    }
}
