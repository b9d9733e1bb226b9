/*
 * Keeps a bounded map of values with per-entry read counters and evicts the least-read entries in
 * the background. Reads look in the live map, then in the side map, and on a miss ask
 * CacheMissedHandler and store any non-null answer. A write that finds the live map at Capacity
 * picks the RecyclingQuantity lowest-counted entries, marks every counter with int.MinValue and
 * queues Recycle on the thread pool. While that pick is pending, writes land in the side map,
 * which the first write after Recycle finishes copies into the live map. Recycle hands the pick to
 * CacheItemsRecycledHandler and removes only entries not read since they were picked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using log4net;
using BelnoRio.Diagnose;

namespace BelnoRio.Collections
{
    /// <summary>
    /// 与缓存无关的计数器字典，按访问计数回收最少访问的项。注意回调点的线程安全问题。
    /// 功能概要：
    /// ①缓存不命中时从数据源的缓存获取 CacheMissed
    /// ②缓存超量时进行回收后台进行,受挂接的缓存回收处理器影响 CacheRecycle。
    /// </summary>
    public class CounterDict<K, V> where V : class
    {

        /// <summary>
        /// Live entries. Every read and write of this map, and of tempDict, is done under lock on
        /// this instance.
        /// </summary>
        private readonly Dictionary<K, Entry> dict;
        private readonly ILog log;
        private int capacity;
        private string name;
        /// <summary>
        /// Non-null exactly while a recycle is pending: set by the write that starts it and cleared
        /// in Recycle's finally block. The setter uses it to send writes to tempDict in the
        /// meantime.
        /// </summary>
        IList<KeyValuePair<K, V>> recycleList;
        private int recyclingQuantity;
        /// <summary>
        /// 回收时使用的临时存储空间
        /// </summary>
        private Dictionary<K, Entry> tempDict;

        /// <summary>
        /// key的比较器
        /// </summary>
        /// <param name="capacity">默认的最大容量</param>
        /// <param name="comparer"></param>
        public CounterDict(int capacity, IEqualityComparer<K> comparer)
        {
            log = LogManager.GetLogger(GetType());
            dict = new Dictionary<K, Entry>(capacity, comparer);
            // Capacity is set before RecyclingQuantity because the latter's range check reads
            // capacity. The default quantity is a tenth, so 100 gives 10 and 10 gives 1; a
            // capacity below 10 throws from the Capacity setter.
            Capacity = capacity;
            RecyclingQuantity = capacity / 10;
        }
        public CounterDict(int capacity) : this(capacity, EqualityComparer<K>.Default) { }

        /// <summary>
        /// 在key脱靶的情况下，提供key的数据
        /// </summary>
        public CacheItemMissedCallback<K, V> CacheMissedHandler { get; set; }

        /// <summary>
        /// 在needtorecycle时传入即将删除的项
        /// </summary>
        public CacheItemsRecycledCallback<K, V> CacheItemsRecycledHandler { get; set; }


        /// <summary>
        /// 最大容量。
        /// </summary>
        public int Capacity
        {
            get { return capacity; }
            set
            {
                if (value < 10)
                {
                    throw new ArgumentOutOfRangeException("value", "缓存的容量应该不少于10");
                }
                capacity = value;
            }
        }

        /// <summary>
        /// 缓存的名称
        /// </summary>
        public string Name
        {
            get { return "CounterDict:" + name; }
            set { name = value; }
        }

        /// <summary>
        /// 每次回收项数
        /// </summary>
        public int RecyclingQuantity
        {
            get { return recyclingQuantity; }
            set
            {
                // Example: with Capacity 100, values 1 to 50 are accepted and 51 throws. The bound
                // uses the capacity current at the time of the call.
                if (value < 1 || value > capacity / 2)
                {
                    throw new ArgumentOutOfRangeException("value", "每次回收项数应介于1至容量的一半之间");
                }
                recyclingQuantity = value;
            }
        }

        public V this[K key]
        {
            get
            {
                Entry entry;
                // A lookup alone leaves the counter as it is; reading entry.Value is what counts
                // one access.
                if (TryGetEntry(key, out entry))
                {
                    return entry.Value;
                }
                else if (CacheMissedHandler != null)
                {
                    // The handler runs outside the lock, so concurrent misses on one key may each
                    // call it, and the last stored result wins.
                    V value = CacheMissedHandler(key);
                    // For a class V, default(V) is null, so a null answer is returned but not
                    // cached, and the next read asks the handler again.
                    if (value != default(V))
                    {
                        this[key] = value;
                    }
                    return value;
                }
                else throw new KeyNotFoundException();
            }
            set
            {
                var entry = new Entry
                    {
                        Value = value,
                        Counter = int.MinValue
                    };
                lock (dict)
                {
                    if (recycleList == null)
                    {
                        // Selection runs before the new key is written, so the entry being stored
                        // is never among those picked.
                        if (dict.Count >= Capacity)
                        {
                            recycleList = GetRecycleList();
                            ThreadPool.QueueUserWorkItem(Recycle);
                        }

                        // The write goes in even when the map is full, so the count may pass
                        // Capacity until Recycle removes the picked entries.
                        dict[key] = entry;

                        // Merging waits for a write made after Recycle has cleared recycleList;
                        // the write that has just started a recycle leaves tempDict alone.
                        if (recycleList == null && tempDict != null)
                        {
                            foreach (var item in tempDict)
                            {
                                // Side-map entries were written later, so they replace any live
                                // entry with the same key.
                                dict[item.Key] = item.Value;
                            }
                            tempDict = null;
                        }
                    }
                    else
                    {
                        if (tempDict == null)
                        {
                            // Uses the live map's comparer so keys match the same way when merged.
                            tempDict = new Dictionary<K, Entry>(Capacity / 10, dict.Comparer);
                        }
                        // While a recycle is pending, new and changed keys go only here;
                        // TryGetEntry and Remove also look here.
                        tempDict[key] = entry;
                    }
                }
            }
        }

        public bool ContainsKey(K key)
        {
            lock (dict)
            {
                // Only the live map is checked, so a key held in tempDict during a recycle reports
                // false here; no counter changes.
                return dict.ContainsKey(key);
            }
        }
        /// <summary>
        /// 回收计数最低的项
        /// </summary>
        void Recycle(object state)
        {
            Entry entry;
            try
            {
                // The handler gets every picked item, including ones the loop below keeps because
                // they were read after being picked.
                if (CacheItemsRecycledHandler != null)
                {
                    CacheItemsRecycledHandler(recycleList);
                }

                foreach (var item in recycleList)
                {
                    // The lock is taken per item, so readers and writers can run between removals.
                    lock (dict)
                    {
                        //取出来看看是否还标记为rubbish，是，那好做移除的事，不改的话就让它自生自灭吧。
                        if (dict.TryGetValue(item.Key, out entry) && entry.Counter == int.MinValue)
                        {
                            // Only entries still at int.MinValue go; any read of Value since
                            // selection raised the counter and spares the entry.
                            dict.Remove(item.Key);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
            finally
            {
                // Runs even after a failure, so writes return to the live map; items not yet
                // removed simply stay.
                recycleList = null;
            }
        }

        bool TryGetEntry(K key, out Entry entry)
        {
            lock (dict)
            {
                // The live map is searched first, and tempDict only when it exists and the key
                // isn't live.
                return dict.TryGetValue(key, out entry) ||
                    (tempDict != null && tempDict.TryGetValue(key, out entry));
            }
        }
        public bool TryGetValue(K key, out V value)
        {
            Entry entry;
            if (TryGetEntry(key, out entry))
            {
                // Reading entry.Value here counts one access, which can spare the entry from a
                // pending recycle.
                value = entry.Value;
                return true;
            }
            else
            {
                value = default(V);
                return false;
            }
        }
        /// <summary>
        /// A removed key that was picked for recycling still reaches the recycled handler; the
        /// removal loop then skips it because it is no longer found.
        /// </summary>
        public bool Remove(K key)
        {
            lock (dict)
            {
                // A key written while a recycle was pending is still in tempDict.
                return dict.Remove(key) | (tempDict != null && tempDict.Remove(key));
            }
        }
        /// <summary>
        /// 返回计数最低的一部分项
        /// </summary>
        private IList<KeyValuePair<K, V>> GetRecycleList()
        {
            //数计数从小到大依次放，到满时仅放入比最后一个大的项 保持list中的项为最不频繁访问的项。
            var list = new SortedList<int, KeyValuePair<K, V>>(recyclingQuantity, new NoEqualComparer<int>(null));
            int counter;
            int t;
            // Runs under the setter's lock; list keeps the lowest counters seen so far in
            // ascending order, with ties kept because NoEqualComparer never reports equality.
            foreach (var item in dict)
            {
                //取值同时清0计数器
                counter = item.Value.Counter;
                // Every entry's counter is reset, picked or not, so counting restarts for the
                // whole map after each selection.
                item.Value.Counter = int.MinValue;

                if (list.Count < list.Capacity)
                {
                    list.Add(counter, new KeyValuePair<K, V>(item.Key, item.Value.Value));
                    // Reading item.Value.Value just above bumped the counter, so it is reset again
                    // to keep the picked entry marked for Recycle.
                    item.Value.Counter = int.MinValue;
                }
                else
                {
                    t = list.Count - 1;
                    // Keys ascend, so index t holds the largest counter kept; an entry at or above
                    // it is not among the lowest.
                    if (counter >= list.Keys[t]) continue;

                    // Example with RecyclingQuantity 2 and counters 5, 3, 9, 1: the list becomes
                    // [3, 5], 9 is skipped, and 1 evicts 5 to give [1, 3].
                    list.RemoveAt(t);
                    list.Add(counter, new KeyValuePair<K, V>(item.Key, item.Value.Value));
                    item.Value.Counter = int.MinValue;
                }
            }

            return list.Values;
        }
        /// <summary>
        /// Only the Value getter updates the counter atomically; Counter reads and writes are plain
        /// field access.
        /// </summary>
        class Entry
        {
            int counter;
            V value;
            public V Value
            {
                get
                {
                    Interlocked.Increment(ref counter);
                    return value;
                }
                set
                {
                    this.value = value;
                }
            }

            public int Counter
            {
                get { return counter; }
                set { counter = value; }
            }
        }
    }
}
