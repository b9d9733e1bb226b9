namespace BelnoRio.Utility
{
    using System;
    using System.Text.RegularExpressions;

    /// <summary>
    /// 验证工具类
    /// </summary>
    public static class ValidationHelper
    {
        #region Fields

        /// <summary>
        /// Inside a character class \b means backspace, not a word boundary, so each of these sets
        /// also accepts backspace. Most also accept \r. They serve single-character checks.
        /// </summary>
        private const string ValidCharForNames = "[a-zA-Z\\b ]";
        private const string ValidEmailChar = "[\\w\\.\\@\\b ]";
        private const string ValidFloatChar = "[0-9\\b\\r\\.]";
        private const string ValidGeneralChar = "[a-zA-Z0-9\\-\\.\\b \\r]";
        private const string ValidNumeralChar = "[0-9\\b\\r]";
        private const string ValidNumeralDashChar = "[0-9\\b\\-\\r]";
        private const string ValidUserIDChar = "[0-9\\bx\\r]";

        /// <summary>
        /// 验证是不是手机.
        /// </summary>
        private const string mobile = @"^((\(\d{2,3}\))|(\d{3}\-))?13\d{9}$";

        /// <summary>
        /// 验证是不是座机.
        /// </summary>
        private const string phone = @"^(\d{3}-\d{8}|\d{4}-\d{7})$";

        /// <summary>
        /// 验证是不是url.
        /// </summary>
        private const string url = @"^[a-zA-Z]+://[^\s]*$";

        #endregion Fields

        #region Methods

        /// <summary>
        /// valid if a char is a numeral char
        /// </summary>
        /// <param name="value">the char to valid</param>
        /// <returns>if true means valid</returns>
        public static bool IsValidNumeralChar(char value)
        {
            Regex r = new Regex(ValidNumeralChar);
            // The pattern is unanchored, but the input is one character, so it matches exactly
            // when that character is in the set.
            return r.IsMatch(value.ToString());
        }

        /// <summary>
        /// valid if a char is a alpha char
        /// </summary>
        /// <param name="value">the char to valid</param>
        /// <returns>if true means valid</returns>
        public static bool IsValidAlphaChar(char value)
        {
            Regex r = new Regex(ValidCharForNames);
            return r.IsMatch(value.ToString());
        }

        /// <summary>
        /// valid if a char is a general char
        /// </summary>
        /// <param name="value">the char to valid</param>
        /// <returns>if true means valid</returns>
        public static bool IsValidGeneralChar(char value)
        {
            Regex r = new Regex(ValidGeneralChar);
            return r.IsMatch(value.ToString());
        }

        /// <summary>
        /// valid if a char is a numeral or dash char
        /// </summary>
        /// <param name="value">the char to valid</param>
        /// <returns>if true means valid</returns>
        public static bool IsValidNumeralDashChar(char value)
        {
            Regex r = new Regex(ValidNumeralDashChar);
            return r.IsMatch(value.ToString());
        }

        public static bool IsNullableType(Type theType)
        {
            // True only for a closed Nullable<T>: int? gives true, while Nullable<> and int give
            // false.
            return
            (theType.IsGenericType && !theType.IsGenericTypeDefinition && theType.GetGenericTypeDefinition() == typeof(Nullable<>));
        }

        public static bool IsValidEmailChar(char value)
        {
            Regex regex = new Regex(ValidEmailChar);
            return regex.IsMatch(value.ToString());
        }

        public static bool IsValidUserIDChar(char value)
        {
            Regex regex = new Regex(ValidUserIDChar);
            return regex.IsMatch(value.ToString());
        }

        /// <summary>
        /// valid if a char is a float char
        /// </summary>
        /// <param name="value">the char to valid</param>
        /// <returns>if true means valid</returns>
        public static bool IsValidFloatChar(char value)
        {
            Regex r = new Regex(ValidFloatChar);
            return r.IsMatch(value.ToString());
        }

        /// <summary>
        /// check the input char by user define regular expression
        /// </summary>
        /// <param name="RegexStr">reqular expression</param>
        /// <param name="value">the char to valid</param>
        /// <returns>if true means valid</returns>
        public static bool IsMatch(string RegexStr, char value)
        {
            // The pattern is not anchored, so a pattern that can match an empty string returns
            // true for every character.
            Regex r = new Regex(RegexStr);
            return r.IsMatch(value.ToString());
        }

        public static bool IsMatch(string RegexStr, string value)
        {
            Regex r = new Regex(RegexStr);
            return r.IsMatch(value);
        }

        /// <summary>
        /// 验证文本是否为Email格式
        /// </summary>
        /// <param name="input">文本</param>
        /// <returns></returns>
        public static bool IsValidEmail(this string input)
        {
            if (Regex.Match(input, @"^\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$").Success) return true;
            else return false;
        }

        /// <summary>
        /// 验证一个整数是否在一个范围内
        /// </summary>
        /// <param name="input">验证的值</param>
        /// <param name="max">最大值</param>
        /// <param name="min">最小值</param>
        /// <returns></returns>
        public static bool ValidRange(this int input, int max, int min)
        {
            // Bounds are inclusive and max comes first: ValidRange(5, 10, 1) is true. When max is
            // below min, nothing passes.
            if (input > max) return false;
            else if (input < min) return false;
            else return true;
        }

        /// <summary>
        /// 验证一个地址 是否是http 或https
        /// </summary>
        /// <param name="input">指定的文本</param>
        /// <returns></returns>
        public static bool IsValidInternateUrl(this string input)
        {
            if (Regex.Match(input, @"^http(s)?://([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?$").Success) return true;
            else return false;
        }

        /// <summary>
        /// 验证一个字符串是否有非法字符
        /// </summary>
        /// <param name="input">指定的字符串</param>
        /// <returns>假如有非法字符返回false, 没有返回true</returns>
        public static bool IsValidSearch(this string input)
        {
            // Any character other than a digit, whitespace or word character fails; word
            // characters include underscore and letters of any script. An empty string passes.
            string pattern = @"[^\d\s\w]";
            if (Regex.Matches(input, pattern).Count > 0) return false;
            else return true;
        }

        /// <summary>
        /// 验证一个文本是否是手机
        /// </summary>
        /// <param name="input">指定的文本</param>
        /// <returns></returns>
        public static bool ValidMobile(string input)
        {
            // Accepts 13 followed by nine digits, optionally after "(dd)", "(ddd)" or "ddd-".
            // "13812345678" passes; other leading digits fail.
            return ValidRegex(input, ValidationHelper.mobile);
        }

        /// <summary>
        /// 验证一个字符串是否是座机号码
        /// </summary>
        /// <param name="input">指定的文本</param>
        /// <returns></returns>
        public static bool ValidPhone(string input)
        {
            // Only 3-8 or 4-7 digit groups pass, e.g. "010-12345678" or "0755-1234567"; a number
            // without the dash fails.
            return ValidRegex(input, ValidationHelper.phone);
        }

        /// <summary>
        /// 验证的文本是不是url 地址
        /// </summary>
        /// <param name="input">指定的文本</param>
        /// <returns></returns>
        public static bool ValidUrl(string input)
        {
            return ValidRegex(input, ValidationHelper.url);
        }

        /// <summary>
        /// 表示文本是否与指定的正则表达式匹配.
        /// </summary>
        /// <param name="input">要搜索匹配项的字符串.</param>
        /// <param name="pattern">要匹配的正则表达式模式.</param>
        /// <returns>如果正则表达式找到匹配项则为 true；否则，为 false.</returns>
        public static bool ValidRegex(string input, string pattern)
        {
            // 判断文本或表达式是否为空或null 是则返回false
            if (string.IsNullOrEmpty(input) || string.IsNullOrEmpty(pattern))
            {
                // Null or empty input or pattern returns false instead of reaching Regex.Match.
                return false;
            }

            // 返回文本是否匹配正则表达式
            return Regex.Match(input, pattern).Success;
        }
        #endregion Methods
    }
}
