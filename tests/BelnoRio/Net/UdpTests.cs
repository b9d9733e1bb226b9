/*
 * Sends datagrams over loopback to a UDPListener from UdpSender, AsynUDPSender and
 * UdpHitCounterClient, reading each back through the listener's Message property. The helper reads
 * Message on a worker task, so a missing datagram fails after five seconds instead of hanging.
 */
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using BelnoRio.Net;
using Xunit;

namespace ProofsAndAlgorithms.Tests.BelnoRio.Net
{
    public class UdpTests
    {
        /// <summary>
        /// Binding to port 0 lets the system pick a free port, which is released when the probe is
        /// disposed and then taken by the listener.
        /// </summary>
        private static int FreePort()
        {
            using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                return ((IPEndPoint)probe.Client.LocalEndPoint).Port;
            }
        }

        private static byte[] Receive(UDPListener listener)
        {
            var message = Task.Run(() => listener.Message);
            Assert.True(message.Wait(5000), "no datagram arrived");
            return message.Result;
        }

        [Fact]
        public void ListenerReceivesWhatTheSendersSendInOrder()
        {
            int port = FreePort();
            using (var listener = new UDPListener("127.0.0.1", port, 16))
            {
                listener.Start();
                var sender = new UdpSender("127.0.0.1", port, 16);
                sender.Start();
                var asynSender = new AsynUDPSender("127.0.0.1", port);
                asynSender.Start();
                try
                {
                    Assert.True(sender.Send(new byte[] { 1 }));
                    Assert.True(sender.Send(new byte[] { 2, 3 }));
                    Assert.Equal(new byte[] { 1 }, Receive(listener));
                    Assert.Equal(new byte[] { 2, 3 }, Receive(listener));

                    Assert.True(asynSender.Send(new byte[] { 4 }));
                    Assert.Equal(new byte[] { 4 }, Receive(listener));

                    new UdpHitCounterClient(sender, "db").Send(7, 258);
                    // The hit-counter packet is the byte 7, then 258 as four little-endian bytes
                    // (258 = 2 + 1 × 256, giving 2, 1, 0, 0), then the name's bytes.
                    Assert.Equal(new byte[] { 7, 2, 1, 0, 0, (byte)'d', (byte)'b' }, Receive(listener));

                    listener.Format = UDPListener.MessageFormat.StartWithIp;
                    sender.Send(new byte[] { 9 });
                    // With StartWithIp the listener puts the sender's IPv4 address bytes before
                    // each message.
                    Assert.Equal(new byte[] { 127, 0, 0, 1, 9 }, Receive(listener));
                }
                finally
                {
                    sender.Stop();
                    asynSender.Stop();
                    listener.Stop();
                }
            }
        }
    }
}
