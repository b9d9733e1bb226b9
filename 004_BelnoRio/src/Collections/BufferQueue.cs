using System;
using System.Threading;

namespace BelnoRio.Collections
{
    /// <summary>
    /// 有界先进先出缓冲队列: at most capacity items, first in first out. Without a sync mode it takes
    /// no lock, so it serves one producer thread and one consumer thread.
    /// </summary>
    /// <typeparam name="T">队列中元素的类型</typeparam>
    public class BufferQueue<T> : IBufferQueue<T>
    {
        private readonly T[] items;
        private readonly ProducerConsumerQueueSyncMode syncMode;
        private readonly object enqueueLock = new object();
        private readonly object dequeueLock = new object();
        private int head;
        private int tail;
        private int count;

        /// <summary>
        /// 构造不加锁的队列
        /// </summary>
        /// <param name="capacity">队列容量</param>
        public BufferQueue(int capacity)
            : this(capacity, ProducerConsumerQueueSyncMode.None)
        {
        }

        /// <summary>
        /// 构造队列, syncMode names the sides that take a lock, so many threads may use them.
        /// </summary>
        /// <param name="capacity">队列容量</param>
        /// <param name="syncMode">加锁的一端</param>
        protected BufferQueue(int capacity, ProducerConsumerQueueSyncMode syncMode)
        {
            items = new T[capacity];
            this.syncMode = syncMode;
        }

        /// <summary>
        /// 元素计数
        /// </summary>
        public int Count
        {
            get { return count; }
        }

        /// <summary>
        /// 入队, false when the queue is full.
        /// </summary>
        public bool Enqueue(T item)
        {
            if ((syncMode & ProducerConsumerQueueSyncMode.Enqueue) == 0)
            {
                return Put(item);
            }
            lock (enqueueLock)
            {
                return Put(item);
            }
        }

        /// <summary>
        /// 出队, default(T) when the queue is empty.
        /// </summary>
        public T Dequeue()
        {
            T item;
            TryDequeue(out item);
            return item;
        }

        /// <summary>
        /// 出队, false when the queue is empty.
        /// </summary>
        public bool TryDequeue(out T item)
        {
            if ((syncMode & ProducerConsumerQueueSyncMode.Dequeue) == 0)
            {
                return Take(out item);
            }
            lock (dequeueLock)
            {
                return Take(out item);
            }
        }

        /// <summary>
        /// 队列不持有需要释放的资源
        /// </summary>
        public void Dispose()
        {
        }

        private bool Put(T item)
        {
            if (count == items.Length)
            {
                return false;
            }
            items[tail] = item;
            tail = (tail + 1) % items.Length;
            // The count rises after the slot is written, so a consumer never reads an empty slot.
            Interlocked.Increment(ref count);
            return true;
        }

        private bool Take(out T item)
        {
            if (count == 0)
            {
                item = default(T);
                return false;
            }
            item = items[head];
            items[head] = default(T);
            head = (head + 1) % items.Length;
            Interlocked.Decrement(ref count);
            return true;
        }
    }
}
