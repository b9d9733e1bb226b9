/*
 * Provides IsEmpty overloads that decide when a value counts as empty. A string is empty when null
 * or whitespace only, a reference when null, and a number when zero. Nullable numbers map null to
 * zero first, and lists and arrays count as empty when null or without elements.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Web;


namespace BelnoRio.Utility
{
    public static class TypeCheckHelper
    {
        /// <summary>
        /// 判断字符串是否为空白字符串
        /// </summary>
        /// <param name="input"></param>
        public static Boolean IsEmpty(this String input)
        {
            // The first test also protects the Trim call from a null input; "   " counts as empty.
            return String.IsNullOrEmpty(input) || String.IsNullOrEmpty(input.Trim());
        }

        /// <summary>
        /// 判断是否为空引用
        /// </summary>
        /// <param name="input"></param>
        public static Boolean IsEmpty(Object input)
        {
            return Object.ReferenceEquals(input, null);
        }

        /// <summary>
        /// 判断是否为空值
        /// </summary>
        /// <param name="input"></param>
        public static Boolean IsEmpty(int input)
        {
            // Zero is treated as empty, so callers cannot tell a real 0 from an unset value.
            return input == 0;
        }

        /// <summary>
        /// 判断是否为空值
        /// </summary>
        /// <param name="input"></param>
        public static Boolean IsEmpty(double input)
        {
            return input == 0;
        }

        /// <summary>
        /// 判断是否为空值
        /// </summary>
        /// <param name="input"></param>
        public static Boolean IsEmpty(float input)
        {
            return input == 0;
        }

        /// <summary>
        /// 判断是否为空值
        /// </summary>
        /// <param name="input"></param>
        public static Boolean IsEmpty(byte input)
        {
            return input == 0;
        }

        /// <summary>
        /// 判断是否为空值
        /// </summary>
        /// <param name="input"></param>
        public static Boolean IsEmpty(int? input)
        {
            // Null becomes 0 and is then judged by the int overload, so both null and 0 return
            // true.
            return IsEmpty(input ?? 0);
        }

        /// <summary>
        /// 判断是否为空值
        /// </summary>
        /// <param name="input"></param>
        public static Boolean IsEmpty(double? input)
        {
            return IsEmpty(input ?? 0);
        }

        /// <summary>
        /// 判断是否为空值
        /// </summary>
        /// <param name="input"></param>
        public static Boolean IsEmpty(float? input)
        {
            return IsEmpty(input ?? 0);
        }

        /// <summary>
        /// 判断是否为空值
        /// </summary>
        /// <param name="input"></param>
        public static Boolean IsEmpty(byte? input)
        {
            return IsEmpty(input ?? (byte)0);
        }

        public static Boolean ArrayIsEmpty(Object[] array)
        {
            // Count <= 0 covers the zero-length case, and null counts as empty as well.
            return array == null || array.Length <= 0;
        }

        public static Boolean IsEmpty<T>(this IList<T> list)
        {
            return list == null || list.Count <= 0;
        }

        /// <summary>
        /// Returns true when no strings are passed or when any one of them is blank: IsEmpty("a", "
        /// ") is true, and IsEmpty("a", "b") is false.
        /// </summary>
        public static Boolean IsEmpty(params String[] inputs)
        {
            if (ArrayIsEmpty(inputs)) return true;
            foreach (String input in inputs)
            {
                if (IsEmpty(input)) return true;
            }
            return false;
        }
    }
}
