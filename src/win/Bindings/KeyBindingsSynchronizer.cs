using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using WingMan.Communication;

namespace WingMan.Bindings
{
    /// <summary>
    ///     Sends the nick and the names of the local bindings to the other peers every few seconds while
    ///     hosting or connected, and raises an event for each exchange received from another peer that differs
    ///     from the one before it, so that the form's lists are not reset every few seconds.
    /// </summary>
    public class KeyBindingsSynchronizer
    {
        private const string Topic = "bindings";
        private static readonly TimeSpan SynchronizationInterval = TimeSpan.FromSeconds(3);

        public KeyBindingsSynchronizer(LocalKeyBindings localKeyBindings, MqttCommunication mqttCommunication,
            TaskScheduler taskScheduler, CancellationToken cancellationToken)
        {
            LocalKeyBindings = localKeyBindings;
            MqttCommunication = mqttCommunication;
            TaskScheduler = taskScheduler;
            CancellationToken = cancellationToken;

            MqttCommunication.OnMessageReceived += OnMessageReceived;

            Task.Factory.StartNew(Synchronize, CancellationToken, TaskCreationOptions.None, TaskScheduler);
        }

        private LocalKeyBindings LocalKeyBindings { get; }
        private MqttCommunication MqttCommunication { get; }
        private TaskScheduler TaskScheduler { get; }
        private CancellationToken CancellationToken { get; }
        private Dictionary<string, string> ReceivedBindings { get; } = new Dictionary<string, string>();

        public event EventHandler<KeyBindingsSynchronizerEventArgs> OnMouseKeyBindingsSynchronized;

        private async Task Synchronize()
        {
            while (CancellationToken.IsCancellationRequested == false)
            {
                if (MqttCommunication.Running)
                    await MqttCommunication.Broadcast(Topic,
                        string.Join("\n", LocalKeyBindings.Bindings.Select(binding => binding.Name)));

                await Task.Delay(SynchronizationInterval, CancellationToken);
            }
        }

        private void OnMessageReceived(object sender, MqttCommunicationMessageReceivedEventArgs e)
        {
            if (e.Topic != Topic || e.Nick == MqttCommunication.Nick)
                return;

            if (ReceivedBindings.TryGetValue(e.Nick, out var received) && received == e.Message)
                return;

            ReceivedBindings[e.Nick] = e.Message;

            var exchange = new KeyBindingExchange
            {
                Nick = e.Nick,
                KeyBindings = e.Message.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).ToList()
            };

            Task.Factory.StartNew(
                () => OnMouseKeyBindingsSynchronized?.Invoke(this, new KeyBindingsSynchronizerEventArgs(exchange)),
                CancellationToken, TaskCreationOptions.None, TaskScheduler);
        }
    }
}
