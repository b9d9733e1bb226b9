/*
 * Exercises RecycleDic, a keyed cache that fills missing values through a loader delegate. The
 * tests trace when the loader runs, and what a second reader gets while a load of the same key is
 * still in progress. They also cover the dictionary checks of Add and Remove, and which entry is
 * dropped once more entries are stored than the capacity allows, in read-count and
 * least-recently-used modes.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using BelnoRio.Collections;
using Xunit;

namespace ProofsAndAlgorithms.Tests.BelnoRio.Collections
{
    public class RecycleDicTests
    {
        [Fact]
        public void ValueIsLoadedOnceAndAgainAfterRefresh()
        {
            int loads = 0;
            // Each load bumps loads, so the '#n' suffix tells which load produced a value.
            var dic = new RecycleDic<int, string>(100, key => "v" + key + "#" + ++loads, "busy");

            // Reading without loading gives null and leaves loads at 0.
            Assert.Null(dic[1]);
            Assert.Null(dic.GetValue(1, false));
            Assert.Equal("v1#1", dic.GetValue(1, true));
            Assert.Equal("v1#1", dic.GetValue(1, true));
            Assert.Equal("v1#1", dic[1]);

            dic.EnforceRefresh(1);
            Assert.Equal("v1#2", dic.GetValue(1));

            // A refresh given a value stores it without calling the loader, so loads stays at 2.
            dic.EnforceRefresh(1, "set");
            Assert.Equal("set", dic[1]);
            Assert.Equal(2, loads);
        }

        [Fact]
        public void LoadHoldingTheLockGivesBusyValue()
        {
            var loading = new ManualResetEvent(false);
            var release = new ManualResetEvent(false);
            var dic = new RecycleDic<int, string>(100, key => { loading.Set(); release.WaitOne(); return "loaded"; }, "busy");

            var first = Task.Run(() => dic.GetValue(1, true));
            Assert.True(loading.WaitOne(5000));
            // The first task is parked inside the loader, so this call must return the busy value
            // rather than wait for the lock.
            Assert.Equal("busy", dic.GetValue(1, true));
            release.Set();
            Assert.Equal("loaded", first.Result);
        }

        [Fact]
        public void AddOfAKeyAlreadyThereThrows()
        {
            var dic = new RecycleDic<int, string>(100, key => "v", "busy");
            dic.Add(1, "a");
            Assert.Throws<ArgumentException>(() => dic.Add(1, "b"));
            Assert.True(dic.Remove(1));
            Assert.False(dic.ContainsKey(1));
        }

        /// <summary>
        /// Key 0 is read most but longest ago; key 1 and key 10 are never read, key 1 is older.
        /// </summary>
        private static RecycleDic<int, string> FillPastNinetyPercent(bool isLru)
        {
            var dic = new RecycleDic<int, string>(10, key => "v" + key, "busy", 50, isLru);
            dic[0] = "v0";
            for (int i = 0; i < 5; i++)
            {
                dic.GetValue(0);
            }
            // The pauses order the entries' ages, so key 0 was last read before key 1 was written.
            Thread.Sleep(20);
            for (int i = 1; i < 10; i++)
            {
                dic[i] = "v" + i;
                Thread.Sleep(2);
            }
            for (int i = 2; i < 10; i++)
            {
                dic.GetValue(i);
            }
            dic[10] = "v10";
            // Eleven entries exceed the capacity of 10, so the helper polls until one has been
            // trimmed away.
            Assert.True(SpinWait.SpinUntil(() => dic.Count == 10, 5000));
            return dic;
        }

        [Fact]
        public void TrimRemovesTheLeastRead()
        {
            var dic = FillPastNinetyPercent(false);
            Assert.False(dic.ContainsKey(1));
            Assert.True(dic.ContainsKey(0));
        }

        [Fact]
        public void LruTrimRemovesTheOldest()
        {
            var dic = FillPastNinetyPercent(true);
            Assert.False(dic.ContainsKey(0));
            Assert.True(dic.ContainsKey(1));
        }
    }
}
