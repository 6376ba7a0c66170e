using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace WingMan.Bindings
{
    public class RemoteKeyBindings
    {
        public RemoteKeyBindings()
        {
        }

        public RemoteKeyBindings(ObservableCollection<RemoteKeyBinding> bindings)
        {
            Bindings = bindings;
        }

        public static XmlSerializer XmlSerializer { get; } = new XmlSerializer(typeof(RemoteKeyBindings));

        public ObservableCollection<RemoteKeyBinding> Bindings { get; set; }
    }
}
