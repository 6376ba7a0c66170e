using System.Collections.Generic;
using System.Xml.Serialization;

namespace WingMan.Bindings
{
    public class LocalKeyBindings
    {
        public LocalKeyBindings()
        {
        }

        public LocalKeyBindings(List<KeyBinding> bindings)
        {
            Bindings = bindings;
        }

        public static XmlSerializer XmlSerializer { get; } = new XmlSerializer(typeof(LocalKeyBindings));

        public List<KeyBinding> Bindings { get; set; }
    }
}
