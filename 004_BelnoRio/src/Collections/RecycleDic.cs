/*
 * Keeps keyed values in a locked dictionary of per-entry wrappers that can load a value on first
 * read through DefaultFunc, return DefaultBusyValue when that load lock is busy, and count reads
 * with their last time. Inserts that find the dictionary above about 90% of capacity queue
 * ClearDic on the thread pool. ClearDic snapshots keys, counts and times, sorts them by least use
 * or by oldest read, and removes about 10% of capacity from the front. myLock guards the
 * dictionary, each wrapper's own lock guards its value, and timerLock with isClear lets only one
 * trim run at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using log4net;

namespace BelnoRio.Collections
{
    /// <summary>
    /// 回收字典
    /// </summary>
    /// <typeparam name="K"></typeparam>
    /// <typeparam name="V"></typeparam>
    public class RecycleDic<K, V>
    {
        /// <summary>
        /// 锁
        /// </summary>
        private readonly object myLock = new object();

        /// <summary>
        /// 锁
        /// </summary>
        private readonly object timerLock = new object();

        /// <summary>
        /// Only sizes the dictionary and sets the trim thresholds; inserts never refuse a key, so
        /// the count can pass it while a trim is pending.
        /// </summary>
        private readonly int capacity;

        /// <summary>
        /// Guarded by myLock in every read and write except Count.
        /// </summary>
        private readonly Dictionary<K, CacheWrapper> dictionary;

        /// <summary>
        /// 指定服务器忙时候获取的GetVale的缓存默认值
        /// </summary>
        public readonly V DefaultBusyValue;

        /// <summary>
        /// Called by CacheWrapper.GetValue with the key, for a lazily created entry or one marked
        /// stale by EnforceRefresh(K).
        /// </summary>
        private readonly Func<K, V> DefaultFunc;

        /// <summary>
        /// True sorts trim candidates by oldest last read, ties by fewer reads; false sorts by
        /// fewer reads, ties by oldest read.
        /// </summary>
        private readonly bool isLru;

        /// <summary>
        /// Trim threshold, ceil(capacity*0.9); with capacity 100 it is 90, so the indexer setter
        /// queues a trim when it adds a key while the count is 91 or more.
        /// </summary>
        private readonly int recycleCapacity;

        /// <summary>
        /// Entries removed per trim, ceil(capacity*0.1); capacity 100 gives 10, and capacity 5
        /// gives 1.
        /// </summary>
        private readonly int recycleNum;

        /// <summary>
        /// Only used in trim log messages.
        /// </summary>
        private readonly string typeName;

        /// <summary>
        /// How long a reader waits for a wrapper's load lock before getting DefaultBusyValue.
        /// </summary>
        private readonly int waitMillseconds;

        /// <summary>
        /// Read without timerLock by the inserting methods to skip queueing while a trim runs;
        /// ClearDic checks it again under timerLock.
        /// </summary>
        private bool isClear;

        /// <summary>
        /// LRU形式的回收字典
        /// </summary>
        /// <param name="capacity">字典容量</param>
        /// <param name="defaultFunc">获取默认值的回调函数</param>
        /// <param name="defaultBusyValue">默认值在服务器忙时候的默认值</param>
        /// <param name="waitMillseconds">获取服务器锁的时间</param>
        /// <param name="isLru">是否启用lru回收机制</param>
        public RecycleDic(int capacity, Func<K, V> defaultFunc, V defaultBusyValue, int waitMillseconds, bool isLru)
        {
            this.capacity = capacity;
            dictionary = new Dictionary<K, CacheWrapper>(this.capacity);
            recycleCapacity = (int) Math.Ceiling(capacity*0.9);
            recycleNum = (int) Math.Ceiling(capacity*0.1);
            DefaultBusyValue = defaultBusyValue;
            DefaultFunc = defaultFunc;
            this.waitMillseconds = waitMillseconds;
            this.isLru = isLru;
            isClear = false;
            typeName = "类型K:" + typeof (K) + ",类型V:" + typeof (V);
        }

        /// <summary>
        /// LRU形式的回收字典
        /// </summary>
        /// <param name="capacity">字典容量</param>
        /// <param name="defaultFunc">获取默认值的回调函数</param>
        /// <param name="defaultBusyValue">默认值在服务器忙时候的默认值</param>
        public RecycleDic(int capacity, Func<K, V> defaultFunc, V defaultBusyValue)
            : this(capacity, defaultFunc, defaultBusyValue, 50, false)
        {
        }

        /// <summary>
        /// 实现字典的索引方法
        /// </summary>
        /// <param name="key"></param>
        public V this[K key]
        {
            get
            {
                CacheWrapper temp;
                // A missing key gives default(V) and adds nothing; a present lazy entry may call
                // DefaultFunc here.
                return TryGetWrapper(key, out temp) ? temp.GetValue(key) : default(V);
            }
            set
            {
                CacheWrapper temp;
                bool needLock = false;
                try
                {
                    Monitor.Enter(myLock, ref needLock);
                    if (!dictionary.TryGetValue(key, out temp))
                    {
                        // The wrapper is built already loaded, so DefaultFunc is not called for a
                        // value set here.
                        temp = new CacheWrapper(this,value);

                        if (dictionary.Count > recycleCapacity && !isClear)
                        {
                            // The trim runs on a pool thread, so this setter does not wait, and
                            // the new key is still added.
                            ThreadPool.UnsafeQueueUserWorkItem(ob => ClearDic(), null);
                        }
                        dictionary.Add(key, temp);
                        return;
                    }
                }
                finally
                {
                    if (needLock) Monitor.Exit(myLock);
                }
                // An existing key is updated after myLock is released, under the wrapper's own
                // lock.
                temp.EnforceRefresh(value);
            }
        }

        /// <summary>
        /// 字典数量
        /// </summary>
        public int Count
        {
            get { return dictionary.Count; }
        }

        /// <summary>
        /// 清理字典
        /// </summary>
        private void ClearDic()
        {
            bool gotLock = false;
            try
            {
                Monitor.Enter(timerLock, ref gotLock);
                if (!isClear)
                    isClear = true;
                else
                    return;
            }
            finally
            {
                if (gotLock)
                    Monitor.Exit(timerLock);
            }
            // Logged at error level on every trim.
            myLog.Error("开始回收内存了!" + typeName);
            try
            {
                // The snapshot is taken under myLock, but sorting and removal run without it; each
                // Remove takes the lock again.
                var array = new List<CounterStru>(dictionary.Count + 5);
                bool needLock = false;
                try
                {
                    Monitor.Enter(myLock, ref needLock);
                    array.AddRange(
                        dictionary.Select(keyValue => new CounterStru(keyValue.Key, keyValue.Value.Counter, keyValue.Value.LastGetTime)));
                }
                finally
                {
                    if (needLock) Monitor.Exit(myLock);
                }

                // Example: A read 5 times last at t=1, B 2 times at t=5, C 2 times at t=2. The
                // count order is C, B, A; the LRU order is A, C, B.
                if (isLru) array.Sort(CounterStru.CompareTo);
                else array.Sort();
                for (int i = 0; i < recycleNum && i < dictionary.Count; i++)
                {
                    // Removes by key from the snapshot, so an entry read after the snapshot is
                    // still removed.
                    Remove(array[i].Key);
                }
            }
            catch (Exception e)
            {
                // Errors end this trim without reaching the caller of the insert.
                myLog.Error("在回收内存的时候有错误产生!" + typeName, e);
            }
            finally
            {
                bool needLock2 = false;
                try
                {
                    Monitor.Enter(timerLock, ref needLock2);
                    // Reset even after an error, so later inserts can start a trim again.
                    isClear = false;
                }
                finally
                {
                    if (needLock2)
                        Monitor.Exit(timerLock);
                }
            }
        }

        /// <summary>
        /// 强行刷新
        /// </summary>
        /// <param name="k"></param>
        public void EnforceRefresh(K k)
        {
            CacheWrapper temp;
            if (TryGetWrapper(k, out temp))
                temp.EnforceRefresh();
        }

        /// <summary>
        /// 强行刷新
        /// </summary>
        /// <param name="k"></param>
        public void EnforceRefresh(K k, V defaultValue)
        {
            // Stores the given value, inserting the key if it is absent, and calls no DefaultFunc.
            this[k] = defaultValue;
        }

        /// <summary>
        /// 按照键获取值对象
        /// </summary>
        /// <param name="k"></param>
        /// <returns></returns>
        public V GetValue(K k)
        {
            return this[k];
        }

        /// <summary>
        /// 按照键获取值，当不存在的时候是否要进行生成操作
        /// </summary>
        /// <param name="key"></param>
        /// <param name="isMust"></param>
        /// <returns></returns>
        public V GetValue(K key, bool isMust)
        {
            CacheWrapper temp;
            if (TryGetWrapper(key, out temp))
                return temp.GetValue(key);

            // With isMust false a missing key gives default(V) and nothing is inserted.
            if (isMust)
            {
                bool needLock = false;
                try
                {
                    Monitor.Enter(myLock, ref needLock);
                    // Checked again under myLock, since another thread may have added the key
                    // after the first lookup.
                    if (!dictionary.TryGetValue(key, out temp))
                    {
                        temp = new CacheWrapper(this);

                        if (dictionary.Count > recycleCapacity && !isClear)
                        {
                            ThreadPool.UnsafeQueueUserWorkItem(ob => ClearDic(), null);
                        }
                        dictionary.Add(key, temp);
                    }
                }
                finally
                {
                    if (needLock) Monitor.Exit(myLock);
                }
                // The load runs after myLock is released, so DefaultFunc does not block other
                // dictionary calls.
                return temp.GetValue(key);
            }
            return default(V);
        }

        /// <summary>
        /// 是否存在指定的key
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool ContainsKey(K key)
        {
            lock (myLock)
            {
                // Unlike the getters, this does not count a read or update the last read time.
                return dictionary.ContainsKey(key);
            }
        }

        /// <summary>
        /// 按照键添加值
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void Add(K key, V value)
        {
            CacheWrapper temp;
            // A key already present throws ArgumentException.
            bool needLock = false;
            try
            {
                Monitor.Enter(myLock, ref needLock);
                if (!dictionary.TryGetValue(key, out temp))
                {
                    temp = new CacheWrapper(this, value);
                    
                    // Uses >= where the indexer and GetValue use >, so with a threshold of 90 this
                    // queues a trim one insert sooner.
                    if (dictionary.Count >= recycleCapacity && !isClear)
                    {
                        ThreadPool.UnsafeQueueUserWorkItem(ob => ClearDic(), null);
                    }

                    dictionary.Add(key, temp);

                }
                else
                    throw new ArgumentException("对不起,已经存在该key");
            }
            finally
            {
                if (needLock) Monitor.Exit(myLock);
            }
        }

        /// <summary>
        /// 根据键来删除字典
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool Remove(K key)
        {
            bool needLock = false;
            try
            {
                Monitor.Enter(myLock, ref needLock);
                return dictionary.Remove(key);
            }
            finally
            {
                if (needLock) Monitor.Exit(myLock);
            }
        }

        /// <summary>
        /// 接受键获取值对象
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool TryGetValue(K key, out V value)
        {
            CacheWrapper temp;
            bool result = TryGetWrapper(key, out temp);
            // True can still come with DefaultBusyValue when the load lock was busy.
            value = result == false ? default(V) : temp.GetValue(key);
            return result;
        }

        /// <summary>
        /// Looks the key up under myLock, since another thread may be adding or trimming.
        /// </summary>
        private bool TryGetWrapper(K key, out CacheWrapper temp)
        {
            lock (myLock)
            {
                return dictionary.TryGetValue(key, out temp);
            }
        }

        private static readonly ILog myLog = LogManager.GetLogger("RecycleDicK_V");

        /// <summary>
        /// Holds one entry's value, its loaded flag, its read count and its last read time.
        /// </summary>
        private class CacheWrapper
        {
            /// <summary>
            /// Serializes loading and refreshing of this one entry.
            /// </summary>
            private readonly object myLock = new object();
            private readonly RecycleDic<K, V> recycleDic;
            private V cacheValue;
            private int counter;
            private bool isGet;
            private DateTime lastGetTime;

            /// <summary>
            /// Lazy entry: the value is loaded on first GetValue.
            /// </summary>
            public CacheWrapper(RecycleDic<K, V> recycleDic)
                : this(recycleDic, true, default(V))
            {
            }

            /// <summary>
            /// Preloaded entry: the given value is returned without calling DefaultFunc.
            /// </summary>
            public CacheWrapper(RecycleDic<K, V> recycleDic, V initValue)
                : this(recycleDic, false, initValue)
            {
            }

            private CacheWrapper(RecycleDic<K, V> recycleDic, bool isLazyGet, V initValue)
            {
                this.recycleDic = recycleDic;
                if (!isLazyGet)
                {
                    cacheValue = initValue;
                    isGet = true;
                }
                // New entries start with zero reads and the current time.
                lastGetTime = DateTime.Now;
                counter = 0;
            }

            public int Counter
            {
                get { return counter; }
            }

            public DateTime LastGetTime
            {
                get { return lastGetTime; }
            }

            public V GetValue(K k)
            {
                // Every call counts as a read, including ones that end with the busy value.
                Notify();
                if (!isGet)
                {
                    if (Monitor.TryEnter(myLock, recycleDic.waitMillseconds))
                    {
                        try
                        {
                            // Checked again under the lock, so concurrent first readers call
                            // DefaultFunc once.
                            if (!isGet)
                            {
                                cacheValue = recycleDic.DefaultFunc.Invoke(k);
                                isGet = true;
                            }
                        }
                        catch (Exception e)
                        {
                            // If DefaultFunc throws, the entry stays unloaded, the old cacheValue
                            // is returned and the next read tries again.
                            myLog.Error("在获取缓存值的时候出现错误!", e);
                        }
                        finally
                        {
                            Monitor.Exit(myLock);
                        }
                    }
                    else
                    {
                        // Nothing is cached, so a later read tries the load again.
                        return recycleDic.DefaultBusyValue;
                    }
                }
                return cacheValue;
            }

            /// <summary>
            /// Only clears the loaded flag; cacheValue keeps the old value until the next
            /// successful load.
            /// </summary>
            public void EnforceRefresh()
            {
                Notify();
                if (isGet)
                {
                    bool gotLock = false;
                    try
                    {
                        Monitor.Enter(myLock, ref gotLock);
                        if (isGet)
                            isGet = false;
                    }
                    finally
                    {
                        if (gotLock)
                            Monitor.Exit(myLock);
                    }
                }
            }


            private void Notify()
            {
                // The count is incremented atomically; the time is a plain write.
                Interlocked.Increment(ref counter);
                lastGetTime = DateTime.Now;
            }

            public void EnforceRefresh(V defaultValue)
            {
                Notify();
                bool gotLock = false;
                try
                {
                    Monitor.Enter(myLock,ref gotLock);
                    isGet = true;
                    // Marks the entry loaded, so the value set here is returned without calling
                    // DefaultFunc.
                    cacheValue = defaultValue;
                }
                finally
                {
                    if(gotLock)
                        Monitor.Exit(myLock);
                }
            }
        }

        /// <summary>
        /// Snapshot of one entry for sorting in ClearDic.
        /// </summary>
        private struct CounterStru : IComparable<CounterStru>
        {
            private readonly int Counter;

            public readonly K Key;
            private readonly DateTime LastGetTime;

            public CounterStru(K key, int counter, DateTime lastGetTime)
            {
                Key = key;
                Counter = counter;
                LastGetTime = lastGetTime;
            }

            public int CompareTo(CounterStru other)
            {
                // Used by List.Sort() through IComparable: fewer reads first, ties by older read
                // time.
                int counterDiff = Counter - other.Counter;
                return counterDiff == 0 ? LastGetTime.CompareTo(other.LastGetTime) : counterDiff;
            }

            public static int CompareTo(CounterStru self, CounterStru other)
            {
                // Passed to Sort as a Comparison in LRU mode: older read time first, ties by fewer
                // reads.
                int ageOrder = self.LastGetTime.CompareTo(other.LastGetTime);
                return ageOrder == 0 ? self.Counter - other.Counter : ageOrder;
            }
        }
    }
}
