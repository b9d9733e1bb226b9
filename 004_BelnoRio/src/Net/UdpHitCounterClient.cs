/*
 * Builds small byte messages that carry a stat id, an item id and a database name, and passes them
 * to a UdpSender.
 */
using System;
using System.Text;

namespace BelnoRio.Net
{
    /// <summary>
    /// 包含key的数据发送客户端类
    /// </summary>
    public class UdpHitCounterClient
    {
        private readonly byte[] messageTemplate;
        private readonly UdpSender udpSender;

        /// <summary>
        /// 构造带dbname的客户端类
        /// </summary>
        /// <param name="udpSender">UDP发送器</param>
        /// <param name="dbname">数据库名字</param>
        public UdpHitCounterClient(UdpSender udpSender, string dbname)
        {
            if (udpSender == null) throw new ArgumentNullException("udpSender");
            if (dbname == null) throw new ArgumentNullException("dbname");

            this.udpSender = udpSender;

            var dbBytes = Encoding.Default.GetBytes(dbname);
            // Layout: byte 0 stat id, bytes 1 to 4 item id, then the database name in
            // Encoding.Default from byte 5 on.
            messageTemplate = new byte[5 + dbBytes.Length];
            dbBytes.CopyTo(messageTemplate, 5);
        }

        /// <summary>
        /// 发送信息到统计服务器
        /// </summary>
        /// <param name="statId"></param>
        /// <param name="itemId"></param>
        public void Send(byte statId, int itemId)
        {
            // Each send fills a copy, so the template's name bytes stay unchanged and concurrent
            // sends get separate buffers.
            var b = (byte[]) messageTemplate.Clone();
            b[0] = statId;
            // BitConverter writes the int in the platform's byte order.
            BitConverter.GetBytes(itemId).CopyTo(b, 1);
            udpSender.Send(b);
        }

        /// <summary>
        /// 发送信息到统计服务器
        /// </summary>
        /// <param name="dbname">数据库</param>
        /// <param name="statId">统计id</param>
        /// <param name="itemId"></param>
        public void Send(string dbname, byte statId, int itemId)
        {
            // Builds the same layout for a name given per call, with no template.
            var dbBytes = Encoding.Default.GetBytes(dbname);
            var b = new byte[5 + dbBytes.Length];
            dbBytes.CopyTo(b, 5);
            b[0] = statId;
            BitConverter.GetBytes(itemId).CopyTo(b, 1);
            udpSender.Send(b);
        }
    }
}
