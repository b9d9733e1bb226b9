/*
 * Turns numbers and dates into strings. ToStringFomart builds a standard numeric format from an
 * EFormatString letter plus an optional precision and uses the current culture. ToDataFomart maps
 * each EFormatDateTime value either to a built-in date pattern or, by rewriting the value's name
 * character by character, to a custom pattern formatted with the invariant culture.
 */
using System;
using System.Globalization;
using BelnoRio.Enums;

namespace BelnoRio.Utility
{
    public static class StringFomartHelper
    {
        /// <summary>
        /// 按EFormatString定义的格式输出字符串
        /// </summary>
        /// <param name="obj">调用对象</param>
        /// <param name="formatString">格式(如c16 返回的字符数为16)</param>
        /// <param name="lengh">c16的lengh=16 注意length 为你要输出的长度是大于1的</param>
        /// <returns></returns>
        public static string ToStringFomart(this IFormattable obj, EFormatString formatString, int lengh)
        { string format;
            // A precision is appended only when it is greater than 1: (D, 5) gives "D5", so 42
            // prints as "00042", while (D, 1) and (D, 0) both give plain "D".
            if (lengh > 1)
            {
                format = String.Format("{0}{1}", formatString, lengh);
            }
            else
            {
                format = formatString.ToString();
            }
            // A null format provider makes the formatting follow the current culture.
            return obj.ToString(format, null);
        }

        /// <summary>
        /// 按EFormatString定义的格式输出字符串
        /// </summary>
        /// <param name="obj">调用对象</param>
        /// <param name="formatString">格式(如E9 返回的字符数为9)</param>
        /// <returns></returns>
        public static string ToStringFomart(this IFormattable obj, EFormatString formatString)
        {
            // Passing 0 means no precision suffix, so X on the value 255 gives "FF".
            return ToStringFomart(obj,formatString,0);
        }

        /// <summary>
        /// 格式日期为，EFormatDateTime 定义的格式
        /// </summary>
        /// <param name="dt">日期</param>
        /// <param name="formatDateTime">日期格式枚举</param>
        /// <returns></returns>
        public static string ToDataFomart(this DateTime dt, EFormatDateTime formatDateTime)
        {            
            string retStr;
            switch (formatDateTime)
            {
                case EFormatDateTime.Eww9MM_dd9yyyy:
                    // Uses the invariant culture's long-date pattern rather than the current
                    // culture.
                    retStr = dt.ToString("D", DateTimeFormatInfo.InvariantInfo);
                    break;
                case EFormatDateTime.Cww_MM_dd_yyyy:
                    // Picks an entry from the current culture's long-date forms, so the text
                    // depends on that culture, and the culture must offer at least three forms
                    // (four for the next case) or indexing throws.
                    retStr = dt.GetDateTimeFormats('D')[2];
                    break;
                case EFormatDateTime.Cww_MM1dd2yyyy3:
                    retStr = dt.GetDateTimeFormats('D')[3];
                    break;
                case EFormatDateTime.Eww9dd_MM_yyyy_HH8mm8ss:
                    // 'R' is the RFC 1123 form, the same in every culture.
                    retStr = dt.GetDateTimeFormats('R')[0];
                    break;
                default:
                    // The enum name becomes the pattern: digits and underscores map to separators
                    // and the C/E prefixes are dropped. yyyy6MM6dd_HH8mm_ss becomes "yyyy-MM-dd
                    // HH:mm ss", and Cyyyy1MM2dd3 becomes "yyyy年MM月dd日".
                    retStr = ToDataFomart(dt, String.Format("{0}", formatDateTime)
                                .Replace("9", ",")
                                .Replace("_", " ")
                                .Replace("1", "年")
                                .Replace("8", ":")
                                .Replace("2", "月")
                                .Replace("7", "/")
                                .Replace("3", "日")
                                .Replace("6", "-")
                                .Replace("C", "")
                                .Replace("E", ""));
                    break;
            }
            return retStr;
        }

        /// <summary>
        /// 日期转为自定义的格式
        /// </summary>
        /// <param name="dt">时间</param>
        /// <param name="format">格式如yyyy/MM/dd</param>
        /// <returns></returns>
        public static string ToDataFomart(this DateTime dt, string format)
        {
            return dt.ToString(format, DateTimeFormatInfo.InvariantInfo);
        }

    }
}
