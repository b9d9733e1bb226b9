/*
 * Receives UDP datagrams on a bound local address and port and stores each one as a byte array in
 * a buffer queue that readers drain through Message. Each RelaxAfterExecution call blocks in
 * Receive until one datagram arrives, optionally puts the sender's address bytes before it, and
 * enqueues it. The static helpers turn a received array into 32-bit integers or text.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using BelnoRio.Collections;
using BelnoRio.Diagnose;

namespace BelnoRio.Net
{
    /// <summary>
    /// 简单udp监听solution 创建client监听port:并异步写入缓冲队列 
    /// </summary>
    public class UDPListener : ThreadDiagnosable, IDisposable
    {
        /// <summary>
        /// 数据包格式
        /// </summary>
        public enum MessageFormat : byte
        {
            /// <summary>
            /// 仅有数据体
            /// </summary>
            BodyOnly = 0,
            /// <summary>
            /// 源Ip+数据体
            /// </summary>
            StartWithIp
        }

        private readonly IBufferQueue<byte[]> bufferQueue;
        private readonly UdpClient udpClient;
        /// <summary>
        /// Receive overwrites this with the sender of each datagram, and it is read right after,
        /// before the next receive.
        /// </summary>
        private IPEndPoint remoteEP = new IPEndPoint(IPAddress.Any, 0);

        private MessageFormat format=MessageFormat.BodyOnly;


        /// <summary>
        /// 放置数据的容器是一个无出处(实例化的工厂不可见)的BufferQueue,如果只指定监听端口推荐用这个作缓存,必要时ded应时刻轮询服务
        /// 除非改写RelaxAfterExecution,你可以用继承多个子类拥有不同行为的监听器，以轮询方式获取队列数据以缓解包的拥堵
        /// </summary>
        /// <param name="serverName">Local Address</param>
        /// <param name="port">Port</param>
        /// <param name="bufferQueue">Destination Buffer</param>
        public UDPListener(string serverName, int port, IBufferQueue<byte[]> bufferQueue)
            : base(TimeSpan.Zero, TimeSpan.Zero)
        {
            // serverName must be an IP address literal, since it is parsed rather than looked up
            // as a host name.
            var address = IPAddress.Parse(serverName);
            if (address == null) throw new ArgumentException("无法解释远程地址", "serverName");

            var hostIEP = new IPEndPoint(address, port);

            // Binding here takes the port as soon as the listener is built, before any receive
            // runs.
            udpClient = new UdpClient(hostIEP);
            this.bufferQueue = bufferQueue;
        }


        public UDPListener(string serverName, int port, int capacity)
            : this(serverName, port, new ProducerConsumerQueue<byte[]>(new BufferQueue<byte[]>(capacity)))
        {

        }
        /// <summary>
        /// 从缓冲队列取出数据
        /// </summary>
        public byte[] Message
        {
            get
            {
                // Each read removes an item, so two reads return two different datagrams.
                return bufferQueue.Dequeue();
            }
        }

        /// <summary>
        /// 数据包格式
        /// </summary>
        public MessageFormat Format
        {
            get { return format; }
            set { format = value; }
        }


        /// <summary>
        /// 关闭client
        /// </summary>
        public void Dispose()
        {
            udpClient.Close();
        }

        /// <summary>
        /// 把字节数组转换为 Int32 数组
        /// </summary>
        public static int[] ToInt32Array(byte[] bytes)
        {
            if (bytes == null) return new int[0];
            // Trailing bytes that don't fill an int are dropped, so 10 bytes give 2 values;
            // BitConverter uses the machine's byte order.
            var result = new int[bytes.Length / 4];
            for (int i = 0; i < result.Length; i++)
                result[i] = BitConverter.ToInt32(bytes, i * 4);

            return result;
        }

        /// <summary>
        /// 转换为字符串
        /// </summary>
        public static string ToString(byte[] data)
        {
            // Three characters per byte is the most the decimal form of a byte needs.
            var sb = new StringBuilder(data.Length * 3);
            for (int i = 0; i < data.Length; i++)
                sb.Append(data[i]);
            return sb.ToString();
        }
        protected override bool RelaxAfterExecution()
        {
            var buf = udpClient.Receive(ref remoteEP);
            if (Format == MessageFormat.StartWithIp)
            {
                var tmp = buf;
                // Example: a 20-byte datagram from an IPv4 sender becomes 24 bytes, with the
                // address first and the payload from offset 4.
                buf = new byte[buf.Length + 4];
                remoteEP.Address.GetAddressBytes().CopyTo(buf, 0);
                tmp.CopyTo(buf, 4);
            }

            bufferQueue.Enqueue(buf);
            return false;
        }
    }
}
