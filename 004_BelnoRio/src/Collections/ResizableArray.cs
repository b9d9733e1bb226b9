/*
 * Wraps a plain array so that writing past its end enlarges it instead of throwing: the indexer
 * setter replaces the backing array with a larger copy, reads beyond the end return the default
 * value, and enumeration walks every slot of the current array.
 */
using System;
using System.Collections.Generic;

namespace BelnoRio.Collections
{
    /// <summary>
    /// 动态数组
    /// * 注意，ResizableArray对象不是线程安全的,它必须使用锁定来同步访问该对象的线程。
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class ResizableArray<T> : IEnumerable<T>
    {
        /// <summary>
        /// Allocates a zero-filled array of the given length.
        /// </summary>
        public ResizableArray(int length):this(new T[length]){ }
        #region 属性
        private T[] array;

        /// <summary>
        /// Block size for enlargement, changed through Growth, which ignores values that are not
        /// positive.
        /// </summary>
        private int growth = 100;
        public ResizableArray(T[] array)
        {
            this.array = array;
        }
        public T this[int index]
        {
            get
            {
                // Reads past the end yield default(T) instead of throwing.
                if (index >= array.Length && index >= 0) return default(T);
                return array[index];
            }
            set
            {
                // Negative indexes are dropped silently.
                if (index < 0) return;
                if (index >= array.Length)
                {
                    lock (array)
                    {
                        if (index >= array.Length)
                        {
                            // Rounds up to whole growth blocks: length 10, growth 100, index 250
                            // gives step 300 and a new length of 310.
                            int step = (index / growth + 1) * growth;
                            var newArray = new T[array.Length + step];
                            array.CopyTo(newArray, 0);
                            array = newArray;
                        }
                    }
                }

                array[index] = value;
            }
        }

        /// <summary>
        /// 动态数组每次动态增加的容量
        /// </summary>
        public int Growth { get { return growth; } set { if (value > 0) growth = value; } }
        #endregion

        #region IEnumerable<T> Members

        public IEnumerator<T> GetEnumerator()
        {
            // Yields every slot, including ones never written, which hold default(T).
            for (int i = 0; i < array.Length; i++)
            {
                yield return array[i];
            }
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

    }
}
