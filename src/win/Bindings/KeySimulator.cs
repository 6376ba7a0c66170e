using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using WindowsInput;
using WingMan.Communication;
using WingMan.Utilities;

namespace WingMan.Bindings
{
    /// <summary>
    ///     Runs the local binding that another peer asks this peer to run, if it is enabled: presses its keys
    ///     in order, then lets them go.
    /// </summary>
    public class KeySimulator
    {
        internal const string Topic = "execute";

        public KeySimulator(LocalKeyBindings localKeyBindings, MqttCommunication mqttCommunication,
            TaskScheduler taskScheduler, CancellationToken cancellationToken)
        {
            LocalKeyBindings = localKeyBindings;
            MqttCommunication = mqttCommunication;
            TaskScheduler = taskScheduler;
            CancellationToken = cancellationToken;

            MqttCommunication.OnMessageReceived += OnMessageReceived;
        }

        private LocalKeyBindings LocalKeyBindings { get; }
        private MqttCommunication MqttCommunication { get; }
        private TaskScheduler TaskScheduler { get; }
        private CancellationToken CancellationToken { get; }
        private InputSimulator InputSimulator { get; } = new InputSimulator();

        public event EventHandler<KeyBindingExecutingEventArgs> OnMouseKeyBindingExecuting;

        private async void OnMessageReceived(object sender, MqttCommunicationMessageReceivedEventArgs e)
        {
            var request = e.Message.Split('\n');
            if (e.Topic != Topic || request[0] != MqttCommunication.Nick)
                return;

            var binding = LocalKeyBindings.Bindings.FirstOrDefault(localBinding =>
                localBinding.Enabled && string.Equals(localBinding.Name, request[1], StringComparison.Ordinal));
            if (binding is null)
                return;

            await Task.Factory.StartNew(
                () => OnMouseKeyBindingExecuting?.Invoke(this, new KeyBindingExecutingEventArgs(e.Nick, binding.Name)),
                CancellationToken, TaskCreationOptions.None, TaskScheduler);

            var keys = binding.Keys.Select(key => (Keys) KeyConversion.StringToKeys[key]).ToList();
            keys.ForEach(InputSimulator.KeyDown);
            keys.AsEnumerable().Reverse().ToList().ForEach(InputSimulator.KeyUp);
        }
    }
}
