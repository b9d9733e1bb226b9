/*
 * Groups static file helpers. CompressForGZip and DeCompressForGZip share a private format: a gzip
 * stream whose first four bytes hold the source length, followed by the raw content, so only files
 * written by CompressForGZip decompress correctly. Other helpers read or write whole files as byte
 * arrays, turn an object into BinaryFormatter bytes and back, and overwrite text files that must
 * already exist. Every stream is opened and closed within a single call.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO.Compression;


namespace BelnoRio.Utility
{
	/// <summary>
	/// 文件操作类
	/// </summary>
	public class FileAccessHelper
	{
        #region 压缩解压缩文件

        private const string SuffixGZip = ".gz";
        private const string SuffixZip = ".zip";

        /// <summary>
        /// 压缩文件为GZip压缩方式
        /// </summary>
        /// <param name="SourceName">压缩源文件</param>
        /// <param name="SaveZipName">压缩后的文件存放地址</param>
        public static void CompressForGZip(string SourceName, string SaveZipName)
        {
            using (Stream sourceStream = File.OpenRead(SourceName))
            {
                // Loads the whole source into memory and expects a single Read to return all of
                // it; a short read aborts with IOException before the destination file is created.
                byte[] buffer = new byte[sourceStream.Length];
                int read = sourceStream.Read(buffer, 0, buffer.Length);
                if (sourceStream.Length != read)
                    throw new IOException("Unable to read " + SourceName);

                using (Stream destStream = File.Create(SaveZipName))
                {
                    using (GZipStream gzipStream = new GZipStream(destStream, CompressionMode.Compress))
                    {
                        // BitConverter.GetBytes(long) yields eight bytes in machine byte order,
                        // and only the first four are written; DeCompressForGZip reads exactly
                        // these four back as an Int32 buffer size.
                        gzipStream.Write(BitConverter.GetBytes(sourceStream.Length), 0, 4);

                        gzipStream.Write(buffer, 0, buffer.Length);
                    }
                }
            }
        }

        /// <summary>
        /// 解压缩GZip文件到dirPath目录, 文件名为源文件名去掉".gz"
        /// </summary>
        /// <param name="SourceZipName">源文件</param>
        /// <param name="dirPath">为只写了路径 根据前就保存的路径解压</param>
        public static void DeCompressForGZip(string SourceZipName, string dirPath)
        {
            using (Stream zipStream = File.OpenRead(SourceZipName))
            {
                string fileName = Path.GetFileName(SourceZipName);
                // Only a trailing ".gz" is removed: "data.txt.gz" decompresses to "data.txt",
                // while any other name is kept unchanged inside dirPath.
                if (fileName.EndsWith(SuffixGZip)) fileName = fileName.Substring(0, fileName.Length - SuffixGZip.Length);
                Directory.CreateDirectory(dirPath);
                using (Stream resultStream = File.Create(Path.Combine(dirPath, fileName)))
                {

                    // leaveOpen is true, so disposing the gzip stream leaves zipStream to be
                    // closed by its own using block.
                    using (GZipStream gzipStream = new GZipStream(zipStream, CompressionMode.Decompress, true))
                    {
                        byte[] buffer = new byte[4];
                        // A read of zero bytes means the archive holds no decompressed data at
                        // all, reported as FieldAccessException.
                        if (gzipStream.Read(buffer, 0, 4) == 0) throw new FieldAccessException("file is not exist stream");
                        var sLength = 0;
                        try
                        {
                            sLength = BitConverter.ToInt32(buffer, 0);
                        }
                        catch (Exception)
                        {
                            throw new FieldAccessException("GZip is not my system format,buffer (0 4) is filelengh");
                        }
                        // The stored length sizes the buffer, and each read fills at most sLength
                        // bytes starting at offset 4. The loop keeps appending until Read returns
                        // 0, so content arriving in several partial reads is still written whole.
                        // A header of 1000 gives a 1004-byte buffer.
                        byte[] buffer2 = new byte[sLength + 4];
                        int read;
                        while ((read = gzipStream.Read(buffer2, 4, sLength)) != 0)
                        {
                            resultStream.Write(buffer2, 4, read);
                        }
                    }

                    resultStream.Flush();
                    resultStream.Position = 0;

                }
            }

        }
        #endregion 压缩解压缩文件

        #region read write file

        /// <summary>
        /// 读二进制文件内容为byte数组
        /// </summary>
        /// <param name="fileName">文件全称:带路径</param>
        /// <returns></returns>
        public static byte[] FileToBytes(string fileName)
        {
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                // Allocates an array the size of the file and fills it with one Read call.
                byte[] content = new byte[stream.Length];
                stream.Read(content, 0, (int)stream.Length);
                return content;
            }
        }

        /// <summary>
        /// byte转换为二进制文件
        /// </summary>
        /// <param name="fileName">保存后的文件的全名</param>
        /// <param name="outbuf">需要保存的byte数组</param>
        public static void BytesToFile(string fileName, byte[] outbuf)
        {
            // FileMode.Create creates the file or truncates an existing one, so earlier content is
            // replaced by outbuf.
            using (FileStream fStream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                using (BinaryWriter bw = new BinaryWriter(fStream))
                {
                    //将所有的字节写到文件
                    bw.Write(outbuf, 0, outbuf.Length);
                }
            }
        }

        /// <summary>
        /// 方法说明：将序列化后的byte[]还原为图像
        /// </summary>
        /// <param name="bytes">序列化后的byte</param>
        /// <returns>图像</returns>
        public static object ImageToBytes(byte[] bytes)
        {
            using (MemoryStream stream = new MemoryStream(bytes, 0, bytes.Length))
            {
                BinaryFormatter binFormatter = new BinaryFormatter();
                // Rebuilds the object graph that BytesToImage produced; the bytes must come from a
                // BinaryFormatter serialization of types available to this process.
                return binFormatter.Deserialize(stream);
            }
        }

        /// <summary>
        /// 将图像序列化成byte
        /// </summary>
        /// <param name="image"> 图像</param>
        /// <returns>序列化后的byte</returns>
        public static byte[] BytesToImage(object image)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                BinaryFormatter binFormatter = new BinaryFormatter();
                // The object's type must be serializable, or BinaryFormatter throws before any
                // bytes are returned.
                binFormatter.Serialize(stream, image);

                stream.Close();

                // MemoryStream.ToArray still returns the written contents after Close, so closing
                // first does not lose data.
                return stream.ToArray();
            }
        }

        /// <summary>
        /// 方法： 向已存在的文本文件写入一行内容(覆盖原内容)
        /// </summary>
        /// <param name="FileName">文件名称</param>
        /// <param name="txt">写入的内容</param>
        /// <example>TextWriteLine(@"c:\temp1.txt","bcd")</example>
        public static void TextWriteLine(string FileName, string txt)
        {
            // Refuses to create new files: the target must already exist, and StreamWriter then
            // replaces its whole content.
            if (!File.Exists(FileName))
            {
                throw new FileNotFoundException(String.Format("{0} Error:The file  was not found.", FileName));
            }
            using (StreamWriter sw = new StreamWriter(FileName))
            {
                sw.WriteLine(txt);
            }
        }

        /// <summary>
        /// 方法： 向已存在的文本文件写入内容(覆盖原内容)
        /// </summary>
        /// <param name="FileName">文件名称</param>
        /// <param name="txt">写入的内容</param>
        public static void TextWrite(string FileName, string txt)
        {
            // Same precondition as TextWriteLine, but writes the text without a trailing line
            // break.
            if (!File.Exists(FileName))
            {
                throw new FileNotFoundException(String.Format("{0} Error:The file  was not found.", FileName));
            }
            using (StreamWriter sw = new StreamWriter(FileName))
            {
                sw.Write(txt);
                sw.Close();
            }
        }

        #endregion

    }

}
