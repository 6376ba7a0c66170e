using System;

namespace WingMan.Bindings
{
    public class KeyBindingsSynchronizerEventArgs : EventArgs
    {
        public KeyBindingsSynchronizerEventArgs(KeyBindingExchange bindings)
        {
            Bindings = bindings;
        }

        public KeyBindingExchange Bindings { get; }
    }
}
