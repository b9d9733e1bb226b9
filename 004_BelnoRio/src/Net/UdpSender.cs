/*
 * Provides two senders that queue byte arrays and send them from a worker loop to the one host and
 * port given to the UdpClient. UdpSender wraps a SafeEnqueueBufferQueue in a ProducerConsumerQueue
 * and sends one datagram per RelaxAfterExecution call. AsynUDPSender drains up to batchSize queued
 * packets per call from a SafeDequeueBufferQueue, lets Flush stop a batch early, and reports
 * whether the queue ended empty. In both, Send only queues data and returns whether the queue took
 * it.
 */
using System.ComponentModel;
using System.Net.Sockets;
using BelnoRio.Collections;
using BelnoRio.Diagnose;

namespace BelnoRio.Net
{
    /// <summary>
    /// UDP发送器.向指定端口发送数据段
    /// </summary>
    public class UdpSender : ThreadDiagnosable
    {
        public UdpSender(string servername, int port, int bufferSize)
        {
            udpClient = new UdpClient(servername, port);
            queue = new SafeEnqueueBufferQueue<byte[]>(bufferSize);
            // The ProducerConsumerQueue wraps the queue built on the line above, and only the
            // wrapper is kept.
            queue = new ProducerConsumerQueue<byte[]>(queue);
        }
        protected override bool RelaxAfterExecution()
        {
            var data = queue.Dequeue();
            // Each call sends exactly one datagram, the full length of the dequeued array.
            udpClient.Send(data, data.Length);
            return false;
        }
        /// <summary>
        /// 缓冲放置数据,由发送线程发出
        /// </summary>
        /// <param name="message">消息</param>
        /// <returns>真为放置成功</returns>
        public bool Send(byte[] message)
        {
            return queue.Enqueue(message);
        }
        private readonly UdpClient udpClient;
        private readonly IBufferQueue<byte[]> queue;
    }

    /// <summary>
    /// [高级]异步UDP发送器,创建指定IP和端口，向服务端发送UDP报文.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class AsynUDPSender : ThreadDiagnosable
    {
        /// <summary>
        /// Defaults: 400 packets per batch, 50 ms relaxTime, 1 s dozeTime and a 100-packet queue.
        /// </summary>
        public AsynUDPSender(string hostname, int port)
            : this(hostname, port, 400, System.TimeSpan.FromMilliseconds(50), System.TimeSpan.FromSeconds(1))
        {
        }

        /// <summary>
        /// 构造AsynUDPSender,用指定参数配置工作性能.
        /// </summary>
        /// <param name="hostname">目标主机的IP或名称</param>
        /// <param name="port">目标主机的端口</param>
        /// <param name="batchSize">每次循环中发送的数据包的最大数量</param>
        /// <param name="relaxTime">两下顺序发送消息间的间隔时间</param>
        /// <param name="dozeTime">超过Batch时的额外发送间隔</param>
        public AsynUDPSender(string hostname, int port, int batchSize, System.TimeSpan relaxTime, System.TimeSpan dozeTime)
            : this(hostname, port, batchSize, relaxTime, dozeTime, 100)
        {
        }

        /// <summary>
        /// 构造AsynUDPSender,用指定参数配置工作性能.
        /// </summary>
        /// <param name="hostname">目标主机的IP或名称</param>
        /// <param name="port">目标主机的端口</param>
        /// <param name="batchSize">每次循环中发送的数据包的最大数量</param>
        /// <param name="relaxTime">两下顺序发送消息间的间隔时间</param>
        /// <param name="dozeTime">超过Batch时的额外发送间隔</param>
        /// <param name="bufferQueueSize">发包缓存队列长度</param>
        public AsynUDPSender(string hostname, int port, int batchSize, System.TimeSpan relaxTime, System.TimeSpan dozeTime, int bufferQueueSize)
            : base(relaxTime, dozeTime)
        {
            // Zero is refused as well as negative spans.
            if (relaxTime<=System.TimeSpan.Zero) throw new System.ArgumentOutOfRangeException("relaxTime","不允许少于TimeSpan.Zero");
            udpClient = new UdpClient(hostname, port);
            packetQueue = new SafeDequeueBufferQueue<byte[]>(bufferQueueSize);
            this.batchSize = batchSize;
        }

        /// <summary>
        /// 缓冲放置数据,由发送线程发出
        /// </summary>
        /// <param name="data">消息</param>
        /// <returns>成功</returns>
        public bool Send(byte[] data)
        {
            return packetQueue.Enqueue(data);
        }
        /// <summary>
        /// 中止当前批次的发送
        /// </summary>
        public void Flush()
        {
            // Setting the flag makes a running batch stop before its next send; outside a batch it
            // has no effect, because each batch clears the flag first.
            if (!flush)
                flush = true;
        }

        bool flush;
        private readonly UdpClient udpClient;
        private readonly IBufferQueue<byte[]> packetQueue;       //数据包队列

        private readonly int batchSize;

        protected override bool RelaxAfterExecution()
        {
            // The batch is the smaller of batchSize and the queue length: with 400 and 120 queued,
            // 120 packets go; with 400 and 1000, 400 go and the rest wait.
            int i = batchSize < packetQueue.Count ? batchSize : packetQueue.Count;    //该次循环要发送的报文个数
            if (i > 0)
            {
                flush = false;      //重置发送结束标记

                for (; i > 0; i--)
                {
                    var data = packetQueue.Dequeue();
                    //发送报文
                    if (data == null || flush)
                    {
                        // A null packet or a Flush ends the batch, and the packet taken on that
                        // pass isn't sent.
                        break;
                    }

                    udpClient.Send(data, data.Length);
                }
                // Set after the batch so that a Flush call between batches does nothing.
                flush = true;       //设置发送结束标记
            }
            // True only when the queue is empty after the batch; packets queued during the batch
            // make it false.
            return packetQueue.Count == 0;    //队列为空时暂停
        }

    }


}
