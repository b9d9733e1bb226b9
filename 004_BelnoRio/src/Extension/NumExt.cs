/*
 * Formatting helpers for a byte count and a null-tolerant collection count.
 */
using System.Collections.Generic;

namespace BelnoRio.Extension {
    public static class NumExt {
        public static string FormatBytesStr(this int bytes) {
            // Integer division truncates, and the checks are strict: 1536 gives 1K, and 1024 gives
            // 1024Bytes.
            if (bytes > 1024 * 1024 * 1024) return (bytes / (1024 * 1024 * 1024)).ToString("0")+"G";
            if (bytes > 1024 * 1024) return (bytes / (1024 * 1024)).ToString("0") + "M";
            if (bytes > 1024) return (bytes / 1024).ToString("0") + "K";
            return bytes + "Bytes";
        }

        /// <summary>
        /// 获取【this】集合的元素数量，集合为空时返回0
        /// </summary>
        public static int GetICollectionCount<T>(this ICollection<T> source)
        {
            // A null collection counts as 0.
            return source == null ? 0 : source.Count;
        }
    }
}
