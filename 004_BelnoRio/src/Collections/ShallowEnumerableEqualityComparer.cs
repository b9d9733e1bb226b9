/*
 * Compares two sequences by their elements in order, using each element's own Equals, and hashes a
 * sequence as the sum of its element hashes. One shared instance is reached through Instance,
 * since the constructor is private.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace BelnoRio.Collections
{
    /// <summary>
    /// 提供一个由基本可枚举集合实现的浅比较比较器。
    /// </summary>
    public class ShallowEnumerableEqualityComparer<T> : IEqualityComparer<T>
    where T : IEnumerable
    {
        /// <summary>
        /// 获取<see cref="ShallowEnumerableEqualityComparer&lt;T&gt;"/>的唯一实例。
        /// </summary>
        public static ShallowEnumerableEqualityComparer<T> Instance
        {
            get
            {
                return instance;
            }
        }

        #region IEqualityComparer<T>

        /// <summary>
        /// 判断指定的两个对象是否相等。
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public bool Equals(T x, T y)
        {
            // Order and length both matter: [1, 2] and [2, 1] differ, and [1, 2] against [1, 2, 3]
            // fails because y still has an item once x is exhausted.
            var xenum = x.GetEnumerator();
            var yenum = y.GetEnumerator();

            // Both enumerators are disposed on every path, as in GetHashCode.
            using (xenum as IDisposable)
            using (yenum as IDisposable)
            {
                while (xenum.MoveNext())//x有
                {
                    if (yenum.MoveNext())//y有
                    {
                        //如果不相等
                        if (!xenum.Current.Equals(yenum.Current))
                            return false;
                    }
                    else//y无
                    {
                        return false;
                    }
                }
                //只有都没有下一项才行。
                return !yenum.MoveNext();
            }
        }

        /// <summary>
        /// 获取对象的hash code。
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int GetHashCode(T obj)
        {
            // The sum ignores order, so equal sequences get the same hash as long as their
            // elements' Equals and GetHashCode agree; reordered sequences collide too.
            long hash = 0;

            var enumerator = obj.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    var item = enumerator.Current;
                    //直接加可能溢出，用long型保存，取模之后再返回int
                    hash += item.GetHashCode();
                }
            }
            finally
            {
                var iDisposable = enumerator as IDisposable;
                if (iDisposable != null)
                    iDisposable.Dispose();
            }
            // Example: element hashes 2147483647 and 1 sum to 2147483648, and % int.MaxValue gives
            // 1. A negative sum stays negative, since % keeps the sign of the dividend.
            return (int)(hash % int.MaxValue);
        }

        #endregion

        private ShallowEnumerableEqualityComparer() { }

        private static readonly ShallowEnumerableEqualityComparer<T> instance =
            new ShallowEnumerableEqualityComparer<T>();
    }
}
