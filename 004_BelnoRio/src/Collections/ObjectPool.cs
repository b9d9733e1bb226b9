/*
 * Reuses objects through a lock-free stack: Get pops one or builds a new one with the creator, and
 * Set pushes one back only while fewer than maxPoolSize are held. The constructor fills the pool
 * by creating minPoolSize objects and passing each through Set. Counters for creations, hits and
 * accepted or refused returns are updated with Interlocked and only written to the log by Dispose,
 * which pops and disposes the held objects when T implements IDisposable.
 */
using System;
using log4net;
using System.Threading;
using BelnoRio;          //这个lockfreestack框架有现成的。
namespace BelnoRio.Collections
{
    /// <summary>
    /// 对象池:一个由Objects的碎片组成的池链表。当需要某个空间时,通过从一个Stack中取出元素进行分配空间;当
    /// 所需大小被释放时，将其放入碎片的Stack中，如果池中数目小于max则依然缓存该碎片，否则剔除之；池中无对象时直接new
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public sealed class ObjectPool<T> : IDisposable
    {
        static readonly ILog log = LogManager.GetLogger(typeof(ObjectPool<T>));

        private readonly object _myLock = new object();
        private readonly Func<T> _creator;
        private readonly int _poolSize;
        private readonly LockFreeStack<T> _stack;
        private int _createCount;
        private int _currentSize;       //当前堆栈对象数
        private int _hitCount;          //用户从Manager获取的次数
        private int _recyleFailedCount;     //回收失败的次数
        private int _recyleSuccessCount;    //回收成功的次数

        /// <summary>
        /// 对象池初始化工作，你得知道内存碎片大小和碎片池大小
        /// </summary>
        /// <param name="minPoolSize">池最小片区</param>
        /// <param name="maxPoolSize">池最大片区</param>
        /// <param name="creator">对象生成器，批量制造对象往池里塞</param>
        public ObjectPool(int minPoolSize, int maxPoolSize,Func<T> creator)
        {
            if (minPoolSize <= 0) throw new ArgumentOutOfRangeException("minPoolSize", minPoolSize, "minPoolSize必须大于0");
            if (maxPoolSize <= 0) throw new ArgumentOutOfRangeException("maxPoolSize", maxPoolSize, "maxPoolSize必须大于0");
            if (creator == null) throw new ArgumentNullException("creator");

            this._poolSize = maxPoolSize;
            this._creator = creator;
            this._stack = new LockFreeStack<T>();
            // Starts at the number of prefilled objects, and Get adds one per object it must
            // create, so it totals every creator call.
            this._createCount=minPoolSize;
            // Prefilling goes through Set, so at most maxPoolSize objects are kept. Any extra ones
            // are created and then dropped.
            for (int i = 0; i < _createCount; i++)
                Set(creator());
        }
        public void Dispose()
        {
            // For a T that isn't IDisposable, Dispose returns here: nothing is popped, logged or
            // reset.
            if (!typeof(IDisposable).IsAssignableFrom(typeof(T))) return;
            T item;
            // The lock serializes Dispose calls only; Get and Set don't take it, so they can run
            // alongside.
            lock(_myLock)
            {
                while (_stack.TryPop(out item))
                {
                    (item as IDisposable).Dispose();
                }
                log.Info("在释放资源时,数据如下:currentSize:" + _currentSize + " createCount:" + _createCount + " hitCount:" + _hitCount +
           " recyleFailedCount:" + _recyleFailedCount + " recyleSuccessCount:" + _recyleSuccessCount);
                this._currentSize = 0;
            }
        }
        /// <summary>
        /// 使用者向池索要对象，若池中没有对象则新建之,已被取出的对象不会被管理 外接代码获得后可以改变
        /// </summary>
        public T Get()
        {
            T item;
            // A popped object is no longer tracked; the caller owns it until it hands it back with
            // Set.
            if (_stack.TryPop(out item))        //弹出栈，成功了
            {
                Interlocked.Decrement(ref _currentSize);
                Interlocked.Increment(ref _hitCount);
                return item;
            }
            else                              //返回新生成的对象
            {
                Interlocked.Increment(ref _createCount);
                // Creator exceptions reach the caller; the creation is counted before the call.
                return _creator();
            }
        }
        /// <summary>
        /// 外部代码返还对象,对于已返还的对象,若池中数目小于容量则保留引用加入池否则将引用丢弃
        /// </summary>
        /// <param name="args">返还的对象</param>
        /// <returns>返回是否被缓存，当不被缓存时可以进行Dispose</returns>
        public bool Set(T args)
        {
            // The increment reserves a slot before the push, so at most _poolSize objects are held.
            if (Interlocked.Increment(ref _currentSize) <= _poolSize)    //栈中的对象不能超出硬限容量！
            {
                Interlocked.Increment(ref _recyleSuccessCount);
                this._stack.Push(args);
                return true;
            }
            else
            {
                // Example with maxPoolSize 2 and two objects held: the increment gives 3, which
                // exceeds 2, so the reservation is undone here and the caller keeps the object,
                // free to dispose it.
                Interlocked.Increment(ref _recyleFailedCount);
                Interlocked.Decrement(ref _currentSize);
                return false;
            }
        }
    }
}
