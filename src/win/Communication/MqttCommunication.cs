using System;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using MQTTnet;
using MQTTnet.Extensions.ManagedClient;
using MQTTnet.Server;
using WingMan.Utilities;

namespace WingMan.Communication
{
    /// <summary>
    ///     Hosts the server or connects the client, and carries the peers' messages between them, each
    ///     encrypted with the key made of the password. A message reaches every peer, its sender included,
    ///     under the topic "{topic}/{nick of the sender}". The events are raised on the given scheduler.
    /// </summary>
    public class MqttCommunication
    {
        public MqttCommunication(TaskScheduler taskScheduler, CancellationToken cancellationToken)
        {
            TaskScheduler = taskScheduler;
            CancellationToken = cancellationToken;
        }

        private TaskScheduler TaskScheduler { get; }
        private CancellationToken CancellationToken { get; }
        private MqttServer Server { get; set; }
        private ManagedMqttClient Client { get; set; }
        private MqttCommunicationType Type { get; set; }
        private string Password { get; set; }

        public bool Running { get; private set; }
        public int Port { get; private set; }
        public string Nick { get; private set; }

        public event EventHandler<MqttCommunicationMessageReceivedEventArgs> OnMessageReceived;
        public event EventHandler<EventArgs> OnServerStarted;
        public event EventHandler<EventArgs> OnServerStopped;
        public event EventHandler<MqttClientConnectedEventArgs> OnServerClientConnected;
        public event EventHandler<MqttClientDisconnectedEventArgs> OnServerClientDisconnected;
        public event EventHandler<MqttAuthenticationFailureEventArgs> OnServerAuthenticationFailed;
        public event EventHandler<MQTTnet.Client.MqttClientConnectedEventArgs> OnClientConnected;
        public event EventHandler<MQTTnet.Client.MqttClientDisconnectedEventArgs> OnClientDisconnected;
        public event EventHandler<MqttManagedProcessFailedEventArgs> OnClientConnectionFailed;
        public event EventHandler<MqttAuthenticationFailureEventArgs> OnClientAuthenticationFailed;

        public async Task<bool> Start(MqttCommunicationType type, IPAddress address, int port, string nick,
            string password)
        {
            Type = type;
            Port = port;
            Nick = nick;
            Password = password;

            switch (type)
            {
                case MqttCommunicationType.Server:
                    var server = new MqttServer();
                    server.ClientConnected += (sender, e) => Raise(OnServerClientConnected, e);
                    server.ClientDisconnected += (sender, e) => Raise(OnServerClientDisconnected, e);
                    server.ApplicationMessageReceived += ApplicationMessageReceived;
                    try
                    {
                        await server.StartAsync(address, port);
                    }
                    catch (Exception)
                    {
                        return false;
                    }

                    Server = server;
                    Raise(OnServerStarted, EventArgs.Empty);
                    break;
                case MqttCommunicationType.Client:
                    Client = new ManagedMqttClient();
                    Client.Connected += (sender, e) => Raise(OnClientConnected, e);
                    Client.Disconnected += (sender, e) => Raise(OnClientDisconnected, e);
                    Client.ConnectingFailed += (sender, e) => Raise(OnClientConnectionFailed, e);
                    Client.ApplicationMessageReceived += ApplicationMessageReceived;
                    await Client.StartAsync(nick, address, port, TimeSpan.FromSeconds(3));
                    break;
            }

            Running = true;

            return true;
        }

        public async Task Stop()
        {
            Running = false;

            switch (Type)
            {
                case MqttCommunicationType.Server:
                    await Server.StopAsync();
                    Raise(OnServerStopped, EventArgs.Empty);
                    break;
                case MqttCommunicationType.Client:
                    await Client.StopAsync();
                    break;
            }
        }

        public async Task Broadcast(string topic, string message)
        {
            var applicationMessage = new MqttApplicationMessage
            {
                Topic = $"{topic}/{Nick}",
                Payload = Aes.Encrypt(Encoding.UTF8.GetBytes(message), Password)
            };

            switch (Type)
            {
                case MqttCommunicationType.Server:
                    await Server.PublishAsync(applicationMessage);
                    ApplicationMessageReceived(this, new MqttApplicationMessageReceivedEventArgs(applicationMessage));
                    break;
                case MqttCommunicationType.Client:
                    await Client.PublishAsync(applicationMessage);
                    break;
            }
        }

        private void ApplicationMessageReceived(object sender, MqttApplicationMessageReceivedEventArgs e)
        {
            var topic = e.ApplicationMessage.Topic.Split(new[] { '/' }, 2);
            try
            {
                var message = Encoding.UTF8.GetString(Aes.Decrypt(e.ApplicationMessage.Payload, Password));

                Raise(OnMessageReceived, new MqttCommunicationMessageReceivedEventArgs(topic[0], topic[1], message));
            }
            catch (Exception exception)
            {
                Raise(Type == MqttCommunicationType.Server ? OnServerAuthenticationFailed : OnClientAuthenticationFailed,
                    new MqttAuthenticationFailureEventArgs(exception));
            }
        }

        private void Raise<T>(EventHandler<T> handler, T e)
        {
            Task.Factory.StartNew(() => handler?.Invoke(this, e), CancellationToken, TaskCreationOptions.None,
                TaskScheduler);
        }
    }
}
