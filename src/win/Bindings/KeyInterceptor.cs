using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Gma.System.MouseKeyHook;
using WingMan.Communication;
using WingMan.Utilities;

namespace WingMan.Bindings
{
    /// <summary>
    ///     Watches the keys held; when they are the keys of a remote binding while hosting or connected, it
    ///     asks the binding's peer to run it.
    /// </summary>
    public class KeyInterceptor
    {
        public KeyInterceptor(RemoteKeyBindings remoteKeyBindings, MqttCommunication mqttCommunication,
            TaskScheduler taskScheduler, CancellationToken cancellationToken)
        {
            RemoteKeyBindings = remoteKeyBindings;
            MqttCommunication = mqttCommunication;
            TaskScheduler = taskScheduler;
            CancellationToken = cancellationToken;

            MouseKeyGlobalHook = Hook.GlobalEvents();
            MouseKeyGlobalHook.KeyDown += MouseKeyGlobalHookOnKeyDown;
            MouseKeyGlobalHook.KeyUp += MouseKeyGlobalHookOnKeyUp;
        }

        private RemoteKeyBindings RemoteKeyBindings { get; }
        private MqttCommunication MqttCommunication { get; }
        private TaskScheduler TaskScheduler { get; }
        private CancellationToken CancellationToken { get; }
        private IKeyboardMouseEvents MouseKeyGlobalHook { get; }
        private List<string> KeyCombo { get; } = new List<string>();

        public event EventHandler<KeyBindingMatchedEventArgs> OnMouseKeyBindingMatched;

        private async void MouseKeyGlobalHookOnKeyDown(object sender, KeyEventArgs e)
        {
            if (KeyConversion.KeysToString.TryGetValue((byte) e.KeyCode, out var key) == false ||
                KeyCombo.Contains(key))
                return;

            KeyCombo.Add(key);

            if (MqttCommunication.Running == false)
                return;

            var matches = RemoteKeyBindings.Bindings
                .Where(binding => new HashSet<string>(binding.Keys).SetEquals(KeyCombo))
                .ToList();

            foreach (var binding in matches)
            {
                await Task.Factory.StartNew(
                    () => OnMouseKeyBindingMatched?.Invoke(this,
                        new KeyBindingMatchedEventArgs(binding.Nick, binding.Name, binding.Keys)),
                    CancellationToken, TaskCreationOptions.None, TaskScheduler);

                await MqttCommunication.Broadcast(KeySimulator.Topic, $"{binding.Nick}\n{binding.Name}");
            }
        }

        private void MouseKeyGlobalHookOnKeyUp(object sender, KeyEventArgs e)
        {
            if (KeyConversion.KeysToString.TryGetValue((byte) e.KeyCode, out var key))
                KeyCombo.Remove(key);
        }
    }
}
