/*
 * Checks a stack for last-in first-out order on one thread, then under parallel pushes and pops.
 */
using System.Linq;
using System.Threading.Tasks;
using BelnoRio.Collections;
using Xunit;

namespace ProofsAndAlgorithms.Tests.BelnoRio.Collections
{
    public class LockFreeStackTests
    {
        [Fact]
        public void LastPushedIsPoppedFirst()
        {
            var stack = new LockFreeStack<int>();
            int item;
            Assert.True(stack.IsEmpty());
            Assert.False(stack.TryPeek(out item));

            stack.Push(1);
            stack.Push(2);
            Assert.True(stack.TryPeek(out item));
            Assert.Equal(2, item);
            Assert.True(stack.TryPop(out item));
            Assert.Equal(2, item);
            Assert.True(stack.TryPop(out item));
            Assert.Equal(1, item);
            Assert.False(stack.TryPop(out item));
            Assert.True(stack.IsEmpty());
        }

        [Fact]
        public void ConcurrentPushesAndPopsLoseNothing()
        {
            var stack = new LockFreeStack<int>();
            // 20000 distinct values pushed from pool threads at once.
            Parallel.For(0, 20000, i => stack.Push(i));
            var popped = new int[4][];
            Parallel.For(0, 4, t =>
            {
                // Four threads pop 5000 each, and every pop must succeed, since exactly 20000 were
                // pushed.
                popped[t] = Enumerable.Range(0, 5000).Select(_ => { int item; Assert.True(stack.TryPop(out item)); return item; }).ToArray();
            });
            // Sorted, the popped values must be 0 to 19999 exactly, so none was lost or popped
            // twice.
            Assert.Equal(Enumerable.Range(0, 20000), popped.SelectMany(p => p).OrderBy(i => i));
            Assert.True(stack.IsEmpty());
        }
    }
}
