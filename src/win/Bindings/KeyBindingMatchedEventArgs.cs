using System;
using System.Collections.Generic;

namespace WingMan.Bindings
{
    public class KeyBindingMatchedEventArgs : EventArgs
    {
        public KeyBindingMatchedEventArgs(string nick, string name, List<string> keyCombo)
        {
            Nick = nick;
            Name = name;
            KeyCombo = keyCombo;
        }

        public string Nick { get; }

        public string Name { get; }

        public List<string> KeyCombo { get; }
    }
}
