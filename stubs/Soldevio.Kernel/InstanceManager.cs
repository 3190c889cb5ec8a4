// Stand-in for the kernel's Soldevio.InstanceManager: single instance of a program and commands
// between its processes. The receiving process listens on a loopback TCP port that it writes to
// "<channel name>.port" in the temp folder; a command is the command name and its arguments,
// binary-serialized, answered with one byte.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;

namespace Soldevio
{
    public static class InstanceManager
    {
        public delegate void CommandReceivedHandler(string command, object[] args);

        /// <summary>Raised on the listener's thread for every command received.</summary>
        public static event CommandReceivedHandler CommandReceived;

        static Mutex _mutex;
        static TcpListener _listener;
        static string _portFile;

        /// <summary>True when this process is the first instance of the program named in Init.</summary>
        public static bool IsFirst { get; private set; }

        public static void Init(string appName)
        {
            bool created;
            _mutex = new Mutex(true, appName, out created);
            IsFirst = created;
        }

        static string PortFile(IpcProperties props)
        {
            return Path.Combine(Path.GetTempPath(), props.ipcChannelName + ".port");
        }

        /// <summary>Starts receiving the commands sent to <paramref name="props"/>'s channel.</summary>
        public static void ListenCommands(IpcProperties props)
        {
            _listener = new TcpListener(IPAddress.Loopback, 0);
            _listener.Start();
            _portFile = PortFile(props);
            File.WriteAllText(_portFile, ((IPEndPoint)_listener.LocalEndpoint).Port.ToString());
            var listener = _listener;
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client;
                    try { client = listener.AcceptTcpClient(); }
                    catch { return; }
                    using (client)
                    using (var stream = client.GetStream())
                    {
                        try
                        {
                            var message = (object[])new BinaryFormatter().Deserialize(stream);
                            stream.WriteByte(1);
                            var handler = CommandReceived;
                            if (handler != null) handler((string)message[0], (object[])message[1]);
                        }
                        catch (Exception ex)
                        {
                            BinaryModule.LogError(ex);
                        }
                    }
                }
            }) { IsBackground = true, Name = "InstanceManager" }.Start();
        }

        /// <summary>Sends a command to the channel; throws when nobody listens there.</summary>
        public static void SendCommand(IpcProperties props, string command, params object[] args)
        {
            int port = int.Parse(File.ReadAllText(PortFile(props)).Trim());
            using (var client = new TcpClient())
            {
                client.Connect(IPAddress.Loopback, port);
                using (var stream = client.GetStream())
                {
                    new BinaryFormatter().Serialize(stream, new object[] { command, args ?? new object[0] });
                    if (stream.ReadByte() != 1) throw new IOException("The command was not received");
                }
            }
        }

        public static bool TrySendCommand(IpcProperties props, string command, params object[] args)
        {
            try
            {
                SendCommand(props, command, args);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>Stops receiving commands.</summary>
        public static void Stop()
        {
            if (_listener != null) _listener.Stop();
            if (_portFile != null && File.Exists(_portFile)) File.Delete(_portFile);
            _listener = null;
        }
    }
}
