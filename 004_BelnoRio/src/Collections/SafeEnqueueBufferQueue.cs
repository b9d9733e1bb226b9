namespace BelnoRio.Collections
{
    /// <summary>
    /// 入队线程安全的缓冲队列: many producer threads, one consumer thread.
    /// </summary>
    /// <typeparam name="T">队列中元素的类型</typeparam>
    public class SafeEnqueueBufferQueue<T> : BufferQueue<T>
    {
        /// <summary>
        /// 构造队列
        /// </summary>
        /// <param name="capacity">队列容量</param>
        public SafeEnqueueBufferQueue(int capacity)
            : base(capacity, ProducerConsumerQueueSyncMode.Enqueue)
        {
        }
    }
}
