// Stand-in for MQTTnet 2.x, which is not served here for net48: see the README. A broker over TCP
// that hands each message a client publishes to every connected client and to the hosting program.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace MQTTnet.Server
{
    public class MqttClientConnectedEventArgs : EventArgs
    {
    }

    public class MqttClientDisconnectedEventArgs : EventArgs
    {
    }

    public class MqttServer
    {
        private readonly ConcurrentDictionary<TcpClient, string> _clients =
            new ConcurrentDictionary<TcpClient, string>();

        private TcpListener _listener;

        public event EventHandler<MqttClientConnectedEventArgs> ClientConnected;
        public event EventHandler<MqttClientDisconnectedEventArgs> ClientDisconnected;
        public event EventHandler<MqttApplicationMessageReceivedEventArgs> ApplicationMessageReceived;

        public Task StartAsync(IPAddress address, int port)
        {
            _listener = new TcpListener(address, port);
            _listener.Start();

            Task.Run(AcceptClients);

            return Task.CompletedTask;
        }

        public Task StopAsync()
        {
            _listener.Stop();

            foreach (var client in _clients.Keys)
                client.Close();

            return Task.CompletedTask;
        }

        public Task PublishAsync(MqttApplicationMessage message)
        {
            foreach (var client in _clients.Keys)
                try
                {
                    MqttPacket.Write(client.GetStream(), message);
                }
                catch (Exception)
                {
                    // The client has gone: its own reader tells.
                }

            return Task.CompletedTask;
        }

        private async Task AcceptClients()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = await _listener.AcceptTcpClientAsync();
                }
                catch (Exception)
                {
                    return;
                }

                _ = Task.Factory.StartNew(() => Serve(client), TaskCreationOptions.LongRunning);
            }
        }

        private void Serve(TcpClient client)
        {
            try
            {
                var reader = new BinaryReader(client.GetStream());

                _clients[client] = MqttPacket.Read(reader).Topic;
                ClientConnected?.Invoke(this, new MqttClientConnectedEventArgs());

                while (true)
                {
                    var message = MqttPacket.Read(reader);

                    PublishAsync(message);
                    ApplicationMessageReceived?.Invoke(this, new MqttApplicationMessageReceivedEventArgs(message));
                }
            }
            catch (Exception)
            {
                // Closed by the client or by StopAsync.
            }
            finally
            {
                client.Close();

                if (_clients.TryRemove(client, out _))
                    ClientDisconnected?.Invoke(this, new MqttClientDisconnectedEventArgs());
            }
        }
    }
}
