// Stand-in for the kernel's Soldevio.BroadcastCounter: the duplicate-serial exchange between
// installations, over UDP. It sends only to the address of the setting BroadcastAddress
// (127.0.0.1 when unset) on the port of BroadcastPort (48620 when unset), both read from
// appSettings or the SOLDEVIO_BROADCASTADDRESS / SOLDEVIO_BROADCASTPORT environment variables,
// and listens on that port. A reply to a machine goes back to where its last message came from.
// Messages of other channels (the constructor's name) are ignored.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Soldevio
{
    public class BroadcastCounter : IDisposable
    {
        private readonly string channel;
        private UdpClient client;
        private Thread listener;
        private readonly Dictionary<string, IPEndPoint> peers = new Dictionary<string, IPEndPoint>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Raised once the socket listens.</summary>
        public event Action ListenStarted;

        /// <summary>Each message of this channel; false stops listening.</summary>
        public event Func<string, bool> MessageReceived;

        public BroadcastCounter(string channel)
        {
            this.channel = channel;
        }

        static string Setting(string key, string fallback)
        {
            string value = System.Configuration.ConfigurationManager.AppSettings[key];
            if (string.IsNullOrEmpty(value)) value = Environment.GetEnvironmentVariable("SOLDEVIO_" + key.ToUpperInvariant());
            return string.IsNullOrEmpty(value) ? fallback : value;
        }

        public static IPAddress Address { get { return IPAddress.Parse(Setting("BroadcastAddress", "127.0.0.1")); } }

        public static int Port { get { return int.Parse(Setting("BroadcastPort", "48620")); } }

        public void StartListen()
        {
            client = new UdpClient();
            client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            client.Client.Bind(new IPEndPoint(Address, Port));

            listener = new Thread(Listen) { IsBackground = true, Name = "BroadcastCounter " + channel };
            listener.Start();

            ListenStarted?.Invoke();
        }

        private void Listen()
        {
            try
            {
                while (true)
                {
                    IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    byte[] packet = client.Receive(ref from);
                    string text = Encoding.UTF8.GetString(packet);
                    int nl = text.IndexOf('\n');
                    if (nl < 0 || text.Substring(0, nl) != channel)
                        continue;

                    string message = text.Substring(nl + 1);
                    string sender = message.Split('\t')[0];
                    lock (peers) peers[sender] = from;

                    var handler = MessageReceived;
                    if (handler != null && !handler(message))
                        break;
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        /// <summary>To every installation listening at the configured address.</summary>
        public void SendBroadcast(string message)
        {
            SendTo(new IPEndPoint(Address, Port), message);
        }

        /// <summary>To one machine: where its last message came from, else the configured address.</summary>
        public void Send(string machineName, string message)
        {
            IPEndPoint to;
            lock (peers)
            {
                if (!peers.TryGetValue(machineName, out to))
                    to = new IPEndPoint(Address, Port);
            }
            SendTo(to, message);
        }

        private void SendTo(IPEndPoint to, string message)
        {
            byte[] packet = Encoding.UTF8.GetBytes(channel + "\n" + message);
            using (var sender = new UdpClient(to.AddressFamily))
            {
                sender.Send(packet, packet.Length, to);
            }
        }

        public void Dispose()
        {
            if (client != null)
            {
                client.Close();
                client = null;
            }
        }
    }
}
