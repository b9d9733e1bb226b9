namespace BelnoRio.Extension
{
    /// <summary>
    /// 字符串扩展类
    /// </summary>
    public static class StringExt
    {
        /// <summary>
        /// The number the text holds, or defaultValue when it holds none.
        /// </summary>
        public static int AsInt(this string value, int defaultValue)
        {
            int result;
            return int.TryParse(value, out result) ? result : defaultValue;
        }
    }
}
