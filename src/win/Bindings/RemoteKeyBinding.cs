using System.Collections.Generic;

namespace WingMan.Bindings
{
    public class RemoteKeyBinding
    {
        public RemoteKeyBinding()
        {
        }

        public RemoteKeyBinding(string nick, string name, List<string> keys)
        {
            Nick = nick;
            Name = name;
            Keys = keys;
        }

        public string Nick { get; set; }

        public string Name { get; set; }

        public List<string> Keys { get; set; }
    }
}
