/*
 * Sums integer amounts per key into a front table while readers enumerate and count a separate
 * back table. Switch empties the back table and swaps the two, so the totals gathered so far
 * become readable and new Add calls start from zero. Nothing is locked, so Add and Switch must not
 * overlap.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace BelnoRio.Collections
{
    /// <summary>
    /// 双写缓存的数量哈希表。分前后台表，后台表用于上层遍历，前台表用于写入，listener将缓冲交换后想后台表写入。
    /// </summary>
    /// <typeparam name="TKey"></typeparam>
    public class DuoHashTableBuffer<TKey> : ILimitedEnumerable<KeyValuePair<TKey, int>>
    {
        Dictionary<TKey, int> back;
        Dictionary<TKey, int> front;
        public DuoHashTableBuffer(int capacity) : this(capacity, EqualityComparer<TKey>.Default) { }
        public DuoHashTableBuffer(int capacity, IEqualityComparer<TKey> comparer)
        {
            front = new Dictionary<TKey, int>(capacity, comparer);
            back = new Dictionary<TKey, int>(capacity, comparer);
        }
        IEnumerator<KeyValuePair<TKey, int>> IEnumerable<KeyValuePair<TKey, int>>.GetEnumerator()
        {
            return back.GetEnumerator();
        }
        public System.Collections.IEnumerator GetEnumerator()
        {
            return back.GetEnumerator();
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public IDictionary<TKey, int> BackBuffer
        {
            get { return back; }
        }
        public void Add(TKey key, int value)
        {
            // Repeated keys accumulate: Add("a", 2) then Add("a", 3) leave 5 in the front table.
            if (front.ContainsKey(key))
            {
                front[key] += value;
            }
            else
            {
                front.Add(key, value);
            }
        }
        /// <summary>
        /// 前后台表置换
        /// </summary>
        public void Switch()
        {
            // The old back totals are discarded here; two Switch calls with no Add between them
            // leave the back table empty.
            back.Clear();
            Dictionary<TKey, int> swap = front;
            front = back;
            back = swap;
        }
        public int Count
        {
            get { return back.Count; }
        }
    }
}
