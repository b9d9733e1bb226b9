/*
 * Checks a dictionary with a capacity: a missed key is filled from CacheMissedHandler and kept,
 * and when a write goes past capacity the least-read entries go to CacheItemsRecycledHandler, then
 * are removed. The recycle handler may run after the write returns, so the tests wait on events
 * and poll rather than assert at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using BelnoRio.Collections;
using Xunit;

namespace ProofsAndAlgorithms.Tests.BelnoRio.Collections
{
    public class CounterDictTests
    {
        [Fact]
        public void MissIsAskedOnceAndKept()
        {
            int asked = 0;
            var dict = new CounterDict<int, string>(10);
            // The handler counts its calls, so the second read of key 5 must be served from the
            // dictionary and leave asked at 1.
            dict.CacheMissedHandler = key => { asked++; return "v" + key; };

            Assert.Equal("v5", dict[5]);
            Assert.Equal("v5", dict[5]);
            Assert.Equal(1, asked);
            Assert.True(dict.ContainsKey(5));

            // A null from the handler is returned but not stored, so key 6 is not contained
            // afterwards.
            dict.CacheMissedHandler = key => null;
            Assert.Null(dict[6]);
            Assert.False(dict.ContainsKey(6));
        }

        [Fact]
        public void PastCapacityTheLeastReadAreHandedOnThenRemoved()
        {
            var dict = new CounterDict<int, string>(10);
            for (int i = 0; i < 10; i++)
            {
                dict[i] = "v" + i;
            }
            // Every key but 3 is read once here, so 3 is left with the fewest reads when the
            // eleventh key arrives.
            foreach (int i in Enumerable.Range(0, 10).Where(i => i != 3))
            {
                Assert.Equal("v" + i, dict[i]);
            }
            IList<KeyValuePair<int, string>> recycled = null;
            bool presentWhenHanded = false;
            var handed = new ManualResetEvent(false);
            // Records the handed entries and whether key 3 was still present while the handler
            // ran.
            dict.CacheItemsRecycledHandler = items =>
            {
                recycled = items.ToList();
                presentWhenHanded = dict.ContainsKey(3);
                handed.Set();
            };

            // The eleventh write passes capacity 10 and starts a recycle of only key 3.
            dict[10] = "v10";

            Assert.True(handed.WaitOne(5000));
            Assert.Equal(new[] { new KeyValuePair<int, string>(3, "v3") }, recycled);
            Assert.True(presentWhenHanded);
            // Key 3 goes only after the handler, so its removal is polled for up to five seconds.
            Assert.True(SpinWait.SpinUntil(() => !dict.ContainsKey(3), 5000));
            Assert.True(dict.ContainsKey(4));
            Assert.Equal("v10", dict[10]);
        }

        [Fact]
        public void WritesWhileARecycleIsPendingUseTheComparerAndCanBeRemoved()
        {
            var dict = new CounterDict<string, string>(10, StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < 10; i++)
            {
                dict["k" + i] = "v" + i;
            }
            var handed = new ManualResetEvent(false);
            var release = new ManualResetEvent(false);
            // The handler blocks until release is set, so the writes below run while a recycle is
            // still pending.
            dict.CacheItemsRecycledHandler = items =>
            {
                handed.Set();
                release.WaitOne(5000);
            };
            dict["k10"] = "v10";
            Assert.True(handed.WaitOne(5000));
            try
            {
                // "Late" and "LATE" are one key under OrdinalIgnoreCase, so the second write
                // replaces the first and "late" finds "second".
                dict["Late"] = "first";
                dict["LATE"] = "second";
                string value;
                Assert.True(dict.TryGetValue("late", out value));
                Assert.Equal("second", value);

                dict["Gone"] = "x";
                Assert.True(dict.Remove("Gone"));
                Assert.False(dict.TryGetValue("Gone", out value));
            }
            finally
            {
                // Set in finally so a failed assert does not leave the handler blocked for its
                // full five seconds.
                release.Set();
            }
        }

        [Fact]
        public void UnknownKeyWithoutHandlerAndSmallCapacityThrow()
        {
            var dict = new CounterDict<int, string>(10);
            Assert.Throws<KeyNotFoundException>(() => dict[1]);
            string value;
            Assert.False(dict.TryGetValue(1, out value));
            // A capacity of 9 is refused, while 10 is accepted by every test here.
            Assert.Throws<ArgumentOutOfRangeException>(() => new CounterDict<int, string>(9));
        }
    }
}
