/*
 * Extension methods that compress a byte array with Deflate into a memory stream and decompress it
 * back.
 */
using System.IO;
using System.IO.Compression;

namespace BelnoRio.Extension {
    /// <summary>
    /// 数组扩展类
    /// </summary>
    public static class BytesExt {
        /// <summary>
        /// 压缩数组
        /// </summary>
        /// <param name="bytes">要压缩的数组</param>
        public static byte[] Compress(this byte[] bytes) {
            using (MemoryStream memoryStream = new MemoryStream()) {
                using (DeflateStream deflateStream = new DeflateStream(memoryStream, CompressionMode.Compress, false)) {
                    deflateStream.Write(bytes, 0, bytes.Length);
                    // The deflate stream is closed before ToArray so its final compressed block is
                    // written into memoryStream.
                    deflateStream.Close();
                }
                memoryStream.Close();
                // MemoryStream.ToArray still returns the data after Close.
                return memoryStream.ToArray();
            }
        }

        /// <summary>
        /// 解压缩数组
        /// </summary>
        /// <param name="bytes">要解压缩的数组</param>
        /// <returns></returns>
        public static byte[] Decompress(this byte[] bytes) {
            byte[] bs;
            using (MemoryStream memoryStream = new MemoryStream(bytes, false)) {
                using (DeflateStream deflateStream = new DeflateStream(memoryStream, CompressionMode.Decompress, false)) {
                    using (MemoryStream temp = new MemoryStream()) {
                        // The read buffer is as long as the compressed input; each pass writes
                        // what was read into temp until Read returns 0.
                        bs = new byte[bytes.Length];
                        int count;
                        while ((count = deflateStream.Read(bs, 0, bs.Length)) != 0) {
                            temp.Write(bs, 0, count);
                        }
                        temp.Close();
                        return temp.ToArray();
                    }
                }
            }
        }
    }
}
