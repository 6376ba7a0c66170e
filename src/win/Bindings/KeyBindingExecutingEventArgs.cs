using System;

namespace WingMan.Bindings
{
    public class KeyBindingExecutingEventArgs : EventArgs
    {
        public KeyBindingExecutingEventArgs(string nick, string name)
        {
            Nick = nick;
            Name = name;
        }

        public string Nick { get; }

        public string Name { get; }
    }
}
