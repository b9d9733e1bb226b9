/*
 * Wraps a byte array and adds concatenation, copying, bounded slicing, sub-array search and
 * conversion to and from text. Slicing methods clamp their bounds instead of throwing and return
 * new instances, while the byte[] constructor keeps the caller's array. CRLF and BLANKLINE are
 * static instances built from the CR and LF bytes.
 */
using System.Text;

namespace BelnoRio.Utility
{
    public class Bytes
    {
        /// <summary>
        /// Starts as an empty array, so instances from the parameterless constructor, or whose text
        /// encoding failed, still have a zero-length buffer.
        /// </summary>
        public byte[] bytes = new byte[0];

        public static byte CR = 13;
        public static byte LF = 10;
        /// <summary>
        /// These are single shared instances, so writing into their bytes array changes them for
        /// every user.
        /// </summary>
        public static Bytes CRLF = new Bytes(new byte[] { CR, LF });
        public static Bytes BLANKLINE = new Bytes(new byte[] { CR, LF, CR, LF });

        /// <summary>
        /// 实例化Bytes
        /// </summary>
        public Bytes()
        {
        }

        /// <summary>
        /// 初始化Bytes大小
        /// </summary>
        /// <param name="length"></param>
        public Bytes(int length)
        {
            this.bytes = new byte[length];
        }

        /// <summary>
        /// 实例化Bytes
        /// </summary>
        /// <param name="bytes"></param>
        public Bytes(byte[] bytes)
        {
            // Stores the given reference without copying; later changes to the caller's array show
            // through, and Duplicate gives an independent copy.
            this.bytes = bytes;
        }
        /// <summary>
        /// 实例化Bytes
        /// </summary>
        /// <param name="str"></param>
        public Bytes(string str)
        {
            // If GetBytes throws, for example on a null string, the exception is swallowed and
            // bytes stays the empty array.
            try
            {
                this.bytes = Encoding.UTF8.GetBytes(str);
            }
            catch { }
        }
        public Bytes(Encoding encoding, string str)
        {
            try
            {
                this.bytes = encoding.GetBytes(str);
            }
            catch { }
        }

        /// <summary>
        /// Copies the left operand first, then the right one shifted by the left length; [1,2] +
        /// [3] gives [1,2,3], and neither operand is changed.
        /// </summary>
        public static Bytes operator +(Bytes alphabytes, Bytes betabytes)
        {
            byte[] ab = alphabytes.bytes;
            byte[] bb = betabytes.bytes;
            byte[] cb = new byte[ab.Length + bb.Length];
            for (int i = 0; i < ab.Length; i++)
                cb[i] = ab[i];
            for (int i = ab.Length; i < cb.Length; i++)
                cb[i] = bb[i - ab.Length];
            return new Bytes(cb);
        }

        /// <summary>
        /// 复制bytes
        /// </summary>
        /// <returns></returns>
        public Bytes Duplicate()
        {
            byte[] bb = new byte[this.bytes.Length];
            for (int i = 0; i < this.bytes.Length; i++)
                bb[i] = this.bytes[i];
            return new Bytes(bb);
        }

        /// <summary>
        /// 寻找bytes的子数组
        /// </summary>
        /// <param name="sub"></param>
        /// <returns></returns>
        public int IndexOf(Bytes sub)
        {
            // Slides a window over every start i from 0 to Length - sub.Length, extracting and
            // comparing it byte by byte; the first full match wins. With [1,2,3,2,3] and sub [2,3]
            // this returns 1. A sub longer than this gives -1, and an empty sub returns 0.
            byte[] subbytes = new byte[sub.bytes.Length];
            for (int i = 0; i <= this.bytes.Length - sub.bytes.Length; i++)
            {
                subbytes = this.Extract(i, i + sub.bytes.Length).bytes;
                int j;
                for (j = 0; j < sub.bytes.Length; j++)
                {
                    if (subbytes[j] != sub.bytes[j])
                        break;
                }
                if (j == subbytes.Length)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// 提取子数组
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public Bytes Extract(int left, int right)
        {
            // The right bound is exclusive and both bounds are clamped: on 5 bytes, Extract(-2,
            // 10) returns all 5, and Extract(3, 3) or any reversed range returns an empty
            // instance.
            if (left < 0)
                left = 0;
            if (right >= this.bytes.Length)
                right = this.bytes.Length;
            if (left >= right)
                return new Bytes();

            Bytes result;
            result = new Bytes(right - left);
            for (int i = 0; i < result.bytes.Length; i++)
                result.bytes[i] = this.bytes[left + i];
            return result;
        }

        /// <summary>
        /// 返回左边子数组
        /// </summary>
        /// <param name="length"></param>
        /// <returns></returns>
        public Bytes Left(int length)
        {
            // Clamps length into 0..Length, so Left(10) on 4 bytes returns all 4 and a negative
            // length returns an empty instance.
            if (length < 0)
                length = 0;
            if (length > this.bytes.Length)
                length = this.bytes.Length;
            Bytes result = new Bytes(length);
            for (int i = 0; i < length; i++)
                result.bytes[i] = this.bytes[i];
            return result;
        }

        /// <summary>
        /// 返回右边子数组
        /// </summary>
        /// <param name="length"></param>
        /// <returns></returns>
        public Bytes Right(int length)
        {
            if (length < 0)
                length = 0;
            if (length > this.bytes.Length)
                length = this.bytes.Length;
            Bytes result = new Bytes(length);
            // Starts copying at index Length - length; on 5 bytes Right(2) copies indexes 3 and 4.
            for (int i = 0; i < length; i++)
                result.bytes[i] = this.bytes[i + this.bytes.Length - length];
            return result;
        }

        /// <summary>
        /// 变为字符串
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Decodes as UTF-8; a decoding exception is swallowed and reported as an empty string.
            try
            {
                return Encoding.UTF8.GetString(this.bytes);
            }
            catch { }
            return "";
        }

        public string ToString(Encoding encoding)
        {
            try
            {
                // Any exception from the given encoding, including a null encoding, also yields an
                // empty string.
                return encoding.GetString(this.bytes);
            }
            catch { }
            return "";
        }
    }
}
