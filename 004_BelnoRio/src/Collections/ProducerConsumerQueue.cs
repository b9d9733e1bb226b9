using System.Threading;

namespace BelnoRio.Collections
{
    /// <summary>
    /// 生产者消费者队列: wraps a buffer queue for a producer and a consumer thread. Dequeue waits
    /// until an item is there.
    /// </summary>
    /// <typeparam name="T">队列中元素的类型</typeparam>
    public class ProducerConsumerQueue<T> : IBufferQueue<T>
    {
        private readonly IBufferQueue<T> queue;
        private readonly object sync = new object();

        /// <summary>
        /// 包装缓冲队列
        /// </summary>
        /// <param name="queue">被包装的队列</param>
        public ProducerConsumerQueue(IBufferQueue<T> queue)
        {
            this.queue = queue;
        }

        /// <summary>
        /// 元素计数
        /// </summary>
        public int Count
        {
            get { return queue.Count; }
        }

        /// <summary>
        /// 入队并唤醒等待的消费者, false when the queue is full.
        /// </summary>
        public bool Enqueue(T item)
        {
            lock (sync)
            {
                if (!queue.Enqueue(item))
                {
                    return false;
                }
                Monitor.Pulse(sync);
                return true;
            }
        }

        /// <summary>
        /// 出队, waiting until an item is there.
        /// </summary>
        public T Dequeue()
        {
            lock (sync)
            {
                T item;
                while (!queue.TryDequeue(out item))
                {
                    Monitor.Wait(sync);
                }
                return item;
            }
        }

        /// <summary>
        /// 出队, false at once when the queue is empty.
        /// </summary>
        public bool TryDequeue(out T item)
        {
            lock (sync)
            {
                return queue.TryDequeue(out item);
            }
        }

        /// <summary>
        /// 释放被包装的队列
        /// </summary>
        public void Dispose()
        {
            queue.Dispose();
        }
    }
}
