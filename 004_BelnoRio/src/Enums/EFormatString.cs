using System.Security.Cryptography;


namespace BelnoRio.Enums
{
    /// <summary>
    /// 日期格式化时用到的类型
    /// </summary>
    public enum EFormatDateTime
    {
        /// <summary>
        /// After the first four members, ToDataFomart turns names into format strings: 9→",",
        /// _→space, 1→年, 2→月, 3→日, 6→"-", 7→"/", 8→":", and C and E are dropped. For example,
        /// yyyy7MM7dd_HH8mm becomes "yyyy/MM/dd HH:mm". Renaming a member changes its output.
        /// </summary>
        Eww9MM_dd9yyyy,
        Cww_MM_dd_yyyy,
        Cww_MM1dd2yyyy3,
        Eww9dd_MM_yyyy_HH8mm8ss,
        /// <summary>
        /// Cyyyy1MM2dd3 yields "yyyy年MM月dd日".
        /// </summary>
        Cyyyy1MM2dd3,
        Cyyyy1MM2dd3_HH_mm,
        yyyy6MM6dd_HH8mm_ss,
        yyyy6MM6dd_HH8mm,
        yyyy6MM6dd_HH,
        yyyy7MM7dd_HH8mm_ss,
        yyyy7MM7dd_HH8mm,
        yyyy7MM7dd_HH
    }

    /// <summary>
    /// 字符串格式化时用到的类型
    /// </summary>
    public enum EFormatString
    {
        /// <summary>
        /// 货币格式化
        /// </summary>
        C,
        /// <summary>
        /// 格式化为10进制
        /// </summary>
        D,
        /// <summary>
        /// 指数格式化
        /// </summary>
        E,
        /// <summary>
        /// 固定格式化
        /// </summary>
        F,
        /// <summary>
        /// x位解析
        /// </summary>
        G,
        /// <summary>
        /// x位实数
        /// </summary>
        N,
        /// <summary>
        /// Hex大小写
        /// </summary>
        X

    }

    /// <summary>
    /// description：对称算法加密声明
    /// </summary>
    public enum ESymmProv 
    {
        /// <summary>
        /// 对称加密类DESCryptoProvider
        /// </summary>
        DES,
        /// <summary>
        /// 对称加密类RC2CryptoProvider
        /// </summary>
        RC2,
        /// <summary>
        /// 对称加密类RijndaelManaged
        /// </summary>
        Rijndael,
        /// <summary>
        /// 对称加密类TripleDESCryptoProvider
        /// </summary>
        TripleDES,
        /// <summary>
        /// 哈希算法MD5
        /// </summary>
        MD5,
        /// <summary>
        /// 哈希算法SHA1
        /// </summary>
        SHA1
    }

}
