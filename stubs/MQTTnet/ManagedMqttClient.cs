// Stand-in for MQTTnet 2.x and MQTTnet.Extensions.ManagedClient, which are not served here for net48:
// see the README. A client over TCP that connects to MqttServer and tries again while it can't.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using MQTTnet.Client;

namespace MQTTnet.Client
{
    public class MqttClientConnectedEventArgs : EventArgs
    {
    }

    public class MqttClientDisconnectedEventArgs : EventArgs
    {
    }
}

namespace MQTTnet.Extensions.ManagedClient
{
    public class MqttManagedProcessFailedEventArgs : EventArgs
    {
    }

    public class ManagedMqttClient
    {
        private TcpClient _client;
        private CancellationTokenSource _stopTokenSource;

        public event EventHandler<MqttClientConnectedEventArgs> Connected;
        public event EventHandler<MqttClientDisconnectedEventArgs> Disconnected;
        public event EventHandler<MqttManagedProcessFailedEventArgs> ConnectingFailed;
        public event EventHandler<MqttApplicationMessageReceivedEventArgs> ApplicationMessageReceived;

        public Task StartAsync(string clientId, IPAddress address, int port, TimeSpan reconnectDelay)
        {
            _stopTokenSource = new CancellationTokenSource();
            var token = _stopTokenSource.Token;

            Task.Factory.StartNew(() =>
            {
                while (token.IsCancellationRequested == false)
                {
                    Connect(clientId, address, port, token);

                    token.WaitHandle.WaitOne(reconnectDelay);
                }
            }, TaskCreationOptions.LongRunning);

            return Task.CompletedTask;
        }

        public Task StopAsync()
        {
            _stopTokenSource.Cancel();
            _client?.Close();

            return Task.CompletedTask;
        }

        public Task PublishAsync(MqttApplicationMessage message)
        {
            try
            {
                MqttPacket.Write(_client.GetStream(), message);
            }
            catch (Exception)
            {
                // Not connected: the message is dropped.
            }

            return Task.CompletedTask;
        }

        private void Connect(string clientId, IPAddress address, int port, CancellationToken token)
        {
            var client = new TcpClient();
            try
            {
                client.Connect(address, port);
            }
            catch (Exception)
            {
                client.Close();
                ConnectingFailed?.Invoke(this, new MqttManagedProcessFailedEventArgs());

                return;
            }

            _client = client;
            try
            {
                if (token.IsCancellationRequested)
                    return;

                MqttPacket.Write(client.GetStream(), new MqttApplicationMessage { Topic = clientId, Payload = new byte[0] });
                Connected?.Invoke(this, new MqttClientConnectedEventArgs());

                var reader = new BinaryReader(client.GetStream());
                while (true)
                    ApplicationMessageReceived?.Invoke(this,
                        new MqttApplicationMessageReceivedEventArgs(MqttPacket.Read(reader)));
            }
            catch (Exception)
            {
                Disconnected?.Invoke(this, new MqttClientDisconnectedEventArgs());
            }
            finally
            {
                _client = null;
                client.Close();
            }
        }
    }
}
