/*
 * Declares shared collection contracts: delegates called when cached items are recycled or a read
 * misses, a disposable buffer-queue interface, a flag set for queue synchronization, and an
 * enumerable that exposes its element count.
 */
using System;
using System.Collections.Generic;

namespace BelnoRio.Collections
{
    /// <summary>
    /// 当数据被清除时调用此委托
    /// </summary>
    public delegate void CacheItemsRecycledCallback<K, V>(IList<KeyValuePair<K, V>> removedItems);

    /// <summary>
    /// 当读取数据未命中时回调此委托
    /// </summary>
    public delegate V CacheItemMissedCallback<K, V>(K key);
}

#region producer definded

namespace BelnoRio.Collections
{
    public interface IBufferQueue<T> : IDisposable
    {
        Int32 Count { get; }
        Boolean Enqueue(T item);
        T Dequeue();
        Boolean TryDequeue(out T item);
    }

    /// <summary>
    /// Flag values combine, so Enqueue | Dequeue (value 3) means both sides are synchronized and
    /// None (0) means neither.
    /// </summary>
    [Flags]
    public enum ProducerConsumerQueueSyncMode : byte
    {
        None = 0,
        Enqueue = 0x01,
        Dequeue = 0x02,
    }

    /// <summary>
    /// 受限集合定义
    /// </summary>
    /// <typeparam name="T">集合中元素的类型</typeparam>
    public interface ILimitedEnumerable<T> : IEnumerable<T>
    {
        int Count { get; }

    }
}
#endregion
