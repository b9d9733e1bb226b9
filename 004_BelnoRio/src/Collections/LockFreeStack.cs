/*
 * Implements a stack as a linked list whose top reference is replaced only through
 * Interlocked.CompareExchange, so Push and TryPop need no lock. Each loop rereads the top and
 * retries until no other thread changed it between the read and the exchange. IsEmpty and TryPeek
 * read the top once and may be stale by the time the caller acts.
 */
using System.Threading;
using log4net;

namespace BelnoRio.Collections
{
    public class LockFreeStack<T>
    {
        private ListNode _topOfStack = null;
        /// <summary>
        /// 栈顶指针是否为空，不一定是实时状态
        /// </summary>
        /// <returns></returns>
        public bool IsEmpty()
        {
            return _topOfStack == null;
        }
        /// <summary>
        /// 原子性的入栈
        /// </summary>
        /// <param name="item"></param>
        public void Push(T item)
        {
            ListNode newNode = new ListNode(item);      //将要入栈的数据
            ListNode current;
            do
            {
                current = _topOfStack;
                // Next is set before the exchange publishes the node, so a thread that sees the
                // node also sees its link.
                newNode.Next = current;
            } while (Interlocked.CompareExchange(ref _topOfStack, newNode, current) != current);    //写入头指针
        }
        /// <summary>
        /// 原子性的弹出栈数据
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryPop(out T result)
        {
            ListNode currentNode;
            do
            {
                // An empty stack returns false at once instead of retrying.
                currentNode = _topOfStack;
                if (currentNode == null)
                {
                    result = default(T);
                    return false;
                };
            } while (Interlocked.CompareExchange(ref _topOfStack, currentNode.Next, currentNode) != currentNode);    //比较写入
            // Item is read after the node is unlinked; it is readonly, so no thread can have
            // changed it.
            result = currentNode.Item;
            return true;
        }
        /// <summary>
        /// 取栈顶数据
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryPeek(out T result)
        {
            ListNode curHead = _topOfStack;
            if (curHead == null)
            {
                result = default(T);
                return false;
            }
            result = curHead.Item;
            return true;
        }
        private class ListNode
        {
            public ListNode(T initItem) : this(initItem, null) { }
            internal readonly T Item;           //数据
            internal ListNode Next;             //指针
            private ListNode(T initItem, ListNode initNext)
            {
                this.Item = initItem;
                this.Next = initNext;
            }
        }
    }
}
