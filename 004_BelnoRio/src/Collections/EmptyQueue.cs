namespace BelnoRio.Collections
{
    /// <summary>
    /// 灵活的映射池,将EmptyQueue看作一个暂时失效的内存碎片池，由空队链表分配可用位置。
    /// </summary>
    public class EmptyQueue
    {
        readonly int[] emptyQueue;
        int dirtystart;
        int emptystart;
        int size;
        public EmptyQueue(int capacity)
        {
            // Index capacity is the extra sentinel slot. The data chain is appended through this
            // index.
            dirtystart = capacity;  //高1位--数据区
            emptyQueue = new int[capacity + 1];
            for (int i = 0; i < capacity; i++)
                emptyQueue[i] = i + 1;  //空队链表，每个元素指向下一个空位，-1表示无可用空间

            // The last free slot links to the sentinel index, and this marks the sentinel as the
            // end.
            emptyQueue[capacity] = -1;
        }
        /// <summary>
        /// 元素计数
        /// </summary>
        public int Count
        {
            get { return size; }
        }


        /// <summary>
        /// 从空队取出元素到数据区.当低区元素为负时无可用空间返回负
        /// </summary>
        public int Pick()
        {
            // The free chain ends at the sentinel slot, so reaching it means no slot is free.
            if (emptystart == emptyQueue.Length - 1)     //如果空位不够了,影响虚拟内存容量的缘故；
            {
                return -1;
            }
            if (emptystart != -1)
            {
                int temp = emptystart;                          //第一个空闲数据地址给临时变量
                emptystart = emptyQueue[emptystart];            //设置空闲指针，为下一项空项

                // A taken slot is set to -1 before being linked in as the new tail of the data
                // chain.
                emptyQueue[temp] = -1;                          //设置非空闲
                emptyQueue[dirtystart] = temp;                      //移到队列空的那一端
                dirtystart = temp;                              //更新数据队列首地址

                size++;
                return temp;
            }
            else
                return -1;
        }

        /// <summary>
        /// 将数据区元素归还空队. An index that is not taken is left as it is.
        /// </summary>
        public void Release(int index)
        {
            // The data chain starts at the sentinel slot; walk it to the slot before index.
            int prev = emptyQueue.Length - 1;
            int i = 0;
            while (i < size && emptyQueue[prev] != index)
            {
                prev = emptyQueue[prev];
                i++;
            }
            if (i == size) return;

            emptyQueue[prev] = emptyQueue[index];               //从数据区摘除
            if (dirtystart == index) dirtystart = prev;
            emptyQueue[index] = emptystart;                     //放回空队链表头
            emptystart = index;
            size--;
        }
    }
}
