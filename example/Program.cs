using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using BelnoRio.Enums;
using BelnoRio.Net;
using BelnoRio.Utility.Security;
using DevExpress.Accessibility;
using DevExpress.Cn;
using DevExpress.XtraBars.Localization;
using DevExpress.XtraPrinting.Localization;
using FenroRa.Framework.EntityAttribute;
using FenroRa.Framework.Logging;
using log4net;
using log4net.Config;

namespace ProofsAndAlgorithms.Example
{
    /// <summary>
    /// Uses the four parts the way a program does, with the text given as the first argument.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Runs the five steps in order.
        /// </summary>
        public static void Main(string[] args)
        {
            string text = args.Length > 0 ? args[0] : "Proofs and algorithms";

            // 1. The host's part: create the localizers and ask them for texts.
            var acc = new XLocallizerAcc();
            Console.WriteLine("Acc {0}: {1} / {2}", acc.Language, acc.GetLocalizedString(AccStringId.ScrollBar), acc.GetLocalizedString((AccStringId)999));
            var bar = new XLocallizerBar();
            Console.WriteLine("Bar {0}: {1} / {2}", bar.Language, bar.GetLocalizedString(BarString.CloseButton), bar.GetLocalizedString((BarString)999));
            var printing = new XLocallizerPrinting();
            Console.WriteLine("Printing {0}: {1} / {2}", printing.Language, printing.GetLocalizedString((PreviewStringId)2), printing.GetLocalizedString((PreviewStringId)0));

            // 2. The entity's mappings, read through reflection.
            var mapping = (DataMappingAttribute)Attribute.GetCustomAttribute(typeof(Order).GetProperty("Id"), typeof(DataMappingAttribute));
            Console.WriteLine("Id: column {0}, {1}", mapping.ColumnName, mapping.DbType);
            var parent = (ReferencedEntityAttribute)Attribute.GetCustomAttribute(typeof(Order).GetProperty("Parent"), typeof(ReferencedEntityAttribute));
            Console.WriteLine("Parent: {0}, prefix {1}", parent.Type.Name, parent.Prefix);

            // 3. log4net writes to the console.
            BasicConfigurator.Configure(LogManager.GetRepository(typeof(DLoggerManager).Assembly));
            DLoggerManager.CreateInstance().Info("Example", text, null);

            // 4. A datagram sent to a listener on this machine.
            int port;
            using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                port = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
            }
            var listener = new UDPListener("127.0.0.1", port, 16);
            listener.Start();
            var sender = new UdpSender("127.0.0.1", port, 16);
            sender.Start();
            sender.Send(Encoding.UTF8.GetBytes(text));
            Console.WriteLine("Received: {0}", Encoding.UTF8.GetString(listener.Message));
            sender.Stop();
            listener.Stop();
            listener.Dispose();

            // 5. Hash, then encrypt and decrypt.
            Console.WriteLine("MD5: {0}", SecurityHelper.Hash(text, ESymmProv.MD5));
            string cipher = SecurityHelper.Encrypt(text, "example-key", "vector", ESymmProv.TripleDES);
            Console.WriteLine("TripleDES: {0} -> {1}", cipher, SecurityHelper.Dencrypt(cipher, "example-key", "vector", ESymmProv.TripleDES));
        }
    }
}
