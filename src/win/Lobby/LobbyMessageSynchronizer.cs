using System;
using System.Threading;
using System.Threading.Tasks;
using WingMan.Communication;

namespace WingMan.Lobby
{
    /// <summary>
    ///     Sends the lobby's lines to every peer and raises an event for each line that reaches this peer,
    ///     its own included.
    /// </summary>
    public class LobbyMessageSynchronizer
    {
        private const string Topic = "lobby";

        public LobbyMessageSynchronizer(MqttCommunication mqttCommunication, TaskScheduler taskScheduler,
            CancellationToken cancellationToken)
        {
            MqttCommunication = mqttCommunication;
            TaskScheduler = taskScheduler;
            CancellationToken = cancellationToken;

            MqttCommunication.OnMessageReceived += OnMessageReceived;
        }

        private MqttCommunication MqttCommunication { get; }
        private TaskScheduler TaskScheduler { get; }
        private CancellationToken CancellationToken { get; }

        public event EventHandler<LobbyMessageReceivedEventArgs> OnLobbyMessageReceived;

        public async Task Broadcast(string message)
        {
            await MqttCommunication.Broadcast(Topic, message);
        }

        private void OnMessageReceived(object sender, MqttCommunicationMessageReceivedEventArgs e)
        {
            if (e.Topic != Topic)
                return;

            Task.Factory.StartNew(
                () => OnLobbyMessageReceived?.Invoke(this, new LobbyMessageReceivedEventArgs(e.Nick, e.Message)),
                CancellationToken, TaskCreationOptions.None, TaskScheduler);
        }
    }
}
