/*
 * Wraps a comparer so that no two values ever compare equal: ties report 1, which lets sorted
 * collections such as SortedList hold repeated keys.
 */
using System.Collections.Generic;

namespace BelnoRio.Collections
{
    /// <summary>
    /// 禁止相等的比较器
    /// </summary>
    class NoEqualComparer<T> : IComparer<T>
    {
        readonly IComparer<T> compare;
        public NoEqualComparer(IComparer<T> compare)
        {
            this.compare = compare ?? Comparer<T>.Default;
        }
        public int Compare(T x, T y)
        {
            return compare.Compare(x, y) >= 0 ? 1 : -1;
        }
    }
}
