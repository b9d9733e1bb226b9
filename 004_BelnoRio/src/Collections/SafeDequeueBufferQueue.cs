namespace BelnoRio.Collections
{
    /// <summary>
    /// 出队线程安全的缓冲队列: one producer thread, many consumer threads.
    /// </summary>
    /// <typeparam name="T">队列中元素的类型</typeparam>
    public class SafeDequeueBufferQueue<T> : BufferQueue<T>
    {
        /// <summary>
        /// 构造队列
        /// </summary>
        /// <param name="capacity">队列容量</param>
        public SafeDequeueBufferQueue(int capacity)
            : base(capacity, ProducerConsumerQueueSyncMode.Dequeue)
        {
        }
    }
}
