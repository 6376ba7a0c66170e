using System.Collections.Generic;

namespace WingMan.Bindings
{
    public class KeyBinding
    {
        public KeyBinding()
        {
        }

        public KeyBinding(string name, List<string> keys)
        {
            Name = name;
            Keys = keys;
        }

        public string Name { get; set; }

        public List<string> Keys { get; set; }

        public bool Enabled { get; set; } = true;

        public string DisplayName => $"{Name} ({string.Join(" + ", Keys)})";
    }
}
